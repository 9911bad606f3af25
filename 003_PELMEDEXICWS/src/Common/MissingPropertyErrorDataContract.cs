namespace PELMEDEX.ICWS.Common
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Represents an error that happened when the service was missing a property.
    /// </summary>
    public class MissingPropertyErrorDataContract : ErrorDataContract
    {
        private const string _PropertyNamePropertyName = "propertyName";

        private string _PropertyName;
        private bool _PropertyNameHasValue;

        private static readonly Dictionary<string, Func<IDictionary<string, object>, MissingPropertyErrorDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MissingPropertyErrorDataContract>>()
        {
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="MissingPropertyErrorDataContract"/> class.
        /// </summary>
        public MissingPropertyErrorDataContract()
            : base()
        {
            // This type name must match the missingPropertyError key in ErrorDataContract's
            // factory table; otherwise a serialized instance parsed through the base class would
            // come back as a plain ErrorDataContract.
            __TypeValue = "urn:pelmedex.com:common:missingPropertyError";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MissingPropertyErrorDataContract"/> class.
        /// </summary>
        /// <param name="json">JSON object containing properties</param>
        protected MissingPropertyErrorDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // propertyName is read with JsonBuilderOptions.None, so it is treated as required,
            // like errorId in the base class.
            json.SetValue(_PropertyNamePropertyName, (v) => PropertyName = v, JsonConverters.ToString, JsonBuilderOptions.None, "MissingPropertyErrorDataContract");
        }

        /// <summary>
        /// The property name.
        /// </summary>
        public string PropertyName
        {
            get
            {
                return _PropertyName;
            }

            set
            {
                _PropertyName = value;
                _PropertyNameHasValue = true;
            }
        }

        /// <summary>
        /// Returns if the PropertyNameHasvalue.
        /// </summary>
        /// <returns><c>true</c> if the PropertyNameHasValue; otherwise, <c>false</c>.</returns>
        public bool PropertyNameHasValue
        {
            get
            {
                return _PropertyNameHasValue;
            }
        }

        /// <summary>
        /// Add members.
        /// </summary>
        /// <param name="builder">the builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are added first, so errorId and message come before propertyName.
            base.AddMembers(builder);
            builder.AddMember(_PropertyNamePropertyName, _PropertyName, _PropertyNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Create from the data contracts.
        /// </summary>
        /// <param name="json">the JSON.</param>
        public static MissingPropertyErrorDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Convert the JSON in the data contracts.
        /// </summary>
        /// <param name="json">the JSON.</param>
        public new static MissingPropertyErrorDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, MissingPropertyErrorDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new MissingPropertyErrorDataContract(json);
        }

        /// <summary>
        /// Registers the sub type.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MissingPropertyErrorDataContract> factory)
        {
            // Registering in both tables lets this subtype be found whether parsing starts here or
            // at ErrorDataContract.
            _SubtypeFactories[typeName] = factory;
            ErrorDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Data contract values.
        /// </summary>
        public override string ToString()
        {
            // Only PropertyName appears in this string; the inherited error fields are left out.
            return String.Format("[MissingPropertyErrorDataContract: PropertyName='{0}']", _PropertyNameHasValue ? Convert.ToString(_PropertyName) : "<not set>");
        }
    }
}
