namespace PELMEDEX.ICWS.Common
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Represents an error that happened when a property had an invalid value.
    /// </summary>
    public class InvalidPropertyErrorDataContract : ErrorDataContract
    {
        private const string _PropertyNamePropertyName = "propertyName";

        private string _PropertyName;
        private bool _PropertyNameHasValue;

        private static readonly Dictionary<string, Func<IDictionary<string, object>, InvalidPropertyErrorDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InvalidPropertyErrorDataContract>>()
        {
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidPropertyErrorDataContract"/> class.
        /// </summary>
        public InvalidPropertyErrorDataContract()
            : base()
        {
            // Only the parameterless constructor sets the type value. The JSON constructor relies
            // on base(json) to read it from the input, so this name must match the key in
            // ErrorDataContract's factory table for a round trip to come back as this class.
            __TypeValue = "urn:pelmedex.com:common:invalidPropertyError";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidPropertyErrorDataContract"/> class.
        /// </summary>
        /// <param name="json">JSON object containing properties</param>
        protected InvalidPropertyErrorDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // propertyName is read with JsonBuilderOptions.None, the same way the base class
            // treats errorId, so it is handled as required.
            json.SetValue(_PropertyNamePropertyName, (v) => PropertyName = v, JsonConverters.ToString, JsonBuilderOptions.None, "InvalidPropertyErrorDataContract");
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
            // The base members, errorId and message, are written before propertyName, so the
            // inherited fields come first in the output.
            base.AddMembers(builder);
            builder.AddMember(_PropertyNamePropertyName, _PropertyName, _PropertyNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Create from the data contracts.
        /// </summary>
        /// <param name="json">the JSON.</param>
        public static InvalidPropertyErrorDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Convert the JSON in the data contracts.
        /// </summary>
        /// <param name="json">the JSON.</param>
        public new static InvalidPropertyErrorDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InvalidPropertyErrorDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new InvalidPropertyErrorDataContract(json);
        }

        /// <summary>
        /// Registers the sub type.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InvalidPropertyErrorDataContract> factory)
        {
            // The factory is registered here and also in the base table, so parsing through
            // ErrorDataContract finds the subtype too. Registering it in only one place would make
            // the result depend on which entry point did the parsing.
            _SubtypeFactories[typeName] = factory;
            ErrorDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Data contract values.
        /// </summary>
        public override string ToString()
        {
            // Only PropertyName is shown here; the inherited ErrorId and Message do not appear in
            // this string.
            return String.Format("[InvalidPropertyErrorDataContract: PropertyName='{0}']", _PropertyNameHasValue ? Convert.ToString(_PropertyName) : "<not set>");
        }
    }
}
