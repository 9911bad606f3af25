/*
 * Maps an organization record to and from a JSON object. It holds nine members: a nested
 * external-database object, two booleans, three integers, two strings and a list of attribute
 * objects. Each member has a HasValue flag that its setter raises. The JSON constructor fills the
 * members through those setters, and AddMembers writes them back after the base members in the
 * same order, handing each flag to the builder. Nested objects and list elements are converted
 * through their own types' ConvertFromJson, so subtype dispatch also happens at each nested level.
 */
namespace PELMEDEX.ICWS.Journeymap
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    
    public class OrganizationDataContract : DataContractBase
    {
        private const string _ExternalDBInfoPropertyName = "externalDBInfo";
        
        private const string _IsActivePropertyName = "isActive";
        
        private const string _IsPrivatePropertyName = "isPrivate";
        
        private const string _NamePropertyName = "name";
        
        private const string _OrganizationTypeIdPropertyName = "organizationTypeId";
        
        private const string _OwnerIdPropertyName = "ownerId";
        
        private const string _SiteIdPropertyName = "siteId";
        
        private const string _VersionPropertyName = "version";
        
        private const string _OrganizationAttributePropertyName = "organizationAttribute";
        
        /// <summary>
        /// Static, shared by all instances and keyed by type name with the default case-sensitive
        /// comparison. It is filled only by RegisterSubtype.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, OrganizationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, OrganizationDataContract>>();
        
        private ExternalDBDataContract _ExternalDBInfo;
        
        private bool _ExternalDBInfoHasValue;
        
        private bool _IsActive;
        
        private bool _IsActiveHasValue;
        
        private bool _IsPrivate;
        
        private bool _IsPrivateHasValue;
        
        private string _Name;
        
        private bool _NameHasValue;
        
        /// <summary>
        /// The integers default to 0 until set, so OrganizationTypeId reading 0 on a fresh instance
        /// means unset only when OrganizationTypeIdHasValue is false.
        /// </summary>
        private int _OrganizationTypeId;
        
        private bool _OrganizationTypeIdHasValue;
        
        private string _OwnerId;
        
        private bool _OwnerIdHasValue;
        
        private int _SiteId;
        
        private bool _SiteIdHasValue;
        
        private int _Version;
        
        private bool _VersionHasValue;
        
        private global::System.Collections.Generic.List<AttributeDataContract> _OrganizationAttribute;
        
        private bool _OrganizationAttributeHasValue;
        
        /// <summary>
        /// Leaves every HasValue flag false, so a new instance starts with all nine members unset.
        /// </summary>
        public OrganizationDataContract()
        {
        }
        
        protected OrganizationDataContract(IDictionary<string, object> json) : 
                base(json)
        {
            // The nested object is built by ExternalDBDataContract.ConvertFromJson, which lets a
            // registered subtype of that type be chosen for this member.
            json.SetValue(_ExternalDBInfoPropertyName, v => ExternalDBInfo = v, o => JsonConverters.ToObject(o, ExternalDBDataContract.ConvertFromJson), JsonBuilderOptions.AllowNull, "OrganizationDataContract");
            json.SetValue(_IsActivePropertyName, v => IsActive = v, JsonConverters.ToBoolean, JsonBuilderOptions.AllowNull, "OrganizationDataContract");
            json.SetValue(_IsPrivatePropertyName, v => IsPrivate = v, JsonConverters.ToBoolean, JsonBuilderOptions.AllowNull, "OrganizationDataContract");
            // Name is the only member here read with DisallowNull; every other member in this
            // class uses AllowNull.
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.DisallowNull, "OrganizationDataContract");
            json.SetValue(_OrganizationTypeIdPropertyName, v => OrganizationTypeId = v, JsonConverters.ToInt32, JsonBuilderOptions.AllowNull, "OrganizationDataContract");
            json.SetValue(_OwnerIdPropertyName, v => OwnerId = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "OrganizationDataContract");
            json.SetValue(_SiteIdPropertyName, v => SiteId = v, JsonConverters.ToInt32, JsonBuilderOptions.AllowNull, "OrganizationDataContract");
            json.SetValue(_VersionPropertyName, v => Version = v, JsonConverters.ToInt32, JsonBuilderOptions.AllowNull, "OrganizationDataContract");
            // A two-level conversion: the outer call builds the list, and each element goes
            // through AttributeDataContract.ConvertFromJson.
            json.SetValue(_OrganizationAttributePropertyName, v => OrganizationAttribute = v, o => JsonConverters.ToList<AttributeDataContract>(o, o1 => JsonConverters.ToObject(o1, AttributeDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "OrganizationDataContract");
        }
        
        public ExternalDBDataContract ExternalDBInfo
        {
            get
            {
                return this._ExternalDBInfo;
            }
            set
            {
                this._ExternalDBInfo = value;
                _ExternalDBInfoHasValue = true;
            }
        }
        
        public bool ExternalDBInfoHasValue
        {
            get
            {
                return this._ExternalDBInfoHasValue;
            }
        }
        
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                // Any assignment marks the member as set, including false or 0. Nothing resets the
                // flag afterwards.
                this._IsActive = value;
                _IsActiveHasValue = true;
            }
        }
        
        public bool IsActiveHasValue
        {
            get
            {
                return this._IsActiveHasValue;
            }
        }
        
        public bool IsPrivate
        {
            get
            {
                return this._IsPrivate;
            }
            set
            {
                this._IsPrivate = value;
                _IsPrivateHasValue = true;
            }
        }
        
        public bool IsPrivateHasValue
        {
            get
            {
                return this._IsPrivateHasValue;
            }
        }
        
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // Assigning null still sets NameHasValue to true, so the flag tracks assignment
                // rather than whether a value is present.
                this._Name = value;
                _NameHasValue = true;
            }
        }
        
        public bool NameHasValue
        {
            get
            {
                return this._NameHasValue;
            }
        }
        
        public int OrganizationTypeId
        {
            get
            {
                return this._OrganizationTypeId;
            }
            set
            {
                this._OrganizationTypeId = value;
                _OrganizationTypeIdHasValue = true;
            }
        }
        
        public bool OrganizationTypeIdHasValue
        {
            get
            {
                return this._OrganizationTypeIdHasValue;
            }
        }
        
        public string OwnerId
        {
            get
            {
                return this._OwnerId;
            }
            set
            {
                this._OwnerId = value;
                _OwnerIdHasValue = true;
            }
        }
        
        public bool OwnerIdHasValue
        {
            get
            {
                return this._OwnerIdHasValue;
            }
        }
        
        public int SiteId
        {
            get
            {
                return this._SiteId;
            }
            set
            {
                this._SiteId = value;
                _SiteIdHasValue = true;
            }
        }
        
        public bool SiteIdHasValue
        {
            get
            {
                return this._SiteIdHasValue;
            }
        }
        
        public int Version
        {
            get
            {
                return this._Version;
            }
            set
            {
                this._Version = value;
                _VersionHasValue = true;
            }
        }
        
        public bool VersionHasValue
        {
            get
            {
                return this._VersionHasValue;
            }
        }
        
        public global::System.Collections.Generic.List<AttributeDataContract> OrganizationAttribute
        {
            get
            {
                return this._OrganizationAttribute;
            }
            set
            {
                // The setter stores the given list itself rather than a copy, so later changes to
                // that list show up here and in serialization.
                this._OrganizationAttribute = value;
                _OrganizationAttributeHasValue = true;
            }
        }
        
        public bool OrganizationAttributeHasValue
        {
            get
            {
                return this._OrganizationAttributeHasValue;
            }
        }
        
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The builder receives the flag with each value because a default field value cannot
            // by itself tell unset from set-to-default.
            builder.AddMember(_ExternalDBInfoPropertyName, _ExternalDBInfo, _ExternalDBInfoHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDataContract<ExternalDBDataContract>);
            builder.AddMember(_IsActivePropertyName, _IsActive, _IsActiveHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsPrivatePropertyName, _IsPrivate, _IsPrivateHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeBoolean);
            // DisallowNull matches the option used when reading Name in the JSON constructor.
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.DisallowNull, JsonBuilder.SerializeString);
            builder.AddMember(_OrganizationTypeIdPropertyName, _OrganizationTypeId, _OrganizationTypeIdHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeInt);
            builder.AddMember(_OwnerIdPropertyName, _OwnerId, _OwnerIdHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember(_SiteIdPropertyName, _SiteId, _SiteIdHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeInt);
            builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeInt);
            // Each list element is written by SerializeDataContract, so every attribute serializes
            // through its own AddMembers.
            builder.AddMember(_OrganizationAttributePropertyName, _OrganizationAttribute, _OrganizationAttributeHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList<AttributeDataContract>(list0, JsonBuilder.SerializeDataContract));
        }
        
        public static OrganizationDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static OrganizationDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, OrganizationDataContract> factory;
            // Dispatch example: a JSON object whose type name was passed to RegisterSubtype goes
            // to that factory. A missing or unregistered name builds a plain instance through the
            // protected constructor.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factory)) {
                return factory(json);
            }
            return new OrganizationDataContract(json);
        }
        
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, OrganizationDataContract> factory)
        {
            // Indexer assignment, so registering an existing name replaces the earlier factory
            // instead of throwing. Unlike the contact class, this does not forward the
            // registration to any base type.
            _SubtypeFactories[typeName] = factory;
        }
        
        public override string ToString()
        {
            // Unset members print "<not set>". A member explicitly set to null prints an empty
            // string, because Convert.ToString returns empty for a null object. The attribute list
            // prints its type name, since List does not override ToString.
            return string.Format("[OrganizationDataContract: ExternalDBInfo='{0}', IsActive='{1}', IsPrivate='{2}', Name='{3}', OrganizationTypeId='{4}', OwnerId='{5}', SiteId='{6}', Version='{7}', OrganizationAttribute='{8}']", _ExternalDBInfoHasValue ? Convert.ToString(_ExternalDBInfo) : "<not set>", _IsActiveHasValue ? Convert.ToString(_IsActive) : "<not set>", _IsPrivateHasValue ? Convert.ToString(_IsPrivate) : "<not set>", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _OrganizationTypeIdHasValue ? Convert.ToString(_OrganizationTypeId) : "<not set>", _OwnerIdHasValue ? Convert.ToString(_OwnerId) : "<not set>", _SiteIdHasValue ? Convert.ToString(_SiteId) : "<not set>", _VersionHasValue ? Convert.ToString(_Version) : "<not set>", _OrganizationAttributeHasValue ? Convert.ToString(_OrganizationAttribute) : "<not set>");
        }
    }
}
