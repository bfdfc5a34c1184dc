/*
 * User data holder derived from CDatabaseEmbedded. It carries identity, contact, login and type
 * fields, plus links to a company, a domain, groups and devices. Most properties pass straight
 * through to their fields. Devices and Groups are marked XmlIgnore, so XmlSerializer skips them.
 * DevicesList offers the devices as an array the serializer can write and read, copying between
 * that array and a list on every access.
 */
namespace V3
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using TWS_Constants;
    using TWS_Logger;

    public class CUser : CDatabaseEmbedded
    {
        private string _culture;
        private CCompany _company;
        private bool _enabled;
        private string _email;
        private string _externalKey;
        private string _firstname;
        private string _gsmPhone;
        private string _guid;
        private bool _init;
        private bool _isSpecificUser;
        private string _lastname;
        private string _ip;
        private string _password;
        private string _private0;
        private string _private1;
        private string _voiceMailPassword;
        /// <summary>
        /// Kept as a plain int with no range check on set.
        /// </summary>
        private int _userType;
        private string _username;
        /// <summary>
        /// Stays null until Devices or DevicesList is set; DevicesList returns null in that case.
        /// </summary>
        private IList<CDevice> _devices;
        private CDomain _domain;
        private IList<CGroup> _groups;

        /// <summary>
        /// Sets no fields, so strings and collections start null and the flags start false.
        /// </summary>
        public CUser()
        {
        }

        public string Culture
        {
            get
            {
                return this._culture;
            }
            set
            {
                this._culture = value;
            }
        }

        /// <summary>
        /// Virtual, like Domain, so a derived class can replace how the company is stored or
        /// loaded.
        /// </summary>
        public virtual CCompany Company
        {
            get
            {
                return this._company;
            }
            set
            {
                this._company = value;
            }
        }

        /// <summary>
        /// Skipped by XmlSerializer; devices reach XML only through DevicesList below.
        /// </summary>
        [XmlIgnore]
        public IList<CDevice> Devices
        {
            get
            {
                return this._devices;
            }
            set
            {
                this._devices = value;
            }
        }

        public CDevice[] DevicesList
        {
            get
            {
                if (this.Devices != null)
                {
                    // Copies into a fresh array, so changing the returned array does not change
                    // Devices. With three devices, the array has length 3 in list order.
                    CDevice[] array = new CDevice[this.Devices.Count];
                    this.Devices.CopyTo(array, 0);
                    return array;
                }
                return null;
            }
            set
            {
                try
                {
                    // Builds a new list from the array, so later changes to the array do not reach
                    // Devices. A null array makes the List constructor throw
                    // ArgumentNullException, which is caught below and leaves Devices as it was.
                    this.Devices = new List<CDevice>(value);
                }
                catch (Exception exception)
                {
                    // Passes the caught exception to CLogger.Error instead of rethrowing, so a
                    // failed set is not seen by the caller.
                    CLogger.Error(exception, true);
                }
            }
        }

        public virtual CDomain Domain
        {
            get
            {
                return this._domain;
            }
            set
            {
                this._domain = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return this._enabled;
            }
            set
            {
                this._enabled = value;
            }
        }

        public string Email
        {
            get
            {
                return this._email;
            }
            set
            {
                this._email = value;
            }
        }

        public string ExternalKey
        {
            get
            {
                return this._externalKey;
            }
            set
            {
                this._externalKey = value;
            }
        }

        public string Firstname
        {
            get
            {
                return this._firstname;
            }
            set
            {
                this._firstname = value;
            }
        }

        public string GsmPhone
        {
            get
            {
                return this._gsmPhone;
            }
            set
            {
                this._gsmPhone = value;
            }
        }

        public string Guid
        {
            get
            {
                return this._guid;
            }
            set
            {
                this._guid = value;
            }
        }

        public bool Init
        {
            get
            {
                return this._init;
            }
            set
            {
                this._init = value;
            }
        }

        public bool IsSpecificUser
        {
            get
            {
                return this._isSpecificUser;
            }
            set
            {
                this._isSpecificUser = value;
            }
        }

        public string Lastname
        {
            get
            {
                return this._lastname;
            }
            set
            {
                this._lastname = value;
            }
        }

        /// <summary>
        /// Skipped by XmlSerializer, and unlike devices there is no array property here to carry
        /// groups into XML.
        /// </summary>
        [XmlIgnore]
        public IList<CGroup> Groups
        {
            get
            {
                return this._groups;
            }
            set
            {
                this._groups = value;
            }
        }

        public string Ip
        {
            get
            {
                return this._ip;
            }
            set
            {
                this._ip = value;
            }
        }

        public string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                this._password = value;
            }
        }

        public string Private0
        {
            get
            {
                return this._private0;
            }
            set
            {
                this._private0 = value;
            }
        }

        public string Private1
        {
            get
            {
                return this._private1;
            }
            set
            {
                this._private1 = value;
            }
        }

        public string VoiceMailPassword
        {
            get
            {
                return this._voiceMailPassword;
            }
            set
            {
                this._voiceMailPassword = value;
            }
        }

        public int UserType
        {
            get
            {
                return this._userType;
            }
            set
            {
                this._userType = value;
            }
        }

        public string Username
        {
            get
            {
                return this._username;
            }
            set
            {
                this._username = value;
            }
        }
    }
}
