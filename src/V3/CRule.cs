/*
 * Holds one call rule and decides whether it applies to a call. IsApplicable runs its checks in
 * order: activation, day, hour window, call direction, then the include and exclude contact
 * filters. It returns false at the first check that fails. Admits tests one filter against one
 * number, either by text match or by looking up the phone and device numbers of the contacts the
 * filter names through CContext.Database, so the context must be initialized before a contact
 * filter is evaluated.
 */
#region U S I N G
using System;
using System.Collections.Generic;
using System.Linq;
using TWS_Constants;
using TWS_Context;
#endregion

namespace V3
{
    /// <summary>
    /// A rule's fields are plain values with no validation, so callers must give Days, StartTime
    /// and EndTime in the formats IsApplicable parses.
    /// </summary>
    public class CRule : CDatabaseEmbedded
    {
        #region M e m b e r s
        private string _guid;
        private string _name;
        private int _priority;
        private ERuleType _ruleType;
        private ERuleActivationState _activationState;
        private string _days;
        private string _startTime;
        private string _endTime;
        private int _instant;
        private ECallDirectionType _callDirection;
        private EForwardType _forwardType;
        private string _forwardNumber;
        private CRuleContacts[] _includeContactsList;
        private CRuleContacts[] _excludeContactsList;
        #endregion

        #region P r o p e r t i e s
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

        public int Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public ERuleType RuleType
        {
            get { return _ruleType; }
            set { _ruleType = value; }
        }

        public ERuleActivationState ActivationState
        {
            get { return _activationState; }
            set { _activationState = value; }
        }

        // Days of the rule, ERuleDays values separated by ';' (all the days when empty)
        public string Days
        {
            get { return _days; }
            set { _days = value; }
        }

        // Hours of the rule, HH:mm (all the day when empty)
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

        // Presence instant of the rule (see CRuleRangeDate)
        public int Instant
        {
            get { return _instant; }
            set { _instant = value; }
        }

        public ECallDirectionType CallDirection
        {
            get { return _callDirection; }
            set { _callDirection = value; }
        }

        public EForwardType ForwardType
        {
            get { return _forwardType; }
            set { _forwardType = value; }
        }

        public string ForwardNumber
        {
            get { return _forwardNumber; }
            set { _forwardNumber = value; }
        }

        public CRuleContacts[] IncludeContactsList
        {
            get { return _includeContactsList; }
            set { _includeContactsList = value; }
        }

        public CRuleContacts[] ExcludeContactsList
        {
            get { return _excludeContactsList; }
            set { _excludeContactsList = value; }
        }
        #endregion

