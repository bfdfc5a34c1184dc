/*
 * Tests forwarding rules in two ways: admin rules over the rules web service, and the V3 rule
 * classes called in-process on rules saved straight into the database. SaveRule writes rules for
 * the rules application with a chosen priority, owner, type, state, days, hours and filters. The
 * V3.CRules collection loaded for a user then lists them by priority, finds the rule a call
 * follows, selects presence rules and removes rules according to their type. The last checks cover
 * CDataConverter turning V3 rule contacts into database filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TWS_Constants;
using TWS_Database;
using Xunit;

namespace TWS_V3WebSvc.Tests
{
    // B6 (admin forwarding rules, over SOAP) and B7 (the V3 rules classes, as a caller uses them)
    public class RulesTests : IClassFixture<AdminFixture>
    {
        private readonly AdminFixture _fixture;
        private readonly CSoapClient _rules = new CSoapClient("TWS_RulesWebSvc", "http://tempuri.org/");

        public RulesTests(AdminFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void AnAdminRuleForAGroupIsListedDisabledEnabledAndDeleted()
        {
            var group = _fixture.Admin.Call<V3.CGroup>("TWS_CreateGroup", "group", new V3.CGroup { Name = AdminFixture.Unique("group"), Domain = _fixture.Domain });
            // The group's mini-authorization entry is the form the whosGuid argument takes.
            var who = _rules.Call<V3.CMiniAuthorization[]>("TWS_GetMiniAuthorizations", "guidDomain", _fixture.Domain.Guid, "guidTypes", new[] { EGuidType.Group }, "guidApplication", "").Single(m => m.Guid == group.Guid);
            // Days are day numbers separated by semicolons, and Instant is a code the service maps
            // to a presence type and state; the read-back below checks both are stored as given.
            var rule = new V3.CRule { Name = "Office hours", Priority = 10, ActivationState = ERuleActivationState.Enabled, Days = "1;2", StartTime = "08:00", EndTime = "18:00", Instant = 21, ForwardType = EForwardType.IMM_TWS, ForwardNumber = "0600" };
            var include = new[] { new V3.CRuleContacts { ContactType = ERuleContactType.PhoneNumber, PhoneNumber = "01", SearchType = ERuleSearchType.StartsWith } };
            // Create answers null on success; the empty exclude list is still sent, because a null
            // argument would be left out.
            Assert.Null(_rules.Call<string>("TWS_RuleAdminCreate", "rule", rule, "contactListInc", include, "contactListExc", new V3.CRuleContacts[0], "whosGuid", new[] { who }));

            var read = _rules.Call<V3.CRule[]>("TWS_RuleGetAdminRules", "domainGuid", _fixture.Domain.Guid).Single(r => r.Name == "Office hours");
            // The stored rule is read back with the days, instant and forward type as given, and
            // with rule type Admin.
            Assert.Equal(new object[] { "1;2", 21, EForwardType.IMM_TWS, ERuleType.Admin }, new object[] { read.Days, read.Instant, read.ForwardType, read.RuleType });
            Assert.Equal("01", read.IncludeContactsList.Single().PhoneNumber);

            Assert.Equal(0, _rules.Call<int>("TWS_RuleEnable", "ruleGuid", read.Guid, "activationState", ERuleActivationState.Disabled));
            Assert.Equal(ERuleActivationState.Disabled, _rules.Call<V3.CRule[]>("TWS_RuleGetAdminRules", "domainGuid", _fixture.Domain.Guid).Single(r => r.Guid == read.Guid).ActivationState);
            read.Name = "Renamed";
            read.ActivationState = ERuleActivationState.Enabled;
            // The object read back is sent whole, so it keeps its GUID and filters while only the
            // name and state change.
            Assert.Null(_rules.Call<string>("TWS_RuleAdminUpdate", "rule", read, "contactListInc", read.IncludeContactsList, "contactListExc", new V3.CRuleContacts[0], "whosGuid", new[] { who }));
            var updated = _rules.Call<V3.CRule[]>("TWS_RuleGetAdminRules", "domainGuid", _fixture.Domain.Guid).Single(r => r.Guid == read.Guid);
            Assert.Equal(new object[] { "Renamed", ERuleActivationState.Enabled }, new object[] { updated.Name, updated.ActivationState });

            var application = _fixture.Admin.Call<V3.CApplication>("TWS_CreateApplication", "application", new V3.CApplication { Name = "App", ShortName = AdminFixture.Unique("APP") });
            var authorizations = new CSoapClient("TWS_AuthorizationsWebSvc", "http://telvirex.fr/");
            authorizations.Call<int>("TWS_AddAuthorizedSomeoneToSomething", "guidSomeone", group.Guid, "guidSomeoneType", EGuidType.Group, "guidSomething", application.Guid, "guidSomethingType", EGuidType.Application);
            authorizations.Call<int>("TWS_ClearAuthorizationsCache");
            // After a grant to the group and a cache clear, the rules service also lists the group
            // as the only effective who for the application.
            Assert.Equal(group.Name, _rules.Call<V3.CMiniAuthorization[]>("TWS_GetMiniAuthorizationsWhoEffective", "guidDomain", _fixture.Domain.Guid, "guidWhoTypes", new[] { EGuidType.Group }, "guidWhat", application.Guid, "guidWhatType", EGuidType.Application).Single().Name);

            Assert.Equal(0, _rules.Call<int>("TWS_RuleDeleteAdminRuleByGuid", "ruleGuid", read.Guid, "force", false, "skipVerification", false));
            Assert.DoesNotContain(_rules.Call<V3.CRule[]>("TWS_RuleGetAdminRules", "domainGuid", _fixture.Domain.Guid), r => r.Guid == read.Guid);
            // Deleting answers 0 the first time; the same call on a rule already gone is expected
            // to answer -20.
            Assert.Equal(-20, _rules.Call<int>("TWS_RuleDeleteAdminRuleByGuid", "ruleGuid", read.Guid, "force", false, "skipVerification", false));
        }

        [Fact]
        public void InstantObjectsAndInstantsAreEachOthersInverse()
        {
            foreach (var instant in new[] { 0, 11, 12, 13, 21, 22, 23, 24, 30 })
            {
                var objects = _rules.Call<string[]>("TWS_RuleGetInstantObject", "instant", instant);
                // Each instant code maps to a presence type and state, which map back to the same
                // code; the type is upper-cased before being sent back.
                Assert.Equal(instant, _rules.Call<int>("TWS_RuleGetInstant", "presenceType", objects[0].ToUpper(), "state", objects[1]));
            }
            Assert.Equal(new[] { "teamWork", "Busy" }, _rules.Call<string[]>("TWS_RuleGetInstantObject", "instant", 22));
            // The presence type absent with the state Busy is expected to answer -251.
            Assert.Equal(-251, _rules.Call<int>("TWS_RuleGetInstant", "presenceType", "absent", "state", "Busy"));
        }

        private CRule SaveRule(int priority, string who, ERuleType type, ERuleActivationState state, List<ERuleDaysOfWeek> days = null, string start = null, string end = null, params CRuleFilter[] filters)
        {
            // Returns the stored record; the name is rule plus the priority so a user's list can
            // be filtered to these rules, and the presence state follows parity, for example 1 for
            // priority 3 and 0 for priority 4.
            return AdminFixture.Database.Save(new CRule
            {
                Name = "rule " + priority, Priority = priority, WhosGuids = new List<string> { who }, RuleType = type, ActivationState = state, ApplicationGuid = CTwsApplicationsGuids.Get("TWS-RUL"),
                Days = days, StartTime = start, EndTime = end, Filters = filters.ToList(), PresenceType = EPresenceType.service_tws, PresenceState = priority % 2
            }).Result;
        }

        [Fact]
        public void TheRulesOfAUserFindTheRuleACallFollows()
        {
            var group = _fixture.Admin.Call<V3.CGroup>("TWS_CreateGroup", "group", new V3.CGroup { Name = AdminFixture.Unique("group"), Domain = _fixture.Domain });
            var user = _fixture.CreateUser("Rules", null);
            _fixture.Admin.Call<int>("TWS_AddUsersToGroup", "guidsUsers", new[] { user.Guid }, "guidGroup", group.Guid);
            // Rule 1 is an admin rule for the user's group, active on Monday from 09:00 to 12:00
            // for numbers starting with 01; rule 2 is the user's own rule for any number but 0199;
            // rule 3 is a disabled domain rule and rule 4 an enabled domain rule with no
            // conditions.
            var mondayMorning = SaveRule(1, group.Guid, ERuleType.Admin, ERuleActivationState.Enabled, new List<ERuleDaysOfWeek> { ERuleDaysOfWeek.mon }, "09:00", "12:00",
                new CRuleFilter { WhatType = ERuleContactType.PhoneNumber, PhoneNumber = "01", SearchType = ERuleSearchType.StartsWith, FilterType = ERuleFilterType.Include });
            var excluding = SaveRule(2, user.Guid, ERuleType.Standard, ERuleActivationState.Enabled, null, null, null,
                new CRuleFilter { WhatType = ERuleContactType.PhoneNumber, PhoneNumber = "0199", FilterType = ERuleFilterType.Exclude });
            SaveRule(3, _fixture.Domain.Guid, ERuleType.Admin, ERuleActivationState.Disabled);
            var last = SaveRule(4, _fixture.Domain.Guid, ERuleType.Admin, ERuleActivationState.Enabled);

            var rules = new V3.CRules("TWS-RUL", user.Guid);
            // Loading for the user gathers rules of the user, its group and its domain in priority
            // order, including the disabled rule 3.
            Assert.Equal(new[] { 1, 2, 3, 4 }, rules.Where(r => r.Name.StartsWith("rule ")).Select(r => r.Priority).Take(4));
            var filters = new V3.CRuleFilterList(rules.Single(r => r.Guid == mondayMorning.Guid).IncludeContactsList);
            // Converting the wrapped include list back from its database form yields the single
            // filter for numbers starting with 01.
            Assert.Equal("01:StartsWith", V3.CRuleFilterList.ListDBToListCRuleContact(filters.DBList).Select(f => f.PhoneNumber + ":" + f.SearchType).Single());
            // A Monday at 10:00, inside rule 1's hours.
            var monday = new DateTime(2026, 12, 7, 10, 0, 0);
            Func<DateTime, string, string> find = (time, number) => rules.FindTheRule(time, number, null, ENumMapNumberType.External, EDirectoryPhoneType.none, ECallDirectionType.Incoming, false).Guid;
            // The first applicable rule by priority wins. At 10:00, 0123 matches rule 1; at 13:00
            // rule 1 is out of hours, so rule 2 applies. 0612 fails rule 1's 01 prefix and gets
            // rule 2. On Tuesday, 0199 passes over rules 1 and 2 and the disabled rule 3, ending
            // at rule 4.
            Assert.Equal(mondayMorning.Guid, find(monday, "0123"));
            Assert.Equal(excluding.Guid, find(monday.AddHours(3), "0123"));
            Assert.Equal(excluding.Guid, find(monday, "0612"));
            Assert.Equal(last.Guid, find(monday.AddDays(1), "0199"));

            var presence = new V3.CRules();
            presence.GetPresenceRules("TWS-RUL", user.Guid, EPresenceType.teamWork, ETWSState.Busy);
            // Presence rules for teamWork and Busy keep rule 1 but not rule 2.
            Assert.Equal(new[] { mondayMorning.Guid }, presence.Select(r => r.Guid).Where(g => g == mondayMorning.Guid || g == excluding.Guid));

            // Removal follows the rule type: RuleRemove refuses an admin rule, and RuleAdminRemove
            // refuses a standard one, each with Error_NotAllowed.
            Assert.Equal(EError.Error_NotAllowed, rules.RuleRemove(mondayMorning.Guid));
            Assert.Equal(EError.Error_None, rules.RuleAdminRemove(mondayMorning.Guid));
            Assert.Equal(EError.Error_NotAllowed, rules.RuleAdminRemove(excluding.Guid));
            Assert.Equal(EError.Error_None, rules.RuleRemove(excluding.Guid));
            // A fresh load shows only domain rules 3 and 4 left.
            Assert.Equal(new[] { 3, 4 }, new V3.CRules("TWS-RUL", user.Guid).Where(r => r.Name.StartsWith("rule ")).Select(r => r.Priority));

            var night = new V3.CRule { ActivationState = ERuleActivationState.Enabled, StartTime = "22:00", EndTime = "06:00" };
            // An end before the start spans midnight: 23:00 and 05:00 fall inside, while 06:00,
            // the end itself, and noon do not.
            Assert.Equal(new[] { true, true, false, false }, new[] { 23, 5, 6, 12 }.Select(hour => night.IsApplicable(user.Guid, monday.Date.AddHours(hour), "0123", null,
                ENumMapNumberType.External, EDirectoryPhoneType.none, ECallDirectionType.Incoming, false)));

            var otherDomain = _fixture.Admin.Call<V3.CDomain>("TWS_CreateDomain", "domain", new V3.CDomain { Name = AdminFixture.Unique("other"), Company = _fixture.Company });
            // A person filter is resolved within the given domain, so the same user looked up in
            // another domain gives no person.
            Func<string, CContact> person = guidDomain => new CDataConverter().FromV3ToV4<CRule>(new V3.CRule
            {
                IncludeContactsList = new[] { new V3.CRuleContacts { ContactType = ERuleContactType.PERSON, ContactGuid = user.Guid, DomainGuid = guidDomain } }
            }).Filters.Single().Person;
            Assert.Equal(user.Guid, person(_fixture.Domain.Guid).Guid);
            Assert.Null(person(otherDomain.Guid));

            // The null entry in the phone list is passed over, and asking for the office phone
            // type gives the key work as PersonPhoneType.
            var withEmptyEntry = AdminFixture.Database.Save(new CContact { DomainGuid = _fixture.Domain.Guid, Phones = new List<CContactInfo> { null, new CContactInfo { Type = EContactInfoType.EMAIL_PHONE, Key = "work", Value = "0123" } } }).Result;
            Assert.Equal("work", new CDataConverter().FromV3ToV4<CRule>(new V3.CRule
            {
                IncludeContactsList = new[] { new V3.CRuleContacts { ContactType = ERuleContactType.PERSON, ContactGuid = withEmptyEntry.Guid, ContactPhoneType = EDirectoryPhoneType.office } }
            }).Filters.Single().PersonPhoneType);
        }
    }
}
