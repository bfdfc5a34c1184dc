/*
 * Carries the outcome of a contacts import: counts of contacts created, updated, without a number
 * and in total, plus an error message, a status and a guid. It is a plain holder, and nothing in
 * it ties the counts to each other or to the status.
 */
using System;
using TWS_Constants;

namespace TWS_V3WebSvc
{
    /// <summary>
    /// Infos sur l'import 
    /// </summary>
    public class CInfosDetails
    {
        /// <summary>
        /// Backing fields: the parameterless constructor writes them directly, and everything else
        /// goes through the matching public properties.
        /// </summary>
        private string _guid;
        private int _contactsWithoutNumber;
        private int _contactsCreated;
        private int _contactsUpdated;
        private int _contactsTotal;
        private string _errorMessage;
        private EDirectoryUpdateStatus _status;

        /// <summary>
        /// Guid, pour local
        /// </summary>
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        /// <summary>
        /// Nombre de contacts sans numéros
        /// </summary>
        public int ContactsWithoutNumber
        {
            get { return _contactsWithoutNumber; }
            set { _contactsWithoutNumber = value; }
        }

        /// <summary>
        /// Nombre de contacts créés
        /// </summary>
        public int ContactsCreated
        {
            get { return _contactsCreated; }
            set { _contactsCreated = value; }
        }

        /// <summary>
        /// Nombre de contacts mis à jour
        /// </summary>
        public int ContactsUpdated
        {
            get { return _contactsUpdated; }
            set { _contactsUpdated = value; }
        }

        /// <summary>
        /// Nombre total de contacts
        /// </summary>
        public int ContactsTotal
        {
            get { return _contactsTotal; }
            set { _contactsTotal = value; }
        }

        /// <summary>
        /// Message d'erreur
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        /// Status de l'import
        /// </summary>
        public EDirectoryUpdateStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        
        /// <summary>
        /// Constructeur
        /// </summary>
        public CInfosDetails()
        {
            _guid = String.Empty;
            _contactsWithoutNumber = 0;
            _contactsCreated = 0;
            _contactsUpdated = 0;
            _contactsTotal = 0;
            // A new instance reports DirectoryUpdateStatus_Successful with zero counts and empty
            // strings, so a caller that fills nothing in still reads as a successful, empty
            // import.
            _status = EDirectoryUpdateStatus.DirectoryUpdateStatus_Successful;
            _errorMessage = string.Empty;
        }

        /// <summary>
        /// Assigns through the properties without any check. A null guid or message passes through
        /// unchanged, and negative or inconsistent counts, such as created plus updated above the
        /// total, are stored as given.
        /// </summary>
        public CInfosDetails(String guid, int contactsWithoutNumber, int contactsCreated, int contactsUpdated, int contactsTotal,EDirectoryUpdateStatus status,string message)
        {
            Guid = guid;
            ContactsWithoutNumber = contactsWithoutNumber;
            ContactsCreated = contactsCreated;
            ContactsUpdated = contactsUpdated;
            ContactsTotal = contactsTotal;
            Status = status;
            ErrorMessage = message;
        }
    }
}
