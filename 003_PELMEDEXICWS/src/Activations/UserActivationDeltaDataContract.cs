/*
 * Holds a map from string keys to booleans as a JSON data contract, and tracks whether that map
 * was ever assigned so that an unset map can be told apart from a set one. Parsing runs from
 * CreateFromJson into ConvertFromJson, which looks up the JSON type name in a static registry of
 * subtype factories and otherwise falls back to the protected constructor. A subtype must be
 * registered through RegisterSubtype before parsing for its factory to be used.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Activations
{
    public class UserActivationDeltaDataContract : DataContractBase
    {
        public UserActivationDeltaDataContract()
        {
        }

        protected UserActivationDeltaDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Reads the "activations" entry and converts each value to a bool; assignment goes
            // through the Activations setter, so it also raises the has-value flag.
            json.SetValue(_ActivationsPropertyName, v => Activations = v, o => o.ToDictionary<bool>(JsonConverters.ToBoolean), JsonBuilderOptions.None, "UserActivationDeltaDataContract");
        }

        private const string _ActivationsPropertyName = "activations";
        private Dictionary<string, bool> _Activations;
        private bool _ActivationsHasValue = false;
        public Dictionary<string, bool> Activations
        {
            get { return _Activations; }
            set 
            {  
                _Activations = value;
                // Assigning null still sets the flag, so an explicit null differs from never
                // assigned.
                _ActivationsHasValue = true;
            }
        }

        public bool ActivationsHasValue
        {
            get { return _ActivationsHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // The flag travels with the value, and each dictionary entry is written as a JSON
            // boolean.
            builder.AddMember(_ActivationsPropertyName, _Activations, _ActivationsHasValue, JsonBuilderOptions.None, dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeBoolean));
        }

        public static new UserActivationDeltaDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static new UserActivationDeltaDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UserActivationDeltaDataContract> factory;
            // A missing type name or an unregistered one falls through to building this base type.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new UserActivationDeltaDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, UserActivationDeltaDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserActivationDeltaDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserActivationDeltaDataContract> factory)
        {
            // Registering an existing name replaces its factory instead of throwing.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return string.Format("[UserActivationDeltaDataContract: Activations='{0}']", _ActivationsHasValue ? Convert.ToString(_Activations) : "<not set>");
        }
    }
}
