namespace PELMEDEX.ICWS.Ipa
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Provides a list of initial values for a boolean property collection.
    /// </summary>
    public class PropDefInitialValuesItemBooleanCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForBooleanColl
    {
        // Define names used during serialization.
        private const string _ValsPropertyName = "vals";
        /// <summary>
        /// This table hides nothing from the base class. RegisterSubtype below also fills the base
        /// table, so decoding through either class finds the same factory.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemBooleanCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemBooleanCollDataContract>>();

        // Define backing fields for properties.
        private List<bool?> _Vals;
        /// <summary>
        /// The list is kept by reference, so changes a caller makes to a list it has assigned show
        /// up in later serialization, and HasValue stays true.
        /// </summary>
        private bool _ValsHasValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropDefInitialValuesItemBooleanCollDataContract"/> class.
        /// </summary>
        public PropDefInitialValuesItemBooleanCollDataContract() { __TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemBooleanColl"; }

        /// <summary>
        /// Recreates an instance based on a JSON-derived dictionary.
        /// </summary>
        /// <param name="json">Target JSON dictionary.</param>
        protected PropDefInitialValuesItemBooleanCollDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each element converts to a nullable bool, so a JSON list such as [true, null, false]
            // keeps its null entry rather than dropping it.
            json.SetValue(_ValsPropertyName, v => Vals = v, o => o.ToList(JsonConverters.ToNullableBoolean), JsonBuilderOptions.Omissible, "PropDefInitialValuesItemBooleanCollDataContract");
        }

        /// <summary>
        /// The set of property initial values for a boolean property collection.
        /// </summary>
        public List<bool?> Vals
        {
            get
            {
                return _Vals;
            }
            set
            {
                _Vals = value;
                _ValsHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the Vals value.
        /// </summary>
        public bool ValsHasValue
        {
            get
            {
                return _ValsHasValue;
            }
        }

        /// <summary>
        /// Implement to add members to the JSON output.
        /// </summary>
        /// <param name="builder">The target JSON builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Every element is written with SerializeBoolean, so the null entries that were
            // allowed on reading have to be handled by that serializer.
            builder.AddMember(_ValsPropertyName, _Vals, _ValsHasValue, JsonBuilderOptions.Omissible, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeBoolean));
        }

        /// <summary>
        /// Recreates an instance based on JSON data.
        /// </summary>
        /// <param name="json">Target JSON string.</param>
        /// <returns>An initialized <see cref="PropDefInitialValuesItemBooleanCollDataContract"/> object.</returns>
        public new static PropDefInitialValuesItemBooleanCollDataContract CreateFromJson(string json)
        {
            var parsed = JsonParser.ParseObject(json);
            return ConvertFromJson(parsed);
        }
        /// <summary>
        /// Recreates an instance based on a JSON-derived dictionary.
        /// </summary>
        /// <param name="json">Target JSON dictionary.</param>
        /// <returns>An initialized <see cref="PropDefInitialValuesItemBooleanCollDataContract"/> object.</returns>
        public new static PropDefInitialValuesItemBooleanCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PropDefInitialValuesItemBooleanCollDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // When no factory matches, this class is built even if the JSON type name is
                // something else, so the type name in the JSON is not checked here.
                return factory(json);
            }
            return new PropDefInitialValuesItemBooleanCollDataContract(json);
        }

        /// <summary>
        /// Registers a function to convert from the base type when JSON specifies a particular type.
        /// </summary>
        /// <param name="typeName">Target type name.</param>
        /// <param name="factory">A function to convert the base type to the derived type.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemBooleanCollDataContract> factory)
        {
            // A factory is written to both tables so that decoding through the base
            // ConvertFromJson also resolves this subtype. If the base registration were dropped,
            // that decoding path would no longer find it.
            _SubtypeFactories[typeName] = factory;
            BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Convert.ToString on a List prints the type name rather than the elements, so this
            // output shows only whether Vals is set.
            return string.Format("[PropDefInitialValuesItemBooleanCollDataContract: Vals='{0}']", _ValsHasValue ? Convert.ToString(_Vals) : "<not set>");
        }
    }
}
