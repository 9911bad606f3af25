namespace PELMEDEX.ICWS.Configuration
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using PELMEDEX.WebServices.Core;
    
    /// <summary>
    /// DataContract class LanguagesResultDataContract.
    /// </summary>
    [DebuggerDisplay("[LanguagesResultDataContract: Languages='{Languages}']")]
    public class LanguagesResultDataContract : DataContractBase
    {
        /// <summary>
        /// Each class keeps its own registry, keyed by type name. It is an unsynchronized
        /// Dictionary, so finish registration before concurrent conversion starts.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, LanguagesResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LanguagesResultDataContract>>();
        
        /// <summary>
        /// The reading constructor and AddMembers both use this key, so renaming it changes the
        /// JSON contract in both directions.
        /// </summary>
        private const string _LanguagesPropertyName = "languages";
        

        private List<LanguagesEntryDataContract> _Languages;
        /// <summary>
        /// Initializes a new instance of the <see cref="LanguagesResultDataContract"/> class.
        /// </summary>
        public LanguagesResultDataContract()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LanguagesResultDataContract"/> class from a JSON structure.
        /// </summary>
        /// <param name="json">The JSON structure to load from.</param>
        /// <remarks>
        /// Called via JSON parsing to deserialize DataContracts. This is not the constructor used for DataContract
        /// instances that inherit from this type. In that case, the constructor of the inherited type is called
        /// and then this class is initialized via its parameterless constructor.
        /// </remarks>
        protected LanguagesResultDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each element goes through LanguagesEntryDataContract.ConvertFromJson, so a subtype
            // registered there is honoured for every entry. Assigning through the property sets
            // LanguagesHasValue.
            json.SetValue(_LanguagesPropertyName, value => Languages = value, o => o.ToList(val => val.ToObject(val2 => LanguagesEntryDataContract.ConvertFromJson(val2))), default(JsonBuilderOptions), nameof(LanguagesResultDataContract));
        }

        /// <summary>
        /// Gets or sets the Languages.
        /// </summary>
        public List<LanguagesEntryDataContract> Languages { get { return _Languages; } set { _Languages = value; _LanguagesHasValue = true; } }
        /// <summary>
        /// Returns true if Languages has been set.
        /// </summary>
        public bool LanguagesHasValue { get { return _LanguagesHasValue; } }
        private bool _LanguagesHasValue;


        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written before "languages".
            base.AddMembers(builder);
            // The list is written only when the flag is set, and each entry is serialized as a
            // nested data contract.
            builder.AddMember(_LanguagesPropertyName, _Languages, _LanguagesHasValue, default(JsonBuilderOptions), list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Creates an instance of the <see cref="LanguagesResultDataContract"/> class from JSON.
        /// </summary>
        /// <param name="json">The JSON to load from.</param>
        /// <returns>An instance of LanguagesResultDataContract.</returns>
        public static LanguagesResultDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to an instance of the <see cref="LanguagesResultDataContract"/> class. Also handles instantiating the
        /// correct subtype if the specified type is a base type with inherited types registered with it.
        /// </summary>
        /// <param name="json">The JSON dictionary to load from.</param>
        /// <returns>An instance of LanguagesResultDataContract.</returns>
        public static LanguagesResultDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name, or one with no factory, leads to a plain
            // LanguagesResultDataContract.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LanguagesResultDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // The same dictionary is handed to the factory, which builds the subtype from it.
                return factory(json);
            }
            return new LanguagesResultDataContract(json);
        }

        /// <summary>
        /// Registers factory a type and method to create it under the given type name.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">A function which accepts a dictionary of values and returns an instance of LanguagesResultDataContract.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LanguagesResultDataContract> factory)
        {
            // Registering an existing name replaces the old factory. A null name throws
            // ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // The list prints as its type name, not its entries. A null that was assigned prints
            // as empty, not "<not set>".
            return string.Format("[LanguagesResultDataContract: Languages='{0}']", _LanguagesHasValue ? Convert.ToString(_Languages): "<not set>");
        }
    }
}
