/*
 * Carries a web-callback status reply made of a state string and an optional ACD queue status
 * object, each tracked by a has-value flag. The JSON constructor reads the state as a string and
 * hands the acdStatus object to AcdQueueStatusDataContract.ConvertFromJson, so a subtype
 * registered there can be produced for the nested member. AddMembers writes the same two members
 * back after the base members. ConvertFromJson dispatches to registered subtypes by type name.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebCallback
{
    public class CallbackStatusResponseDataContract : CallbackBaseDataContract
    {
        public CallbackStatusResponseDataContract()
        {
            __TypeValue = "urn:pelmedex.com:webCallback:callbackStatusResponse";
        }

        protected CallbackStatusResponseDataContract(IDictionary<string, object> json) : base(json) 
        {
            json.SetValue(_StatePropertyName, v => State = v, JsonConverters.ToString, JsonBuilderOptions.None, "CallbackStatusResponseDataContract");
            // The nested converter delegates to AcdQueueStatusDataContract.ConvertFromJson rather
            // than a fixed constructor, so subtype dispatch also applies to the nested object.
            // This member is read with IgnoreIfEmpty, whereas State uses None.
            json.SetValue(_AcdStatusPropertyName, v => AcdStatus = v, o0 => JsonConverters.ToObject<AcdQueueStatusDataContract>(o0, v0 => AcdQueueStatusDataContract.ConvertFromJson(v0)), JsonBuilderOptions.IgnoreIfEmpty, "CallbackStatusResponseDataContract");
        }

        public string State
        {
            get { return _State; }
            set
            {
                _State = value;
                _StateHasValue = true;
            }
        }

        public bool StateHasValue
        {
            get { return _StateHasValue; }
        }

        /// <summary>
        /// Assigning null still sets AcdStatusHasValue, so a null object counts as set just like
        /// any other value.
        /// </summary>
        public AcdQueueStatusDataContract AcdStatus
        {
            get { return _AcdStatus; }
            set
            {
                _AcdStatus = value;
                _AcdStatusHasValue = true;
            }
        }

        public bool AcdStatusHasValue
        {
            get { return _AcdStatusHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_StatePropertyName, _State, _StateHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // The nested contract is written with SerializeDataContract and the same IgnoreIfEmpty
            // option that the JSON constructor uses to read it.
            builder.AddMember(_AcdStatusPropertyName, _AcdStatus, _AcdStatusHasValue, JsonBuilderOptions.IgnoreIfEmpty, JsonBuilder.SerializeDataContract);
        }

        public static CallbackStatusResponseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static CallbackStatusResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Falls back to a plain instance when the type name is null or when no factory was
            // registered for it.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, CallbackStatusResponseDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new CallbackStatusResponseDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CallbackStatusResponseDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // A later registration under the same name replaces the earlier one, and the base
            // contract's registry receives the same factory.
            CallbackBaseDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // AcdStatus is printed through Convert.ToString, which uses the nested contract's own
            // ToString when set.
            return string.Format(@"[CallbackStatusResponseDataContract: State='{0}', AcdStatus='{1}']", _StateHasValue ? Convert.ToString(_State) : "<not set>", _AcdStatusHasValue ? Convert.ToString(_AcdStatus) : "<not set>");
        }

        private string _State;
        private bool _StateHasValue;
        private AcdQueueStatusDataContract _AcdStatus;
        private bool _AcdStatusHasValue;
        private const string _StatePropertyName = "state";
        private const string _AcdStatusPropertyName = "acdStatus";
        private static readonly Dictionary<string, Func<IDictionary<string, object>, CallbackStatusResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CallbackStatusResponseDataContract>>();
    }
}
