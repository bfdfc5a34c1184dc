/*
 * Converts objects between two class families by reflection, without per-class mapping tables.
 * Every public method goes through Convert, which chooses a path from the target type. Null gives
 * a default, enums and simple values are cast or changed, and arrays and lists are rebuilt element
 * by element through ConvertList. Any other class is created empty and filled by CopyProperties,
 * whose TryGetValue matches each writable target property by name, by a Guid/Guids suffix, or by
 * loading the object a guid names through Load. Complete then overwrites the pairs whose shapes
 * differ, and isM7450 passes unchanged down every nested call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TWS_Constants;
using TWS_Context;
using TWS_Database;

namespace TWS_V3WebSvc
{
    /// <summary>
    /// Conversions between the V3 classes (namespace V3) and the V4 classes (namespace TWS_Database):
    /// same-named properties are copied, nested classes, arrays and lists are converted element by element,
    /// and a V3 object reference (Domain, CompaniesList...) becomes the V4 ...Guid / ...Guids property and back.
    /// </summary>
    public class CDataConverter
    {
        #region Public methods

        public T FromV4ToV3<T>(object v4)
        {
            // A null source gives null for a class T and the default value for a struct T.
            return (T)Convert(v4, typeof(T), false);
        }

        public T[] FromV4ToV3<T>(object[] v4)
        {
            // Each element is converted on its own, and the result is a new T[] of the same
            // length.
            return (T[])Convert(v4, typeof(T[]), false);
        }

        public T FromV3ToV4<T>(object v3)
        {
            return FromV3ToV4<T>(v3, false);
        }

        public T FromV3ToV4<T>(object v3, bool isM7450)
        {
            // isM7450 is handed unchanged to every nested Convert, ConvertList and Load call.
            return (T)Convert(v3, typeof(T), isM7450);
        }

        public T[] FromV3ToV4<T>(object[] v3)
        {
            return (T[])Convert(v3, typeof(T[]), false);
        }

        /// <summary>
        /// The authorizations given to each someone on something
        /// </summary>
        public CAuthorization[] FromAuthorizationsV3ToV4(string[] guidsWho, EGuidType guidWhoType, string guidWhat, EGuidType guidWhatType)
        {
            // Builds one authorization per guidWho, in the input order, all sharing the same what
            // and types. An empty array gives an empty result.
            return guidsWho.Select(guidWho => new CAuthorization
            {
                GuidWho = guidWho,
                GuidWhoType = guidWhoType,
                GuidWhat = guidWhat,
                GuidWhatType = guidWhatType
            }).ToArray();
        }

        #endregion

        #region Generic conversion

        private object Convert(object source, Type targetType, bool isM7450)
        {
            if (source == null)
            {
                // A null source into a value type gives its default, such as 0 for int or false
                // for bool.
                return targetType.IsValueType ? Activator.CreateInstance(targetType) : null;
            }
            var sourceType = source.GetType();
            // This must come before the simple check, which also counts enums, because ChangeType
            // cannot produce an enum. For example, a source int 2 or any enum numbered 2 becomes
            // the target member numbered 2.
            if (targetType.IsEnum)
            {
                return Enum.ToObject(targetType, System.Convert.ToInt32(source));
            }
            if (IsSimple(targetType) || IsSimple(sourceType))
            {
                // If either side is simple, no properties are walked. A source already of the
                // target type is returned as is; otherwise ChangeType converts it, so int 5
                // becomes "5". Because object counts as simple, an object-typed target receives
                // the source unchanged.
                return targetType.IsInstanceOfType(source) ? source : System.Convert.ChangeType(source, targetType);
            }
            var elementType = GetElementType(targetType);
            // Strings never reach this point because simple types return above. The element type
            // exists only for arrays and IList<T> types.
            if (elementType != null && source is IEnumerable)
            {
                return ConvertList((IEnumerable)source, targetType, elementType, isM7450);
            }
            // The target type needs a public parameterless constructor, or Activator throws.
            var target = Activator.CreateInstance(targetType);
            CopyProperties(source, target, isM7450);
            // Runs after the generic copy, so the explicit conversions overwrite whatever the copy
            // set for the same properties.
            Complete(source, target);
            return target;
        }

        private object ConvertList(IEnumerable source, Type targetType, Type elementType, bool isM7450)
        {
            // Arrays and interface types such as IList<T> cannot be created directly, so a List<T>
            // is filled first. Concrete list types are created as they are.
            var list = (IList)Activator.CreateInstance(targetType.IsArray || targetType.IsInterface ? typeof(List<>).MakeGenericType(elementType) : targetType);
            foreach (var item in source)
            {
                list.Add(Convert(item, elementType, isM7450));
            }
            if (targetType.IsArray)
            {
                // An array target gets exactly the list's count, so three converted items give an
                // array of length 3.
                var array = Array.CreateInstance(elementType, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            return list;
        }

        private void CopyProperties(object source, object target, bool isM7450)
        {
            var sourceType = source.GetType();
            var targetType = target.GetType();
            foreach (var property in targetType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Read-only properties and indexers are never set.
                if (property.GetSetMethod() == null || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                // the array twin of an IList property (V3 DevicesList / Devices) is carried by the IList
                if (property.Name.EndsWith("List") && targetType.GetProperty(property.Name.Substring(0, property.Name.Length - 4)) != null)
                {
                    // A property named XList is skipped whenever the target also has an X
                    // property, so with DevicesList and Devices only Devices is filled.
                    continue;
                }
                object value;
                // When no rule matches, the target property keeps the value its constructor gave
                // it.
                if (TryGetValue(source, sourceType, property, isM7450, out value))
                {
                    property.SetValue(target, value, null);
                }
            }
        }

        /// <summary>
        /// The rules are tried in a fixed order and the first match wins: same name, then V3-to-V4
        /// guid and guid list, then V4-to-V3 object and object list. A true result with a null
        /// value still sets the property to null.
        /// </summary>
        private bool TryGetValue(object source, Type sourceType, PropertyInfo property, bool isM7450, out object value)
        {
            value = null;
            var name = property.Name;
            var same = Readable(sourceType, name);
            // A same-named pair is copied only when both sides are simple or both are complex. A
            // V3 Domain object facing a V4 Domain string therefore falls through to the guid
            // rules.
            if (same != null && IsSimple(same.PropertyType) == IsSimple(property.PropertyType))
            {
                value = Convert(same.GetValue(source, null), property.PropertyType, isM7450);
                return true;
            }
            // V3 -> V4: an object reference becomes its guid (Domain -> DomainGuid)
            if (name.EndsWith("Guid") && property.PropertyType == typeof(string))
            {
                // For a target named DomainGuid, the source's Domain property is read; a null
                // Domain yields a null guid.
                var reference = Readable(sourceType, name.Substring(0, name.Length - 4));
                if (reference != null && !IsSimple(reference.PropertyType))
                {
                    value = GuidOf(reference.GetValue(source, null));
                    return true;
                }
            }
            // V3 -> V4: a list of objects becomes the list of their guids (Companies -> CompaniesGuids)
            if (name.EndsWith("Guids"))
            {
                // Strips the five letters of Guids, so CompaniesGuids reads Companies. Each
                // element's Guid is collected, and an element without one gives a null entry.
                var references = Readable(sourceType, name.Substring(0, name.Length - 5));
                if (references != null && GetElementType(references.PropertyType) != null)
                {
                    var objects = references.GetValue(source, null) as IEnumerable;
                    // A null source list gives a null target, not an empty one.
                    value = objects == null ? null : Convert(objects.Cast<object>().Select(GuidOf).ToList(), property.PropertyType, isM7450);
                    return true;
                }
            }
            // V4 -> V3: a guid becomes the object it names (DomainGuid -> Domain)
            var guidProperty = Readable(sourceType, name + "Guid");
            if (guidProperty != null && guidProperty.PropertyType == typeof(string) && !IsSimple(property.PropertyType))
            {
                // A blank guid gives null from Load; other guids give the stored object or a
                // placeholder carrying only the guid.
                value = Load((string)guidProperty.GetValue(source, null), property.PropertyType, isM7450);
                return true;
            }
            // V4 -> V3: a list of guids becomes the list of the objects they name (CompaniesGuids -> Companies)
            var guidsProperty = Readable(sourceType, name + "Guids");
            var elementType = GetElementType(property.PropertyType);
            if (guidsProperty != null && elementType != null)
            {
                var guids = guidsProperty.GetValue(source, null) as IEnumerable;
                // Each element must be a string, otherwise Cast throws. Each guid is loaded in
                // order and the list is rebuilt as the property's array or list type.
                value = guids == null ? null : ConvertList(guids.Cast<string>().Select(g => Load(g, elementType, isM7450)).ToList(), property.PropertyType, elementType, isM7450);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The V3 object of a guid, converted from the V4 object of the same class name that the database holds
        /// </summary>
        private object Load(string guid, Type v3Type, bool isM7450)
        {
            // A blank guid returns null without reading the database.
            if (string.IsNullOrWhiteSpace(guid))
            {
                return null;
            }
            // The V4 class is found by the V3 class name in the assembly that holds CResult, so
            // V3.CCompany looks for TWS_Database.CCompany.
            var v4Type = typeof(CResult).Assembly.GetType("TWS_Database." + v3Type.Name);
            object v4 = null;
            if (v4Type != null && CContext.Database != null)
            {
                var all = (IEnumerable)typeof(CDatabase).GetMethod("Queryable").MakeGenericMethod(v4Type).Invoke(CContext.Database, null);
                // Calls CDatabase.Queryable<T>() by reflection and scans its items in order until
                // one's Guid equals this guid. The comparison is ordinal and case-sensitive.
                v4 = all.Cast<object>().FirstOrDefault(o => GuidOf(o) == guid);
            }
            if (v4 != null)
            {
                // The found object is converted recursively, so its own references are also
                // loaded.
                return Convert(v4, v3Type, isM7450);
            }
            // When no class, database or match is found, the result is an empty V3 object whose
            // Guid alone is set, if it has a Guid property.
            var v3 = Activator.CreateInstance(v3Type);
            var guidOfV3 = v3Type.GetProperty("Guid");
            if (guidOfV3 != null)
            {
                guidOfV3.SetValue(v3, guid, null);
            }
            return v3;
        }

        #endregion

        #region Explicit conversions, where the V3 and V4 shapes differ

        /// <summary>
        /// Completes the generic copy of the pairs whose shapes differ.
        /// isM7450 (the m7450 admin account sent the V3 object) changes no V4 field: the conversion is the same.
        /// </summary>
        private void Complete(object source, object target)
        {
            // Only the first matching branch runs. The two directory branches come last and accept
            // any other side.
            if (source is V3.CUser && target is CContact)
            {
                var user = (V3.CUser)source;
                var contact = (CContact)target;
                // Phones is replaced rather than merged: it ends with one mobile entry from
                // GsmPhone, or empty when GsmPhone is blank.
                contact.Phones = new List<CContactInfo>();
                if (!string.IsNullOrWhiteSpace(user.GsmPhone))
                {
                    contact.Phones.Add(new CContactInfo { Type = EContactInfoType.EMAIL_PHONE, Key = EContactInfoKey.mobile, Value = user.GsmPhone });
                }
            }
            else if (source is CContact && target is V3.CUser)
            {
                ((V3.CUser)target).GsmPhone = PhoneOf((CContact)source, EContactInfoKey.mobile);
            }
            else if (source is CContact && target is V3.CContact)
            {
                var contact = (CContact)source;
                var person = (V3.CContact)target;
                // PhoneOf matches by prefix, so a phone keyed mobile2 fills MobilePhone when no
                // earlier mobile entry exists.
                person.WorkPhone = PhoneOf(contact, EContactInfoKey.work);
                person.MobilePhone = PhoneOf(contact, EContactInfoKey.mobile);
                person.HomePhone = PhoneOf(contact, EContactInfoKey.home);
                person.DirectoryGuid = contact.DirectoryInfos == null ? null : contact.DirectoryInfos.DirectoryGuid;
            }
            else if (source is V3.CRule && target is CRule)
            {
                // days, instant, forward type and contacts filters through CUtilsRulesV3toV4
                var rule = (V3.CRule)source;
                var ruleV4 = (CRule)target;
                ruleV4.Days = CUtilsRulesV3toV4.GetV4Days(rule.Days);
                ruleV4.PresenceType = CUtilsRulesV3toV4.GetV4InstantType(rule.Instant);
                ruleV4.PresenceState = CUtilsRulesV3toV4.GetV4InstantEnum(rule.Instant);
                ruleV4.ForwardTypeShort = CUtilsRulesV3toV4.GetV4ForwardTypeShort(rule.ForwardType);
                ruleV4.ForwardTypeOrigin = CUtilsRulesV3toV4.GetV4ForwardTypeOrigin(rule.ForwardType);
                // A null result from the rule utilities becomes an empty list so that ForEach and
                // Concat always have a list.
                var include = CUtilsRulesV3toV4.GetV4RuleFilters(rule.IncludeContactsList) ?? new List<CRuleFilter>();
                var exclude = CUtilsRulesV3toV4.GetV4RuleFilters(rule.ExcludeContactsList) ?? new List<CRuleFilter>();
                include.ForEach(f => f.FilterType = ERuleFilterType.Include);
                exclude.ForEach(f => f.FilterType = ERuleFilterType.Exclude);
                // Include filters come first, then exclude filters, each marked with its type
                // after creation.
                ruleV4.Filters = include.Concat(exclude).ToList();
            }
            else if (source is CRule && target is V3.CRule)
            {
                var ruleV4 = (CRule)source;
                var rule = (V3.CRule)target;
                rule.Days = CUtilsRulesV3toV4.GetV3Days(ruleV4.Days);
                // The state is boxed as the calendar or TWS enum when the presence type is one of
                // those services, and passed unchanged for any other type.
                object state = ruleV4.PresenceState;
                if (ruleV4.PresenceType == EPresenceType.service_calendar)
                    state = (ECalendarState)ruleV4.PresenceState;
                else if (ruleV4.PresenceType == EPresenceType.service_tws)
                    state = (ETWSState)ruleV4.PresenceState;
                rule.Instant = CUtilsRulesV3toV4.GetV3InstantInt(ruleV4.PresenceType, state);
                // Picks the first EForwardType whose short type and origin both equal the V4 pair;
                // First throws when none does.
                rule.ForwardType = Enum.GetValues(typeof(EForwardType)).Cast<EForwardType>()
                    .First(f => CUtilsRulesV3toV4.GetV4ForwardTypeShort(f) == ruleV4.ForwardTypeShort && CUtilsRulesV3toV4.GetV4ForwardTypeOrigin(f) == ruleV4.ForwardTypeOrigin);
                // Null filters give empty include and exclude contact lists.
                var filters = ruleV4.Filters ?? new List<CRuleFilter>();
                rule.IncludeContactsList = CUtilsRulesV3toV4.GetV3RuleContacts(null, filters.Where(f => f.FilterType == ERuleFilterType.Include).ToList());
                rule.ExcludeContactsList = CUtilsRulesV3toV4.GetV3RuleContacts(null, filters.Where(f => f.FilterType == ERuleFilterType.Exclude).ToList());
            }
            else if (target is CDirectory)
            {
                // a V3 directory connector, import users parameter or directory
                var directory = (CDirectory)target;
                // When the source has no such readable property, or its value is null, the target
                // keeps its current server type; the same holds for Type below.
                directory.ServerType = (EDirectoryServerType)(ValueOf(source, "DirectoryServerType") ?? directory.ServerType);
                directory.Type = (EDirectoryType)(ValueOf(source, "DirectoryType") ?? directory.Type);
                // True only when the source is a V3.CImportUsersParameter.
                directory.IsUserImport = source is V3.CImportUsersParameter;
                var fields = ValueOf(source, "ContactField");
                if (fields != null)
                {
                    // Yields one name/value pair per string property of the contact-field object
                    // that holds text. For example, a property Email holding "mail" gives Name
                    // "Email" and Value "mail".
                    directory.FieldsMapping = fields.GetType().GetProperties()
                        .Where(f => f.PropertyType == typeof(string) && !string.IsNullOrEmpty((string)f.GetValue(fields, null)))
                        .Select(f => new CMiniParameter { Name = f.Name, Value = (string)f.GetValue(fields, null) })
                        .ToList();
                }
            }
            else if (source is CDirectory)
            {
                var directory = (CDirectory)source;
                SetValue(target, "DirectoryServerType", directory.ServerType);
                SetValue(target, "DirectoryType", directory.Type);
                // Rebuilds the contact-field object only when the target has a ContactField
                // property. Each mapping sets the same-named field, and names with no matching
                // field are ignored by SetValue.
                if (directory.FieldsMapping != null && target.GetType().GetProperty("ContactField") != null)
                {
                    var fields = new V3.CContactsField();
                    foreach (var field in directory.FieldsMapping)
                    {
                        SetValue(fields, field.Name, field.Value);
                    }
                    SetValue(target, "ContactField", fields);
                }
            }
        }

        /// <summary>
        /// The contact's first phone whose key starts with that key (mobile, mobile2...), null when it has none
        /// </summary>
        private static string PhoneOf(CContact contact, string key)
        {
            // Matches by key prefix in list order, so with keys mobile2 then mobile, asking for
            // mobile returns the mobile2 value.
            return (contact.Phones ?? new List<CContactInfo>()).Where(p => p.Key != null && p.Key.StartsWith(key)).Select(p => p.Value).FirstOrDefault();
        }

        private static object ValueOf(object obj, string name)
        {
            var property = Readable(obj.GetType(), name);
            // Null both when the property is missing or unreadable and when its value is null.
            return property == null ? null : property.GetValue(obj, null);
        }

        private static void SetValue(object obj, string name, object value)
        {
            var property = obj.GetType().GetProperty(name);
            // Missing or read-only properties are passed over silently.
            if (property != null && property.GetSetMethod() != null)
            {
                property.SetValue(obj, value, null);
            }
        }

        #endregion

        #region Helpers

        private static PropertyInfo Readable(Type type, string name)
        {
            var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            // Only public instance properties with a getter and no index parameters are accepted.
            return property != null && property.GetGetMethod() != null && property.GetIndexParameters().Length == 0 ? property : null;
        }

        private static string GuidOf(object obj)
        {
            // Null for a null object, an object without a readable Guid, or a Guid that is not a
            // string.
            return obj == null ? null : ValueOf(obj, "Guid") as string;
        }

        private static bool IsSimple(Type type)
        {
            // Other structs such as Guid or TimeSpan are not simple, so they take the element or
            // object path.
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal) || type == typeof(object);
        }

        /// <summary>
        /// Element type of an array or a list type, null for any other type
        /// </summary>
        private static Type GetElementType(Type type)
        {
            if (type.IsArray)
            {
                return type.GetElementType();
            }
            // A string is never treated as a list, even though it is enumerable.
            if (type == typeof(string))
            {
                return null;
            }
            var list = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>)
                ? type
                : type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>));
            // Matches IList<T> itself or any type implementing it, so List<CDevice> gives CDevice.
            // An IEnumerable<T> or ICollection<T> alone gives null.
            return list == null ? null : list.GetGenericArguments()[0];
        }

        #endregion
    }
}
