using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
#if IDE_ONLY
// ReSharper disable RedundantStringFormatCall
// ReSharper disable RedundantUsingDirective
// ReSharper disable SuggestUseVarKeywordEvident
namespace PELMEDEX.ICWS.Activations
{
    public class UserActivationSetDataContract : PELMEDEX.WebServices.Core.DataContractBase
    { // Begin class UserActivationSetDataContract
#else
namespace PELMEDEX.ICWS.Activations { public class UserActivationSetDataContract : PELMEDEX.WebServices.Core.DataContractBase {
#endif
        private const string _UserIdPropertyName = "userId";
        private const string _ActivationsPropertyName = "activations";
        private string _UserId;
        private bool _UserIdHasValue;
        private Dictionary<string, bool> _Activations;
        private bool _ActivationsHasValue;
        public UserActivationSetDataContract()         { // Begin constructor UserActivationSetDataContract
        } // End constructor UserActivationSetDataContract
        protected UserActivationSetDataContract(IDictionary<string,object> json) : base(json) { // Begin constructor UserActivationSetDataContract
            json.SetValue(_UserIdPropertyName, (string v) => { UserId = v; }, JsonConverters.ToString, default(JsonBuilderOptions), "UserActivationSetDataContract");
            json.SetValue(_ActivationsPropertyName, (Dictionary<string, bool> v) => { Activations = v; }, jsonValue => JsonConverters.ToDictionary<bool>(jsonValue, JsonConverters.ToBoolean), default(JsonBuilderOptions), "UserActivationSetDataContract");
        } // End constructor UserActivationSetDataContract
        public string UserId { // Begin property UserId
            get { return _UserId; }
            set { _UserId = value; _UserIdHasValue = true; }
        } // End property UserId
        public bool UserIdHasValue { // Begin property UserIdHasValue
            get { return _UserIdHasValue; }
        } // End property UserIdHasValue
        public Dictionary<string, bool> Activations { // Begin property Activations
            get { return _Activations; }
            set { _Activations = value; _ActivationsHasValue = true; }
        } // End property Activations
        public bool ActivationsHasValue { // Begin property ActivationsHasValue
            get { return _ActivationsHasValue; }
        } // End property ActivationsHasValue
        protected override void AddMembers(JsonBuilder builder) { // Begin method AddMembers
            base.AddMembers(builder);
            builder.AddMember(_UserIdPropertyName, _UserId, _UserIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
            builder.AddMember(_ActivationsPropertyName, _Activations, _ActivationsHasValue, default(JsonBuilderOptions), dict0 => { return JsonBuilder.SerializeDictionary<bool>(dict0, JsonBuilder.SerializeBoolean); });
        } // End method AddMembers
        public static UserActivationSetDataContract CreateFromJson(string json) { // Begin method CreateFromJson
            return ConvertFromJson(JsonParser.ParseObject(json));
        } // End method CreateFromJson
        public static UserActivationSetDataContract ConvertFromJson(IDictionary<string,object> json) { // Begin method ConvertFromJson
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string,object>,UserActivationSetDataContract> factory;
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new UserActivationSetDataContract(json);
            }
        } // End method ConvertFromJson
        private static readonly Dictionary<string,Func<IDictionary<string,object>,UserActivationSetDataContract>> _SubtypeFactories = new Dictionary<string,Func<IDictionary<string,object>,UserActivationSetDataContract>>();
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>,UserActivationSetDataContract> factory) { // Begin method RegisterSubtype
            _SubtypeFactories[typeName] = factory;
        } // End method RegisterSubtype
        public override string ToString() { // Begin method ToString
            return string.Format("[UserActivationSetDataContract: UserId='{0}', Activations='{1}']", _UserIdHasValue ? Convert.ToString(_UserId) : "<not set>", _ActivationsHasValue ? Convert.ToString(_Activations) : "<not set>");
        } // End method ToString
#if IDE_ONLY
    } // End class UserActivationSetDataContract
#else
} }
#endif
