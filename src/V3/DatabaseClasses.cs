/*
 * Plain V3 data records, each a set of private fields behind get/set properties with no
 * validation. All of them derive from CDatabaseEmbedded except CApplicationParameters. Collections
 * held as IList are hidden from XML serialization and mirrored by array properties: each getter
 * copies the list into a new array, and each setter rebuilds the list, logging instead of throwing
 * on a null array. Records refer to one another by object rather than by identifier, mostly
 * through CDomain, CDevice and CApplication. CAuthenticationToken is the only class with custom
 * equality.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TWS_Constants;
using TWS_Logger;

namespace V3
{
    /// <summary>
    /// Administrator account record. Its companies are kept in an IList that XML serialization
    /// skips and are exposed for serialization through CompaniesList.
    /// </summary>
    public class CAdminUser : CDatabaseEmbedded
    {
        private String _guid;
        private String _username;
        private String _password;
        private Boolean _isSuperUser;
        /// <summary>
        /// Null until assigned, and CompaniesList then returns null rather than an empty array.
        /// </summary>
        private IList<CCompany> _companies;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Username
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// Stored and returned exactly as assigned; this class applies no transformation to it.
        /// </summary>
        public String Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public Boolean IsSuperUser
        {
            get { return _isSuperUser; }
            set { _isSuperUser = value; }
        }

        /// <summary>
        /// XmlSerializer cannot handle interface-typed members such as IList&lt;T&gt;, so this
        /// property is ignored and CompaniesList carries the companies in XML.
        /// </summary>
        [XmlIgnore]
        public IList<CCompany> Companies
        {
            get { return _companies; }
            set { _companies = value; }
        }

        /// <summary>
        /// The getter builds a new array on every call, so changes to the returned array never
        /// reach Companies. For three companies it allocates a three-slot array and copies them in
        /// list order.
        /// </summary>
        public CCompany[] CompaniesList
        {
            get
            {
                if (Companies != null)
                {
                    // Sized from Count before CopyTo, so the array matches the list exactly. An
                    // empty list gives an empty array; only a null list gives null.
                    var list = new CCompany[Companies.Count];
                    Companies.CopyTo(list, 0);
                    return list;
                }
                else
                    return null;
            }
            // new List<CCompany>(null) throws ArgumentNullException, which is caught and logged,
            // so assigning null leaves Companies as it was.
            set
            {
                try
                {
                    // Copies the incoming array, so later changes to the caller's array do not
                    // affect Companies.
                    Companies = new List<CCompany>(value);
                }
                catch (Exception e)
                {
                    CLogger.Error(e, true);
                }
            }
        }
    }

    /// <summary>
    /// Application record referred to by CBotsGroup, CEmailConfiguration, CScript and
    /// CApplicationParameters.
    /// </summary>
    public class CApplication : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private String _shortName;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public String ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }
    }

    /// <summary>
    /// Pairs one application with its parameter values. Unlike the other records in this file, it
    /// does not derive from CDatabaseEmbedded.
    /// </summary>
    public class CApplicationParameters
    {
        private CApplication _application;
        /// <summary>
        /// A plain array, which XML serialization handles directly, so no mirror property is
        /// needed.
        /// </summary>
        private CMiniParameter[] _miniParameters;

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
    }

    /// <summary>
    /// Token record whose equality covers four of its five values.
    /// </summary>
    public class CAuthenticationToken : CDatabaseEmbedded
    {
        private String _guid;
        private String _userGuid;
        private String _userName;
        private String _hostName;
        /// <summary>
        /// Not part of Equals or GetHashCode, so two tokens that differ only in delivery time count
        /// as equal.
        /// </summary>
        private DateTime _deliveryTime;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String UserGuid
        {
            get { return _userGuid; }
            set { _userGuid = value; }
        }

        public String UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public String HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }

        public DateTime DeliveryTime
        {
            get { return _deliveryTime; }
            set { _deliveryTime = value; }
        }

        /// <summary>
        /// Tokens are equal when obj is a CAuthenticationToken (or a derived type) and Guid,
        /// UserGuid, UserName and HostName all match ignoring case. Two null values count as a
        /// match, and a null obj gives false. For example, Guid "AB" equals "ab" when the other
        /// three values also agree.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is CAuthenticationToken)
            {
                // The as cast cannot produce null here, because the is check has already passed.
                var token = obj as CAuthenticationToken;
                // OrdinalIgnoreCase compares character codes after case folding, without culture
                // rules, which matches the comparer used in GetHashCode.
                return (String.Equals(token.Guid, Guid, StringComparison.OrdinalIgnoreCase) && String.Equals(token.UserGuid, UserGuid, StringComparison.OrdinalIgnoreCase) &&
                        String.Equals(token.UserName, UserName, StringComparison.OrdinalIgnoreCase) && String.Equals(token.HostName, HostName, StringComparison.OrdinalIgnoreCase));
            }
            return false;
        }

        /// <summary>
        /// Hashes only Guid, with the same case-insensitive comparer, so any two tokens that Equals
        /// accepts share a hash. A null Guid hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return Guid == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Guid);
        }
    }

    /// <summary>
    /// Links one identifier to another, each paired with its EGuidType: GuidWho with GuidWhoType
    /// and GuidWhat with GuidWhatType.
    /// </summary>
    public class CAuthorization : CDatabaseEmbedded
    {
        /// <summary>
        /// Integer key, 0 until assigned.
        /// </summary>
        private Int32 _id;
        private String _guidWho;
        private EGuidType _guidWhoType;
        private String _guidWhat;
        private EGuidType _guidWhatType;

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String GuidWho
        {
            get { return _guidWho; }
            set { _guidWho = value; }
        }

        public EGuidType GuidWhoType
        {
            get { return _guidWhoType; }
            set { _guidWhoType = value; }
        }

        public String GuidWhat
        {
            get { return _guidWhat; }
            set { _guidWhat = value; }
        }

        public EGuidType GuidWhatType
        {
            get { return _guidWhatType; }
            set { _guidWhatType = value; }
        }
    }

    /// <summary>
    /// Group of devices tied to an application, a domain and a codec. Its devices follow the same
    /// IList-plus-array mirroring as CAdminUser's companies.
    /// </summary>
    public class CBotsGroup : CDatabaseEmbedded
    {
        private String _guid;
        private CApplication _application;
        private IList<CDevice> _devices;
        /// <summary>
        /// An enum, so it holds the enum's zero value until assigned.
        /// </summary>
        private ECodec _codec;
        private CDomain _domain;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public CApplication Application
        {
            get { return _application; }
            set { _application = value; }
        }

        [XmlIgnore]
        public IList<CDevice> Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }

        public ECodec Codec
        {
            get { return _codec; }
            set { _codec = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        /// <summary>
        /// Returns a fresh array on every get, and null when Devices is null. Assigning null is
        /// logged and ignored, leaving Devices unchanged.
        /// </summary>
        public CDevice[] DevicesList
        {
            get
            {
                if (Devices != null)
                {
                    // An empty Devices list yields a zero-length array.
                    var list = new CDevice[Devices.Count];
                    Devices.CopyTo(list, 0);
                    return list;
                }
                else
                    return null;
            }
            set
            {
                try
                {
                    Devices = new List<CDevice>(value);
                }
                catch (Exception e)
                {
                    CLogger.Error(e, true);
                }
            }
        }
    }

    /// <summary>
    /// Group holding devices and rules. Both collections are IList members hidden from XML and
    /// mirrored by array properties.
    /// </summary>
    public class CCallbackGroup : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private IList<CDevice> _devices;
        private IList<CCallbackGroupRule> _rules;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        [XmlIgnore]
        public IList<CDevice> Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }

        /// <summary>
        /// Ignored for XML like Devices, with RulesList carrying the rules. Each rule's back
        /// reference to this group is also ignored, which keeps the serialized graph free of a
        /// cycle.
        /// </summary>
        [XmlIgnore]
        public IList<CCallbackGroupRule> Rules
        {
            get { return _rules; }
            set { _rules = value; }
        }

        public CDevice[] DevicesList
        {
            get
            {
                if (Devices != null)
                {
                    // Sized from Count, so an empty list gives an empty array while a null list
                    // gives null.
                    var list = new CDevice[Devices.Count];
                    Devices.CopyTo(list, 0);
                    return list;
                }
                else
                    return null;
            }
            set
            {
                try
                {
                    Devices = new List<CDevice>(value);
                }
                catch (Exception e)
                {
                    CLogger.Error(e, true);
                }
            }
        }

        /// <summary>
        /// Same copy-out and copy-in behavior as DevicesList: each get returns a new array, and a
        /// null assignment is logged and leaves Rules untouched.
        /// </summary>
        public CCallbackGroupRule[] RulesList
        {
            get
            {
                if (Rules != null)
                {
                    var list = new CCallbackGroupRule[Rules.Count];
                    Rules.CopyTo(list, 0);
                    return list;
                }
                else
                    return null;
            }
            set
            {
                try
                {
                    // Example: assigning an array of two rules replaces Rules with a new two-item
                    // list, and the previous list object is dropped.
                    Rules = new List<CCallbackGroupRule>(value);
                }
                catch (Exception e)
                {
                    CLogger.Error(e, true);
                }
            }
        }
    }

    /// <summary>
    /// One rule of a callback group, holding a number type, a string of authorized numbers and a
    /// priority.
    /// </summary>
    public class CCallbackGroupRule : CDatabaseEmbedded
    {
        private String _guid;
        private CCallbackGroup _callbackGroup;
        private ECallbackNumberType _numberType;
        private String _authorizedNumbers;
        private Int32 _priority;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        /// <summary>
        /// XmlIgnore breaks the loop from group to RulesList to rule and back to group, which
        /// XmlSerializer would reject as a circular reference. After deserialization this property
        /// stays null unless code sets it.
        /// </summary>
        [XmlIgnore]
        public CCallbackGroup CallbackGroup
        {
            get { return _callbackGroup; }
            set { _callbackGroup = value; }
        }

        public ECallbackNumberType NumberType
        {
            get { return _numberType; }
            set { _numberType = value; }
        }

        /// <summary>
        /// A single string; this class neither splits nor parses it.
        /// </summary>
        public String AuthorizedNumbers
        {
            get { return _authorizedNumbers; }
            set { _authorizedNumbers = value; }
        }

        /// <summary>
        /// Plain integer with no range check, and nothing in this class orders rules by it.
        /// </summary>
        public Int32 Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
    }

    /// <summary>
    /// Server entry of a domain, holding a server name, a server type enum and MsDomain as a
    /// separate string.
    /// </summary>
    public class CCollaborationServer : CDatabaseEmbedded
    {
        private String _guid;
        private CDomain _domain;
        private String _serverName;
        private EServerType _serverType;
        private String _msDomain;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public String ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }

        public EServerType ServerType
        {
            get { return _serverType; }
            set { _serverType = value; }
        }

        public String MsDomain
        {
            get { return _msDomain; }
            set { _msDomain = value; }
        }
    }

    /// <summary>
    /// Company record, referenced by CDomain and listed in CAdminUser.
    /// </summary>
    public class CCompany : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }

    /// <summary>
    /// Contact record with names, a company as text, an owning directory identifier and three phone
    /// numbers. Company here is a string, not a CCompany.
    /// </summary>
    public class CContact : CDatabaseEmbedded
    {
        private String _guid;
        private String _firstname;
        private String _lastname;
        private String _company;
        private String _directoryGuid;
        private String _workPhone;
        private String _mobilePhone;
        private String _homePhone;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Firstname
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        public String Lastname
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        public String Company
        {
            get { return _company; }
            set { _company = value; }
        }

        public String DirectoryGuid
        {
            get { return _directoryGuid; }
            set { _directoryGuid = value; }
        }

        public String WorkPhone
        {
            get { return _workPhone; }
            set { _workPhone = value; }
        }

        public String MobilePhone
        {
            get { return _mobilePhone; }
            set { _mobilePhone = value; }
        }

        public String HomePhone
        {
            get { return _homePhone; }
            set { _homePhone = value; }
        }
    }

    /// <summary>
    /// String-only record with one property per contact value plus ten numbered PrivateDisplay
    /// slots. CDirectoryConnector holds one as its ContactField.
    /// </summary>
    public class CContactsField : CDatabaseEmbedded
    {
        private String _guid;
        private String _contactLastName;
        private String _contactFirstName;
        private String _company;
        private String _assistantPhone;
        private String _standardPhone;
        private String _professionalPhone;
        private String _gsmPhone;
        private String _personalPhone;
        private String _mail1;
        private String _mail2;
        private String _url;
        /// <summary>
        /// The ten PrivateDisplay fields, numbered 0 to 9, are independent strings with identical
        /// accessors.
        /// </summary>
        private String _privateDisplay0;
        private String _privateDisplay1;
        private String _privateDisplay2;
        private String _privateDisplay3;
        private String _privateDisplay4;
        private String _privateDisplay5;
        private String _privateDisplay6;
        private String _privateDisplay7;
        private String _privateDisplay8;
        private String _privateDisplay9;
        /// <summary>
        /// A plain string; nothing in this class ties it to another record.
        /// </summary>
        private String _user;
        private String _associatedDirectoryGuid;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String ContactLastName
        {
            get { return _contactLastName; }
            set { _contactLastName = value; }
        }

        public String ContactFirstName
        {
            get { return _contactFirstName; }
            set { _contactFirstName = value; }
        }

        public String Company
        {
            get { return _company; }
            set { _company = value; }
        }

        public String AssistantPhone
        {
            get { return _assistantPhone; }
            set { _assistantPhone = value; }
        }

        public String StandardPhone
        {
            get { return _standardPhone; }
            set { _standardPhone = value; }
        }

        public String ProfessionalPhone
        {
            get { return _professionalPhone; }
            set { _professionalPhone = value; }
        }

        public String GsmPhone
        {
            get { return _gsmPhone; }
            set { _gsmPhone = value; }
        }

        public String PersonalPhone
        {
            get { return _personalPhone; }
            set { _personalPhone = value; }
        }

        public String Mail1
        {
            get { return _mail1; }
            set { _mail1 = value; }
        }

        public String Mail2
        {
            get { return _mail2; }
            set { _mail2 = value; }
        }

        public String Url
        {
            get { return _url; }
            set { _url = value; }
        }

        public String PrivateDisplay0
        {
            get { return _privateDisplay0; }
            set { _privateDisplay0 = value; }
        }

        public String PrivateDisplay1
        {
            get { return _privateDisplay1; }
            set { _privateDisplay1 = value; }
        }

        public String PrivateDisplay2
        {
            get { return _privateDisplay2; }
            set { _privateDisplay2 = value; }
        }

        public String PrivateDisplay3
        {
            get { return _privateDisplay3; }
            set { _privateDisplay3 = value; }
        }

        public String PrivateDisplay4
        {
            get { return _privateDisplay4; }
            set { _privateDisplay4 = value; }
        }

        public String PrivateDisplay5
        {
            get { return _privateDisplay5; }
            set { _privateDisplay5 = value; }
        }

        public String PrivateDisplay6
        {
            get { return _privateDisplay6; }
            set { _privateDisplay6 = value; }
        }

        public String PrivateDisplay7
        {
            get { return _privateDisplay7; }
            set { _privateDisplay7 = value; }
        }

        public String PrivateDisplay8
        {
            get { return _privateDisplay8; }
            set { _privateDisplay8 = value; }
        }

        public String PrivateDisplay9
        {
            get { return _privateDisplay9; }
            set { _privateDisplay9 = value; }
        }

        public String User
        {
            get { return _user; }
            set { _user = value; }
        }

        public String AssociatedDirectoryGuid
        {
            get { return _associatedDirectoryGuid; }
            set { _associatedDirectoryGuid = value; }
        }
    }

    /// <summary>
    /// Named list holding personal contacts in a plain array, which serializes without a mirror
    /// property.
    /// </summary>
    public class CContactsList : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CPersonalContact[] _personalContacts;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CPersonalContact[] PersonalContacts
        {
            get { return _personalContacts; }
            set { _personalContacts = value; }
        }
    }

    /// <summary>
    /// Row-shaped record that ties a contact or phone number to a rule by the RuleGuid and
    /// RuleContactGuid strings rather than by object references. Four enums give the phone,
    /// contact, filter and search types.
    /// </summary>
    public class CDatabaseRulesContacts : CDatabaseEmbedded
    {
        /// <summary>
        /// Integer key defaulting to 0.
        /// </summary>
        private Int32 _id;
        private String _ruleGuid;
        private String _ruleContactGuid;
        private EDirectoryPhoneType _contactPhoneType;
        /// <summary>
        /// Like the other enums here, it holds its zero member when a record leaves it unset.
        /// </summary>
        private ERuleContactType _contactType;
        private ERuleFilterType _filterType;
        private ERuleSearchType _searchType;
        /// <summary>
        /// The number and the owner's name are free strings with no format check.
        /// </summary>
        private String _phoneNumber;
        private String _phoneOwnerName;

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String RuleGuid
        {
            get { return _ruleGuid; }
            set { _ruleGuid = value; }
        }

        public String RuleContactGuid
        {
            get { return _ruleContactGuid; }
            set { _ruleContactGuid = value; }
        }

        public EDirectoryPhoneType ContactPhoneType
        {
            get { return _contactPhoneType; }
            set { _contactPhoneType = value; }
        }

        public ERuleContactType ContactType
        {
            get { return _contactType; }
            set { _contactType = value; }
        }

        public ERuleFilterType FilterType
        {
            get { return _filterType; }
            set { _filterType = value; }
        }

        public ERuleSearchType SearchType
        {
            get { return _searchType; }
            set { _searchType = value; }
        }

        public String PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }

        public String PhoneOwnerName
        {
            get { return _phoneOwnerName; }
            set { _phoneOwnerName = value; }
        }
    }

    /// <summary>
    /// Device record referenced by CBotsGroup, CCallbackGroup, CIntercomGroup and CPhoneQueue. Its
    /// integers and flags default to 0 and false until set.
    /// </summary>
    public class CDevice : CDatabaseEmbedded
    {
        private String _guid;
        private String _number;
        private CDomain _domain;
        private Int32 _cco;
        private EProtocol _protocole;
        private EMediaProtocol _mediaProtocole;
        private Int32 _proxyPort;
        private Boolean _useH264;
        /// <summary>
        /// Plain integer with no unit or range enforced here.
        /// </summary>
        private Int32 _expireInterval;
        private Boolean _isMonitoredByServer;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Number
        {
            get { return _number; }
            set { _number = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public Int32 Cco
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

        public Int32 ProxyPort
        {
            get { return _proxyPort; }
            set { _proxyPort = value; }
        }

        public Boolean UseH264
        {
            get { return _useH264; }
            set { _useH264 = value; }
        }

        public Int32 ExpireInterval
        {
            get { return _expireInterval; }
            set { _expireInterval = value; }
        }

        public Boolean IsMonitoredByServer
        {
            get { return _isMonitoredByServer; }
            set { _isMonitoredByServer = value; }
        }
    }

    /// <summary>
    /// Dialing plan of a domain, with prefixes held as strings, an internal number length, and an
    /// IList of rules mirrored as an array.
    /// </summary>
    public class CDialingPlan : CDatabaseEmbedded
    {
        private String _guid;
        private CDomain _domain;
        /// <summary>
        /// Plain integer; nothing here checks it against the length of any number.
        /// </summary>
        private Int32 _internalLength;
        private String _localCountryPrefix;
        private String _externalPrefix;
        private String _internationalPrefix;
        private IList<CDialingPlanRule> _dialingPlanRules;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public Int32 InternalLength
        {
            get { return _internalLength; }
            set { _internalLength = value; }
        }

        public String LocalCountryPrefix
        {
            get { return _localCountryPrefix; }
            set { _localCountryPrefix = value; }
        }

        public String ExternalPrefix
        {
            get { return _externalPrefix; }
            set { _externalPrefix = value; }
        }

        public String InternationalPrefix
        {
            get { return _internationalPrefix; }
            set { _internationalPrefix = value; }
        }

        [XmlIgnore]
        public IList<CDialingPlanRule> DialingPlanRules
        {
            get { return _dialingPlanRules; }
            set { _dialingPlanRules = value; }
        }

        /// <summary>
        /// Copies out on get and rebuilds on set. A null assignment throws inside the List
        /// constructor, is logged, and leaves DialingPlanRules as before.
        /// </summary>
        public CDialingPlanRule[] DialingPlanRulesList
        {
            get
            {
                if (DialingPlanRules != null)
                {
                    // Sized from Count, so an empty list gives an empty array and only a null list
                    // gives null.
                    var list = new CDialingPlanRule[DialingPlanRules.Count];
                    DialingPlanRules.CopyTo(list, 0);
                    return list;
                }
                else
                    return null;
            }
            set
            {
                try
                {
                    DialingPlanRules = new List<CDialingPlanRule>(value);
                }
                catch (Exception e)
                {
                    CLogger.Error(e, true);
                }
            }
        }
    }

    /// <summary>
    /// One dialing rule: a type and a direction enum plus a prefix string and its replacement
    /// string. No matching logic lives in this class.
    /// </summary>
    public class CDialingPlanRule : CDatabaseEmbedded
    {
        private String _guid;
        private EDialingPlanRuleType _type;
        private EDialingPlanRuleDirection _direction;
        private String _prefix;
        private String _replacement;

        public String Guid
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

        public String Prefix
        {
            get { return _prefix; }
            set { _prefix = value; }
        }

        public String Replacement
        {
            get { return _replacement; }
            set { _replacement = value; }
        }
    }

    /// <summary>
    /// Directory record of a domain, with a name and two enums for the server type and the
    /// directory type.
    /// </summary>
    public class CDirectory : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private EDirectoryServerType _directoryServerType;
        private EDirectoryType _directoryType;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public EDirectoryServerType DirectoryServerType
        {
            get { return _directoryServerType; }
            set { _directoryServerType = value; }
        }

        public EDirectoryType DirectoryType
        {
            get { return _directoryType; }
            set { _directoryType = value; }
        }
    }

    /// <summary>
    /// Repeats the members of CDirectory and adds connection details and a contact field set, but
    /// does not inherit from CDirectory.
    /// </summary>
    public class CDirectoryConnector : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private EDirectoryServerType _directoryServerType;
        private EDirectoryType _directoryType;
        /// <summary>
        /// Stored as given and serialized along with the rest of the record.
        /// </summary>
        private String _connectionString;
        private String _host;
        /// <summary>
        /// Plain integer, 0 until assigned, with no range check.
        /// </summary>
        private Int32 _port;
        private Boolean _isAllContacts;
        /// <summary>
        /// May be null; nothing here creates one by default.
        /// </summary>
        private CContactsField _contactField;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public EDirectoryServerType DirectoryServerType
        {
            get { return _directoryServerType; }
            set { _directoryServerType = value; }
        }

        public EDirectoryType DirectoryType
        {
            get { return _directoryType; }
            set { _directoryType = value; }
        }

        public String ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public String Host
        {
            get { return _host; }
            set { _host = value; }
        }

        public Int32 Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public Boolean IsAllContacts
        {
            get { return _isAllContacts; }
            set { _isAllContacts = value; }
        }

        public CContactsField ContactField
        {
            get { return _contactField; }
            set { _contactField = value; }
        }
    }

    /// <summary>
    /// Name, domain and an IP text. It has the same shape as CDirectoryServerIntelligate but is a
    /// separate type.
    /// </summary>
    public class CDirectoryServerA5000 : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        /// <summary>
        /// Kept as a string; no address parsing happens here.
        /// </summary>
        private String _ip;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public String Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
    }

    /// <summary>
    /// Same four members as CDirectoryServerA5000; the two types are not related by inheritance.
    /// </summary>
    public class CDirectoryServerIntelligate : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private String _ip;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public String Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
    }

    /// <summary>
    /// Domain record referenced by many records in this file, pointing in turn to its company.
    /// </summary>
    public class CDomain : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CCompany _company;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CCompany Company
        {
            get { return _company; }
            set { _company = value; }
        }
    }

    /// <summary>
    /// Ties a domain to an application under an identifier and holds nothing else.
    /// </summary>
    public class CEmailConfiguration : CDatabaseEmbedded
    {
        private String _guid;
        private CDomain _domain;
        private CApplication _application;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public CApplication Application
        {
            get { return _application; }
            set { _application = value; }
        }
    }

    /// <summary>
    /// Named group within a domain.
    /// </summary>
    public class CGroup : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }
    }

    /// <summary>
    /// Name/value pair used in CImportUsersParameter's option array.
    /// </summary>
    public class CImportUsersOptions : CDatabaseEmbedded
    {
        private String _name;
        private String _value;

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public String Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }

    /// <summary>
    /// Import source settings: a directory server type, a connection string and a plain array of
    /// name/value options.
    /// </summary>
    public class CImportUsersParameter : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private EDirectoryServerType _directoryServerType;
        private String _connectionString;
        private CImportUsersOptions[] _importUsersOptions;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public EDirectoryServerType DirectoryServerType
        {
            get { return _directoryServerType; }
            set { _directoryServerType = value; }
        }

        public String ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public CImportUsersOptions[] ImportUsersOptions
        {
            get { return _importUsersOptions; }
            set { _importUsersOptions = value; }
        }
    }

    /// <summary>
    /// Unlike CBotsGroup and CCallbackGroup, this group holds its devices in a plain array that is
    /// serialized directly, with no IList mirror.
    /// </summary>
    public class CIntercomGroup : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private CDevice[] _devices;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public CDevice[] Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }
    }

    /// <summary>
    /// Named mail server entry within a domain.
    /// </summary>
    public class CMailServer : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }
    }

    /// <summary>
    /// Short record of an identifier, a name and a type. The rules web service accepts and returns
    /// arrays of it and converts them to and from V4 mini data.
    /// </summary>
    public class CMiniAuthorization : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private EGuidType _type;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public EGuidType Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }

    /// <summary>
    /// Flat contact row carrying an IsHeader flag and a ResultCount alongside the contact values.
    /// What these two values mean is decided by the code that fills them.
    /// </summary>
    public class CMiniContact : CDatabaseEmbedded
    {
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private Boolean _isHeader;
        private String _guid;
        private String _userGuid;
        private String _firstname;
        private String _lastname;
        private String _companyName;
        private String _directoryName;
        private String _phone;
        private EDirectoryPhoneType _phoneType;
        /// <summary>
        /// Plain integer, independent of how many rows exist; it holds whatever the producer sets.
        /// </summary>
        private Int32 _resultCount;

        public Boolean IsHeader
        {
            get { return _isHeader; }
            set { _isHeader = value; }
        }

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String UserGuid
        {
            get { return _userGuid; }
            set { _userGuid = value; }
        }

        public String Firstname
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        public String Lastname
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        public String CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }

        public String DirectoryName
        {
            get { return _directoryName; }
            set { _directoryName = value; }
        }

        public String Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        public EDirectoryPhoneType PhoneType
        {
            get { return _phoneType; }
            set { _phoneType = value; }
        }

        public Int32 ResultCount
        {
            get { return _resultCount; }
            set { _resultCount = value; }
        }
    }

    /// <summary>
    /// Short directory description: an identifier, a name and the two directory enums.
    /// </summary>
    public class CMiniDirectory : CDatabaseEmbedded
    {
        private String _guid;
        private String _directoryName;
        private EDirectoryServerType _directoryServerType;
        private EDirectoryType _directoryType;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String DirectoryName
        {
            get { return _directoryName; }
            set { _directoryName = value; }
        }

        public EDirectoryServerType DirectoryServerType
        {
            get { return _directoryServerType; }
            set { _directoryServerType = value; }
        }

        public EDirectoryType DirectoryType
        {
            get { return _directoryType; }
            set { _directoryType = value; }
        }
    }

    /// <summary>
    /// Name/value pair; CApplicationParameters holds an array of them.
    /// </summary>
    public class CMiniParameter : CDatabaseEmbedded
    {
        private String _name;
        private String _value;

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public String Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }

    /// <summary>
    /// A value aimed at one target, given as an identifier and its EGuidType.
    /// </summary>
    public class CMiniTargetedParameter : CDatabaseEmbedded
    {
        private String _guid;
        private String _guidWho;
        private EGuidType _guidWhoType;
        private String _value;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String GuidWho
        {
            get { return _guidWho; }
            set { _guidWho = value; }
        }

        public EGuidType GuidWhoType
        {
            get { return _guidWhoType; }
            set { _guidWhoType = value; }
        }

        public String Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }

    /// <summary>
    /// Parameter definition holding a name and a default value as strings.
    /// </summary>
    public class CParameter : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private String _defaultValue;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public String DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }
    }

    /// <summary>
    /// Link record with IP, port, type, capacity and audit values. CPbxLinkCsta and CPbxLinkSip
    /// repeat the same eight members, sharing no base besides CDatabaseEmbedded.
    /// </summary>
    public class CPbxLinkAscotel : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private String _ip;
        private Int32 _port;
        private EPbxType _pbxType;
        /// <summary>
        /// Capacity and Audit are plain integers, 0 until set, with no range check.
        /// </summary>
        private Int32 _capacity;
        private Int32 _audit;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public String Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public Int32 Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public EPbxType PbxType
        {
            get { return _pbxType; }
            set { _pbxType = value; }
        }

        public Int32 Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }

        public Int32 Audit
        {
            get { return _audit; }
            set { _audit = value; }
        }
    }

    /// <summary>
    /// Same eight members as CPbxLinkAscotel, declared again as a separate type.
    /// </summary>
    public class CPbxLinkCsta : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private String _ip;
        private Int32 _port;
        private EPbxType _pbxType;
        private Int32 _capacity;
        private Int32 _audit;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public String Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public Int32 Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public EPbxType PbxType
        {
            get { return _pbxType; }
            set { _pbxType = value; }
        }

        public Int32 Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }

        public Int32 Audit
        {
            get { return _audit; }
            set { _audit = value; }
        }
    }

    /// <summary>
    /// Same eight members as CPbxLinkAscotel and CPbxLinkCsta, with no shared base among them.
    /// </summary>
    public class CPbxLinkSip : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private String _ip;
        private Int32 _port;
        private EPbxType _pbxType;
        private Int32 _capacity;
        private Int32 _audit;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public String Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public Int32 Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public EPbxType PbxType
        {
            get { return _pbxType; }
            set { _pbxType = value; }
        }

        public Int32 Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }

        public Int32 Audit
        {
            get { return _audit; }
            set { _audit = value; }
        }
    }

    /// <summary>
    /// Holds only an identifier, a name and a domain, with none of the address or capacity members
    /// of the other link records.
    /// </summary>
    public class CPbxLinkTelenor : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }
    }

    /// <summary>
    /// Same members as CPbxLinkAscotel plus SiteGrappe, a free string.
    /// </summary>
    public class CPbxLinkVtiXml : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private String _ip;
        private Int32 _port;
        private EPbxType _pbxType;
        private Int32 _capacity;
        private Int32 _audit;
        private String _siteGrappe;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public String Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public Int32 Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public EPbxType PbxType
        {
            get { return _pbxType; }
            set { _pbxType = value; }
        }

        public Int32 Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }

        public Int32 Audit
        {
            get { return _audit; }
            set { _audit = value; }
        }

        public String SiteGrappe
        {
            get { return _siteGrappe; }
            set { _siteGrappe = value; }
        }
    }

    /// <summary>
    /// Same members as CPbxLinkVtiXml, declared as its own type without inheritance.
    /// </summary>
    public class CPbxLinkVtiXmlMedia : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private String _ip;
        private Int32 _port;
        private EPbxType _pbxType;
        private Int32 _capacity;
        private Int32 _audit;
        private String _siteGrappe;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public String Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public Int32 Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public EPbxType PbxType
        {
            get { return _pbxType; }
            set { _pbxType = value; }
        }

        public Int32 Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }

        public Int32 Audit
        {
            get { return _audit; }
            set { _audit = value; }
        }

        public String SiteGrappe
        {
            get { return _siteGrappe; }
            set { _siteGrappe = value; }
        }
    }

    /// <summary>
    /// Minimal contact held inside CContactsList: an identifier and two names.
    /// </summary>
    public class CPersonalContact : CDatabaseEmbedded
    {
        private String _guid;
        private String _firstname;
        private String _lastname;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Firstname
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        public String Lastname
        {
            get { return _lastname; }
            set { _lastname = value; }
        }
    }

    /// <summary>
    /// Named queue of a domain, tied to a single device object.
    /// </summary>
    public class CPhoneQueue : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private CDevice _device;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public CDevice Device
        {
            get { return _device; }
            set { _device = value; }
        }
    }

    /// <summary>
    /// Named connection entry within a domain.
    /// </summary>
    public class CRccConnection : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }
    }

    /// <summary>
    /// Named script tied to both a domain and an application.
    /// </summary>
    public class CScript : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private CApplication _application;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public CApplication Application
        {
            get { return _application; }
            set { _application = value; }
        }
    }

    /// <summary>
    /// Named provider within a domain, with a port number that is 0 until set.
    /// </summary>
    public class CSmsProvider : CDatabaseEmbedded
    {
        private String _guid;
        private String _name;
        private CDomain _domain;
        private Int32 _port;

        public String Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public CDomain Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public Int32 Port
        {
            get { return _port; }
            set { _port = value; }
        }
    }
}
