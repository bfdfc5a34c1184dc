using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TWS_Constants;
using TWS_Logger;

namespace V3
{
    public class CAdminUser : CDatabaseEmbedded
    {
        private String _guid;
        private String _username;
        private String _password;
        private Boolean _isSuperUser;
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

        [XmlIgnore]
        public IList<CCompany> Companies
        {
            get { return _companies; }
            set { _companies = value; }
        }

        public CCompany[] CompaniesList
        {
            get
            {
                if (Companies != null)
                {
                    var list = new CCompany[Companies.Count];
                    Companies.CopyTo(list, 0);
                    return list;
                }
                else
                    return null;
            }
            set
            {
                try
                {
                    Companies = new List<CCompany>(value);
                }
                catch (Exception e)
                {
                    CLogger.Error(e, true);
                }
            }
        }
    }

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

    public class CApplicationParameters
    {
        private CApplication _application;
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

    public class CAuthenticationToken : CDatabaseEmbedded
    {
        private String _guid;
        private String _userGuid;
        private String _userName;
        private String _hostName;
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

        public override bool Equals(object obj)
        {
            if (obj is CAuthenticationToken)
            {
                var token = obj as CAuthenticationToken;
                return (token.Guid.ToLower() == Guid.ToLower() && token.UserGuid.ToLower() == UserGuid.ToLower() &&
                        token.UserName.ToLower() == UserName.ToLower() && token.HostName.ToLower() == HostName.ToLower());
            }
            return false;
        }

        public override int GetHashCode()
        {
            return Guid.GetHashCode();
        }
    }

    public class CAuthorization : CDatabaseEmbedded
    {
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

    public class CBotsGroup : CDatabaseEmbedded
    {
        private String _guid;
        private CApplication _application;
        private IList<CDevice> _devices;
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

        public CDevice[] DevicesList
        {
            get
            {
                if (Devices != null)
                {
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
                    Rules = new List<CCallbackGroupRule>(value);
                }
                catch (Exception e)
                {
                    CLogger.Error(e, true);
                }
            }
        }
    }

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

        public String AuthorizedNumbers
        {
            get { return _authorizedNumbers; }
            set { _authorizedNumbers = value; }
        }

        public Int32 Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
    }
}
