namespace PELMEDEX.ICWS.Configuration
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using PELMEDEX.WebServices.Core;
    
    /// <summary>
    /// DataContract class LicenseErrorDataContract.
    /// </summary>
    [DebuggerDisplay("[LicenseErrorDataContract: LicenseErrorType='{LicenseErrorType}', License='{License}']")]
    public class LicenseErrorDataContract : DataContractBase
    {
        /// <summary>
        /// Each class keeps its own registry, keyed by type name. It is an unsynchronized
        /// Dictionary, so register subtypes before any concurrent conversion.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, LicenseErrorDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LicenseErrorDataContract>>();
        
        /// <summary>
        /// These key constants serve both the reading constructor and AddMembers. Renaming one
        /// changes the JSON contract both ways.
        /// </summary>
        private const string _LicenseErrorTypePropertyName = "licenseErrorType";
        
        private const string _LicensePropertyName = "license";
        

        /// <summary>
        /// This field is a value taken from the LicenseErrorTypeDataContract converters, not a
        /// nested contract object.
        /// </summary>
        private LicenseErrorTypeDataContract _LicenseErrorType;
        private ConfigurationIdDataContract _License;
        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseErrorDataContract"/> class.
        /// </summary>
        public LicenseErrorDataContract()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseErrorDataContract"/> class from a JSON structure.
        /// </summary>
        /// <param name="json">The JSON structure to load from.</param>
        /// <remarks>
        /// Called via JSON parsing to deserialize DataContracts. This is not the constructor used for DataContract
        /// instances that inherit from this type. In that case, the constructor of the inherited type is called
        /// and then this class is initialized via its parameterless constructor.
        /// </remarks>
        protected LicenseErrorDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The enum is parsed with JsonSerializedEnumConverters and written back through the
            // same class in AddMembers. Keep the two paired so a value survives a round trip.
            json.SetValue(_LicenseErrorTypePropertyName, value => LicenseErrorType = value, JsonSerializedEnumConverters.ToLicenseErrorTypeDataContract, default(JsonBuilderOptions), nameof(LicenseErrorDataContract));
            // License is converted with ConfigurationIdDataContract.ConvertFromJson, so a subtype
            // registered on that contract may be returned.
            json.SetValue(_LicensePropertyName, value => License = value, o => o.ToObject(val => ConfigurationIdDataContract.ConvertFromJson(val)), default(JsonBuilderOptions), nameof(LicenseErrorDataContract));
        }

        /// <summary>
        /// Gets or sets the LicenseErrorType.
        /// </summary>
        public LicenseErrorTypeDataContract LicenseErrorType { get { return _LicenseErrorType; } set { _LicenseErrorType = value; _LicenseErrorTypeHasValue = true; } }
        /// <summary>
        /// Returns true if LicenseErrorType has been set.
        /// </summary>
        public bool LicenseErrorTypeHasValue { get { return _LicenseErrorTypeHasValue; } }
        private bool _LicenseErrorTypeHasValue;
        /// <summary>
        /// Gets or sets the License.
        /// </summary>
        public ConfigurationIdDataContract License { get { return _License; } set { _License = value; _LicenseHasValue = true; } }
        /// <summary>
        /// Returns true if License has been set.
        /// </summary>
        public bool LicenseHasValue { get { return _LicenseHasValue; } }
        private bool _LicenseHasValue;


        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written first, then "licenseErrorType", then "license".
            base.AddMembers(builder);
            // This member is written only when set, so an unset error type is left out rather than
            // written as its default value.
            builder.AddMember(_LicenseErrorTypePropertyName, _LicenseErrorType, _LicenseErrorTypeHasValue, default(JsonBuilderOptions), JsonSerializedEnumConverters.Serialize);
            // The member is written only when LicenseHasValue is true, and the value is serialized
            // as a nested data contract.
            builder.AddMember(_LicensePropertyName, _License, _LicenseHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeDataContract);
        }

        /// <summary>
        /// Creates an instance of the <see cref="LicenseErrorDataContract"/> class from JSON.
        /// </summary>
        /// <param name="json">The JSON to load from.</param>
        /// <returns>An instance of LicenseErrorDataContract.</returns>
        public static LicenseErrorDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to an instance of the <see cref="LicenseErrorDataContract"/> class. Also handles instantiating the
        /// correct subtype if the specified type is a base type with inherited types registered with it.
        /// </summary>
        /// <param name="json">The JSON dictionary to load from.</param>
        /// <returns>An instance of LicenseErrorDataContract.</returns>
        public static LicenseErrorDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name, or one not registered, falls back to building
            // LicenseErrorDataContract itself.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LicenseErrorDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // The factory receives the same dictionary and is responsible for building the
                // whole subtype.
                return factory(json);
            }
            return new LicenseErrorDataContract(json);
        }

        /// <summary>
        /// Registers factory a type and method to create it under the given type name.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">A function which accepts a dictionary of values and returns an instance of LicenseErrorDataContract.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LicenseErrorDataContract> factory)
        {
            // Duplicate names overwrite, so the last registration wins. A null name throws
            // ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // The error type prints through Convert.ToString. A License assigned as null prints as
            // an empty string, not "<not set>".
            return string.Format("[LicenseErrorDataContract: LicenseErrorType='{0}', License='{1}']", _LicenseErrorTypeHasValue ? Convert.ToString(_LicenseErrorType): "<not set>", _LicenseHasValue ? Convert.ToString(_License): "<not set>");
        }
    }
}
