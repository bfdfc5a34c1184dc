/*
 * Plain data classes that CDatabase stores and the controllers read. With no contract attributes,
 * DataContractSerializer writes each public read-write property as an XML element named after it,
 * so property names are the stored format and renaming one leaves the values in older rows unread.
 * An object held in a property is written inside its owner's XML, as a copy separate from any row
 * of its own class. Only classes with a string Guid property can go through CDatabase.Save.
 */
using System;
using System.Collections.Generic;
using TWS_Constants;

// V4 classes of the TWS server, as its services and its database hold them:
// plain classes that WCF's DataContractSerializer carries without attributes.
namespace TWS_Database
{
    public class CAdminUser
    {
        #region Members

        private string _guid;
        private string _username;
        private string _password;
        private bool _isSuperUser;
        /// <summary>
        /// A list saved as null reads back as null, so callers check for it, as
        /// CAuthorizationsController does for CContact.GroupsGuids.
        /// </summary>
        private List<string> _companiesGuids;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public bool IsSuperUser
        {
            get { return _isSuperUser; }
            set { _isSuperUser = value; }
        }

        public List<string> CompaniesGuids
        {
            get { return _companiesGuids; }
            set { _companiesGuids = value; }
        }

        #endregion
    }

    /// <summary>
    /// Applications have no DomainGuid, which is why CAdminController lists all of them for any
    /// domain.
    /// </summary>
    public class CApplication
    {
        #region Members

        private string _guid;
        private string _name;
        /// <summary>
        /// CAdminController.GetApplicationGuid looks an application up by this before falling back
        /// to the fixed CTwsApplicationsGuids table; if several applications share a short name,
        /// the first one read wins.
        /// </summary>
        private string _shortName;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }

