/*
 * Maps an organization entry to and from a JSON object. An entry groups one organization with its
 * contact details and its locations. Reading and writing go through the same HasValue pattern as
 * the other contracts. The organization is built by OrganizationDataContract.ConvertFromJson, and
 * each contact and location is built by its own type's ConvertFromJson. As a result, subtype
 * factories registered on those types also apply when they appear inside an entry.
 */
namespace PELMEDEX.ICWS.Journeymap
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    
    public class OrganizationEntryDataContract : DataContractBase
    {
        private const string _OrganizationPropertyName = "organization";
        
        private const string _OrganizationContactDetailsPropertyName = "organizationContactDetails";
        
        private const string _LocationsPropertyName = "locations";
        
        /// <summary>
        /// Static registry shared by all instances, keyed by type name, and written only by
        /// RegisterSubtype.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, OrganizationEntryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, OrganizationEntryDataContract>>();
        
        private OrganizationDataContract _Organization;
        
        private bool _OrganizationHasValue;
        
        private global::System.Collections.Generic.List<OrganizationContactDataContract> _OrganizationContactDetails;
        
        private bool _OrganizationContactDetailsHasValue;
        
        private global::System.Collections.Generic.List<LocationDataContract> _Locations;
        
        private bool _LocationsHasValue;
        
        /// <summary>
        /// Leaves all three HasValue flags false, so a new entry has nothing set.
        /// </summary>
        public OrganizationEntryDataContract()
        {
        }
        
        protected OrganizationEntryDataContract(IDictionary<string, object> json) : 
                base(json)
        {
            // The organization is the only member here read with DisallowNull; both lists use
            // AllowNull.
            json.SetValue(_OrganizationPropertyName, v => Organization = v, o => JsonConverters.ToObject(o, OrganizationDataContract.ConvertFromJson), JsonBuilderOptions.DisallowNull, "OrganizationEntryDataContract");
            // Each contact element goes through OrganizationContactDataContract.ConvertFromJson,
            // so a contact whose type name was registered there gets that subtype's factory.
            json.SetValue(_OrganizationContactDetailsPropertyName, v => OrganizationContactDetails = v, o => JsonConverters.ToList<OrganizationContactDataContract>(o, o1 => JsonConverters.ToObject(o1, OrganizationContactDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "OrganizationEntryDataContract");
            json.SetValue(_LocationsPropertyName, v => Locations = v, o => JsonConverters.ToList<LocationDataContract>(o, o1 => JsonConverters.ToObject(o1, LocationDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "OrganizationEntryDataContract");
        }
        
        public OrganizationDataContract Organization
        {
            get
            {
                return this._Organization;
            }
            set
            {
                // Assigning any value, null included, marks the organization as set. The flag is
                // never cleared afterwards.
                this._Organization = value;
                _OrganizationHasValue = true;
            }
        }
        
        public bool OrganizationHasValue
        {
            get
            {
                return this._OrganizationHasValue;
            }
        }
        
        public global::System.Collections.Generic.List<OrganizationContactDataContract> OrganizationContactDetails
        {
            get
            {
                return this._OrganizationContactDetails;
            }
            set
            {
                // The given list itself is stored, so adding contacts to it later also changes
                // what AddMembers writes.
                this._OrganizationContactDetails = value;
                _OrganizationContactDetailsHasValue = true;
            }
        }
        
        public bool OrganizationContactDetailsHasValue
        {
            get
            {
                return this._OrganizationContactDetailsHasValue;
            }
        }
        
        public global::System.Collections.Generic.List<LocationDataContract> Locations
        {
            get
            {
                return this._Locations;
            }
            set
            {
                this._Locations = value;
                _LocationsHasValue = true;
            }
        }
        
        public bool LocationsHasValue
        {
            get
            {
                return this._LocationsHasValue;
            }
        }
        
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Members are written after the base members, in the same order the JSON constructor
            // reads them. The nested organization serializes through its own AddMembers.
            builder.AddMember(_OrganizationPropertyName, _Organization, _OrganizationHasValue, JsonBuilderOptions.DisallowNull, JsonBuilder.SerializeDataContract<OrganizationDataContract>);
            builder.AddMember(_OrganizationContactDetailsPropertyName, _OrganizationContactDetails, _OrganizationContactDetailsHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList<OrganizationContactDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LocationsPropertyName, _Locations, _LocationsHasValue, JsonBuilderOptions.AllowNull, list1 => JsonBuilder.SerializeList<LocationDataContract>(list1, JsonBuilder.SerializeDataContract));
        }
        
        public static OrganizationEntryDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static OrganizationEntryDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, OrganizationEntryDataContract> factory;
            // A missing or unregistered type name falls back to building a plain entry from the
            // dictionary.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factory)) {
                return factory(json);
            }
            return new OrganizationEntryDataContract(json);
        }
        
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, OrganizationEntryDataContract> factory)
        {
            // Indexer assignment, so registering a name again replaces the previous factory.
            _SubtypeFactories[typeName] = factory;
        }
        
        public override string ToString()
        {
            // The two lists print their type name rather than their contents, because List does
            // not override ToString. An unset member prints "<not set>".
            return string.Format("[OrganizationEntryDataContract: Organization='{0}', OrganizationContactDetails='{1}', Locations='{2}']", _OrganizationHasValue ? Convert.ToString(_Organization) : "<not set>", _OrganizationContactDetailsHasValue ? Convert.ToString(_OrganizationContactDetails) : "<not set>", _LocationsHasValue ? Convert.ToString(_Locations) : "<not set>");
        }
    }
}
