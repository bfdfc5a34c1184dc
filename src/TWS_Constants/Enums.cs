/*
 * Enumerations, plus one constants class, shared by the stored classes and the controllers.
 * CDatabase stores objects as DataContractSerializer XML, which writes an enum property by its
 * member name and not by its number. Renaming a member therefore makes rows that hold the old name
 * fail to read back. Renumbering changes only the values in memory and any int casts. Int
 * properties such as CContact.UserType are stored as plain numbers instead. EGuidType is the
 * shared vocabulary of CAuthorization, CTargetedParameter and CMiniData.
 */
namespace TWS_Constants
{
    #region Generic

    /// <summary>
    /// With explicit numbers, an int cast to this type gives False for 0 and True for 1; any other
    /// integer casts to a value with no name.
    /// </summary>
    public enum EBooleanType
    {
        BooleanType_False = 0,
        BooleanType_True = 1
    }

    // Error codes answered by the V3 business classes
    public enum EError
    {
        Error_None = 0,
        /// <summary>
        /// Failures are negative and Error_None alone is zero, so a caller can tell success from
        /// failure by the sign.
        /// </summary>
        Error_NotFound = -1,
        Error_NotAllowed = -2
    }

    // Kinds of objects a guid names (authorizations, parameters, mini data)
    public enum EGuidType
    {
        Contact = 0,
        Group = 1,
        Application = 2,
        Directory = 3,
        Device = 4,
        IntercomGroup = 5,
        PhoneQueue = 6,
        /// <summary>
        /// CAdminController.GetMiniDataByDomain has no case for Domain, so asking it for this type
        /// adds nothing; CParametersController marks a domain-wide targeted parameter with it.
        /// </summary>
        Domain = 7
    }

    public enum ETwsVariant
    {
        Neotone = 0,
        Aastra = 1
    }

    public enum EUserType
    {
        User = 0,
        Admin = 1
    }

    #endregion

    #region Telephony

    public enum EProtocol
    {
        VTI = 0,
        CSTA = 1,
        SipV3 = 2,
        Atcom = 3,
        eRtpTws = 4,
        eRtpSignaling = 5,
        eRtpDirect = 6
    }

    public enum EPbxType
    {
        PbxType_SIP_IpBX = 0,
        PbxType_ASCOTEL = 1,
        PbxType_DIRECT_RTP = 2,
        Type3 = 3,
        Type7 = 7
    }

    public enum EMediaProtocol
    {
        eRTP = 0,
        eSRTP = 1
    }

    public enum ECodec
    {
        eCodecG711a = 0,
        eCodecG711u = 1,
        eCodecG729 = 2
    }

    public enum ECallDirectionType
    {
        Unknown = 0,
        Incoming = 1,
        Outgoing = 2
    }

    public enum ENumMapNumberType
    {
        Unknown = 0,
        Internal = 1,
        External = 2
    }

    public enum ECallbackNumberType
    {
        Internal = 0,
        National = 1,
        International = 2
    }

    public enum EDialingPlanRuleType
    {
        Call = 0,
        Sms = 1
    }

    public enum EDialingPlanRuleDirection
    {
        Incoming = 0,
        Outgoing = 1
    }

    #endregion

    #region Directories

    public enum EContactInfoType
    {
        EMAIL_PHONE = 0,
        EMAIL = 1,
        URL = 2
    }

    public enum EDirectoryPhoneType
    {
        none = 0,
        office = 1,
        perso = 2,
        mobile = 3,
        assistant = 4,
        standard = 5,
        /// <summary>
        /// There are two sets of members, lower-case names from 0 to 5 and capitalised ones from 10
        /// to 15. mobile (3) and Mobile (13) differ only by case, and stored XML keeps the exact
        /// name, so a value keeps the set it was written in.
        /// </summary>
        Unknown = 10,
        Work = 11,
        Personnal = 12,
        Mobile = 13,
        Company = 14,
        Assistant = 15
    }

    public enum EDirectoryServerType
    {
        DirectoryServerType_TWS = 0,
        DirectoryServerType_LDAP = 1,
        DirectoryServerType_LDAP_ActiveDirectory = 2,
        DirectoryServerType_Exchange_2010 = 3,
        DirectoryServerType_ODBC = 4,
        DirectoryServerType_SQLServer = 5,
        DirectoryServerType_Intelligate_Internal = 6,
        DirectoryServerType_Intelligate_External = 7,
        DirectoryServerType_GoogleApps = 8,
        DirectoryServerType_Zimbra = 9,
        DirectoryServerType_Outlook = 10,
        DirectoryServerType_CardDav = 11
    }

