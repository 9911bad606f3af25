/*
 * Holds a JSON object with three optional members: from, objectType, and values, where values is a
 * list of configuration ids. CreateFromJson parses the text into a dictionary and passes it to
 * ConvertFromJson. ConvertFromJson uses a registered subtype factory if one matches, or else the
 * protected constructor. That constructor routes each key through a converter into its property
 * setter. Each setter raises a HasValue flag, and AddMembers and ToString go by those flags rather
 * than by null checks.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration
{
    public class InheritedConfigurationIdArrayEntryDataContract : DataContractBase
    {
        /// <summary>
        /// The constructor reads these key names and AddMembers writes them, so changing a constant
        /// changes both directions together.
        /// </summary>
        const string _FromPropertyName = "from";
        const string _ObjectTypePropertyName = "objectType";
        const string _ValuesPropertyName = "values";

        ConfigurationIdDataContract _From;
        /// <summary>
        /// Each flag is raised only by its setter and never cleared, so assigning null still counts
        /// as set.
        /// </summary>
        bool _FromHasValue;
        InheritedFromTypeDataContract _ObjectType;
        bool _ObjectTypeHasValue;
        List<ConfigurationIdDataContract> _Values;
        bool _ValuesHasValue;

        /// <summary>
        /// The table is static, so every caller of ConvertFromJson and RegisterSubtype shares it.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, InheritedConfigurationIdArrayEntryDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, InheritedConfigurationIdArrayEntryDataContract>>();

        public InheritedConfigurationIdArrayEntryDataContract()
        {
        }

        /// <summary>
        /// The base constructor reads the same dictionary first. Each SetValue call then assigns
        /// through a property, so any value it hands over also raises that property's flag.
        /// </summary>
        protected InheritedConfigurationIdArrayEntryDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_FromPropertyName, v => From = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), contractName: "InheritedConfigurationIdArrayEntryDataContract");
            json.SetValue(_ObjectTypePropertyName, v => ObjectType = v, JsonSerializedEnumConverters.ToInheritedFromTypeDataContract, contractName: "InheritedConfigurationIdArrayEntryDataContract");
            // The list converter turns each element separately with
            // ConfigurationIdDataContract.ConvertFromJson.
            json.SetValue(_ValuesPropertyName, v => Values = v, o => JsonConverters.ToList(o, p0 => JsonConverters.ToObject(p0, ConfigurationIdDataContract.ConvertFromJson)), contractName: "InheritedConfigurationIdArrayEntryDataContract");
        }

        public ConfigurationIdDataContract From
        {
            get { return _From; }

            set
            {
                _From = value;
                _FromHasValue = true;
            }
        }

        public bool FromHasValue
        {
            get { return _FromHasValue; }
        }

        public InheritedFromTypeDataContract ObjectType
        {
            get { return _ObjectType; }

            set
            {
                _ObjectType = value;
                _ObjectTypeHasValue = true;
            }
        }

        public bool ObjectTypeHasValue
        {
            get { return _ObjectTypeHasValue; }
        }

        public List<ConfigurationIdDataContract> Values
        {
            get { return _Values; }

            set
            {
                _Values = value;
                _ValuesHasValue = true;
            }
        }

        public bool ValuesHasValue
        {
            get { return _ValuesHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added before the local ones. Each local member passes its own flag
            // beside the value, and the list is serialized item by item.
            base.AddMembers(builder);
            builder.AddMember(_FromPropertyName, _From, _FromHasValue, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ObjectTypePropertyName, _ObjectType, _ObjectTypeHasValue, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_ValuesPropertyName, _Values, _ValuesHasValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static InheritedConfigurationIdArrayEntryDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject((json)));
        }

        public static InheritedConfigurationIdArrayEntryDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InheritedConfigurationIdArrayEntryDataContract> factory;
            // A null type name, or one with no registered factory, falls back to building this
            // class itself.
            if (typeName != null && _SubtypeFactories.TryGetValue((typeName), out factory))
            {
                return factory(json);
            }
            else
            {
                return new InheritedConfigurationIdArrayEntryDataContract(json);
            }
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InheritedConfigurationIdArrayEntryDataContract> factory)
        {
            // Indexer assignment replaces an earlier factory under the same name instead of
            // throwing, and a null name throws ArgumentNullException.
            _SubtypeFactories[(typeName)] = factory;
        }

        public override string ToString()
        {
            // The flags decide what prints as <not set>. After From = null the output shows
            // From='', because Convert.ToString returns an empty string for a null object. A list
            // prints its type name, not its items.
            return string.Format(
                "[InheritedConfigurationIdArrayEntryDataContract: From='{0}', ObjectType='{1}', Values='{2}']",
                _FromHasValue ? Convert.ToString(_From) : "<not set>",
                _ObjectTypeHasValue ? Convert.ToString(_ObjectType) : "<not set>",
                _ValuesHasValue ? Convert.ToString(_Values) : "<not set>");
        }
    }
}
