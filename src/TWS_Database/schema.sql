-- The TWS database (PostgreSQL). Safe to run again on an existing database.

-- Every V4 object (TWS_Database classes), by its class name and its guid, as the XML of WCF's DataContractSerializer
CREATE TABLE IF NOT EXISTS tws_objects (
    type VARCHAR(100) NOT NULL,
    guid VARCHAR(64) NOT NULL,
    data TEXT NOT NULL,
    PRIMARY KEY (type, guid)
);