        #endregion
    }

    /// <summary>
    /// With no Guid property, this can't be saved on its own; CUserProfile.MiniParameters holds it.
    /// </summary>
    public class CApplicationParameters
    {
        #region Members

        private CApplication _application;
        private CMiniParameter[] _miniParameters;

        #endregion

        #region Properties

        public CApplication Application
        {
            get { return _application; }
            set { _application = value; }
        }

        public CMiniParameter[] MiniParameters
        {
            get { return _miniParameters; }
            set { _miniParameters = value; }
        }

        #endregion
    }

    /// <summary>
    /// One grant, in which GuidWho is given GuidWhat, each with its EGuidType.
    /// CAuthorizationsController reads all the grants into its cache at once.
    /// </summary>
    public class CAuthorization
    {
        #region Members

        private string _guid;
        /// <summary>
        /// This is matched against a contact's own guid, its GroupsGuids and its DomainGuid, so a
        /// grant to a group or a domain reaches each contact that lists it.
        /// </summary>
        private string _guidWho;
        /// <summary>
        /// GetAuthorizedSomethingsGuidsByUser ignores this and matches GuidWho alone, while
        /// GetAuthorizedMiniDataBySomething filters on it.
        /// </summary>
        private EGuidType _guidWhoType;
        private string _guidWhat;
        /// <summary>
        /// GetAuthorizedSomethingsGuidsByUser selects on this and answers distinct GuidWhat values,
        /// so two grants of one object to a contact give one guid.
        /// </summary>
        private EGuidType _guidWhatType;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string GuidWho
        {
            get { return _guidWho; }
            set { _guidWho = value; }
        }

        public EGuidType GuidWhoType
        {
            get { return _guidWhoType; }
            set { _guidWhoType = value; }
        }

        public string GuidWhat
        {
            get { return _guidWhat; }
            set { _guidWhat = value; }
        }

        public EGuidType GuidWhatType
        {
            get { return _guidWhatType; }
            set { _guidWhatType = value; }
        }

        #endregion
    }

    public class CBotsGroup
    {
        #region Members

        private string _guid;
        private string _domainGuid;
        private string _applicationGuid;
        private ECodec _codec;
        /// <summary>
        /// These devices are written into this group's XML. Saving a CDevice row doesn't change
        /// these copies, and changing them doesn't change the row.
        /// </summary>
        private List<CDevice> _devices;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public string ApplicationGuid
        {
            get { return _applicationGuid; }
            set { _applicationGuid = value; }
        }

        public ECodec Codec
        {
            get { return _codec; }
            set { _codec = value; }
        }

        public List<CDevice> Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }

        #endregion
    }

    public class CCallbackGroup
    {
        #region Members

        private string _guid;
        private string _name;
        private string _domainGuid;
        private List<CDevice> _devices;
        /// <summary>
        /// Rules are written inside the group, so a rule's Guid is no database key unless that rule
        /// is saved alone under the type CCallbackGroupRule.
        /// </summary>
        private List<CCallbackGroupRule> _rules;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public List<CDevice> Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }

        public List<CCallbackGroupRule> Rules
        {
            get { return _rules; }
            set { _rules = value; }
        }

        #endregion
    }

    public class CCallbackGroupRule
    {
        #region Members

        private string _guid;
        private ECallbackNumberType _numberType;
        private string _authorizedNumbers;
        private int _priority;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public ECallbackNumberType NumberType
        {
            get { return _numberType; }
            set { _numberType = value; }
        }

        public string AuthorizedNumbers
        {
            get { return _authorizedNumbers; }
            set { _authorizedNumbers = value; }
        }

        public int Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        #endregion
    }

    public class CCollaborationServer
    {
        #region Members

        private string _guid;
        private string _domainGuid;
        private string _serverName;
        /// <summary>
        /// This takes EServerType, not EDirectoryServerType, and the numbers of the two enums
        /// differ.
        /// </summary>
        private EServerType _serverType;
        private string _msDomain;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }

        public EServerType ServerType
        {
            get { return _serverType; }
            set { _serverType = value; }
        }

        public string MsDomain
        {
            get { return _msDomain; }
            set { _msDomain = value; }
        }

        #endregion
    }

    public class CCompany
    {
        #region Members

        private string _guid;
        private string _name;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #endregion
    }

    /// <summary>
    /// A contact of a domain. CAdminController lists it as a Contact only when Username is
    /// non-empty, and contacts lists and authorizations refer to it by Guid.
    /// </summary>
    public class CContact
    {
        #region Members

        private string _guid;
        private string _personGuid;
        private string _domainGuid;
        private string _companyGuid;
        /// <summary>
        /// Firstname and Lastname form the mini-data name, joined by a space and trimmed, and
        /// either may be null.
        /// </summary>
        private string _firstname;
        private string _lastname;
        /// <summary>
        /// Company is free text, separate from CompanyGuid, and neither is derived from the other.
        /// </summary>
        private string _company;
        /// <summary>
        /// A null or empty user name keeps the contact out of CAdminController's Contact list.
        /// </summary>
        private string _username;
        private string _password;
        private bool _enabled;
        private string _email;
        private string _culture;
        private string _externalKey;
        private string _ip;
        private bool _init;
        private bool _isSpecificUser;
        private string _private0;
        private string _private1;
        private string _voiceMailPassword;
        /// <summary>
        /// This is an int, not EUserType, so it is stored as a number; cast, 0 reads as User and 1
        /// as Admin, and other numbers have no name.
        /// </summary>
        private int _userType;
        /// <summary>
        /// CAuthorizationsController adds these guids as grantees of this contact, and a null list
        /// reads as no groups.
        /// </summary>
        private List<string> _groupsGuids;
        /// <summary>
        /// Devices, phones and directory infos are written inside the contact's XML, so a device
        /// here is a copy apart from any CDevice row.
        /// </summary>
        private List<CDevice> _devices;
        private List<CContactInfo> _phones;
        private CDirectoryInfos _directoryInfos;
        private CMergedInfos _mergedInfos;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string PersonGuid
        {
            get { return _personGuid; }
            set { _personGuid = value; }
        }

        /// <summary>
        /// This places the contact in a domain's mini-data list and is added as a grantee when
        /// authorizations are resolved.
        /// </summary>
        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public string CompanyGuid
        {
            get { return _companyGuid; }
            set { _companyGuid = value; }
        }

        public string Firstname
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        public string Lastname
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public string Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        public string ExternalKey
        {
            get { return _externalKey; }
            set { _externalKey = value; }
        }

        public string Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public bool Init
        {
            get { return _init; }
            set { _init = value; }
        }

        public bool IsSpecificUser
        {
            get { return _isSpecificUser; }
            set { _isSpecificUser = value; }
        }

        public string Private0
        {
            get { return _private0; }
            set { _private0 = value; }
        }

        public string Private1
        {
            get { return _private1; }
            set { _private1 = value; }
        }

        public string VoiceMailPassword
        {
            get { return _voiceMailPassword; }
            set { _voiceMailPassword = value; }
        }

        public int UserType
        {
            get { return _userType; }
            set { _userType = value; }
        }

        public List<string> GroupsGuids
        {
            get { return _groupsGuids; }
            set { _groupsGuids = value; }
        }

        public List<CDevice> Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }

        public List<CContactInfo> Phones
        {
            get { return _phones; }
            set { _phones = value; }
        }

        public CDirectoryInfos DirectoryInfos
        {
            get { return _directoryInfos; }
            set { _directoryInfos = value; }
        }

        public CMergedInfos MergedInfos
        {
            get { return _mergedInfos; }
            set { _mergedInfos = value; }
        }

        #endregion
    }

    /// <summary>
    /// With no Guid, this lives inside CContact.Phones.
    /// </summary>
    public class CContactInfo
    {
        #region Members

        private EContactInfoType _type;
        private string _key;
        private string _value;

        #endregion

        #region Properties

        public EContactInfoType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion
    }

    public class CContactsList
    {
        #region Members

        private string _guid;
        private string _name;
        /// <summary>
        /// CContactsListsController shows a list only to the user whose guid, found from a token,
        /// equals this, so a null owner never matches.
        /// </summary>
        private string _ownerGuid;
        /// <summary>
        /// These are guids of CContact objects. A null list gives no people and no error, and guids
        /// with no stored contact are simply left out.
        /// </summary>
        private List<string> _peopleGuids;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string OwnerGuid
        {
            get { return _ownerGuid; }
            set { _ownerGuid = value; }
        }

        public List<string> PeopleGuids
        {
            get { return _peopleGuids; }
            set { _peopleGuids = value; }
        }

        #endregion
    }

    public class CDevice
    {
        #region Members

        private string _guid;
        /// <summary>
        /// This number is the device's name in CAdminController's Device mini data.
        /// </summary>
        private string _number;
        private string _domainGuid;
        private int _cco;
        /// <summary>
        /// Protocole, spelled this way, is the stored element name.
        /// </summary>
        private EProtocol _protocole;
        private EMediaProtocol _mediaProtocole;
        private int _proxyPort;
        private bool _useH264;
        private int _expireInterval;
        private bool _isMonitoredByServer;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public int Cco
        {
            get { return _cco; }
            set { _cco = value; }
        }

        public EProtocol Protocole
        {
            get { return _protocole; }
            set { _protocole = value; }
        }

        public EMediaProtocol MediaProtocole
        {
            get { return _mediaProtocole; }
            set { _mediaProtocole = value; }
        }

        public int ProxyPort
        {
            get { return _proxyPort; }
            set { _proxyPort = value; }
        }

        public bool UseH264
        {
            get { return _useH264; }
            set { _useH264 = value; }
        }

        public int ExpireInterval
        {
            get { return _expireInterval; }
            set { _expireInterval = value; }
        }

        public bool IsMonitoredByServer
        {
            get { return _isMonitoredByServer; }
            set { _isMonitoredByServer = value; }
        }

        #endregion
    }

    public class CDeviceInfos
    {
        #region Members

        private string _guid;
        private string _number;
        /// <summary>
        /// This is named Protocol while CDevice uses Protocole, so values don't carry between the
        /// two by name.
        /// </summary>
        private EProtocol _protocol;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }

        public EProtocol Protocol
        {
            get { return _protocol; }
            set { _protocol = value; }
        }

        #endregion
    }

    /// <summary>
    /// CDialingPlanController reads the first plan whose DomainGuid matches, so it never uses a
    /// second plan stored for the same domain.
    /// </summary>
    public class CDialingPlan
    {
        #region Members

        private string _guid;
        private string _domainGuid;
        /// <summary>
        /// InternalLength and the three prefixes are stored, but NormalizeNumber uses only the
        /// rules.
        /// </summary>
        private int _internalLength;
        private string _localCountryPrefix;
        private string _externalPrefix;
        private string _internationalPrefix;
        /// <summary>
        /// Order matters, because NormalizeNumber applies the first rule of the right type and
        /// direction whose prefix starts the number. With prefixes "0" then "00", the number "0012"
        /// loses only "0" and keeps "012".
        /// </summary>
        private List<CDialingPlanRule> _dialingPlanRules;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public int InternalLength
        {
            get { return _internalLength; }
            set { _internalLength = value; }
        }

        public string LocalCountryPrefix
        {
            get { return _localCountryPrefix; }
            set { _localCountryPrefix = value; }
        }

        public string ExternalPrefix
        {
            get { return _externalPrefix; }
            set { _externalPrefix = value; }
        }

        public string InternationalPrefix
        {
            get { return _internationalPrefix; }
            set { _internationalPrefix = value; }
        }

        public List<CDialingPlanRule> DialingPlanRules
        {
            get { return _dialingPlanRules; }
            set { _dialingPlanRules = value; }
        }

        #endregion
    }

    public class CDialingPlanRule
    {
        #region Members

        private string _guid;
        private EDialingPlanRuleType _type;
        private EDialingPlanRuleDirection _direction;
        /// <summary>
        /// A null prefix never matches, while an empty one matches every number, so its Replacement
        /// is put in front of each.
        /// </summary>
        private string _prefix;
        /// <summary>
        /// Null counts as empty, so the prefix is just removed: with prefix "0", "0612" becomes
        /// "612".
        /// </summary>
        private string _replacement;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public EDialingPlanRuleType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public EDialingPlanRuleDirection Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        public string Prefix
        {
            get { return _prefix; }
            set { _prefix = value; }
        }

        public string Replacement
        {
            get { return _replacement; }
            set { _replacement = value; }
        }

        #endregion
    }

    public class CDirectory
    {
        #region Members

        private string _guid;
        /// <summary>
        /// This is the name of the Directory mini data.
        /// </summary>
        private string _name;
        private string _domainGuid;
        private EDirectoryServerType _serverType;
        private EDirectoryType _type;
        private string _connectionString;
        private string _host;
        private int _port;
        private bool _isAllContacts;
        private bool _isUserImport;
        /// <summary>
        /// These name-value pairs are kept inside the directory's XML, and a null list reads back
        /// null.
        /// </summary>
        private List<CMiniParameter> _fieldsMapping;
        private List<CMiniParameter> _importUsersOptions;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public EDirectoryServerType ServerType
        {
            get { return _serverType; }
            set { _serverType = value; }
        }

        public EDirectoryType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public string Host
        {
            get { return _host; }
            set { _host = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public bool IsAllContacts
        {
            get { return _isAllContacts; }
            set { _isAllContacts = value; }
        }

        public bool IsUserImport
        {
            get { return _isUserImport; }
            set { _isUserImport = value; }
        }

        public List<CMiniParameter> FieldsMapping
        {
            get { return _fieldsMapping; }
            set { _fieldsMapping = value; }
        }

        public List<CMiniParameter> ImportUsersOptions
        {
            get { return _importUsersOptions; }
            set { _importUsersOptions = value; }
        }

        #endregion
    }

    /// <summary>
    /// With no Guid, this lives inside CContact.DirectoryInfos.
    /// </summary>
    public class CDirectoryInfos
    {
        #region Members

        private string _directoryGuid;

        #endregion

        #region Properties

        public string DirectoryGuid
        {
            get { return _directoryGuid; }
            set { _directoryGuid = value; }
        }

        #endregion
    }

    /// <summary>
    /// This has the same four properties as CDirectoryServerIntelligate, but its class name keys
    /// its rows, so the two are kept apart in the table.
    /// </summary>
    public class CDirectoryServerA5000
    {
        #region Members

        private string _guid;
        private string _name;
        private string _domainGuid;
        private string _ip;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public string Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        #endregion
    }

    public class CDirectoryServerIntelligate
    {
        #region Members

        private string _guid;
        private string _name;
        private string _domainGuid;
        private string _ip;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public string Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        #endregion
    }

    public class CDomain
    {
        #region Members

        private string _guid;
        private string _name;
        private string _companyGuid;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string CompanyGuid
        {
            get { return _companyGuid; }
            set { _companyGuid = value; }
        }

        #endregion
    }

    public class CEmailConfiguration
    {
        #region Members

        private string _guid;
        private string _domainGuid;
        private string _applicationGuid;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public string ApplicationGuid
        {
            get { return _applicationGuid; }
            set { _applicationGuid = value; }
        }

        #endregion
    }

    /// <summary>
    /// This is listed under Group by its Name. Authorization resolution treats the group guids that
    /// a contact lists in GroupsGuids as grantees.
    /// </summary>
    public class CGroup
    {
        #region Members

        private string _guid;
        private string _name;
        private string _domainGuid;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        #endregion
    }

    public class CIntercomGroup
    {
        #region Members

        private string _guid;
        private string _name;
        private string _domainGuid;
        /// <summary>
        /// These device copies are written inside the group, as for CBotsGroup.
        /// </summary>
        private List<CDevice> _devices;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public List<CDevice> Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }

        #endregion
    }

    /// <summary>
    /// With no Guid, this can't be saved on its own. Its three counts are separate properties, and
    /// nothing here derives one from the others.
    /// </summary>
    public class CLicenceInfos
    {
        #region Members

        private string _application;
        private string _applicationName;
        private int _availableLicences;
        private int _usedLicences;
        private int _freeLicenced;

        #endregion

        #region Properties

        public string Application
        {
            get { return _application; }
            set { _application = value; }
        }

        public string ApplicationName
        {
            get { return _applicationName; }
            set { _applicationName = value; }
        }

        public int AvailableLicences
        {
            get { return _availableLicences; }
            set { _availableLicences = value; }
        }

        public int UsedLicences
        {
            get { return _usedLicences; }
            set { _usedLicences = value; }
        }

        public int FreeLicenced
        {
            get { return _freeLicenced; }
            set { _freeLicenced = value; }
        }

        #endregion
    }

    public class CMailServer
    {
        #region Members

        private string _guid;
        private string _name;
        private string _domainGuid;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        #endregion
    }

    /// <summary>
    /// With no Guid, this lives inside CContact.MergedInfos.
    /// </summary>
    public class CMergedInfos
    {
        #region Members

        private List<string> _directoriesNames;

        #endregion

        #region Properties

        public List<string> DirectoriesNames
        {
            get { return _directoriesNames; }
            set { _directoriesNames = value; }
        }

        #endregion
    }

    /// <summary>
    /// CAdminController.Mini builds this. Type is the EGuidType that was asked for, and Name
    /// depends on it: the joined name for a contact, the Number for a device, else the object's
    /// Name.
    /// </summary>
    public class CMiniData
    {
        #region Members

        private string _guid;
        private string _name;
        private EGuidType _type;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public EGuidType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        #endregion
    }

    /// <summary>
    /// A name-value pair with no Guid, held in CDirectory's lists and in CApplicationParameters.
    /// </summary>
    public class CMiniParameter
    {
        #region Members

        private string _name;
        private string _value;

        #endregion

        #region Properties

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion
    }

    public class CParameter
    {
        #region Members

        private string _guid;
        private string _name;
        /// <summary>
        /// CParametersController sets this from the fixed CTwsApplicationsGuids table, and null
        /// means no application. The same Name can be stored once for each application.
        /// </summary>
        private string _applicationGuid;
        /// <summary>
        /// This is the installation-wide value that SetValueForInstall writes; when it is null,
        /// GetValue falls back to the caller's default.
        /// </summary>
        private string _defaultValue;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string ApplicationGuid
        {
            get { return _applicationGuid; }
            set { _applicationGuid = value; }
        }

        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        #endregion
    }

    public class CPbxLink
    {
        #region Members

        private string _guid;
        private string _name;
        private string _domainGuid;
        private string _ip;
        private int _port;
        /// <summary>
        /// This takes EPbxType, whose named values are 0 to 3 and 7.
        /// </summary>
        private EPbxType _pbxType;
        private EProtocol _protocol;
        private int _capacity;
        private int _audit;
        private string _siteGrappe;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public string Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public EPbxType PbxType
        {
            get { return _pbxType; }
            set { _pbxType = value; }
        }

        public EProtocol Protocol
        {
            get { return _protocol; }
            set { _protocol = value; }
        }

        public int Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }

        public int Audit
        {
            get { return _audit; }
            set { _audit = value; }
        }

        public string SiteGrappe
        {
            get { return _siteGrappe; }
            set { _siteGrappe = value; }
        }

        #endregion
    }

    public class CPhoneQueue
    {
        #region Members

        private string _guid;
        /// <summary>
        /// This is the name of the PhoneQueue mini data.
        /// </summary>
        private string _name;
        private string _domainGuid;
        /// <summary>
        /// One device written inside the queue's XML, as a copy.
        /// </summary>
        private CDevice _device;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public CDevice Device
        {
            get { return _device; }
            set { _device = value; }
        }

        #endregion
    }

    public class CProviderInfos
    {
        #region Members

        private string _guid;
        private string _name;
        private string _ip;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        #endregion
    }

    public class CRccConnection
    {
        #region Members

        private string _guid;
        private string _name;
        private string _domainGuid;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        #endregion
    }

    public class CRule
    {
        #region Members

        private string _guid;
        private string _name;
        private string _domainGuid;
        private string _applicationGuid;
        private List<string> _whosGuids;
        private ERuleType _ruleType;
        private int _priority;
        private ERuleActivationState _activationState;
        /// <summary>
        /// Days use ERuleDaysOfWeek, where Monday is 0, unlike System.DayOfWeek.
        /// </summary>
        private List<ERuleDaysOfWeek> _days;
        /// <summary>
        /// Start and end times are free strings, and nothing in these classes checks their format.
        /// </summary>
        private string _startTime;
        private string _endTime;
        private EPresenceType _presenceType;
        /// <summary>
        /// This is an int beside PresenceType, not an enum, so it is stored as a number.
        /// </summary>
        private int _presenceState;
        private ECallDirectionType _callDirection;
        private EForwardTypeShort _forwardTypeShort;
        private EForwardTypeOrigin _forwardTypeOrigin;
        private string _forwardNumber;
        /// <summary>
        /// Filters are written inside the rule's XML, along with any CContact they hold.
        /// </summary>
        private List<CRuleFilter> _filters;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public string ApplicationGuid
        {
            get { return _applicationGuid; }
            set { _applicationGuid = value; }
        }

        public List<string> WhosGuids
        {
            get { return _whosGuids; }
            set { _whosGuids = value; }
        }

        public ERuleType RuleType
        {
            get { return _ruleType; }
            set { _ruleType = value; }
        }

        public int Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public ERuleActivationState ActivationState
        {
            get { return _activationState; }
            set { _activationState = value; }
        }

        public List<ERuleDaysOfWeek> Days
        {
            get { return _days; }
            set { _days = value; }
        }

        public string StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public string EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        public EPresenceType PresenceType
        {
            get { return _presenceType; }
            set { _presenceType = value; }
        }

        public int PresenceState
        {
            get { return _presenceState; }
            set { _presenceState = value; }
        }

        public ECallDirectionType CallDirection
        {
            get { return _callDirection; }
            set { _callDirection = value; }
        }

        public EForwardTypeShort ForwardTypeShort
        {
            get { return _forwardTypeShort; }
            set { _forwardTypeShort = value; }
        }

        public EForwardTypeOrigin ForwardTypeOrigin
        {
            get { return _forwardTypeOrigin; }
            set { _forwardTypeOrigin = value; }
        }

        public string ForwardNumber
        {
            get { return _forwardNumber; }
            set { _forwardNumber = value; }
        }

        public List<CRuleFilter> Filters
        {
            get { return _filters; }
            set { _filters = value; }
        }

        #endregion
    }

    public class CRuleFilter
    {
        #region Members

        private string _phoneNumber;
        private ERuleSearchType _searchType;
        /// <summary>
        /// Typed as ERuleContactType so that ERuleFilterWhatType's DOMAIN, GROUP and PERSON
        /// constants compare with it directly.
        /// </summary>
        private ERuleContactType _whatType;
        private ERuleFilterType _filterType;
        private string _whatGuid;
        /// <summary>
        /// A whole contact written inside the filter, so later changes to that CContact row don't
        /// reach this copy.
        /// </summary>
        private CContact _person;
        private string _personDisplay;
        /// <summary>
        /// This is a string, not an EDirectoryPhoneType value.
        /// </summary>
        private string _personPhoneType;

        #endregion

        #region Properties

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }

        public ERuleSearchType SearchType
        {
            get { return _searchType; }
            set { _searchType = value; }
        }

        public ERuleContactType WhatType
        {
            get { return _whatType; }
            set { _whatType = value; }
        }

        public ERuleFilterType FilterType
        {
            get { return _filterType; }
            set { _filterType = value; }
        }

        public string WhatGuid
        {
            get { return _whatGuid; }
            set { _whatGuid = value; }
        }

        public CContact Person
        {
            get { return _person; }
            set { _person = value; }
        }

        public string PersonDisplay
        {
            get { return _personDisplay; }
            set { _personDisplay = value; }
        }

        public string PersonPhoneType
        {
            get { return _personPhoneType; }
            set { _personPhoneType = value; }
        }

        #endregion
    }

    public class CScript
    {
        #region Members

        private string _guid;
        private string _name;
        private string _domainGuid;
        private string _applicationGuid;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public string ApplicationGuid
        {
            get { return _applicationGuid; }
            set { _applicationGuid = value; }
        }

        #endregion
    }

    /// <summary>
    /// With no Guid, this can't be saved on its own, and Count is set separately, so it need not
    /// equal the length of Results.
    /// </summary>
    public class CSearchResult
    {
        #region Members

        private int _count;
        private CContact[] _results;

        #endregion

        #region Properties

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public CContact[] Results
        {
            get { return _results; }
            set { _results = value; }
        }

        #endregion
    }

    public class CSmsProvider
    {
        #region Members

        private string _guid;
        private string _name;
        private string _domainGuid;
        private int _port;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        #endregion
    }

    // The last synchronisation of a directory (its guid is the directory's)
    public class CSyncResult
    {
        #region Members

        /// <summary>
        /// Saving a result under its directory's guid overwrites the row with that type and guid,
        /// which is why only the last synchronisation is kept.
        /// </summary>
        private string _guid;
        private int _contactsWithoutNumber;
        private int _contactsCreated;
        private int _contactsUpdated;
        private int _contactsTotal;
        private string _errorMessage;
        /// <summary>
        /// Successful is 0, so a result whose status was never set counts as successful.
        /// </summary>
        private EDirectoryUpdateStatus _status;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public int ContactsWithoutNumber
        {
            get { return _contactsWithoutNumber; }
            set { _contactsWithoutNumber = value; }
        }

        public int ContactsCreated
        {
            get { return _contactsCreated; }
            set { _contactsCreated = value; }
        }

        public int ContactsUpdated
        {
            get { return _contactsUpdated; }
            set { _contactsUpdated = value; }
        }

        public int ContactsTotal
        {
            get { return _contactsTotal; }
            set { _contactsTotal = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        public EDirectoryUpdateStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        #endregion
    }

    public class CTargetedParameter
    {
        #region Members

        private string _guid;
        private string _parameterGuid;
        /// <summary>
        /// This is the domain the target belongs to, whatever its who type;
        /// GetTargetedParametersByParameter filters on it alone.
        /// </summary>
        private string _domainGuid;
        private string _guidWho;
        /// <summary>
        /// FindForDomain reads only targets whose type is Domain and whose GuidWho is that domain,
        /// so targets of other who types are stored but GetValue doesn't use them.
        /// </summary>
        private EGuidType _guidWhoType;
        private string _value;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string ParameterGuid
        {
            get { return _parameterGuid; }
            set { _parameterGuid = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        public string GuidWho
        {
            get { return _guidWho; }
            set { _guidWho = value; }
        }

        public EGuidType GuidWhoType
        {
            get { return _guidWhoType; }
            set { _guidWhoType = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion
    }

    public class CTelenorLink
    {
        #region Members

        private string _guid;
        private string _name;
        private string _domainGuid;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        #endregion
    }

    public class CToken
    {
        #region Members

        private string _guid;
        private string _userGuid;
        private DateTime _deliveryTime;

        #endregion

        #region Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string UserGuid
        {
            get { return _userGuid; }
            set { _userGuid = value; }
        }

        public DateTime DeliveryTime
        {
            get { return _deliveryTime; }
            set { _deliveryTime = value; }
        }

        #endregion
    }

    /// <summary>
    /// With no Guid, this gathers a contact, queues, applications and parameters into one object
    /// and can't be saved on its own.
    /// </summary>
    public class CUserProfile
    {
        #region Members

        private CContact _user;
        private CPhoneQueue[] _phoneQueues;
        private CApplication[] _authorizedApplications;
        private CApplicationParameters[] _miniParameters;

        #endregion

        #region Properties

        public CContact User
        {
            get { return _user; }
            set { _user = value; }
        }

        public CPhoneQueue[] PhoneQueues
        {
            get { return _phoneQueues; }
            set { _phoneQueues = value; }
        }

        public CApplication[] AuthorizedApplications
        {
            get { return _authorizedApplications; }
            set { _authorizedApplications = value; }
        }

        public CApplicationParameters[] MiniParameters
        {
            get { return _miniParameters; }
            set { _miniParameters = value; }
        }

        #endregion
    }
}
