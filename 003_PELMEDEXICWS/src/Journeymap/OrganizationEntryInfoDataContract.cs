/*
 * Carries one organization's display details (name, type name, city, state, country) together with
 * its id, for reading from and writing to JSON dictionaries. Parsing enters through CreateFromJson
 * or ConvertFromJson, which either hands the dictionary to a factory registered for its type name
 * or runs the protected constructor. That constructor fills each value through its public setter.
 * Serialization runs AddMembers, which passes every value with its HasValue flag to the builder,
 * in the same member order. In both directions the five descriptive members use AllowNull and the
 * id uses IncludeAlways.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Journeymap;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    public class OrganizationEntryInfoDataContract : DataContractBase
    {
        /// <summary>
        /// The constructor and AddMembers share each key string, and both must keep using the same
        /// constant for a member to survive a round trip.
        /// </summary>
        private const string _OrganizationNamePropertyName = "organizationName";
        private const string _OrganizationTypeNamePropertyName = "organizationTypeName";
        private const string _CityPropertyName = "city";
        private const string _StatePropertyName = "state";
        private const string _CountryPropertyName = "country";
        private const string _OrganizationIdPropertyName = "organizationId";

        /// <summary>
        /// Every value field is paired with a HasValue field that only the matching setter raises;
        /// nothing in this class clears it again.
        /// </summary>
        string _OrganizationName;
        bool _OrganizationNameHasValue;
        string _OrganizationTypeName;
        bool _OrganizationTypeNameHasValue;
        string _City;
        bool _CityHasValue;
        string _State;
        bool _StateHasValue;
        string _Country;
        bool _CountryHasValue;
        string _OrganizationId;
        bool _OrganizationIdHasValue;

        public OrganizationEntryInfoDataContract()
        {
        }

        protected OrganizationEntryInfoDataContract (IDictionary<string, object> json) : base(json)
        {
            // Setting through the property rather than the field is what marks each member as
            // present. Writing the field directly here would leave its flag false, and AddMembers
            // would pass the member to the builder as unset.
            json.SetValue<string>(_OrganizationNamePropertyName, v => OrganizationName = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "OrganizationEntryInfoDataContract");
            json.SetValue<string>(_OrganizationTypeNamePropertyName, v => OrganizationTypeName = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "OrganizationEntryInfoDataContract");
            json.SetValue<string>(_CityPropertyName, v => City = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "OrganizationEntryInfoDataContract");
            json.SetValue<string>(_StatePropertyName, v => State = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "OrganizationEntryInfoDataContract");
            json.SetValue<string>(_CountryPropertyName, v => Country = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "OrganizationEntryInfoDataContract");
            // The id is read with IncludeAlways while the five fields above use AllowNull,
            // matching the options AddMembers passes for the same keys.
            json.SetValue<string>(_OrganizationIdPropertyName, v => OrganizationId = v, JsonConverters.ToString, JsonBuilderOptions.IncludeAlways, "OrganizationEntryInfoDataContract");
        }


        public string OrganizationName
        {
            get 
            {
                return _OrganizationName;
            }

            set
            {
                // Assigning null still counts as set: OrganizationName = null leaves the field
                // null but makes OrganizationNameHasValue true.
                _OrganizationName = value;
                _OrganizationNameHasValue = true;
            }
        }

        public bool OrganizationNameHasValue
        {
            get
            {
                return _OrganizationNameHasValue;
            }
        }

        public string OrganizationTypeName
        {
            get 
            {
                return _OrganizationTypeName;
            }

            set
            {
                _OrganizationTypeName = value;
                _OrganizationTypeNameHasValue = true;
            }
        }

        public bool OrganizationTypeNameHasValue
        {
            get
            {
                return _OrganizationTypeNameHasValue;
            }
        }

        public string City
        {
            get 
            {
                return _City;
            }

            set
            {
                _City = value;
                _CityHasValue = true;
            }
        }

        public bool CityHasValue
        {
            get
            {
                return _CityHasValue;
            }
        }

        public string State
        {
            get 
            {
                return _State;
            }

            set
            {
                _State = value;
                _StateHasValue = true;
            }
        }

        public bool StateHasValue
        {
            get
            {
                return _StateHasValue;
            }
        }

        public string Country
        {
            get 
            {
                return _Country;
            }

            set
            {
                _Country = value;
                _CountryHasValue = true;
            }
        }

        public bool CountryHasValue
        {
            get
            {
                return _CountryHasValue;
            }
        }

        public string OrganizationId
        {
            get 
            {
                return _OrganizationId;
            }

            set
            {
                _OrganizationId = value;
                _OrganizationIdHasValue = true;
            }
        }

        public bool OrganizationIdHasValue
        {
            get
            {
                return _OrganizationIdHasValue;
            }
        }

	
		
        protected override void AddMembers (JsonBuilder builder)
        {
            base.AddMembers (builder);
            // base.AddMembers runs first, so any members from DataContractBase are handed to the
            // builder before these six.
            builder.AddMember<string>(_OrganizationNamePropertyName, _OrganizationName, _OrganizationNameHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember<string>(_OrganizationTypeNamePropertyName, _OrganizationTypeName, _OrganizationTypeNameHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember<string>(_CityPropertyName, _City, _CityHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember<string>(_StatePropertyName, _State, _StateHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember<string>(_CountryPropertyName, _Country, _CountryHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember<string>(_OrganizationIdPropertyName, _OrganizationId, _OrganizationIdHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeString);
        }

        public static OrganizationEntryInfoDataContract CreateFromJson (string json)
        {
            // Parses the text into a dictionary and reuses ConvertFromJson, so string input gets
            // the same subtype lookup as dictionary input.
            return ConvertFromJson (JsonParser.ParseObject (json));
        }

        public static OrganizationEntryInfoDataContract ConvertFromJson (IDictionary<string, object> json) 
        {
            // A null type name skips the lookup, and a name with no registered factory also ends
            // at the plain constructor below.
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null)
            {
                Func<IDictionary<string, object>, OrganizationEntryInfoDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    // The factory's result is returned directly, with no further processing here.
                    return factory (json);
                }
            }

            return new OrganizationEntryInfoDataContract (json);
        }

        /// <summary>
        /// The table is static, so one table serves every call to ConvertFromJson for this type. It
        /// starts empty, so every dictionary is read by this class until RegisterSubtype adds
        /// entries.
        /// </summary>
        private readonly static Dictionary<string, Func<IDictionary<string, object>, OrganizationEntryInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, OrganizationEntryInfoDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, OrganizationEntryInfoDataContract> factory)
        {
            // Uses the indexer, so re-registering a name replaces the earlier factory instead of
            // throwing as Add would.
            _SubtypeFactories[typeName] = factory;
        }

        public override String ToString ()
        {
            // Unassigned members print as <not set>. An assigned null prints as empty quotes,
            // because String.Format writes a null argument as an empty string.
            return String.Format ("[OrganizationEntryInfoDataContract: OrganizationName='{0}', OrganizationTypeName='{1}', City='{2}', State='{3}', Country='{4}', OrganizationId='{5}']",
                _OrganizationNameHasValue ? Convert.ToString (_OrganizationName) : "<not set>",
                _OrganizationTypeNameHasValue ? Convert.ToString (_OrganizationTypeName) : "<not set>",
                _CityHasValue ? Convert.ToString (_City) : "<not set>",
                _StateHasValue ? Convert.ToString (_State) : "<not set>",
                _CountryHasValue ? Convert.ToString (_Country) : "<not set>",
                _OrganizationIdHasValue ? Convert.ToString (_OrganizationId) : "<not set>");
        }
    }
}