    // Import sources of users: Neotone is the product's own directory (server type 0)
    public enum EImportType
    {
        Neotone = 0
    }

    public enum EDirectoryType
    {
        DirectoryType_Exchange = 0,
        DirectoryType_Private = 1,
        DirectoryType_Public = 2
    }

    public enum EDirectoryUpdateStatus
    {
        DirectoryUpdateStatus_Successful = 0,
        StatusError = 1
    }

    public enum EServerType
    {
        ServerType_Exchange2007 = 0,
        ServerType_Exchange2010 = 1,
        ServerType_GalliumV2 = 2,
        ServerType_SalesForce = 3,
        ServerType_Zimbra = 4
    }

    #endregion

    #region Rules

    public enum ERuleType
    {
        Standard = 0,
        Admin = 1,
        Model = 2
    }

    public enum ERuleActivationState
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum ERuleDaysOfWeek
    {
        /// <summary>
        /// Monday is 0 here, while System.DayOfWeek puts Sunday at 0 and Monday at 1. A direct cast
        /// would turn a Monday into tue; (day + 6) % 7 maps Monday 1 to mon 0 and Sunday 0 to sun
        /// 6.
        /// </summary>
        mon = 0,
        tue = 1,
        wed = 2,
        thur = 3,
        fri = 4,
        sat = 5,
        sun = 6
    }

    public enum ERuleFilterType
    {
        Include = 0,
        Exclude = 1
    }

    public enum ERuleSearchType
    {
        Exact = 0,
        StartsWith = 1,
        Contains = 2
    }

    public enum ERuleContactType
    {
        PhoneNumber = 0,
        Directory = 1,
        /// <summary>
        /// ERuleFilterWhatType repeats DOMAIN, GROUP and PERSON as constants of this enum, so
        /// changing their values here changes both.
        /// </summary>
        DOMAIN = 2,
        GROUP = 3,
        PERSON = 4
    }

    // What a V4 rule filter targets: the same values as ERuleContactType, which V4 filters carry
    public static class ERuleFilterWhatType
    {
        /// <summary>
        /// These are constants, not enum members, so they can stand in switch case labels and
        /// compare directly with CRuleFilter.WhatType; the static class itself can't be the type of
        /// a variable.
        /// </summary>
        public const ERuleContactType DOMAIN = ERuleContactType.DOMAIN;
        public const ERuleContactType GROUP = ERuleContactType.GROUP;
        public const ERuleContactType PERSON = ERuleContactType.PERSON;
    }

    public enum EForwardType
    {
        /// <summary>
        /// Members 0 to 8 form three runs, each with the suffixes PERSO, TWS and ALTERNAT in that
        /// order, so value / 3 gives the prefix's place and value % 3 the suffix's. For
        /// IMM_ALTERNAT (5), 5 / 3 = 1 and 5 % 3 = 2. APPLICATIVE (9) stands outside the runs.
        /// </summary>
        EXP_PERSO = 0,
        EXP_TWS = 1,
        EXP_ALTERNAT = 2,
        IMM_PERSO = 3,
        IMM_TWS = 4,
        IMM_ALTERNAT = 5,
        RESIDENT_PERSO = 6,
        RESIDENT_TWS = 7,
        RESIDENT_ALTERNAT = 8,
        APPLICATIVE = 9
    }

    public enum EForwardTypeShort
    {
        /// <summary>
        /// CRule holds this together with EForwardTypeOrigin, not one EForwardType value.
        /// </summary>
        EnableExp = 0,
        EnableImm = 1,
        EnableRetro = 2,
        EnableApplicative = 3
    }

    public enum EForwardTypeOrigin
    {
        Perso = 0,
        Service_Call = 1,
        Alternat = 2
    }

    public enum EPresenceType
    {
        service_none = 0,
        service_calendar = 1,
        service_tws = 2,
        service_device = 3,
        professional = 4,
        teamWork = 5,
        office = 6,
        other = 7
    }

    public enum ECalendarState
    {
        Free = 0,
        Busy = 1,
        OutOfOffice = 2
    }

    public enum ETWSState
    {
        Available = 0,
        Busy = 1,
        Away = 2,
        DoNotDisturb = 3
    }

    #endregion

    #region Named by the V4 admin contract's known types only

    /// <summary>
    /// These enums have no members, so a value of one of them is whatever integer was cast to it, 0
    /// by default.
    /// </summary>
    public enum EUserImportSynchroType { }
    public enum EScriptStartEvent { }
    public enum EScriptType { }
    public enum EMediaTransport { }
    public enum EDtmfMethod { }
    public enum ESipTransport { }
    public enum EVideoCodec { }
    public enum EDeviceType { }

    #endregion
}