        #region M e t h o d s
        /// <summary>
        /// True when the rule is enabled and its days, hours, call direction and contacts filters admit the call
        /// from numberOfUser (or numberOfUser2, the same number in another form). The presence instant is not the
        /// call's: CRules.GetPresenceRules keeps the rules of the user's instant.
        /// </summary>
        public bool IsApplicable(string userGuid, DateTime dt, string numberOfUser, string numberOfUser2, ENumMapNumberType userNumberType, EDirectoryPhoneType contactPhoneType, ECallDirectionType callDirection, bool resolveConflict)
        {
            // Any state other than Enabled turns the rule off, whatever its filters say.
            if (ActivationState != ERuleActivationState.Enabled)
            {
                return false;
            }
            // Maps the call's day to a single bit with Monday first. Monday (DayOfWeek 1) gives
            // (1+6)%7=0, so "1". Sunday (0) gives 6, so "64". Days must hold these decimal
            // strings.
            var day = ((int)Math.Pow(2, ((int)dt.DayOfWeek + 6) % 7)).ToString();
            if (!string.IsNullOrWhiteSpace(Days) && !Days.Split(';').Contains(day))
            {
                return false;
            }
            var time = dt.ToString("HH:mm");
            // An ordinal comparison orders times correctly only because both strings are
            // zero-padded HH:mm; "9:00" would sort after "18:00".
            var beforeStart = !string.IsNullOrWhiteSpace(StartTime) && string.CompareOrdinal(time, StartTime) < 0;
            // The end is exclusive. For 22:00–06:00, 23:00 is after the end but not before the
            // start, so it is admitted, while 12:00 is both and is rejected. For 08:00–18:00,
            // 18:00 is rejected.
            var afterEnd = !string.IsNullOrWhiteSpace(EndTime) && string.CompareOrdinal(time, EndTime) >= 0;
            // hours that span midnight (start after end) admit the times after the start or before the end
            if (!string.IsNullOrWhiteSpace(EndTime) && string.CompareOrdinal(StartTime, EndTime) > 0 ? beforeStart && afterEnd : beforeStart || afterEnd)
            {
                return false;
            }
            // Unknown on either the rule or the call matches any direction.
            if (CallDirection != ECallDirectionType.Unknown && callDirection != ECallDirectionType.Unknown && CallDirection != callDirection)
            {
                return false;
            }
            // Blank numbers are dropped. With no number left, no filter admits the call, so a
            // non-empty include list rejects it and an exclude list never does.
            var numbers = new[] { numberOfUser, numberOfUser2 }.Where(n => !string.IsNullOrWhiteSpace(n)).ToList();
            Func<CRuleContacts, bool> admits = filter => numbers.Any(n => Admits(filter, n, contactPhoneType));
            // A null or empty include list admits every caller.
            if (IncludeContactsList != null && IncludeContactsList.Length > 0 && !IncludeContactsList.Any(admits))
            {
                return false;
            }
            // Exclusion is checked last and wins over an inclusion that matched the same number.
            return ExcludeContactsList == null || !ExcludeContactsList.Any(admits);
        }

        /// <summary>
        /// True when the number is the filter's: its phone number, as its search type says, or a number of the person,
        /// the group's users, the domain's users or the directory's contacts it names
        /// </summary>
        private static bool Admits(CRuleContacts filter, string number, EDirectoryPhoneType contactPhoneType)
        {
            // A phone type of none on either side matches every phone type.
            if (filter.ContactPhoneType != EDirectoryPhoneType.none && contactPhoneType != EDirectoryPhoneType.none && filter.ContactPhoneType != contactPhoneType)
            {
                return false;
            }
            if (filter.ContactType == ERuleContactType.PhoneNumber)
            {
                // A null filter number becomes empty. StartsWith and Contains then match every
                // number, and equality matches only an empty one.
                var phoneNumber = filter.PhoneNumber ?? string.Empty;
                switch (filter.SearchType)
                {
                    case ERuleSearchType.StartsWith: return number.StartsWith(phoneNumber);
                    case ERuleSearchType.Contains: return number.Contains(phoneNumber);
                    default: return number == phoneNumber;
                }
            }
            // Copies the guid to a local so the query's lambdas read one value instead of reaching
            // through the filter each time.
            var guid = filter.ContactGuid;
            // Runs one database query per filter and number. The number must equal a listed phone
            // or device number exactly, and a ContactType outside these four matches no contact.
            return CContext.Database.Queryable<TWS_Database.CContact>()
                .Where(c => (filter.ContactType == ERuleContactType.PERSON && c.Guid == guid)
                    || (filter.ContactType == ERuleContactType.GROUP && c.GroupsGuids != null && c.GroupsGuids.Contains(guid))
                    || (filter.ContactType == ERuleContactType.DOMAIN && c.DomainGuid == guid)
                    || (filter.ContactType == ERuleContactType.Directory && c.DirectoryInfos != null && c.DirectoryInfos.DirectoryGuid == guid))
                .Any(c => (c.Phones ?? new List<TWS_Database.CContactInfo>()).Select(p => p.Value).Concat((c.Devices ?? new List<TWS_Database.CDevice>()).Select(d => d.Number)).Contains(number));
        }
        #endregion
    }
}
