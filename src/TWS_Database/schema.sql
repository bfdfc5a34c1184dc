-- The TWS database (PostgreSQL). Safe to run again on an existing database.

-- Every V4 object (TWS_Database classes), by its class name and its guid, as the XML of WCF's DataContractSerializer
CREATE TABLE IF NOT EXISTS tws_objects (
    type VARCHAR(100) NOT NULL,
    guid VARCHAR(64) NOT NULL,
    data TEXT NOT NULL,
    PRIMARY KEY (type, guid)
);

-- The first super user of the admin service (username admin, password admin), while there is no admin user:
-- sign in with it, create the other admin users, then change its password.
INSERT INTO tws_objects (type, guid, data)
SELECT 'CAdminUser', '00000000-0000-0000-0000-000000000001',
       '<CAdminUser xmlns="http://schemas.datacontract.org/2004/07/TWS_Database"><Guid>00000000-0000-0000-0000-000000000001</Guid><IsSuperUser>true</IsSuperUser><Password>admin</Password><Username>admin</Username></CAdminUser>'
WHERE NOT EXISTS (SELECT 1 FROM tws_objects WHERE type = 'CAdminUser');

-- The calls that the statistics (TWS_Stats) read: one row a call of a TWS user with a contact
CREATE TABLE IF NOT EXISTS calls (
    id SERIAL PRIMARY KEY,
    user_guid VARCHAR(64) NOT NULL,
    user_name VARCHAR(200),
    domain_guid VARCHAR(64),
    group_guid VARCHAR(64),
    contact_guid VARCHAR(64),
    contact_name VARCHAR(200),
    call_type INT NOT NULL,        -- 1 incoming, 2 outgoing, 3 missed
    user_type INT NOT NULL,        -- the contact: 1 a TWS user, 2 an outside contact
    start_time TIMESTAMP NOT NULL,
    duration INT NOT NULL          -- seconds
);
