/*
 * Holds a JSON object with optional from, objectType, and values members, where values is a list
 * of grouped configuration ids. Parsing goes from CreateFromJson to ConvertFromJson. That method
 * either calls a subtype factory registered for the JSON's type name or uses the protected
 * constructor. The constructor assigns each converted member through a setter that records a
 * presence flag. AddMembers and ToString use those flags to decide what counts as set.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration
{
    public class InheritedGroupedConfigurationIdDataContract : DataContractBase
    {
        const string _FromPropertyName = "from";
        const string _ObjectTypePropertyName = "objectType";
        const string _ValuesPropertyName = "values";

        /// <summary>
        /// From is a plain configuration id here, while values holds grouped ids, so the two
        /// members use different converters.
        /// </summary>
        ConfigurationIdDataContract _From;
        bool _FromHasValue;
        InheritedFromTypeDataContract _ObjectType;
        bool _ObjectTypeHasValue;
        List<GroupedConfigurationIdDataContract> _Values;
        bool _ValuesHasValue;

        /// <summary>
        /// The factory table is static, so registrations are shared by every caller.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, InheritedGroupedConfigurationIdDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, InheritedGroupedConfigurationIdDataContract>>();

        public InheritedGroupedConfigurationIdDataContract()
        {
        }

        /// <summary>
        /// The base constructor reads the dictionary before the local SetValue calls. Each call
        /// assigns through a property, so the matching flag is raised too.
        /// </summary>
        protected InheritedGroupedConfigurationIdDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_FromPropertyName, v => From = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), contractName: "InheritedGroupedConfigurationIdDataContract");
            json.SetValue(_ObjectTypePropertyName, v => ObjectType = v, JsonSerializedEnumConverters.ToInheritedFromTypeDataContract, contractName: "InheritedGroupedConfigurationIdDataContract");
            // Each list element is converted by GroupedConfigurationIdDataContract.ConvertFromJson
            // rather than the converter used for From.
            json.SetValue(_ValuesPropertyName, v => Values = v, o => JsonConverters.ToList(o, p0 => JsonConverters.ToObject(p0, GroupedConfigurationIdDataContract.ConvertFromJson)), contractName: "InheritedGroupedConfigurationIdDataContract");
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

        /// <summary>
        /// Replacing the list marks it present, even when it is null or empty. Changing the
        /// contents of the returned list touches no flag.
        /// </summary>
        public List<GroupedConfigurationIdDataContract> Values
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
            base.AddMembers(builder);
            builder.AddMember(_FromPropertyName, _From, _FromHasValue, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ObjectTypePropertyName, _ObjectType, _ObjectTypeHasValue, JsonSerializedEnumConverters.Serialize);
            // The list is serialized element by element with SerializeDataContract, after the base
            // members and the two scalar members.
            builder.AddMember(_ValuesPropertyName, _Values, _ValuesHasValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static InheritedGroupedConfigurationIdDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject((json)));
        }

        public static InheritedGroupedConfigurationIdDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InheritedGroupedConfigurationIdDataContract> factory;
            // The factory runs only for a non-null type name that was registered. Anything else
            // builds this class directly.
            if (typeName != null && _SubtypeFactories.TryGetValue((typeName), out factory))
            {
                return factory(json);
            }
            else
            {
                return new InheritedGroupedConfigurationIdDataContract(json);
            }
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InheritedGroupedConfigurationIdDataContract> factory)
        {
            // Assigning by indexer overwrites an earlier factory for the same name, and a null
            // name throws ArgumentNullException.
            _SubtypeFactories[(typeName)] = factory;
        }

        public override string ToString()
        {
            // Set members go through Convert.ToString, so a null From prints as '' and the list
            // prints its type name. Unset members print <not set>.
            return string.Format(
                "[InheritedGroupedConfigurationIdDataContract: From='{0}', ObjectType='{1}', Values='{2}']",
                _FromHasValue ? Convert.ToString(_From) : "<not set>",
                _ObjectTypeHasValue ? Convert.ToString(_ObjectType) : "<not set>",
                _ValuesHasValue ? Convert.ToString(_Values) : "<not set>");
        }
    }
}
