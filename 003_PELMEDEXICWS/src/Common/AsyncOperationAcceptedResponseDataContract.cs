using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Common
{
    /// <summary>
    /// Response for asynchronous operations.
    /// </summary>
    public class AsyncOperationAcceptedResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// One required member; parsing fails when requestId is absent.
        /// </summary>
        private const string _RequestIdPropertyName = "requestId";
        private string _RequestId;
        private bool _RequestIdHasValue = false;

        /// <summary>
        /// Required for schema subtype support. Default constructor.
        /// </summary>
        public AsyncOperationAcceptedResponseDataContract()
        {
        }

        /// <summary>
        /// Required for schema subtype support. Constructor for property population. Will be called for JSON parsed from server responses and can be called by subtypes.
        /// </summary>
        /// <param name="json">JSON used to populate the object properties.</param>
        protected AsyncOperationAcceptedResponseDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // Setting through RequestId also sets RequestIdHasValue, so a parsed object serializes
            // requestId back out.
            json.SetValue(_RequestIdPropertyName, v => RequestId = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.RequireValue, "AsyncOperationAcceptedResponseDataContract");
        }
    
        /// <summary>
        /// Indentifies the asynchronous operation. Typically used with the async-requests web service.
        /// </summary>
        public string RequestId
        {
            get 
            {
                return _RequestId;
            }

            set 
            {
                // Assigning null still marks the value as set.
                this._RequestId = value;
                this._RequestIdHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether RequestId has been set or has a default value.
        /// </summary>
        public bool RequestIdHasValue
        {
            get 
            {
                return _RequestIdHasValue;
            }
        }

        /// <summary>
        /// Required for schema subtype support. Adds members to the data contract.
        /// </summary>
        /// <param name="builder">Builder used to construct the data contract.</param>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // RequireValue on serialization too, so a contract built in code needs RequestId set
            // before it is written.
            builder.AddMember<string>(_RequestIdPropertyName, this._RequestId, this._RequestIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.RequireValue, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
        }
    
        /// <summary>
        /// Creates an instance of this class from JSON.
        /// </summary>
        /// <param name="json">JSON representation of the object. Not null.</param>
        /// <returns>Object populated from the JSON.</returns>
        public static AsyncOperationAcceptedResponseDataContract CreateFromJson(string json)
        {
            // ParseObject requires the top-level JSON to be an object.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
    
        /// <summary>
        /// Creates an instance (or its subtype) of this class from JSON.
        /// </summary>
        /// <param name="json">JSON representation of the object. Not null.</param>
        /// <returns>Object populated from the JSON.</returns>
        public static AsyncOperationAcceptedResponseDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AsyncOperationAcceptedResponseDataContract> factory;
            // When the discriminator names one of the subtypes registered below, that subtype's
            // own ConvertFromJson builds the object; any other name gives the base type.
            if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new AsyncOperationAcceptedResponseDataContract(json);
        }
    
        /// <summary>
        /// Registers a factory for a subtype of this data contract.
        /// </summary>
        /// <param name="typeName">Value of the type discriminator property in JSON that identifies the subtype. Cannot be null.</param>
        /// <param name="factory">Delegate to a function that can convert the json into the subtype.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AsyncOperationAcceptedResponseDataContract> factory)
        {
            // Later registrations overwrite earlier ones for the same name, including the two
            // built-in entries; the dictionary is unsynchronized.
            _SubtypeFactories[typeName] = factory;
        }
    
        /// <summary>
        /// Gets a string representation of this object.
        /// </summary>
        /// <returns>String representation of this object.</returns>
        public override string ToString()
        {
            return string.Format(
                "[AsyncOperationAcceptedResponseDataContract: RequestId='{0}']",
                this._RequestIdHasValue ? global::System.Convert.ToString(_RequestId) : "<not set>");
        }

        /// <summary>
        /// The seeded entries map the server's type discriminators to subtype parsers, so
        /// asynchronous replies parse as the more specific classes.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AsyncOperationAcceptedResponseDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AsyncOperationAcceptedResponseDataContract>>()
        {            
            { "urn:pelmedex.com:content:contentAsyncRequestId", json => PELMEDEX.ICWS.Content.ContentAsyncRequestIdDataContract.ConvertFromJson(json) },
            { "urn:pelmedex.com:interactions.email:emailUploadFileAttachmentResponse", json => PELMEDEX.ICWS.Interactions.Email.EmailUploadFileAttachmentResponseDataContract.ConvertFromJson(json) },
        };
    }
}
