namespace TWS_Database
{
    // V4 classes that the service contracts name and that no V3 web method carries: kept empty.
    public class CProfile { }
    /// <summary>
    /// These names are kept because IUserService and the known types of its results refer to them.
    /// Members added here would change what the services send.
    /// </summary>
    public class CUserPhone { }
    public class CUserPresence { }
    public class CConfigStandalone { }
    public class CPresenceInfo { }
    public class CContactPicture { }
    public class CCollaborationInfos { }
    public class CNotification { }
    public class CDocument { }
    public class CTwsService { }
    public class CQuickConfigResult { }
    public class CUserInfos { }
    public class CPersonalInfos { }
    public class CExternalUserInfos { }
    public class CSipConfiguration { }
    public class CForwardInfo { }
}
