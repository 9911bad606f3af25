namespace PELMEDEX.ICWS.Configuration
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using PELMEDEX.WebServices.Core;
    
    /// <summary>
    /// DataContract class IvrHandlersResultDataContract.
    /// </summary>
    [DebuggerDisplay("[IvrHandlersResultDataContract: Id='{Id}']")]
    public class IvrHandlersResultDataContract : DataContractBase
    {
        /// <summary>
        /// Each class keeps its own registry, keyed by type name. It is a plain Dictionary with no
        /// locking, so register subtypes before any thread starts converting JSON.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, IvrHandlersResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, IvrHandlersResultDataContract>>();
        
        /// <summary>
        /// This one constant is both the JSON key read in the constructor and the key written in
        /// AddMembers. Changing it changes the wire format in both directions.
        /// </summary>
        private const string _IdPropertyName = "id";
        

        private List<string> _Id;
        /// <summary>
        /// Initializes a new instance of the <see cref="IvrHandlersResultDataContract"/> class.
        /// </summary>
        public IvrHandlersResultDataContract()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IvrHandlersResultDataContract"/> class from a JSON structure.
        /// </summary>
        /// <param name="json">The JSON structure to load from.</param>
        /// <remarks>
        /// Called via JSON parsing to deserialize DataContracts. This is not the constructor used for DataContract
        /// instances that inherit from this type. In that case, the constructor of the inherited type is called
        /// and then this class is initialized via its parameterless constructor.
        /// </remarks>
        protected IvrHandlersResultDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The setter runs through the Id property, so IdHasValue becomes true whenever the
            // value is assigned here. A list of strings is built with JsonConverters.ToString.
            json.SetValue(_IdPropertyName, value => Id = value, o => o.ToList<string>(JsonConverters.ToString), default(JsonBuilderOptions), nameof(IvrHandlersResultDataContract));
        }

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public List<string> Id { get { return _Id; } set { _Id = value; _IdHasValue = true; } }
        /// <summary>
        /// Returns true if Id has been set.
        /// </summary>
        public bool IdHasValue { get { return _IdHasValue; } }
        private bool _IdHasValue;


        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are added first, so they come before "id" in the output.
            base.AddMembers(builder);
            // The flag decides whether "id" is written at all. An unset list is different from an
            // empty or null one.
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, default(JsonBuilderOptions), list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        /// <summary>
        /// Creates an instance of the <see cref="IvrHandlersResultDataContract"/> class from JSON.
        /// </summary>
        /// <param name="json">The JSON to load from.</param>
        /// <returns>An instance of IvrHandlersResultDataContract.</returns>
        public static IvrHandlersResultDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to an instance of the <see cref="IvrHandlersResultDataContract"/> class. Also handles instantiating the
        /// correct subtype if the specified type is a base type with inherited types registered with it.
        /// </summary>
        /// <param name="json">The JSON dictionary to load from.</param>
        /// <returns>An instance of IvrHandlersResultDataContract.</returns>
        public static IvrHandlersResultDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name gives null, and the code then falls through to this class.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, IvrHandlersResultDataContract> factory;
            // A type name with no registered factory also falls back to this class rather than
            // failing.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // The factory receives the same dictionary and is responsible for building the
                // whole subtype.
                return factory(json);
            }
            return new IvrHandlersResultDataContract(json);
        }

        /// <summary>
        /// Registers factory a type and method to create it under the given type name.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">A function which accepts a dictionary of values and returns an instance of IvrHandlersResultDataContract.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IvrHandlersResultDataContract> factory)
        {
            // The indexer replaces an existing entry, so registering the same name twice keeps the
            // last factory. A null typeName throws, as Dictionary keys cannot be null.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Convert.ToString on a List returns its type name, not its items. A list assigned as
            // null prints as an empty string, not "<not set>".
            return string.Format("[IvrHandlersResultDataContract: Id='{0}']", _IdHasValue ? Convert.ToString(_Id): "<not set>");
        }
    }
}
