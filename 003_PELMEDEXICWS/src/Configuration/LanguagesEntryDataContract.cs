namespace PELMEDEX.ICWS.Configuration
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using PELMEDEX.WebServices.Core;
    
    /// <summary>
    /// DataContract class LanguagesEntryDataContract.
    /// </summary>
    [DebuggerDisplay("[LanguagesEntryDataContract: Language='{Language}', Countries='{Countries}']")]
    public class LanguagesEntryDataContract : DataContractBase
    {
        /// <summary>
        /// Each class keeps its own registry, keyed by type name. It is a plain Dictionary with no
        /// locking, so register subtypes before conversions run on other threads.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, LanguagesEntryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LanguagesEntryDataContract>>();
        
        /// <summary>
        /// These key constants are shared by the reading constructor and AddMembers, so renaming
        /// one changes both sides of the JSON contract.
        /// </summary>
        private const string _LanguagePropertyName = "language";
        
        private const string _CountriesPropertyName = "countries";
        

        private IdDisplayNameDataContract _Language;
        private List<IdDisplayNameDataContract> _Countries;
        /// <summary>
        /// Initializes a new instance of the <see cref="LanguagesEntryDataContract"/> class.
        /// </summary>
        public LanguagesEntryDataContract()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LanguagesEntryDataContract"/> class from a JSON structure.
        /// </summary>
        /// <param name="json">The JSON structure to load from.</param>
        /// <remarks>
        /// Called via JSON parsing to deserialize DataContracts. This is not the constructor used for DataContract
        /// instances that inherit from this type. In that case, the constructor of the inherited type is called
        /// and then this class is initialized via its parameterless constructor.
        /// </remarks>
        protected LanguagesEntryDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Language is converted with IdDisplayNameDataContract.ConvertFromJson, which means a
            // registered subtype of that contract can be returned here.
            json.SetValue(_LanguagePropertyName, value => Language = value, o => o.ToObject(val => IdDisplayNameDataContract.ConvertFromJson(val)), default(JsonBuilderOptions), nameof(LanguagesEntryDataContract));
            // Countries is read with MemberContainsEmptyObject and written with the same option in
            // AddMembers. Keep the two options matched so reading and writing stay symmetric.
            json.SetValue(_CountriesPropertyName, value => Countries = value, o => o.ToList(val => val.ToObject(val2 => IdDisplayNameDataContract.ConvertFromJson(val2))), JsonBuilderOptions.MemberContainsEmptyObject, nameof(LanguagesEntryDataContract));
        }

        /// <summary>
        /// Gets or sets the Language.
        /// </summary>
        public IdDisplayNameDataContract Language { get { return _Language; } set { _Language = value; _LanguageHasValue = true; } }
        /// <summary>
        /// Returns true if Language has been set.
        /// </summary>
        public bool LanguageHasValue { get { return _LanguageHasValue; } }
        private bool _LanguageHasValue;
        /// <summary>
        /// Gets or sets the Countries.
        /// </summary>
        public List<IdDisplayNameDataContract> Countries { get { return _Countries; } set { _Countries = value; _CountriesHasValue = true; } }
        /// <summary>
        /// Returns true if Countries has been set.
        /// </summary>
        public bool CountriesHasValue { get { return _CountriesHasValue; } }
        private bool _CountriesHasValue;


        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written before "language" and "countries".
            base.AddMembers(builder);
            // Each member is written only when its HasValue flag is true, so unset members are
            // left out rather than written as null.
            builder.AddMember(_LanguagePropertyName, _Language, _LanguageHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeDataContract);
            // Each element is serialized as a nested data contract, and the list-level option
            // matches the one used when reading.
            builder.AddMember(_CountriesPropertyName, _Countries, _CountriesHasValue, JsonBuilderOptions.MemberContainsEmptyObject, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Creates an instance of the <see cref="LanguagesEntryDataContract"/> class from JSON.
        /// </summary>
        /// <param name="json">The JSON to load from.</param>
        /// <returns>An instance of LanguagesEntryDataContract.</returns>
        public static LanguagesEntryDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to an instance of the <see cref="LanguagesEntryDataContract"/> class. Also handles instantiating the
        /// correct subtype if the specified type is a base type with inherited types registered with it.
        /// </summary>
        /// <param name="json">The JSON dictionary to load from.</param>
        /// <returns>An instance of LanguagesEntryDataContract.</returns>
        public static LanguagesEntryDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // When the type name is null or has no registered factory, a plain
            // LanguagesEntryDataContract is built.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LanguagesEntryDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // The registered factory receives the same dictionary unchanged.
                return factory(json);
            }
            return new LanguagesEntryDataContract(json);
        }

        /// <summary>
        /// Registers factory a type and method to create it under the given type name.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">A function which accepts a dictionary of values and returns an instance of LanguagesEntryDataContract.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LanguagesEntryDataContract> factory)
        {
            // The indexer overwrites silently, so the last registration for a name wins. A null
            // name throws ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Convert.ToString on the Countries list gives the list's type name, not the countries
            // in it. A null that was assigned prints as an empty string.
            return string.Format("[LanguagesEntryDataContract: Language='{0}', Countries='{1}']", _LanguageHasValue ? Convert.ToString(_Language): "<not set>", _CountriesHasValue ? Convert.ToString(_Countries): "<not set>");
        }
    }
}
