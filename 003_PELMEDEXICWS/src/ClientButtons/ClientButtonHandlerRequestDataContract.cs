using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.ClientButtons
{
    /// <summary>
    /// Contains data describing the client button ID and the associated interaction ID.
    /// </summary>
    public class ClientButtonHandlerRequestDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// Wire names for the JSON members; both the parsing constructor and AddMembers read these,
        /// so a rename here changes what is read and written.
        /// </summary>
        private const string _ButtonIdPropertyName = "buttonId";
        private const string _InteractionIdPropertyName = "interactionId";
        private string _ButtonId;
        /// <summary>
        /// Each value has a separate flag so that "never set" can be told apart from "set to null";
        /// only the setter turns it on.
        /// </summary>
        private bool _ButtonIdHasValue = false;
        private string _InteractionId;
        private bool _InteractionIdHasValue = false;

        /// <summary>
        /// Required. Default constructor.
        /// </summary>
        public ClientButtonHandlerRequestDataContract()
        {
        }

        /// <summary>
        /// Required for schema subtype support. Constructor for property population. Will be called for JSON parsed from server responses and can be called by subtypes.
        /// </summary>
        /// <param name="json">JSON used to populate the object properties.</param>
        protected ClientButtonHandlerRequestDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // buttonId is parsed with RequireValue while interactionId allows null, so a null
            // interaction ID in the JSON is accepted here.
            json.SetValue(_ButtonIdPropertyName, v => ButtonId = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.RequireValue, "ClientButtonHandlerRequestDataContract");
            // Going through the property setter also sets InteractionIdHasValue, so a parsed
            // object serializes this member back out.
            json.SetValue(_InteractionIdPropertyName, v => InteractionId = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.AllowNull, "ClientButtonHandlerRequestDataContract");
        }
    
        /// <summary>
        /// Required. The unique identifier of the client button.
        /// </summary>
        public string ButtonId
        {
            get 
            {
                return _ButtonId;
            }

            set 
            {
                // Assigning null still counts as set, so a null here is written out rather than
                // skipped.
                this._ButtonId = value;
                this._ButtonIdHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether ButtonId has been set or has a default value.
        /// </summary>
        public bool ButtonIdHasValue
        {
            get 
            {
                return _ButtonIdHasValue;
            }
        }

        /// <summary>
        /// Required. The unique identifier of the interaction with which the client button is associated.
        /// </summary>
        public string InteractionId
        {
            get 
            {
                return _InteractionId;
            }

            set 
            {
                this._InteractionId = value;
                this._InteractionIdHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether InteractionId has been set or has a default value.
        /// </summary>
        public bool InteractionIdHasValue
        {
            get 
            {
                return _InteractionIdHasValue;
            }
        }

        /// <summary>
        /// Required for schema subtype support. Adds members to the data contract.
        /// </summary>
        /// <param name="builder">Builder used to construct the data contract.</param>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Only members whose flag is set are passed as present; ButtonId uses RequireValue,
            // matching the parsing rule above.
            builder.AddMember<string>(_ButtonIdPropertyName, this._ButtonId, this._ButtonIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.RequireValue, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember<string>(_InteractionIdPropertyName, this._InteractionId, this._InteractionIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.AllowNull, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
        }
    
        /// <summary>
        /// Creates an instance of this class from JSON.
        /// </summary>
        /// <param name="json">JSON representation of the object. Not null.</param>
        /// <returns>Object populated from the JSON.</returns>
        public static ClientButtonHandlerRequestDataContract CreateFromJson(string json)
        {
            // ParseObject assumes the text parses to a JSON object; a top-level array or scalar
            // fails there with ArgumentException.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
    
        /// <summary>
        /// Creates an instance (or its subtype) of this class from JSON.
        /// </summary>
        /// <param name="json">JSON representation of the object. Not null.</param>
        /// <returns>Object populated from the JSON.</returns>
        public static ClientButtonHandlerRequestDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientButtonHandlerRequestDataContract> factory;
            // A type discriminator with no registered factory falls back to the base type instead
            // of failing.
            if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new ClientButtonHandlerRequestDataContract(json);
        }
    
        /// <summary>
        /// Registers a factory for a subtype of this data contract.
        /// </summary>
        /// <param name="typeName">Value of the type discriminator property in JSON that identifies the subtype. Cannot be null.</param>
        /// <param name="factory">Delegate to a function that can convert the json into the subtype.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientButtonHandlerRequestDataContract> factory)
        {
            // The indexer replaces any earlier factory for the same name; the dictionary has no
            // locking, so register subtypes before parsing starts.
            _SubtypeFactories[typeName] = factory;
        }
    
        /// <summary>
        /// Gets a string representation of this object.
        /// </summary>
        /// <returns>String representation of this object.</returns>
        public override string ToString()
        {
            // Unset members print as "<not set>" so they can be told apart from members set to an
            // empty string.
            return string.Format(
                "[ClientButtonHandlerRequestDataContract: ButtonId='{0}', InteractionId='{1}']",
                this._ButtonIdHasValue ? global::System.Convert.ToString(_ButtonId) : "<not set>",
                this._InteractionIdHasValue ? global::System.Convert.ToString(_InteractionId) : "<not set>");
        }
    
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientButtonHandlerRequestDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientButtonHandlerRequestDataContract>>();
    }
}
