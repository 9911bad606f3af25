using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
#if IDE_ONLY
// ReSharper disable RedundantStringFormatCall
// ReSharper disable RedundantUsingDirective
// ReSharper disable SuggestUseVarKeywordEvident
namespace PELMEDEX.ICWS.Activations
{
    public class UserActivationMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
    { // Begin class UserActivationMessageDataContract
#else
namespace PELMEDEX.ICWS.Activations { public class UserActivationMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract {
#endif
        private const string _SubscriptionIdPropertyName = "subscriptionId";
        private const string _UserIdPropertyName = "userId";
        private const string _ActivationsChangedPropertyName = "activationsChanged";
        private string _SubscriptionId;
        private bool _SubscriptionIdHasValue;
        private string _UserId;
        private bool _UserIdHasValue;
        private Dictionary<string, bool> _ActivationsChanged;
        private bool _ActivationsChangedHasValue;
        public UserActivationMessageDataContract() { // Begin constructor UserActivationMessageDataContract
            __TypeValue = "urn:pelmedex.com:activations:userActivationMessage";
        } // End constructor UserActivationMessageDataContract
        protected UserActivationMessageDataContract(IDictionary<string,object> json) : base(json) { // Begin constructor UserActivationMessageDataContract
            json.SetValue(_SubscriptionIdPropertyName, (string v) => { SubscriptionId = v; }, JsonConverters.ToString, default(JsonBuilderOptions), "UserActivationMessageDataContract");
            json.SetValue(_UserIdPropertyName, (string v) => { UserId = v; }, JsonConverters.ToString, default(JsonBuilderOptions), "UserActivationMessageDataContract");
            json.SetValue(_ActivationsChangedPropertyName, (Dictionary<string, bool> v) => { ActivationsChanged = v; }, jsonValue => JsonConverters.ToDictionary<bool>(jsonValue, JsonConverters.ToBoolean), default(JsonBuilderOptions), "UserActivationMessageDataContract");
        } // End constructor UserActivationMessageDataContract
        public string SubscriptionId { // Begin property SubscriptionId
            get { return _SubscriptionId; }
            set { _SubscriptionId = value; _SubscriptionIdHasValue = true; }
        } // End property SubscriptionId
        public bool SubscriptionIdHasValue { // Begin property SubscriptionIdHasValue
            get { return _SubscriptionIdHasValue; }
        } // End property SubscriptionIdHasValue
        public string UserId { // Begin property UserId
            get { return _UserId; }
            set { _UserId = value; _UserIdHasValue = true; }
        } // End property UserId
        public bool UserIdHasValue { // Begin property UserIdHasValue
            get { return _UserIdHasValue; }
        } // End property UserIdHasValue
        public Dictionary<string, bool> ActivationsChanged { // Begin property ActivationsChanged
            get { return _ActivationsChanged; }
            set { _ActivationsChanged = value; _ActivationsChangedHasValue = true; }
        } // End property ActivationsChanged
        public bool ActivationsChangedHasValue { // Begin property ActivationsChangedHasValue
            get { return _ActivationsChangedHasValue; }
        } // End property ActivationsChangedHasValue
        protected override void AddMembers(JsonBuilder builder) { // Begin method AddMembers
            base.AddMembers(builder);
            builder.AddMember(_SubscriptionIdPropertyName, _SubscriptionId, _SubscriptionIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
            builder.AddMember(_UserIdPropertyName, _UserId, _UserIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
            builder.AddMember(_ActivationsChangedPropertyName, _ActivationsChanged, _ActivationsChangedHasValue, default(JsonBuilderOptions), dict0 => { return JsonBuilder.SerializeDictionary<bool>(dict0, JsonBuilder.SerializeBoolean); });
        } // End method AddMembers
        public static UserActivationMessageDataContract CreateFromJson(string json) { // Begin method CreateFromJson
            return ConvertFromJson(JsonParser.ParseObject(json));
        } // End method CreateFromJson
        public static UserActivationMessageDataContract ConvertFromJson(IDictionary<string,object> json) { // Begin method ConvertFromJson
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string,object>,UserActivationMessageDataContract> factory;
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new UserActivationMessageDataContract(json);
            }
        } // End method ConvertFromJson
        private static readonly Dictionary<string,Func<IDictionary<string,object>,UserActivationMessageDataContract>> _SubtypeFactories = new Dictionary<string,Func<IDictionary<string,object>,UserActivationMessageDataContract>>();
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>,UserActivationMessageDataContract> factory) { // Begin method RegisterSubtype
            _SubtypeFactories[typeName] = factory;
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        } // End method RegisterSubtype
        public override string ToString() { // Begin method ToString
            return string.Format("[UserActivationMessageDataContract: SubscriptionId='{0}', UserId='{1}', ActivationsChanged='{2}']", _SubscriptionIdHasValue ? Convert.ToString(_SubscriptionId) : "<not set>", _UserIdHasValue ? Convert.ToString(_UserId) : "<not set>", _ActivationsChangedHasValue ? Convert.ToString(_ActivationsChanged) : "<not set>");
        } // End method ToString
#if IDE_ONLY
    } // End class UserActivationMessageDataContract
#else
} }
#endif
