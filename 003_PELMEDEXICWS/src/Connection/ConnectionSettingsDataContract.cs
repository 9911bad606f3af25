/*
 * Holds a connection state, an optional reason and an optional reconnect flag, and converts them
 * to and from JSON held as a dictionary. Reading runs CreateFromJson, then JsonParser.ParseObject,
 * then ConvertFromJson. ConvertFromJson hands the dictionary to a factory registered for its type
 * name, or else to the protected constructor. Writing goes through AddMembers, which is an
 * override of the base class. Each property has a HasValue flag that its setter raises, and
 * reading, writing and ToString all check those flags, so a property never assigned is told apart
 * from one holding a default value.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
    public class ConnectionSettingsDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        #region Private Members

        /// <summary>
        /// These constants are the JSON keys. The constructor and AddMembers use the same constant
        /// for each property, so a value that is written out is read back under the same key.
        /// </summary>
        private const string _ConnectionStatePropertyName = "connectionState";

        private const string _ReasonPropertyName = "reason";

        private const string _ShouldReconnectPropertyName = "shouldReconnect";

        private ConnectionStateDataContract _ConnectionState;

        /// <summary>
        /// The HasValue flags start false, only the setters set them, and nothing resets them, so
        /// assigning null or false still counts as a value.
        /// </summary>
        private bool _ConnectionStateHasValue;

        private string _Reason;

        private bool _ReasonHasValue;

        private bool _ShouldReconnect;

        private bool _ShouldReconnectHasValue;

        /// <summary>
        /// This table is static, so every caller in the process shares the same registrations; it
        /// is keyed by the type name found in the JSON.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ConnectionSettingsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ConnectionSettingsDataContract>>();
        #endregion

        #region Constructors/Destructors

        public ConnectionSettingsDataContract()
        {
        }

        /// <summary>
        /// base(json) runs before these reads. Each SetValue call reads a key through the given
        /// converter and assigns it through the property setter, which raises the flag.
        /// connectionState is passed JsonBuilderOptions.None, while reason and shouldReconnect are
        /// passed Optional.
        /// </summary>
        protected ConnectionSettingsDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {

            json.SetValue<ConnectionStateDataContract>(_ConnectionStatePropertyName, v => this.ConnectionState = v, PELMEDEX.ICWS.Connection.JsonSerializedEnumConverters.ToConnectionStateDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ConnectionSettingsDataContract");

            json.SetValue<string>(_ReasonPropertyName, v => this.Reason = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ConnectionSettingsDataContract");

            json.SetValue<bool>(_ShouldReconnectPropertyName, v => this.ShouldReconnect = v, PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ConnectionSettingsDataContract");

        }
        #endregion

        #region Public Properties

        public ConnectionStateDataContract ConnectionState
        {
            get { return _ConnectionState; }
            set
            {
                _ConnectionState = value;
                _ConnectionStateHasValue = true;
            }
        }

        public bool ConnectionStateHasValue
        {
            get { return _ConnectionStateHasValue; }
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
        /// Base members are written first, then each property together with its HasValue flag,
        /// using the same options the constructor uses when reading.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<ConnectionStateDataContract>(_ConnectionStatePropertyName, _ConnectionState, _ConnectionStateHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.ICWS.Connection.JsonSerializedEnumConverters.Serialize);

            builder.AddMember<string>(_ReasonPropertyName, _Reason, _ReasonHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);

            builder.AddMember<bool>(_ShouldReconnectPropertyName, _ShouldReconnect, _ShouldReconnectHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);

        }

        /// <summary>
        /// ParseObject returns the parsed root as a dictionary. JSON whose root is not an object
        /// fails there with ArgumentException.
        /// </summary>
        public static ConnectionSettingsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static ConnectionSettingsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            // A null type name, or a name with no registered factory, falls back to constructing
            // this class. A name added through RegisterSubtype goes to its factory instead.
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ConnectionSettingsDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new ConnectionSettingsDataContract(json);
            }
        }

        /// <summary>
        /// Assigning through the indexer means a second registration under the same name replaces
        /// the first and does not throw. A factory must be registered before ConvertFromJson runs
        /// for that factory to be used.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ConnectionSettingsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        /// <summary>
        /// Unset properties print as &lt;not set&gt;. Example: a new instance with only
        /// ShouldReconnect = false prints ConnectionState='&lt;not set&gt;', Reason='&lt;not
        /// set&gt;', ShouldReconnect='False'.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[ConnectionSettingsDataContract: ConnectionState='{0}', Reason='{1}', ShouldReconnect='{2}']",
                    _ConnectionStateHasValue ? global::System.Convert.ToString(_ConnectionState) : "<not set>",
                    _ReasonHasValue ? global::System.Convert.ToString(_Reason) : "<not set>",
                    _ShouldReconnectHasValue ? global::System.Convert.ToString(_ShouldReconnect) : "<not set>");
        }
    }
}
