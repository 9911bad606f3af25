/*
 * Holds one access control group's configuration as a data contract that is read from JSON and
 * written back to it. Each of its 32 values sits in a backing field paired with a bool that
 * records whether the value was ever assigned. JSON text enters through CreateFromJson, which
 * parses it and passes the dictionary to ConvertFromJson. That method either calls a factory
 * registered under the object's type name or runs the protected constructor, which assigns every
 * member through its public setter. Writing goes the other way through AddMembers, which hands
 * each field, its flag and a serializer to a JsonBuilder, and ToString reads the same flags.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Every value property has a read-only HasValue companion. The setter raises that flag even
    /// when the value it assigns is null, and no code in this class lowers the flag again. So a
    /// member moves from unset to set but never back, and there is no public way to clear it.
    /// </summary>
    public class AccessControlGroupDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// _ConfigurationId starts the pattern repeated for every member: one field stores whatever
        /// the setter last received. The paired bool stays false until that setter first runs.
        /// </summary>
        private ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// The flag lets an assigned null be told apart from a value that was never given, which a
        /// null check on the value field alone cannot do.
        /// </summary>
        private bool _ConfigurationIdHasValue;
        
        /// <summary>
        /// A Nullable&lt;DateTime&gt; has a null state of its own, so this member has three cases:
        /// flag false with null, flag true with null, and flag true with a date.
        /// </summary>
        private Nullable<DateTime> _CreatedDate;
        private bool _CreatedDateHasValue;
        
        /// <summary>
        /// This is the only list whose elements are CustomAttributeDataContract. Every other list
        /// in the class holds ConfigurationIdDataContract references.
        /// </summary>
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        
        private Nullable<DateTime> _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        
        /// <summary>
        /// Notes is the only string member, and for a string, null and empty are distinct values
        /// that the flag does not merge.
        /// </summary>
        private string _Notes;
        private bool _NotesHasValue;
        
        /// <summary>
        /// This begins a long run of list members. The default constructor creates none of them, so
        /// on such an object each list stays null until one is assigned.
        /// </summary>
        private List<ConfigurationIdDataContract> _AccountCodes;
        private bool _AccountCodesHasValue;
        
        private List<ConfigurationIdDataContract> _Children;
        private bool _ChildrenHasValue;
        
        private List<ConfigurationIdDataContract> _ClientConfigurationTemplates;
        private bool _ClientConfigurationTemplatesHasValue;
        
        private List<ConfigurationIdDataContract> _ImageResources;
        private bool _ImageResourcesHasValue;
        
        private List<ConfigurationIdDataContract> _InteractionProcessorTables;
        private bool _InteractionProcessorTablesHasValue;
        
        private List<ConfigurationIdDataContract> _IpPhoneProxyGroups;
        private bool _IpPhoneProxyGroupsHasValue;
        
        private List<ConfigurationIdDataContract> _IpPhoneRingSets;
        private bool _IpPhoneRingSetsHasValue;
        
        private List<ConfigurationIdDataContract> _IpPhones;
        private bool _IpPhonesHasValue;
        
        private List<ConfigurationIdDataContract> _IpPhoneTemplates;
        private bool _IpPhoneTemplatesHasValue;
        
        /// <summary>
        /// IsPermanent is the only nullable bool member, so like the dates it can be unset, set to
        /// null, or set to true or false.
        /// </summary>
        private Nullable<bool> _IsPermanent;
        private bool _IsPermanentHasValue;
        
        private List<ConfigurationIdDataContract> _KeywordSets;
        private bool _KeywordSetsHasValue;
        
        private List<ConfigurationIdDataContract> _Layouts;
        private bool _LayoutsHasValue;
        
        private List<ConfigurationIdDataContract> _Locations;
        private bool _LocationsHasValue;
        
        /// <summary>
        /// Parent holds a single reference, while Children holds a list of them; the class stores
        /// the two independently.
        /// </summary>
        private ConfigurationIdDataContract _Parent;
        private bool _ParentHasValue;
        
        private List<ConfigurationIdDataContract> _PasswordPolicies;
        private bool _PasswordPoliciesHasValue;
        
        private List<ConfigurationIdDataContract> _Roles;
        private bool _RolesHasValue;
        
        private List<ConfigurationIdDataContract> _Schedules;
        private bool _SchedulesHasValue;
        
        private List<ConfigurationIdDataContract> _SkillCategories;
        private bool _SkillCategoriesHasValue;
        
        private List<ConfigurationIdDataContract> _Skills;
        private bool _SkillsHasValue;
        
        private List<ConfigurationIdDataContract> _StationGroups;
        private bool _StationGroupsHasValue;
        
        private List<ConfigurationIdDataContract> _Stations;
        private bool _StationsHasValue;
        
        private List<ConfigurationIdDataContract> _StationTemplates;
        private bool _StationTemplatesHasValue;
        
        private List<ConfigurationIdDataContract> _StatisticGroups;
        private bool _StatisticGroupsHasValue;
        
        private List<ConfigurationIdDataContract> _Users;
        private bool _UsersHasValue;
        
        private List<ConfigurationIdDataContract> _Workgroups;
        private bool _WorkgroupsHasValue;
        
        private List<ConfigurationIdDataContract> _WrapUpCategories;
        private bool _WrapUpCategoriesHasValue;
        
        private List<ConfigurationIdDataContract> _WrapUpCodes;
        private bool _WrapUpCodesHasValue;
        
        /// <summary>
        /// These are the JSON keys for the members. The same constant is used by the reading
        /// constructor and by AddMembers, so editing one string changes the key for both reading
        /// and writing at once. The keys are camelCase, while the properties are PascalCase.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _AccountCodesPropertyName = "accountCodes";
        private const string _ChildrenPropertyName = "children";
        private const string _ClientConfigurationTemplatesPropertyName = "clientConfigurationTemplates";
        private const string _ImageResourcesPropertyName = "imageResources";
        private const string _InteractionProcessorTablesPropertyName = "interactionProcessorTables";
        private const string _IpPhoneProxyGroupsPropertyName = "ipPhoneProxyGroups";
        private const string _IpPhoneRingSetsPropertyName = "ipPhoneRingSets";
        private const string _IpPhonesPropertyName = "ipPhones";
        private const string _IpPhoneTemplatesPropertyName = "ipPhoneTemplates";
        /// <summary>
        /// The key for the one nullable bool, used with ToNullableBoolean when reading and
        /// SerializeBoolean when writing.
        /// </summary>
        private const string _IsPermanentPropertyName = "isPermanent";
        private const string _KeywordSetsPropertyName = "keywordSets";
        private const string _LayoutsPropertyName = "layouts";
        private const string _LocationsPropertyName = "locations";
        /// <summary>
        /// The key for the single parent reference, which is read with ToObject rather than ToList.
        /// </summary>
        private const string _ParentPropertyName = "parent";
        private const string _PasswordPoliciesPropertyName = "passwordPolicies";
        private const string _RolesPropertyName = "roles";
        private const string _SchedulesPropertyName = "schedules";
        private const string _SkillCategoriesPropertyName = "skillCategories";
        private const string _SkillsPropertyName = "skills";
        private const string _StationGroupsPropertyName = "stationGroups";
        private const string _StationsPropertyName = "stations";
        private const string _StationTemplatesPropertyName = "stationTemplates";
        private const string _StatisticGroupsPropertyName = "statisticGroups";
        private const string _UsersPropertyName = "users";
        private const string _WorkgroupsPropertyName = "workgroups";
        private const string _WrapUpCategoriesPropertyName = "wrapUpCategories";
        private const string _WrapUpCodesPropertyName = "wrapUpCodes";
        
        /// <summary>
        /// This table is static, so one copy serves every instance and every caller. Keys are type
        /// names as returned by GetTypeNameOrNull, and each value builds the matching object from
        /// the already-parsed dictionary. The table starts empty, and until RegisterSubtype adds an
        /// entry, ConvertFromJson builds this class for every input.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AccessControlGroupDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AccessControlGroupDataContract>>();
        
        /// <summary>
        /// Leaves every field at its default and every HasValue flag false. A JsonBuilder given
        /// such an object therefore receives false for all 32 flags until properties are assigned.
        /// </summary>
        public AccessControlGroupDataContract()
        {
        }
        
        /// <summary>
        /// Outside code reaches this constructor only through ConvertFromJson, which may pick a
        /// registered factory instead; derived classes can chain to it to fill the members declared
        /// here. C# runs the base constructor first, so the base class's own members are read from
        /// the same dictionary before any of these.
        /// </summary>
        protected AccessControlGroupDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each call passes the key, a setter that assigns through the public property, a
            // converter for the raw parsed value, the Optional option and this class's name.
            // Because the setter goes through the property, the HasValue flag is raised whenever
            // SetValue invokes it.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, t => JsonConverters.ToObject<ConfigurationIdDataContract>(t, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            // Dates use ToNullableDateTime, which matches the Nullable<DateTime> type of the field
            // and property.
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            // Lists use ToList with an element converter. The outer t is the whole JSON value for
            // the key, and t1 is one element of it, here turned into a
            // CustomAttributeDataContract.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<CustomAttributeDataContract>(t1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            // The notes value is converted with JsonConverters.ToString and assigned as a plain
            // string.
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            // From here on, every list member has the same converter shape: ToList with ToObject
            // and ConfigurationIdDataContract.ConvertFromJson per element. Only the key and the
            // property being assigned differ between calls.
            json.SetValue(_AccountCodesPropertyName, v => AccountCodes = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_ChildrenPropertyName, v => Children = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_ClientConfigurationTemplatesPropertyName, v => ClientConfigurationTemplates = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_ImageResourcesPropertyName, v => ImageResources = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_InteractionProcessorTablesPropertyName, v => InteractionProcessorTables = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_IpPhoneProxyGroupsPropertyName, v => IpPhoneProxyGroups = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_IpPhoneRingSetsPropertyName, v => IpPhoneRingSets = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_IpPhonesPropertyName, v => IpPhones = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_IpPhoneTemplatesPropertyName, v => IpPhoneTemplates = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            // The nullable bool goes through ToNullableBoolean, whose result type matches the
            // IsPermanent property.
            json.SetValue(_IsPermanentPropertyName, v => IsPermanent = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_KeywordSetsPropertyName, v => KeywordSets = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_LayoutsPropertyName, v => Layouts = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_LocationsPropertyName, v => Locations = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            // Parent, like ConfigurationId, is a single nested object, so it uses ToObject
            // directly with no ToList around it.
            json.SetValue(_ParentPropertyName, v => Parent = v, t => JsonConverters.ToObject<ConfigurationIdDataContract>(t, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_PasswordPoliciesPropertyName, v => PasswordPolicies = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_RolesPropertyName, v => Roles = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_SchedulesPropertyName, v => Schedules = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_SkillCategoriesPropertyName, v => SkillCategories = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_SkillsPropertyName, v => Skills = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_StationGroupsPropertyName, v => StationGroups = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_StationsPropertyName, v => Stations = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_StationTemplatesPropertyName, v => StationTemplates = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_StatisticGroupsPropertyName, v => StatisticGroups = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_UsersPropertyName, v => Users = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_WorkgroupsPropertyName, v => Workgroups = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            json.SetValue(_WrapUpCategoriesPropertyName, v => WrapUpCategories = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
            // These calls follow the same member order as the AddMember calls in AddMembers and
            // the arguments of ToString, which makes the three places easy to compare.
            json.SetValue(_WrapUpCodesPropertyName, v => WrapUpCodes = v, t => JsonConverters.ToList(t, t1 => JsonConverters.ToObject<ConfigurationIdDataContract>(t1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AccessControlGroupDataContract");
        }
        
        /// <summary>
        /// Getter and setter touch only the backing field, with no conversion or checks. The setter
        /// also raises the flag, so assigning ConfigurationId = null still marks the member as set.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get
            {
                return _ConfigurationId;
            }
            
            set
            {
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }
        
        /// <summary>
        /// This property is read-only, and once ConfigurationId has been assigned it stays marked
        /// for the life of the object.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get
            {
                return _ConfigurationIdHasValue;
            }
        }
        
        /// <summary>
        /// This value is read with ToNullableDateTime and written with SerializeDateTime, and the
        /// field keeps whatever DateTime the setter receives without changing it.
        /// </summary>
        public Nullable<DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            
            set
            {
                _CreatedDate = value;
                _CreatedDateHasValue = true;
            }
        }
        
        public bool CreatedDateHasValue
        {
            get
            {
                return _CreatedDateHasValue;
            }
        }
        
        /// <summary>
        /// The getter returns the stored list itself, so adding to it changes this object without
        /// touching the flag. On a default-constructed object the list is null, so
        /// CustomAttributes.Add(x) on a fresh instance throws NullReferenceException until a list
        /// is assigned.
        /// </summary>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get
            {
                return _CustomAttributes;
            }
            
            set
            {
                _CustomAttributes = value;
                _CustomAttributesHasValue = true;
            }
        }
        
        public bool CustomAttributesHasValue
        {
            get
            {
                return _CustomAttributesHasValue;
            }
        }
        
        /// <summary>
        /// Uses the same converter and serializer pair as CreatedDate, and its flag is likewise
        /// kept separately from it.
        /// </summary>
        public Nullable<DateTime> LastModifiedDate
        {
            get
            {
                return _LastModifiedDate;
            }
            
            set
            {
                _LastModifiedDate = value;
                _LastModifiedDateHasValue = true;
            }
        }
        
        public bool LastModifiedDateHasValue
        {
            get
            {
                return _LastModifiedDateHasValue;
            }
        }
        
        /// <summary>
        /// Setting this to null still raises NotesHasValue. ToString then prints Notes='' for that
        /// case, while a never-assigned value prints Notes='&lt;not set&gt;'.
        /// </summary>
        public string Notes
        {
            get
            {
                return _Notes;
            }
            
            set
            {
                _Notes = value;
                _NotesHasValue = true;
            }
        }
        
        public bool NotesHasValue
        {
            get
            {
                return _NotesHasValue;
            }
        }
        
        /// <summary>
        /// Like every ConfigurationIdDataContract list here, this is read through ToList and
        /// ConfigurationIdDataContract.ConvertFromJson. It is written through SerializeList, with
        /// SerializeDataContract applied to each element.
        /// </summary>
        public List<ConfigurationIdDataContract> AccountCodes
        {
            get
            {
                return _AccountCodes;
            }
            
            set
            {
                _AccountCodes = value;
                _AccountCodesHasValue = true;
            }
        }
        
        /// <summary>
        /// Assigning an empty list raises this flag just as a filled one does, because the flag
        /// tracks assignment, not content.
        /// </summary>
        public bool AccountCodesHasValue
        {
            get
            {
                return _AccountCodesHasValue;
            }
        }
        
        /// <summary>
        /// Children and Parent are stored separately; setting one does not change the other.
        /// </summary>
        public List<ConfigurationIdDataContract> Children
        {
            get
            {
                return _Children;
            }
            
            set
            {
                _Children = value;
                _ChildrenHasValue = true;
            }
        }
        
        public bool ChildrenHasValue
        {
            get
            {
                return _ChildrenHasValue;
            }
        }
        
        /// <summary>
        /// Assigning stores the new list reference in place of the old one; the two lists are not
        /// merged.
        /// </summary>
        public List<ConfigurationIdDataContract> ClientConfigurationTemplates
        {
            get
            {
                return _ClientConfigurationTemplates;
            }
            
            set
            {
                _ClientConfigurationTemplates = value;
                _ClientConfigurationTemplatesHasValue = true;
            }
        }
        
        public bool ClientConfigurationTemplatesHasValue
        {
            get
            {
                return _ClientConfigurationTemplatesHasValue;
            }
        }
        
        /// <summary>
        /// Elements are stored exactly as given. Nothing in this class inspects or removes
        /// duplicate references inside a list.
        /// </summary>
        public List<ConfigurationIdDataContract> ImageResources
        {
            get
            {
                return _ImageResources;
            }
            
            set
            {
                _ImageResources = value;
                _ImageResourcesHasValue = true;
            }
        }
        
        public bool ImageResourcesHasValue
        {
            get
            {
                return _ImageResourcesHasValue;
            }
        }
        
        /// <summary>
        /// This returns null when never set. Check InteractionProcessorTablesHasValue to tell that
        /// case apart from an assigned null.
        /// </summary>
        public List<ConfigurationIdDataContract> InteractionProcessorTables
        {
            get
            {
                return _InteractionProcessorTables;
            }
            
            set
            {
                _InteractionProcessorTables = value;
                _InteractionProcessorTablesHasValue = true;
            }
        }
        
        public bool InteractionProcessorTablesHasValue
        {
            get
            {
                return _InteractionProcessorTablesHasValue;
            }
        }
        
        /// <summary>
        /// IpPhoneProxyGroups, IpPhoneRingSets, IpPhones and IpPhoneTemplates are four separate
        /// lists, each with its own flag, so assigning one leaves the others unset.
        /// </summary>
        public List<ConfigurationIdDataContract> IpPhoneProxyGroups
        {
            get
            {
                return _IpPhoneProxyGroups;
            }
            
            set
            {
                _IpPhoneProxyGroups = value;
                _IpPhoneProxyGroupsHasValue = true;
            }
        }
        
        public bool IpPhoneProxyGroupsHasValue
        {
            get
            {
                return _IpPhoneProxyGroupsHasValue;
            }
        }
        
        public List<ConfigurationIdDataContract> IpPhoneRingSets
        {
            get
            {
                return _IpPhoneRingSets;
            }
            
            set
            {
                _IpPhoneRingSets = value;
                _IpPhoneRingSetsHasValue = true;
            }
        }
        
        public bool IpPhoneRingSetsHasValue
        {
            get
            {
                return _IpPhoneRingSetsHasValue;
            }
        }
        
        public List<ConfigurationIdDataContract> IpPhones
        {
            get
            {
                return _IpPhones;
            }
            
            set
            {
                _IpPhones = value;
                _IpPhonesHasValue = true;
            }
        }
        
        public bool IpPhonesHasValue
        {
            get
            {
                return _IpPhonesHasValue;
            }
        }
        
        public List<ConfigurationIdDataContract> IpPhoneTemplates
        {
            get
            {
                return _IpPhoneTemplates;
            }
            
            set
            {
                _IpPhoneTemplates = value;
                _IpPhoneTemplatesHasValue = true;
            }
        }
        
        public bool IpPhoneTemplatesHasValue
        {
            get
            {
                return _IpPhoneTemplatesHasValue;
            }
        }
        
        /// <summary>
        /// This has three states: flag false, flag true with null, and flag true with true or
        /// false. It is read with ToNullableBoolean and written with SerializeBoolean.
        /// </summary>
        public Nullable<bool> IsPermanent
        {
            get
            {
                return _IsPermanent;
            }
            
            set
            {
                _IsPermanent = value;
                _IsPermanentHasValue = true;
            }
        }
        
        public bool IsPermanentHasValue
        {
            get
            {
                return _IsPermanentHasValue;
            }
        }
        
        /// <summary>
        /// KeywordSets, Layouts and Locations each follow the same list pattern with independent
        /// flags and keys.
        /// </summary>
        public List<ConfigurationIdDataContract> KeywordSets
        {
            get
            {
                return _KeywordSets;
            }
            
            set
            {
                _KeywordSets = value;
                _KeywordSetsHasValue = true;
            }
        }
        
        public bool KeywordSetsHasValue
        {
            get
            {
                return _KeywordSetsHasValue;
            }
        }
        
        public List<ConfigurationIdDataContract> Layouts
        {
            get
            {
                return _Layouts;
            }
            
            set
            {
                _Layouts = value;
                _LayoutsHasValue = true;
            }
        }
        
        public bool LayoutsHasValue
        {
            get
            {
                return _LayoutsHasValue;
            }
        }
        
        public List<ConfigurationIdDataContract> Locations
        {
            get
            {
                return _Locations;
            }
            
            set
            {
                _Locations = value;
                _LocationsHasValue = true;
            }
        }
        
        public bool LocationsHasValue
        {
            get
            {
                return _LocationsHasValue;
            }
        }
        
        /// <summary>
        /// This is a single ConfigurationIdDataContract. It is read with ToObject and written with
        /// SerializeDataContract directly, with no SerializeList wrapper.
        /// </summary>
        public ConfigurationIdDataContract Parent
        {
            get
            {
                return _Parent;
            }
            
            set
            {
                _Parent = value;
                _ParentHasValue = true;
            }
        }
        
        public bool ParentHasValue
        {
            get
            {
                return _ParentHasValue;
            }
        }
        
        /// <summary>
        /// The getter hands out the stored list, so changes a caller makes to it later also appear
        /// when this object is written by AddMembers.
        /// </summary>
        public List<ConfigurationIdDataContract> PasswordPolicies
        {
            get
            {
                return _PasswordPolicies;
            }
            
            set
            {
                _PasswordPolicies = value;
                _PasswordPoliciesHasValue = true;
            }
        }
        
        public bool PasswordPoliciesHasValue
        {
            get
            {
                return _PasswordPoliciesHasValue;
            }
        }
        
        /// <summary>
        /// To give a role to an object built by the default constructor, assign a list first, for
        /// example Roles = new List&lt;ConfigurationIdDataContract&gt; { id }. That assignment also
        /// raises RolesHasValue.
        /// </summary>
        public List<ConfigurationIdDataContract> Roles
        {
            get
            {
                return _Roles;
            }
            
            set
            {
                _Roles = value;
                _RolesHasValue = true;
            }
        }
        
        public bool RolesHasValue
        {
            get
            {
                return _RolesHasValue;
            }
        }
        
        public List<ConfigurationIdDataContract> Schedules
        {
            get
            {
                return _Schedules;
            }
            
            set
            {
                _Schedules = value;
                _SchedulesHasValue = true;
            }
        }
        
        public bool SchedulesHasValue
        {
            get
            {
                return _SchedulesHasValue;
            }
        }
        
        /// <summary>
        /// SkillCategories and Skills are separate lists, and nothing in this class relates the
        /// entries of one to the other.
        /// </summary>
        public List<ConfigurationIdDataContract> SkillCategories
        {
            get
            {
                return _SkillCategories;
            }
            
            set
            {
                _SkillCategories = value;
                _SkillCategoriesHasValue = true;
            }
        }
        
        public bool SkillCategoriesHasValue
        {
            get
            {
                return _SkillCategoriesHasValue;
            }
        }
        
        public List<ConfigurationIdDataContract> Skills
        {
            get
            {
                return _Skills;
            }
            
            set
            {
                _Skills = value;
                _SkillsHasValue = true;
            }
        }
        
        public bool SkillsHasValue
        {
            get
            {
                return _SkillsHasValue;
            }
        }
        
        /// <summary>
        /// StationGroups, Stations and StationTemplates are three independent lists, each with its
        /// own key and flag.
        /// </summary>
        public List<ConfigurationIdDataContract> StationGroups
        {
            get
            {
                return _StationGroups;
            }
            
            set
            {
                _StationGroups = value;
                _StationGroupsHasValue = true;
            }
        }
        
        public bool StationGroupsHasValue
        {
            get
            {
                return _StationGroupsHasValue;
            }
        }
        
        public List<ConfigurationIdDataContract> Stations
        {
            get
            {
                return _Stations;
            }
            
            set
            {
                _Stations = value;
                _StationsHasValue = true;
            }
        }
        
        public bool StationsHasValue
        {
            get
            {
                return _StationsHasValue;
            }
        }
        
        public List<ConfigurationIdDataContract> StationTemplates
        {
            get
            {
                return _StationTemplates;
            }
            
            set
            {
                _StationTemplates = value;
                _StationTemplatesHasValue = true;
            }
        }
        
        public bool StationTemplatesHasValue
        {
            get
            {
                return _StationTemplatesHasValue;
            }
        }
        
        /// <summary>
        /// Reading a list getter never creates a list or sets a flag, so repeated reads of an unset
        /// member keep returning null.
        /// </summary>
        public List<ConfigurationIdDataContract> StatisticGroups
        {
            get
            {
                return _StatisticGroups;
            }
            
            set
            {
                _StatisticGroups = value;
                _StatisticGroupsHasValue = true;
            }
        }
        
        public bool StatisticGroupsHasValue
        {
            get
            {
                return _StatisticGroupsHasValue;
            }
        }
        
        /// <summary>
        /// Users holds references only, as ConfigurationIdDataContract elements, not full user
        /// objects.
        /// </summary>
        public List<ConfigurationIdDataContract> Users
        {
            get
            {
                return _Users;
            }
            
            set
            {
                _Users = value;
                _UsersHasValue = true;
            }
        }
        
        public bool UsersHasValue
        {
            get
            {
                return _UsersHasValue;
            }
        }
        
        public List<ConfigurationIdDataContract> Workgroups
        {
            get
            {
                return _Workgroups;
            }
            
            set
            {
                _Workgroups = value;
                _WorkgroupsHasValue = true;
            }
        }
        
        public bool WorkgroupsHasValue
        {
            get
            {
                return _WorkgroupsHasValue;
            }
        }
        
        /// <summary>
        /// WrapUpCategories and WrapUpCodes are separate lists, each with its own key and flag.
        /// </summary>
        public List<ConfigurationIdDataContract> WrapUpCategories
        {
            get
            {
                return _WrapUpCategories;
            }
            
            set
            {
                _WrapUpCategories = value;
                _WrapUpCategoriesHasValue = true;
            }
        }
        
        public bool WrapUpCategoriesHasValue
        {
            get
            {
                return _WrapUpCategoriesHasValue;
            }
        }
        
        /// <summary>
        /// This is the last member in the constructor, in AddMembers and as index {31} in ToString.
        /// A new member needs a field pair, a key constant, a SetValue call, a property pair, an
        /// AddMember call and a ToString slot.
        /// </summary>
        public List<ConfigurationIdDataContract> WrapUpCodes
        {
            get
            {
                return _WrapUpCodes;
            }
            
            set
            {
                _WrapUpCodes = value;
                _WrapUpCodesHasValue = true;
            }
        }
        
        public bool WrapUpCodesHasValue
        {
            get
            {
                return _WrapUpCodesHasValue;
            }
        }
        
        /// <summary>
        /// Writes this object's members into the given JsonBuilder, starting with the base class's
        /// members and then adding this class's members. Each call passes the backing field and its
        /// flag rather than the property, so the builder sees whether the member was ever assigned
        /// as well as its value.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Single contracts are written with SerializeDataContract, dates with
            // SerializeDateTime, the string with SerializeString and the nullable bool with
            // SerializeBoolean.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
            // Lists wrap SerializeList around SerializeDataContract, which converts each element
            // in turn; list0 is the field's list.
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<CustomAttributeDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_AccountCodesPropertyName, _AccountCodes, _AccountCodesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_ChildrenPropertyName, _Children, _ChildrenHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_ClientConfigurationTemplatesPropertyName, _ClientConfigurationTemplates, _ClientConfigurationTemplatesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_ImageResourcesPropertyName, _ImageResources, _ImageResourcesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_InteractionProcessorTablesPropertyName, _InteractionProcessorTables, _InteractionProcessorTablesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_IpPhoneProxyGroupsPropertyName, _IpPhoneProxyGroups, _IpPhoneProxyGroupsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_IpPhoneRingSetsPropertyName, _IpPhoneRingSets, _IpPhoneRingSetsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_IpPhonesPropertyName, _IpPhones, _IpPhonesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_IpPhoneTemplatesPropertyName, _IpPhoneTemplates, _IpPhoneTemplatesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_IsPermanentPropertyName, _IsPermanent, _IsPermanentHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_KeywordSetsPropertyName, _KeywordSets, _KeywordSetsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LayoutsPropertyName, _Layouts, _LayoutsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LocationsPropertyName, _Locations, _LocationsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            // Parent is written as one nested contract, matching the ToObject read in the
            // constructor, instead of going through SerializeList.
            builder.AddMember(_ParentPropertyName, _Parent, _ParentHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_PasswordPoliciesPropertyName, _PasswordPolicies, _PasswordPoliciesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_RolesPropertyName, _Roles, _RolesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_SchedulesPropertyName, _Schedules, _SchedulesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_SkillCategoriesPropertyName, _SkillCategories, _SkillCategoriesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_SkillsPropertyName, _Skills, _SkillsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_StationGroupsPropertyName, _StationGroups, _StationGroupsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_StationsPropertyName, _Stations, _StationsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_StationTemplatesPropertyName, _StationTemplates, _StationTemplatesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_StatisticGroupsPropertyName, _StatisticGroups, _StatisticGroupsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_UsersPropertyName, _Users, _UsersHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_WorkgroupsPropertyName, _Workgroups, _WorkgroupsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_WrapUpCategoriesPropertyName, _WrapUpCategories, _WrapUpCategoriesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_WrapUpCodesPropertyName, _WrapUpCodes, _WrapUpCodesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
        }
        
        /// <summary>
        /// Creates an instance of this class from the specified JSON string.
        /// </summary>
        public new static AccessControlGroupDataContract CreateFromJson(string json)
        {
            // Parses the text and returns the result as a dictionary. If the parsed value is not an
            // object, ParseObject throws ArgumentException. Other parsing errors also come from
            // JsonParser itself.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Creates an instance of this class from the specified JSON object.
        /// </summary>
        public new static AccessControlGroupDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Static members are bound by the type named in the call. So only a call to
            // AccessControlGroupDataContract.ConvertFromJson, or one made from inside this class,
            // consults this class's factory table.
            Func<IDictionary<string, object>, AccessControlGroupDataContract> subtypeFactory;
            string typeName = json.GetTypeNameOrNull();
            // The null check comes first because Dictionary.TryGetValue throws
            // ArgumentNullException for a null key. A missing type name therefore falls through to
            // the plain constructor instead of failing.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                // The factory receives the same dictionary, so a derived class's constructor can
                // chain to the protected constructor here to fill the members declared in this
                // class.
                return subtypeFactory(json);
            }
            else
            {
                // For example, an object whose type name was never registered, or that has none,
                // comes back as a plain AccessControlGroupDataContract.
                return new AccessControlGroupDataContract(json);
            }
        }
        
        /// <summary>
        /// Registers a subtype with the factory.
        /// </summary>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AccessControlGroupDataContract> factory)
        {
            // Indexer assignment means that registering the same name again replaces the earlier
            // factory instead of throwing. A null typeName throws ArgumentNullException from the
            // dictionary.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Formats the members in the same order as AddMembers, choosing each value's text from its
        /// flag. Unset members show &lt;not set&gt;, and set ones show Convert.ToString of the
        /// value. For a List, that text is its type name rather than its elements, and dates use
        /// the current culture's format.
        /// </summary>
        public override string ToString()
        {
            // For a fresh instance with only Notes = "x" assigned, the result contains Notes='x'
            // and shows '<not set>' for each of the other 31 members.
            return string.Format("[AccessControlGroupDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccountCodes='{5}', Children='{6}', ClientConfigurationTemplates='{7}', ImageResources='{8}', InteractionProcessorTables='{9}', IpPhoneProxyGroups='{10}', IpPhoneRingSets='{11}', IpPhones='{12}', IpPhoneTemplates='{13}', IsPermanent='{14}', KeywordSets='{15}', Layouts='{16}', Locations='{17}', Parent='{18}', PasswordPolicies='{19}', Roles='{20}', Schedules='{21}', SkillCategories='{22}', Skills='{23}', StationGroups='{24}', Stations='{25}', StationTemplates='{26}', StatisticGroups='{27}', Users='{28}', Workgroups='{29}', WrapUpCategories='{30}', WrapUpCodes='{31}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _AccountCodesHasValue ? Convert.ToString(_AccountCodes) : "<not set>", _ChildrenHasValue ? Convert.ToString(_Children) : "<not set>", _ClientConfigurationTemplatesHasValue ? Convert.ToString(_ClientConfigurationTemplates) : "<not set>", _ImageResourcesHasValue ? Convert.ToString(_ImageResources) : "<not set>", _InteractionProcessorTablesHasValue ? Convert.ToString(_InteractionProcessorTables) : "<not set>", _IpPhoneProxyGroupsHasValue ? Convert.ToString(_IpPhoneProxyGroups) : "<not set>", _IpPhoneRingSetsHasValue ? Convert.ToString(_IpPhoneRingSets) : "<not set>", _IpPhonesHasValue ? Convert.ToString(_IpPhones) : "<not set>", _IpPhoneTemplatesHasValue ? Convert.ToString(_IpPhoneTemplates) : "<not set>", _IsPermanentHasValue ? Convert.ToString(_IsPermanent) : "<not set>", _KeywordSetsHasValue ? Convert.ToString(_KeywordSets) : "<not set>", _LayoutsHasValue ? Convert.ToString(_Layouts) : "<not set>", _LocationsHasValue ? Convert.ToString(_Locations) : "<not set>", _ParentHasValue ? Convert.ToString(_Parent) : "<not set>", _PasswordPoliciesHasValue ? Convert.ToString(_PasswordPolicies) : "<not set>", _RolesHasValue ? Convert.ToString(_Roles) : "<not set>", _SchedulesHasValue ? Convert.ToString(_Schedules) : "<not set>", _SkillCategoriesHasValue ? Convert.ToString(_SkillCategories) : "<not set>", _SkillsHasValue ? Convert.ToString(_Skills) : "<not set>", _StationGroupsHasValue ? Convert.ToString(_StationGroups) : "<not set>", _StationsHasValue ? Convert.ToString(_Stations) : "<not set>", _StationTemplatesHasValue ? Convert.ToString(_StationTemplates) : "<not set>", _StatisticGroupsHasValue ? Convert.ToString(_StatisticGroups) : "<not set>", _UsersHasValue ? Convert.ToString(_Users) : "<not set>", _WorkgroupsHasValue ? Convert.ToString(_Workgroups) : "<not set>", _WrapUpCategoriesHasValue ? Convert.ToString(_WrapUpCategories) : "<not set>", _WrapUpCodesHasValue ? Convert.ToString(_WrapUpCodes) : "<not set>");
        }
    }
}
