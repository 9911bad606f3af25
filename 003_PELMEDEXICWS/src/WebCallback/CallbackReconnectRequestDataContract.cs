/*
 * Carries a callback ID and a participant ID for a web-callback reconnect request, each with a
 * flag that is set once the value is assigned. The JSON constructor fills both through their
 * property setters. AddMembers writes the base members followed by these two with their flags.
 * ConvertFromJson picks a registered subtype factory by the payload's type name before falling
 * back to this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebCallback
{
    public class CallbackReconnectRequestDataContract : CallbackBaseDataContract
    {
        public CallbackReconnectRequestDataContract()
        {
            __TypeValue = "urn:pelmedex.com:webCallback:callbackReconnectRequest";
        }

        protected CallbackReconnectRequestDataContract(IDictionary<string, object> json) : base(json) 
        {
            // Assignments go through the setters, so each member this constructor assigns is also
            // flagged as having a value.
            json.SetValue(_CallbackIDPropertyName, v => CallbackID = v, JsonConverters.ToString, JsonBuilderOptions.None, "CallbackReconnectRequestDataContract");
            json.SetValue(_ParticipantIDPropertyName, v => ParticipantID = v, JsonConverters.ToGuid, JsonBuilderOptions.None, "CallbackReconnectRequestDataContract");
        }

        /// <summary>
        /// Any assignment, null included, sets CallbackIDHasValue, and no member resets it.
        /// </summary>
        public string CallbackID
        {
            get { return _CallbackID; }
            set
            {
                _CallbackID = value;
                _CallbackIDHasValue = true;
            }
        }

        public bool CallbackIDHasValue
        {
            get { return _CallbackIDHasValue; }
        }

        /// <summary>
        /// When unset, this returns the Guid field's default, so callers should test
        /// ParticipantIDHasValue rather than the value itself.
        /// </summary>
        public Guid ParticipantID
        {
            get { return _ParticipantID; }
            set
            {
                _ParticipantID = value;
                _ParticipantIDHasValue = true;
            }
        }

        public bool ParticipantIDHasValue
        {
            get { return _ParticipantIDHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members go first. The callback ID is then handed to the builder before the
            // participant ID, each with its own flag and a serializer matching its type.
            base.AddMembers(builder);
            builder.AddMember(_CallbackIDPropertyName, _CallbackID, _CallbackIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ParticipantIDPropertyName, _ParticipantID, _ParticipantIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeGuid);
        }

        public static CallbackReconnectRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static CallbackReconnectRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A null or unregistered type name falls back to a plain instance of this class.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, CallbackReconnectRequestDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new CallbackReconnectRequestDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CallbackReconnectRequestDataContract> factory)
        {
            // Re-registering a name overwrites the earlier factory. The factory is also passed to
            // the base contract's registry, so both tables list the same names.
            _SubtypeFactories[typeName] = factory;
            CallbackBaseDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Either member shows <not set> when its flag is false; a set null CallbackID shows as
            // empty quotes.
            return string.Format(@"[CallbackReconnectRequestDataContract: CallbackID='{0}', ParticipantID='{1}']", _CallbackIDHasValue ? Convert.ToString(_CallbackID) : "<not set>", _ParticipantIDHasValue ? Convert.ToString(_ParticipantID) : "<not set>");
        }

        private string _CallbackID;
        private bool _CallbackIDHasValue;
        private Guid _ParticipantID;
        private bool _ParticipantIDHasValue;
        private const string _CallbackIDPropertyName = "callbackID";
        private const string _ParticipantIDPropertyName = "participantID";
        private static readonly Dictionary<string, Func<IDictionary<string, object>, CallbackReconnectRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CallbackReconnectRequestDataContract>>();
    }
}
