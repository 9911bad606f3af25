namespace PELMEDEX.ICWS.Common
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Represents an error that can be returned by the ICWS service.
    /// </summary>
    public class ErrorDataContract : DataContractBase
    {
        /// <summary>
        /// The wire names must match the server's JSON keys exactly; the constructor reads and
        /// AddMembers writes with the same constants, so a change here breaks both directions at
        /// once.
        /// </summary>
        private const string _ErrorIdPropertyName = "errorId";
        private const string _MessagePropertyName = "message";

        private string _ErrorId;
        private bool _ErrorIdHasValue;

        private string _Message;
        private bool _MessageHasValue;

        /// <summary>
        /// Maps a JSON type name to the factory for the matching subclass, so ConvertFromJson can
        /// hand back the most specific error type. The dictionary is shared by every caller and
        /// RegisterSubtype writes into it, so registration should finish before parsing begins.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ErrorDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ErrorDataContract>>()
        {
            {"urn:pelmedex.com:common:missingPropertyError", ( json ) => MissingPropertyErrorDataContract.ConvertFromJson( json )},
            {"urn:pelmedex.com:common:invalidPropertyError", ( json ) => InvalidPropertyErrorDataContract.ConvertFromJson( json )},
            {"urn:pelmedex.com:configuration:configurationError", ( json ) => PELMEDEX.ICWS.Configuration.ConfigurationErrorDataContract.ConvertFromJson( json )},
            {"urn:pelmedex.com:configuration:getObjectError", ( json ) => PELMEDEX.ICWS.Configuration.GetObjectErrorDataContract.ConvertFromJson( json )},
            {"urn:pelmedex.com:configuration:getObjectListError", ( json ) => PELMEDEX.ICWS.Configuration.GetObjectListErrorDataContract.ConvertFromJson( json )},
            {"urn:pelmedex.com:configuration:explicitReferencesError", ( json ) => PELMEDEX.ICWS.Configuration.ExplicitReferencesErrorDataContract.ConvertFromJson( json )},
            {"urn:pelmedex.com:dialer:campaignLogonError", ( json ) => PELMEDEX.ICWS.Dialer.CampaignLogonErrorDataContract.ConvertFromJson( json )},
            {"urn:pelmedex.com:security:passwordError", ( json ) => PELMEDEX.ICWS.Security.PasswordErrorDataContract.ConvertFromJson( json )},
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorDataContract"/> class.
        /// </summary>
        public ErrorDataContract()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorDataContract"/> class.
        /// </summary>
        /// <param name="json">JSON object containing properties</param>
        protected ErrorDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // ErrorId is read with JsonBuilderOptions.None, so it is treated as required, while
            // Message is marked optional. Each setter also records that its value was set.
            json.SetValue(_ErrorIdPropertyName, (v) => ErrorId = v, JsonConverters.ToString, JsonBuilderOptions.None, "ErrorDataContract");
            json.SetValue(_MessagePropertyName, (v) => Message = v, JsonConverters.ToString, JsonBuilderOptions.IsOptional, "ErrorDataContract");
        }

        /// <summary>
        /// The error ID.
        /// </summary>
        public string ErrorId
        {
            get
            {
                return _ErrorId;
            }

            set
            {
                // Setting the value always marks it as set, even when the value is null, so a null
                // assigned on purpose is still serialized.
                _ErrorId = value;
                _ErrorIdHasValue = true;
            }
        }

        /// <summary>
        /// Returns if the ErrorIdHasvalue.
        /// </summary>
        /// <returns><c>true</c> if the ErrorIdHasValue; otherwise, <c>false</c>.</returns>
        public bool ErrorIdHasValue
        {
            get
            {
                return _ErrorIdHasValue;
            }
        }

        /// <summary>
        /// The error message.
        /// </summary>
        public string Message
        {
            get
            {
                return _Message;
            }

            set
            {
                _Message = value;
                _MessageHasValue = true;
            }
        }

        /// <summary>
        /// Returns if the MessageHasValue is true.
        /// </summary>
        /// <returns><c>true</c> if the MessageHasValue; otherwise, <c>false</c>.</returns>
        public bool MessageHasValue
        {
            get
            {
                return _MessageHasValue;
            }
        }

        /// <summary>
        /// Add members.
        /// </summary>
        /// <param name="builder">the builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // A member is written only according to its HasValue flag and options, which keeps the
            // difference between "never set" and "set to null or default".
            builder.AddMember(_ErrorIdPropertyName, _ErrorId, _ErrorIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_MessagePropertyName, _Message, _MessageHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Create from the data contracts.
        /// </summary>
        /// <param name="json">the JSON.</param>
        public static ErrorDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Convert the JSON in the data contracts.
        /// </summary>
        /// <param name="json">the JSON.</param>
        public static ErrorDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // If the type name is missing or not registered, parsing falls back to the base
            // ErrorDataContract, so unknown error kinds still give back ErrorId and Message.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ErrorDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ErrorDataContract(json);
        }

        /// <summary>
        /// Registers the sub type.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ErrorDataContract> factory)
        {
            // The indexer overwrites a factory already registered under the same name instead of
            // throwing, so the last registration wins, including over the built-in entries.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Data contract values.
        /// </summary>
        public override string ToString()
        {
            // Unset values print as "<not set>", which keeps them apart from values set to null or
            // empty.
            return String.Format("[ErrorDataContract: ErrorId='{0}', Message='{1}']", _ErrorIdHasValue ? Convert.ToString(_ErrorId) : "<not set>", _MessageHasValue ? Convert.ToString(_Message) : "<not set>");
        }
    }
}
