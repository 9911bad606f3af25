using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

using PELMEDEX.ICWS.Dialer;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// Represents 'OutboundServerConnectionStateChangeMessage'.
    /// </summary>
    public class OutboundServerConnectionStateChangeMessageDataContract : MessageDataContract
    {
        #region Property name constants

        /// <summary>
        /// These names are the JSON member keys; renaming one changes both what is read in the JSON
        /// constructor and what AddMembers writes, so both sides stay in step only through these
        /// constants.
        /// </summary>
        private const string _PreviousConnectionStatePropertyName = "previousConnectionState";
        private const string _NewConnectionStatePropertyName = "newConnectionState";
        private const string _ReasonPropertyName = "reason";

        #endregion

        #region Private fields
        
        /// <summary>
        /// Each value field is paired with a HasValue flag so that "never set" can be told apart
        /// from "set to null" or to the type's default.
        /// </summary>
        private ConnectionStateDataContract _PreviousConnectionState;
        // Tracks whether or not _PreviousConnectionState has a value assigned
        private bool _PreviousConnectionStateHasValue = false;
        private ConnectionStateDataContract _NewConnectionState;
        // Tracks whether or not _NewConnectionState has a value assigned
        private bool _NewConnectionStateHasValue = false;
        private string _Reason;
        // Tracks whether or not _Reason has a value assigned
        private bool _ReasonHasValue = false;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="OutboundServerConnectionStateChangeMessageDataContract"/> class.
        /// </summary>
        public OutboundServerConnectionStateChangeMessageDataContract()
        {
            // The $type value this message writes; ConvertFromJson in other classes compares
            // incoming $type names against registered factories, so this string must match what
            // the server sends.
            __TypeValue = "urn:pelmedex.com:dialer:outboundServerConnectionStateChangeMessage";
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OutboundServerConnectionStateChangeMessageDataContract"/> class from the specified JSON object.
        /// </summary>
        /// <param name="json">The JSON object to initialize from.</param>
        protected OutboundServerConnectionStateChangeMessageDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each SetValue call goes through the property setter, so any member taken from the
            // JSON also marks its HasValue flag true; members absent from the JSON leave the flag
            // false.
            json.SetValue(_PreviousConnectionStatePropertyName, v => PreviousConnectionState = v, JsonSerializedEnumConverters.ToConnectionStateDataContract, JsonBuilderOptions.None, "OutboundServerConnectionStateChangeMessageDataContract");
            json.SetValue(_NewConnectionStatePropertyName, v => NewConnectionState = v, JsonSerializedEnumConverters.ToConnectionStateDataContract, JsonBuilderOptions.None, "OutboundServerConnectionStateChangeMessageDataContract");
            // Unlike the other contracts, every member here uses JsonBuilderOptions.None rather
            // than OptionalProperty.
            json.SetValue(_ReasonPropertyName, v => Reason = v, JsonConverters.ToString, JsonBuilderOptions.None, "OutboundServerConnectionStateChangeMessageDataContract");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Represents the property with name 'previousConnectionState'.
        /// The connection state prior to the change.
        /// </summary>
        public ConnectionStateDataContract PreviousConnectionState 
        { 
            get
            {
                return _PreviousConnectionState;
            }
            set
            {
                _PreviousConnectionState = value;
                _PreviousConnectionStateHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for PreviousConnectionState has been set.
        /// </summary>
        public bool PreviousConnectionStateHasValue
        {
            get { return _PreviousConnectionStateHasValue; }
        }
        
        /// <summary>
        /// Represents the property with name 'newConnectionState'.
        /// The connection state after the change.
        /// </summary>
        public ConnectionStateDataContract NewConnectionState 
        { 
            get
            {
                return _NewConnectionState;
            }
            set
            {
                _NewConnectionState = value;
                _NewConnectionStateHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for NewConnectionState has been set.
        /// </summary>
        public bool NewConnectionStateHasValue
        {
            get { return _NewConnectionStateHasValue; }
        }
        
        /// <summary>
        /// Represents the property with name 'reason'.
        /// The reason for the change.
        /// </summary>
        public string Reason 
        { 
            get
            {
                return _Reason;
            }
            set
            {
                _Reason = value;
                _ReasonHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Reason has been set.
        /// </summary>
        public bool ReasonHasValue
        {
            get { return _ReasonHasValue; }
        }

        #endregion
        
        #region Methods
	
        /// <summary>
        /// Adds the MemberInfos into the JSON object using the specified <see cref="JsonBuilder"/>. This allows a subclass of the data contract to add its own properties.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder"/> to use when adding members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written first so a subclass override that calls this method
            // emits the inherited members, then these, in a stable order.
            base.AddMembers(builder);
            // The HasValue flag is passed so the builder can tell an unset member from one set to
            // null; a member is only meaningful in the output when its flag is true.
            builder.AddMember(_PreviousConnectionStatePropertyName, _PreviousConnectionState, _PreviousConnectionStateHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_NewConnectionStatePropertyName, _NewConnectionState, _NewConnectionStateHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_ReasonPropertyName, _Reason, _ReasonHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="OutboundServerConnectionStateChangeMessageDataContract"/> class from a JSON string.
        /// </summary>
        /// <param name="json">The JSON string to create the object from.</param>
        /// <returns>An <see cref="OutboundServerConnectionStateChangeMessageDataContract"/> object created from the given JSON string.</returns>
        public static new OutboundServerConnectionStateChangeMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON object to an instance of the <see cref="OutboundServerConnectionStateChangeMessageDataContract"/> class.
        /// </summary>
        /// <param name="json">The JSON object to convert.</param>
        /// <returns>An <see cref="OutboundServerConnectionStateChangeMessageDataContract"/> object created from the given JSON string.</returns>
        public static new OutboundServerConnectionStateChangeMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A subtype factory is only used when the JSON carries a type name that was
            // registered; a missing or unknown name falls back to this class itself.
            var typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, OutboundServerConnectionStateChangeMessageDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new OutboundServerConnectionStateChangeMessageDataContract(json);
        }
        
        /// <summary>
        /// Shared by all threads and filled by RegisterSubtype; a Dictionary is not safe for
        /// concurrent writes, so registration belongs before conversions start.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, OutboundServerConnectionStateChangeMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, OutboundServerConnectionStateChangeMessageDataContract>>();

        /// <summary>
        /// Registers a subtype of <see cref="OutboundServerConnectionStateChangeMessageDataContract"/> with its factory method. This allows the proper subtype to be created when a JSON object or string is converted into an <see cref="OutboundServerConnectionStateChangeMessageDataContract"/>.
        /// </summary>
        /// <param name="typeName">Value of the $type member of the subtypes JSON representation.</param>
        /// <param name="factory">The fatory method used to create an instance of that subtype.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, OutboundServerConnectionStateChangeMessageDataContract> factory)
        {
            // Registering the same type name twice keeps only the last factory.
            _SubtypeFactories[typeName] = factory;
            // The factory is also registered with MessageDataContract, so converting through the
            // base message type yields this subtype too; the other contracts here register only
            // with their own table.
            MessageDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Gets the fields/properties of the <see cref="OutboundServerConnectionStateChangeMessageDataContract"/> data contract as a string.
        /// </summary>
        /// <returns>A string representation of the object.</returns>
        public override string ToString()
        {
            // "<not set>" marks members whose flag is false, so a member set to null shows as ''
            // instead, because Convert.ToString(null) gives an empty string.
            return string.Format("[OutboundServerConnectionStateChangeMessageDataContract: PreviousConnectionState='{0}', NewConnectionState='{1}', Reason='{2}']", 
                _PreviousConnectionStateHasValue ? Convert.ToString(_PreviousConnectionState) : "<not set>",
                _NewConnectionStateHasValue ? Convert.ToString(_NewConnectionState) : "<not set>",
                _ReasonHasValue ? Convert.ToString(_Reason) : "<not set>");
        }

        #endregion
    }
}
