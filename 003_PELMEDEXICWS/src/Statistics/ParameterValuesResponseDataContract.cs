using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Statistics
{
    /// <summary>
    /// Response mapping each requested name to its result list, as the property comment describes.
    /// </summary>
    public class ParameterValuesResponseDataContract : DataContractBase
    {
        private const string _ParameterValuesMapPropertyName = "parameterValuesMap";

        private Dictionary<string, ParameterValueResultsDataContract> _ParameterValuesMap;
        private Boolean _ParameterValuesMapHasValue;

        /// <summary>
        /// Shared factory registry for response subtypes; it is static and has no locking.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ParameterValuesResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ParameterValuesResponseDataContract>>();

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterValuesResponseDataContract"/> class.
        /// </summary>
        public ParameterValuesResponseDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterValuesResponseDataContract"/> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected ParameterValuesResponseDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each map value is parsed as ParameterValueResultsDataContract, and the JSON object
            // keys become the dictionary keys.
            json.SetValue(_ParameterValuesMapPropertyName, v => ParameterValuesMap = v, o => JsonConverters.ToDictionary(o, o1 => JsonConverters.ToObject(o1, ParameterValueResultsDataContract.ConvertFromJson)), JsonBuilderOptions.ExcludeEmptyNonValueTypes, "ParameterValuesResponseDataContract");
        }

        #endregion

        #region Properties

        /// <summary>
        /// The map of success category name to parameter value
        /// </summary>
        public Dictionary<string, ParameterValueResultsDataContract> ParameterValuesMap
        {
            get { return _ParameterValuesMap; }
            set
            {
                _ParameterValuesMap = value;
                // Assigning the map, null included, flags it for output.
                _ParameterValuesMapHasValue = true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether ParameterValuesMap has a value.
        /// </summary>
        public Boolean ParameterValuesMapHasValue
        {
            get { return _ParameterValuesMapHasValue; }
        }

        #endregion

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The map is serialized as a JSON object whose values are written by their own
            // contracts; it is skipped if never set.
            builder.AddMember(_ParameterValuesMapPropertyName, _ParameterValuesMap, _ParameterValuesMapHasValue, JsonBuilderOptions.ExcludeEmptyNonValueTypes, dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Creates an instance from JSON.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>Returns an instance created from the given JSON.</returns>
        public static ParameterValuesResponseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the given JSON object to a new instance.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>Returns an instance created from the given JSON IDictionary.</returns>
        public static ParameterValuesResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ParameterValuesResponseDataContract> factory;
            // Unknown or absent type names fall back to the base response class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ParameterValuesResponseDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">The type name.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ParameterValuesResponseDataContract> factory)
        {
            // Replaces an existing factory for the name rather than adding a second one.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // The dictionary prints as its type name, not its entries.
            return string.Format("[ParameterValuesResponseDataContract: ParameterValuesMap='{0}']", _ParameterValuesMapHasValue ? Convert.ToString(_ParameterValuesMap) : "<not set>");
        }
    }
}
