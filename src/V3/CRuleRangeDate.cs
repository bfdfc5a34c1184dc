#region U S I N G
using System;
using System.Collections.Generic;
using System.Linq;
using TWS_Constants;
using TWS_V3WebSvc;
#endregion

namespace V3
{
    /// <summary>
    /// Presence instants of the V3 rules: 0 (other: no presence), 10 + calendar state + 1 (professional),
    /// 20 + TWS state + 1 (team work), 30 (office: the device); CUtilsRulesV3toV4 does the arithmetic
    /// </summary>
    public class CRuleRangeDate
    {
        #region M e m b e r s
        // V3 presence types and the presence services they stand for
        private static readonly Dictionary<EPresenceType, EPresenceType> _services = new Dictionary<EPresenceType, EPresenceType>
        {
            { EPresenceType.other, EPresenceType.service_none },
            { EPresenceType.professional, EPresenceType.service_calendar },
            { EPresenceType.teamWork, EPresenceType.service_tws },
            { EPresenceType.office, EPresenceType.service_device }
        };
        #endregion

        #region S t a t i c   M e t h o d s
        /// <summary>
        /// Presence types missing from the map pass through unchanged, so a service type can be
        /// given directly.
        /// </summary>
        public static int GetInstantInt(EPresenceType presence, object presenceEnumObject)
        {
            EPresenceType service;
            return CUtilsRulesV3toV4.GetV3InstantInt(_services.TryGetValue(presence, out service) ? service : presence, presenceEnumObject);
        }

        /// <summary>
        /// The V3 presence type of the instant and its state (a calendar or TWS state, null for the others)
        /// </summary>
        public static object[] GetInstantObjects(int instant)
        {
            var service = CUtilsRulesV3toV4.GetV4InstantType(instant);
            var state = CUtilsRulesV3toV4.GetV4InstantEnum(instant);
            object stateObject = null;
            if (service == EPresenceType.service_calendar)
                stateObject = (ECalendarState)state;
            else if (service == EPresenceType.service_tws)
                stateObject = (ETWSState)state;
            // First throws InvalidOperationException when the instant's service has no V3 presence
            // type in the map.
            return new object[] { _services.First(s => s.Value == service).Key, stateObject };
        }

        /// <summary>
        /// The instant of a V3 presence type and the name of its state (office and other have none)
        /// </summary>
        public static int GetInstantIntByString(EPresenceType presence, string state)
        {
            // Office, other and any unmapped type pass the presence itself as the state.
            // Enum.Parse ignores case and throws for a null or unknown state name.
            object stateObject = presence;
            if (presence == EPresenceType.professional)
                stateObject = Enum.Parse(typeof(ECalendarState), state, true);
            else if (presence == EPresenceType.teamWork)
                stateObject = Enum.Parse(typeof(ETWSState), state, true);
            return GetInstantInt(presence, stateObject);
        }
        #endregion
    }
}
