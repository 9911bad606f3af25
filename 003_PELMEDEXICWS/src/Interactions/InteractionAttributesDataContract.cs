/*
 * Carries a single string-to-string attribute map with an assigned flag, using the same read and
 * write pattern as the other contracts. The JSON constructor fills Attributes through its setter,
 * AddMembers writes it back with the flag, and ConvertFromJson tries a registered subtype factory
 * before falling back to this class. Unlike the alert-details contract, the attributes member here
 * is passed JsonBuilderOptions.None rather than Optional.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    public class InteractionAttributesDataContract : DataContractBase
    {
        private const string _AttributesPropertyName = "attributes";

        private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionAttributesDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, InteractionAttributesDataContract>>();

        private Dictionary<string, string> _Attributes;
        private bool _AttributesHasValue;

        public InteractionAttributesDataContract()
        {
        }

        protected InteractionAttributesDataContract(IDictionary<string, object> json) : base(json)
        {
            // Values are converted with JsonConverters.ToString, and assigning through the
            // property raises AttributesHasValue.
            json.SetValue(_AttributesPropertyName, v => Attributes = v, z0 => JsonConverters.ToDictionary<string>(z0, JsonConverters.ToString), JsonBuilderOptions.None, "InteractionAttributesDataContract");
        }

        public Dictionary<string, string> Attributes
        {
            set
            {
                _Attributes = value;
                _AttributesHasValue = true;
            }
            
            get { return _Attributes; }
        }

        public bool AttributesHasValue { get { return _AttributesHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // Written as a dictionary of strings, the mirror of the converter in the JSON
            // constructor.
            builder.AddMember(_AttributesPropertyName, _Attributes, _AttributesHasValue, JsonBuilderOptions.None, z0 => JsonBuilder.SerializeDictionary<string>(z0, JsonBuilder.SerializeString));
        }

        public static InteractionAttributesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static InteractionAttributesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InteractionAttributesDataContract> factory;
            // A null or unregistered type name falls through to a plain instance built from the
            // same dictionary.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new InteractionAttributesDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionAttributesDataContract> factory)
        {
            // Overwrites any factory already stored under the name; unlike the message contract,
            // nothing is registered with a base map.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return string.Format("[InteractionAttributesDataContract: Attributes='{0}']", _AttributesHasValue ? Convert.ToString(_Attributes) : "<not set>");
        }
    }
}
