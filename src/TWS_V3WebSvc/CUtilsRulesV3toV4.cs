/*
 * Converts rule data between the V3 web-service shapes and the V4 model. It maps day sets as
 * semicolon-joined ERuleDays values versus ERuleDaysOfWeek lists, phone types as
 * EDirectoryPhoneType versus contact-info key strings, and presence as a two-digit instant code
 * versus EPresenceType plus a state index. The rule-contact and rule-filter conversions call the
 * phone-type helpers for each entry, and the V3-to-V4 direction also loads the person through the
 * contacts controller. Day enums are matched by member name, so ERuleDays and ERuleDaysOfWeek must
 * keep identical names. CopyObject copies same-named public properties and fields between
 * unrelated types by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TWS_Constants;
using TWS_Database;

namespace TWS_V3WebSvc
{
    class CUtilsRulesV3toV4
    {
        #region Methods - Public

        /// <summary>
        /// A null list means the user set no interval and yields all seven values, while an empty
        /// list yields an empty string. Each day is mapped by name to ERuleDays and its numeric
        /// value appended, e.g. the two days whose ERuleDays values are 1 and 4 give "1;4".
        /// </summary>
        public static string GetV3Days(List<ERuleDaysOfWeek> daysV4)
        {
            // aucun jours n'est mentionné => tous les jours de la semaine
            // L'intervalle de la règle n'est pas défini par l'utilisateur. 
            // => on retourne la chaine complète pour V3 ("1;2;4;8;16;32;64")
            string daysv3 = "1;2;4;8;16;32;64";

            // l'intervalle de la règle a été défini par l'utilisateur
            if (daysV4 != null)
            {
                daysv3 = "";
                foreach (var d in daysV4)
                {
                    // Enum.Parse throws if an ERuleDaysOfWeek name has no ERuleDays counterpart,
                    // and nothing here catches it.
                    daysv3 = daysv3 + ((int)Enum.Parse(typeof(ERuleDays), d.ToString())).ToString() + ";";
                }
                // on supprime le dernier caractere
                if (!String.IsNullOrEmpty(daysv3) && daysv3.Length > 0)
                {
                    // Drops the trailing separator left by the loop, e.g. "1;4;" becomes "1;4".
                    daysv3 = daysv3.Substring(0, daysv3.Length - 1);
                }
            }
            return daysv3;
        }

        /// <summary>
        /// Inverse of GetV3Days. Null or blank input, or exactly seven entries, returns null, which
        /// GetV3Days turns back into the full week string. Otherwise each entry is parsed as an
        /// integer, e.g. "1;4" gives a two-day list.
        /// </summary>
        public static List<ERuleDaysOfWeek> GetV4Days(string daysV3)
        {
            List<ERuleDaysOfWeek> enRuleDays = null;
            if (!String.IsNullOrWhiteSpace(daysV3))
            {
                string[] arrayDaysV3;
                arrayDaysV3 = daysV3.Split(';');
                if ((arrayDaysV3 != null) && (arrayDaysV3.Length > 0) && (arrayDaysV3.Length != 7))
                {
                    enRuleDays = new List<ERuleDaysOfWeek>();
                    foreach (var d in arrayDaysV3)
                    {
                        // The integer is cast to ERuleDays and carried across by member name, so
                        // the ERuleDays member named X becomes ERuleDaysOfWeek.X; a non-numeric
                        // entry makes Convert.ToInt32 throw.
                        enRuleDays.Add((ERuleDaysOfWeek)Enum.Parse(typeof(ERuleDaysOfWeek), ((ERuleDays)Convert.ToInt32(d)).ToString()));
                    }
                }
            }
            return enRuleDays;
        }

        /// <summary>
        /// Maps a V4 key string to the V3 enum by exact match; home becomes perso and work becomes
        /// office, and unknown or null keys give none.
        /// </summary>
        public static EDirectoryPhoneType GetV3PhoneType(string v4PhoneType)
        {
            EDirectoryPhoneType v3PhoneType = EDirectoryPhoneType.none;
            switch (v4PhoneType)
            {
                case "assistant": v3PhoneType = EDirectoryPhoneType.assistant; break;
                case "mobile": v3PhoneType = EDirectoryPhoneType.mobile; break;
                case "home": v3PhoneType = EDirectoryPhoneType.perso; break;
                case "work": v3PhoneType = EDirectoryPhoneType.office; break;
                case "standard": v3PhoneType = EDirectoryPhoneType.standard; break;
            }
            return v3PhoneType;
        }

        /// <summary>
        /// Chooses which of the person's phone keys to use. When a forwarding number is given, the
        /// key of the EMAIL_PHONE entry whose value equals it wins. Otherwise the V3 type is turned
        /// into a key and the first non-blank phone whose key contains it is taken, e.g. office
        /// looks for "work" and also matches a key such as "work2". A null person or phone list
        /// gives an empty string, and no containing key gives null.
        /// </summary>
        public static string GetV4PhoneType(EDirectoryPhoneType phoneTypeV3, CContact personV4, string fwdNumber)
        {
            string v4PhoneType = string.Empty;
            if ((personV4 != null) && (personV4.Phones != null))
            {
                if (!String.IsNullOrWhiteSpace(fwdNumber))
                {
                    //On cherche le number dans les téléphones de Person (PhoneNumber soupçonné dans la règle)
                    foreach (var phone in personV4.Phones)
                    {
                        // Only EMAIL_PHONE entries are compared, and the value must equal the
                        // number exactly.
                        if ((phone != null) && (phone.Type == EContactInfoType.EMAIL_PHONE) && (phone.Value == fwdNumber))
                        {
                            v4PhoneType = phone.Key;
                            break; //sortie immediate de la boucle
                        }
                    }
                }
                //Si le numero n'a pas ete trouve dans les telephones de la personne, on cherche le type standard sur les telephones de la personne
                if (String.IsNullOrWhiteSpace(v4PhoneType))
                {
                    // This loop only checks that at least one EMAIL_PHONE entry exists; the query
                    // inside scans all phones regardless of type, and the loop exits after its
                    // first match.
                    foreach (var phone in personV4.Phones)
                    {
                        if ((phone != null) && (phone.Type == EContactInfoType.EMAIL_PHONE))
                        {
                            // A V3 type outside the switch, such as none, keeps the assistant key.
                            string phonekey = EContactInfoKey.assistant;
                            switch (phoneTypeV3)
                            {
                                case EDirectoryPhoneType.assistant: phonekey = EContactInfoKey.assistant; break;
                                case EDirectoryPhoneType.mobile: phonekey = EContactInfoKey.mobile; break;
                                case EDirectoryPhoneType.perso: phonekey = EContactInfoKey.home; break;
                                case EDirectoryPhoneType.office: phonekey = EContactInfoKey.work; break;
                                case EDirectoryPhoneType.standard: phonekey = EContactInfoKey.standard; break;
                            }
                            // Substring match on the key, first hit in list order; phones with
                            // blank values are skipped.
                            v4PhoneType = (from ci in personV4.Phones where ci != null && String.IsNullOrWhiteSpace(ci.Value) == false && ci.Key.IndexOf(phonekey) >= 0 select ci.Key).FirstOrDefault();
                            break; //sortie immediate de la boucle
                        }
                    }
                }
            }
            return v4PhoneType;
        }

        /// <summary>
        /// Collapses the EXP, IMM and RESIDENT kinds, each in PERSO, TWS and ALTERNAT forms, to
        /// their short kind; APPLICATIVE has its own value, and any other value falls back to
        /// EnableExp.
        /// </summary>
        public static EForwardTypeShort GetV4ForwardTypeShort(EForwardType fwdType)
        {
            EForwardTypeShort forwardTypeShort = EForwardTypeShort.EnableExp;

            switch (fwdType)
            {
                case EForwardType.EXP_PERSO:
                case EForwardType.EXP_TWS:
                case EForwardType.EXP_ALTERNAT: forwardTypeShort = EForwardTypeShort.EnableExp; break;

                case EForwardType.IMM_PERSO:
                case EForwardType.IMM_TWS:
                case EForwardType.IMM_ALTERNAT: forwardTypeShort = EForwardTypeShort.EnableImm; break;

                case EForwardType.RESIDENT_PERSO:
                case EForwardType.RESIDENT_TWS:
                case EForwardType.RESIDENT_ALTERNAT: forwardTypeShort = EForwardTypeShort.EnableRetro; break;

                case EForwardType.APPLICATIVE: forwardTypeShort = EForwardTypeShort.EnableApplicative; break;
            }

            return forwardTypeShort;
        }

        /// <summary>
        /// Keeps only the origin part of the forward type, with TWS reported as Service_Call;
        /// APPLICATIVE and any other value fall back to Perso.
        /// </summary>
        public static EForwardTypeOrigin GetV4ForwardTypeOrigin(EForwardType fwdType)
        {
            EForwardTypeOrigin forwardTypeOrigin = EForwardTypeOrigin.Perso;

            switch (fwdType)
            {
                case EForwardType.EXP_PERSO:
                case EForwardType.IMM_PERSO:
                case EForwardType.RESIDENT_PERSO: forwardTypeOrigin = EForwardTypeOrigin.Perso; break;

                case EForwardType.EXP_TWS:
                case EForwardType.IMM_TWS:
                case EForwardType.RESIDENT_TWS: forwardTypeOrigin = EForwardTypeOrigin.Service_Call; break;

                case EForwardType.EXP_ALTERNAT:
                case EForwardType.IMM_ALTERNAT:
                case EForwardType.RESIDENT_ALTERNAT: forwardTypeOrigin = EForwardTypeOrigin.Alternat; break;
            }

            return forwardTypeOrigin;
        }

        /// <summary>
        /// Encodes presence as a two-digit code. The tens digit is the type (1 calendar, 2 tws, 3
        /// device) and the units digit is the state index plus one, e.g. service_calendar with the
        /// ECalendarState whose value is 2 gives 10 + 2 + 1 = 13. A null state object, service_none
        /// or any other type gives 0.
        /// </summary>
        public static int GetV3InstantInt(EPresenceType presence, object presenceEnumObject)
        {
            int instant = 0;
            if (presenceEnumObject != null)
            {
                switch (presence)
                {
                    case EPresenceType.service_none:
                        instant = 0;
                        break;

                    case EPresenceType.service_calendar:
                        instant = 10;
                        try
                        {
                            // If the object cannot be unboxed as ECalendarState, the cast throws
                            // and the code drops to 0.
                            instant += (int)((ECalendarState)presenceEnumObject) + 1;
                        }
                        catch (Exception) { instant = 0; }
                        break;

                    case EPresenceType.service_tws:
                        instant = 20;
                        try
                        {
                            instant += (int)((ETWSState)presenceEnumObject) + 1;
                        }
                        catch (Exception) { instant = 0; }
                        break;

                    case EPresenceType.service_device:
                        // Device presence carries no state, so the code is 30 whatever the object
                        // holds.
                        instant = 30;
                        break;

                    default:
                        instant = 0;
                        break;
                }
            }
            return instant;
        }

        /// <summary>
        /// Reads the type back from the tens digit, e.g. 13 / 10 = 1 gives service_calendar. Codes
        /// 25 and 26 are treated as 0, and any code from 40 up or below zero gives service_none.
        /// </summary>
        public static EPresenceType GetV4InstantType(int instant)
        {
            //specisaux cas 25 et 26 qui ne veulent rien dire....
            if (instant == 25 || instant == 26)
            {
                instant = 0;
            }

            int partieEntiere;
            EPresenceType instantType = EPresenceType.service_none;
            partieEntiere = instant / 10;

            switch (partieEntiere)
            {
                case 0: instantType = EPresenceType.service_none; break;
                case 1: instantType = EPresenceType.service_calendar; break;
                case 2: instantType = EPresenceType.service_tws; break;
                case 3: instantType = EPresenceType.service_device; break;
                default: instantType = EPresenceType.service_none; break;
            }
            return instantType;
        }

        /// <summary>
        /// Recovers the state index as the units digit minus one, for calendar and tws codes only,
        /// e.g. 13 gives 3 - 1 = 2. Any other code, including 25, 26 and device codes, gives 0, and
        /// a units digit of 0, as in 10, yields -1.
        /// </summary>
        public static int GetV4InstantEnum(int instant)
        {
            int partieEntiere, partieDecimale;
            int instantEnum = 0;

            //special cas 25 et 26 qui ne veulent rien dire....
            if (instant == 25 || instant == 26)
            {
                instant = 0;
            }
            partieEntiere = instant / 10;
            partieDecimale = instant % 10;

            switch (partieEntiere)
            {
                case 1:
                    try { instantEnum = partieDecimale - 1; }
                    catch { instantEnum = 0; }
                    break;

                case 2:
                    try { instantEnum = partieDecimale - 1; }
                    catch { instantEnum = 0; }
                    break;
            }

            return instantEnum;
        }

        /// <summary>
        /// Builds one V4 filter per V3 contact entry, copying the number, search type, contact type
        /// and filter type; null or empty input returns null rather than an empty list. DOMAIN and
        /// GROUP entries carry only the GUID, while PERSON entries with a GUID also load the person
        /// to fill the display name and the phone key.
        /// </summary>
        public static List<CRuleFilter> GetV4RuleFilters(V3.CRuleContacts[] ruleContactsV3)
        {
            List<CRuleFilter> result = null;

            if ((ruleContactsV3 != null) && (ruleContactsV3.Length > 0))
            {
                result = new List<CRuleFilter>();
                var rcList = ruleContactsV3.ToList();
                rcList.ForEach(rc =>
                {
                    CRuleFilter ruleFilterV4 = new CRuleFilter();
                    ruleFilterV4.PhoneNumber = rc.PhoneNumber;
                    ruleFilterV4.SearchType = rc.SearchType;
                    ruleFilterV4.WhatType = rc.ContactType;
                    ruleFilterV4.FilterType = rc.FilterType;

                    if ((ruleFilterV4.WhatType == ERuleFilterWhatType.DOMAIN) || (ruleFilterV4.WhatType == ERuleFilterWhatType.GROUP))
                    {
                        ruleFilterV4.WhatGuid = rc.ContactGuid;
                    }
                    else if ((ruleFilterV4.WhatType == ERuleFilterWhatType.PERSON) && (!String.IsNullOrWhiteSpace(rc.ContactGuid)))
                    {
                        // Looks up the person by domain and contact GUID; a null result leaves
                        // PersonDisplay unset and makes GetV4PhoneType return an empty string.
                        ruleFilterV4.Person = TWS_Context.CContext.Controllers.Contacts.GetPersonForAdmin(rc.DomainGuid, rc.ContactGuid);
                        if (ruleFilterV4.Person != null)
                        {
                            ruleFilterV4.PersonDisplay = ruleFilterV4.Person.Firstname + " " + ruleFilterV4.Person.Lastname;
                        }
                        ruleFilterV4.WhatGuid = rc.ContactGuid;
                        // The filter's phone number is passed as the number to match, so an exact
                        // match on the person's phones takes priority over the V3 phone type.
                        ruleFilterV4.PersonPhoneType = CUtilsRulesV3toV4.GetV4PhoneType(rc.ContactPhoneType, ruleFilterV4.Person, ruleFilterV4.PhoneNumber);
                    }
                    result.Add(ruleFilterV4);
                });
            }
            return result;
        }

        /// <summary>
        /// Reverse of GetV4RuleFilters: null or empty filters give null, otherwise one V3 contact
        /// per filter. PERSON filters with a GUID also store the V3 phone type derived from the
        /// filter's phone key.
        /// </summary>
        public static V3.CRuleContacts[] GetV3RuleContacts(string userGuid, List<CRuleFilter> ruleFiltersV4)
        {
            List<V3.CRuleContacts> result = null;

            if ((ruleFiltersV4 != null) && (ruleFiltersV4.Count > 0))
            {
                result = new List<V3.CRuleContacts>();
                var rcList = ruleFiltersV4.ToList();
                rcList.ForEach(rc =>
                {
                    var ruleContactV3 = new V3.CRuleContacts();

                    ruleContactV3.PhoneNumber = rc.PhoneNumber;
                    ruleContactV3.SearchType = rc.SearchType;
                    ruleContactV3.ContactType = rc.WhatType;
                    ruleContactV3.FilterType = rc.FilterType;

                    //Pour WhatType==DOMAIN ou WhatType==GROUP, rien d'autre à faire.
                    //Pour WhatType==PERSON, on essaie de mettre dans DBRulesContact le type de numéro de la personne. 
                    if ((ruleContactV3.ContactType == ERuleContactType.DOMAIN) || (ruleContactV3.ContactType == ERuleContactType.GROUP))
                    {
                        ruleContactV3.ContactGuid = rc.WhatGuid;
                    }
                    else if ((ruleContactV3.ContactType == ERuleContactType.PERSON) && (!String.IsNullOrWhiteSpace(rc.WhatGuid)))
                    {
                        ruleContactV3.ContactGuid = rc.WhatGuid;
                        // GetV3PhoneType matches exact keys only, so a numbered key such as
                        // "work2" chosen by GetV4PhoneType maps back to none.
                        ruleContactV3.DBRulesContact.ContactPhoneType = CUtilsRulesV3toV4.GetV3PhoneType(rc.PersonPhoneType);
                    }
                    result.Add(ruleContactV3);
                });
            }

            return result != null ? result.ToArray() : null;
        }

        /// <summary>
        /// Creates a U through its public parameterless constructor, then copies each public
        /// property and field of obj onto the same-named member of the copy. Values are assigned as
        /// is, so reference-type members end up shared between obj and the copy. Members missing
        /// from U, read-only, or of an incompatible type are skipped silently; property read errors
        /// are swallowed too, but a failing field read propagates.
        /// </summary>
        public static U CopyObject<U, T>(T obj) where T : class
        {
            U copy = (U)Activator.CreateInstance(typeof(U));

            var properties = obj.GetType().GetProperties();

            foreach (var pi in properties)
            {
                object value;
               try {
                    value = pi.GetValue(obj, null);

                    // Set the value of the property
                    var pis = copy.GetType().GetProperties();
                    // SingleOrDefault throws if U exposes two public properties with this name;
                    // the surrounding catch then skips the property.
                    var prop = pis.SingleOrDefault(u => u.Name == pi.Name);
                    if (prop != null)
                    {
                        try {
                            prop.SetValue(copy, value, null);
                        } catch {;}
                    }
                } catch { ;}
            }

            var fields = obj.GetType().GetFields();
            foreach (var fi in fields)
            {
                var value = fi.GetValue(obj);

                // Now get field of the same name in the target object
                var fis = copy.GetType().GetFields();
                // Only the assignment below is guarded, so a duplicate field name here throws out
                // of CopyObject.
                var targetField = fis.SingleOrDefault(u => u.Name == fi.Name);
                if (targetField != null)
                {
                    // Set the value of the property
                    try
                    {
                        targetField.SetValue(copy, value);
                    }
                    catch { ;}
                }
            }

            return copy;
        }

        #endregion
    }
}
