using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
#if IDE_ONLY
// ReSharper disable RedundantStringFormatCall
// ReSharper disable RedundantUsingDirective
// ReSharper disable SuggestUseVarKeywordEvident
namespace PELMEDEX.ICWS.Activations
{
    public class UserActivationSubscriptionDataContract : PELMEDEX.WebServices.Core.DataContractBase
    { // Begin class UserActivationSubscriptionDataContract
#else
namespace PELMEDEX.ICWS.Activations { public class UserActivationSubscriptionDataContract : PELMEDEX.WebServices.Core.DataContractBase {
#endif
        private const string _UserIdPropertyName = "userId";
        private const string _WorkgroupIdsPropertyName = "workgroupIds";
        private string _UserId;
        private bool _UserIdHasValue;
        private List<string> _WorkgroupIds;
        private bool _WorkgroupIdsHasValue;
        public UserActivationSubscriptionDataContract()         { // Begin constructor UserActivationSubscriptionDataContract
        } // End constructor UserActivationSubscriptionDataContract
        protected UserActivationSubscriptionDataContract(IDictionary<string,object> json) : base(json) { // Begin constructor UserActivationSubscriptionDataContract
            json.SetValue(_UserIdPropertyName, (string v) => { UserId = v; }, JsonConverters.ToString, default(JsonBuilderOptions), "UserActivationSubscriptionDataContract");
            json.SetValue(_WorkgroupIdsPropertyName, (List<string> v) => { WorkgroupIds = v; }, jsonValue => JsonConverters.ToList<string>(jsonValue, JsonConverters.ToString), default(JsonBuilderOptions), "UserActivationSubscriptionDataContract");
        } // End constructor UserActivationSubscriptionDataContract
        public string UserId { // Begin property UserId
            get { return _UserId; }
            set { _UserId = value; _UserIdHasValue = true; }
        } // End property UserId
        public bool UserIdHasValue { // Begin property UserIdHasValue
            get { return _UserIdHasValue; }
        } // End property UserIdHasValue
        public List<string> WorkgroupIds { // Begin property WorkgroupIds
            get { return _WorkgroupIds; }
            set { _WorkgroupIds = value; _WorkgroupIdsHasValue = true; }
        } // End property WorkgroupIds
        public bool WorkgroupIdsHasValue { // Begin property WorkgroupIdsHasValue
            get { return _WorkgroupIdsHasValue; }
        } // End property WorkgroupIdsHasValue
        protected override void AddMembers(JsonBuilder builder) { // Begin method AddMembers
            base.AddMembers(builder);
            builder.AddMember(_UserIdPropertyName, _UserId, _UserIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
            builder.AddMember(_WorkgroupIdsPropertyName, _WorkgroupIds, _WorkgroupIdsHasValue, default(JsonBuilderOptions), list0 => { return JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString); });
        } // End method AddMembers
        public static UserActivationSubscriptionDataContract CreateFromJson(string json) { // Begin method CreateFromJson
            return ConvertFromJson(JsonParser.ParseObject(json));
        } // End method CreateFromJson
        public static UserActivationSubscriptionDataContract ConvertFromJson(IDictionary<string,object> json) { // Begin method ConvertFromJson
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string,object>,UserActivationSubscriptionDataContract> factory;
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new UserActivationSubscriptionDataContract(json);
            }
        } // End method ConvertFromJson
        private static readonly Dictionary<string,Func<IDictionary<string,object>,UserActivationSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string,Func<IDictionary<string,object>,UserActivationSubscriptionDataContract>>();
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>,UserActivationSubscriptionDataContract> factory) { // Begin method RegisterSubtype
            _SubtypeFactories[typeName] = factory;
        } // End method RegisterSubtype
        public override string ToString() { // Begin method ToString
            return string.Format("[UserActivationSubscriptionDataContract: UserId='{0}', WorkgroupIds='{1}']", _UserIdHasValue ? Convert.ToString(_UserId) : "<not set>", _WorkgroupIdsHasValue ? Convert.ToString(_WorkgroupIds) : "<not set>");
        } // End method ToString
#if IDE_ONLY
    } // End class UserActivationSubscriptionDataContract
#else
} }
#endif
