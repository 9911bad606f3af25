/*
 * Carries a change of connection state as a message: the previous and new states, a reason and an
 * optional reconnect flag, converted to and from JSON held as a dictionary. It extends
 * MessageDataContract, and its parameterless constructor stamps the message type URN into
 * __TypeValue. AddMembers lets the base class write its members before this class adds its four.
 * Parsing runs CreateFromJson, then ConvertFromJson, which picks a registered factory by the JSON
 * type name or else uses the protected constructor. RegisterSubtype records a factory both in this
 * class and in MessageDataContract, and setters raise HasValue flags that mark which properties
 * were supplied.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
    public class ConnectionStateChangeMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
    {
        #region Private Members

        private const string _PreviousConnectionStatePropertyName = "previousConnectionState";

        private const string _NewConnectionStatePropertyName = "newConnectionState";

        private const string _ReasonPropertyName = "reason";

        private const string _ShouldReconnectPropertyName = "shouldReconnect";

        private ConnectionStateDataContract _PreviousConnectionState;

        private bool _PreviousConnectionStateHasValue;

        private ConnectionStateDataContract _NewConnectionState;

        private bool _NewConnectionStateHasValue;

        private string _Reason;

        private bool _ReasonHasValue;

        private bool _ShouldReconnect;

        private bool _ShouldReconnectHasValue;

        /// <summary>
        /// This table is separate from the one in MessageDataContract; RegisterSubtype below fills
        /// both.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ConnectionStateChangeMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ConnectionStateChangeMessageDataContract>>();
        #endregion

        #region Constructors/Destructors

        public ConnectionStateChangeMessageDataContract()
        {
            // Only this constructor assigns the type URN; the JSON constructor does not assign
            // __TypeValue itself.
            __TypeValue = "urn:pelmedex.com:connection:connectionStateChangeMessage";
        }

        /// <summary>
        /// The four SetValue calls run after base(json). Both states go through the enum converter,
        /// and reason is passed JsonBuilderOptions.None here, unlike the Optional it gets in
        /// ConnectionSettingsDataContract. Only shouldReconnect is passed Optional.
        /// </summary>
        protected ConnectionStateChangeMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            json.SetValue<ConnectionStateDataContract>(_PreviousConnectionStatePropertyName, v => this.PreviousConnectionState = v, PELMEDEX.ICWS.Connection.JsonSerializedEnumConverters.ToConnectionStateDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ConnectionStateChangeMessageDataContract");

            json.SetValue<ConnectionStateDataContract>(_NewConnectionStatePropertyName, v => this.NewConnectionState = v, PELMEDEX.ICWS.Connection.JsonSerializedEnumConverters.ToConnectionStateDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ConnectionStateChangeMessageDataContract");

            json.SetValue<string>(_ReasonPropertyName, v => this.Reason = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ConnectionStateChangeMessageDataContract");

            json.SetValue<bool>(_ShouldReconnectPropertyName, v => this.ShouldReconnect = v, PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ConnectionStateChangeMessageDataContract");

        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Each setter raises its HasValue flag even for a null or default value, so a false flag
        /// means the property was never assigned.
        /// </summary>
        public ConnectionStateDataContract PreviousConnectionState
        {
            get { return _PreviousConnectionState; }
            set
            {
                _PreviousConnectionState = value;
                _PreviousConnectionStateHasValue = true;
            }
        }

        public bool PreviousConnectionStateHasValue
        {
            get { return _PreviousConnectionStateHasValue; }
        }

        public ConnectionStateDataContract NewConnectionState
        {
            get { return _NewConnectionState; }
            set
            {
                _NewConnectionState = value;
                _NewConnectionStateHasValue = true;
            }
        }

        public bool NewConnectionStateHasValue
        {
            get { return _NewConnectionStateHasValue; }
        }

        public string Reason
        {
            get { return _Reason; }
            set
            {
                _Reason = value;
                _ReasonHasValue = true;
            }
        }

        public bool ReasonHasValue
        {
            get { return _ReasonHasValue; }
        }

        public bool ShouldReconnect
        {
            get { return _ShouldReconnect; }
            set
            {
                _ShouldReconnect = value;
                _ShouldReconnectHasValue = true;
            }
        }

        public bool ShouldReconnectHasValue
        {
            get { return _ShouldReconnectHasValue; }
        }

        #endregion
        #region Protected / Private Methods

        /// <summary>
        /// Base members are written first, then the four properties in the order they are declared.
        /// Each property passes its flag and the same option the constructor uses, so the reader
        /// and the writer treat every key alike.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<ConnectionStateDataContract>(_PreviousConnectionStatePropertyName, _PreviousConnectionState, _PreviousConnectionStateHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.ICWS.Connection.JsonSerializedEnumConverters.Serialize);

            builder.AddMember<ConnectionStateDataContract>(_NewConnectionStatePropertyName, _NewConnectionState, _NewConnectionStateHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.ICWS.Connection.JsonSerializedEnumConverters.Serialize);

            builder.AddMember<string>(_ReasonPropertyName, _Reason, _ReasonHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);

            builder.AddMember<bool>(_ShouldReconnectPropertyName, _ShouldReconnect, _ShouldReconnectHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);

        }

        public static ConnectionStateChangeMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static ConnectionStateChangeMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            // A null or unregistered type name falls back to this class, so a message with an
            // unknown type name is still read through the four properties here.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ConnectionStateChangeMessageDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new ConnectionStateChangeMessageDataContract(json);
            }
        }

        /// <summary>
        /// The new modifier hides the base RegisterSubtype. The second call also registers the
        /// factory with MessageDataContract, so dispatch through the base class reaches the same
        /// factory. Reusing a name overwrites this class's entry.
        /// </summary>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ConnectionStateChangeMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }

        #endregion

        /// <summary>
        /// Unset properties print as &lt;not set&gt;. Example: if only NewConnectionState is set,
        /// the other three print &lt;not set&gt;. A Reason explicitly set to null prints nothing
        /// between the quotes.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[ConnectionStateChangeMessageDataContract: PreviousConnectionState='{0}', NewConnectionState='{1}', Reason='{2}', ShouldReconnect='{3}']",
                    _PreviousConnectionStateHasValue ? global::System.Convert.ToString(_PreviousConnectionState) : "<not set>",
                    _NewConnectionStateHasValue ? global::System.Convert.ToString(_NewConnectionState) : "<not set>",
                    _ReasonHasValue ? global::System.Convert.ToString(_Reason) : "<not set>",
                    _ShouldReconnectHasValue ? global::System.Convert.ToString(_ShouldReconnect) : "<not set>");
        }
    }
}
