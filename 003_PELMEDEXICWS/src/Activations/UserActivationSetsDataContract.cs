using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
#if IDE_ONLY
// ReSharper disable RedundantStringFormatCall
// ReSharper disable RedundantUsingDirective
// ReSharper disable SuggestUseVarKeywordEvident
namespace PELMEDEX.ICWS.Activations
{
    public class UserActivationSetsDataContract : PELMEDEX.WebServices.Core.DataContractBase
    { // Begin class UserActivationSetsDataContract
#else
namespace PELMEDEX.ICWS.Activations { public class UserActivationSetsDataContract : PELMEDEX.WebServices.Core.DataContractBase {
#endif
        private const string _UserActivationSetListPropertyName = "userActivationSetList";
        private List<UserActivationSetDataContract> _UserActivationSetList;
        private bool _UserActivationSetListHasValue;
        public UserActivationSetsDataContract()         { // Begin constructor UserActivationSetsDataContract
        } // End constructor UserActivationSetsDataContract
        protected UserActivationSetsDataContract(IDictionary<string,object> json) : base(json) { // Begin constructor UserActivationSetsDataContract
            json.SetValue(_UserActivationSetListPropertyName, (List<UserActivationSetDataContract> v) => { UserActivationSetList = v; }, jsonValue => JsonConverters.ToList<UserActivationSetDataContract>(jsonValue, jsonValue0 => JsonConverters.ToObject<UserActivationSetDataContract>(jsonValue0, UserActivationSetDataContract.ConvertFromJson)), default(JsonBuilderOptions), "UserActivationSetsDataContract");
        } // End constructor UserActivationSetsDataContract
        public List<UserActivationSetDataContract> UserActivationSetList { // Begin property UserActivationSetList
            get { return _UserActivationSetList; }
            set { _UserActivationSetList = value; _UserActivationSetListHasValue = true; }
        } // End property UserActivationSetList
        public bool UserActivationSetListHasValue { // Begin property UserActivationSetListHasValue
            get { return _UserActivationSetListHasValue; }
        } // End property UserActivationSetListHasValue
        protected override void AddMembers(JsonBuilder builder) { // Begin method AddMembers
            base.AddMembers(builder);
            builder.AddMember(_UserActivationSetListPropertyName, _UserActivationSetList, _UserActivationSetListHasValue, default(JsonBuilderOptions), list0 => { return JsonBuilder.SerializeList<UserActivationSetDataContract>(list0, JsonBuilder.SerializeDataContract); });
        } // End method AddMembers
        public static UserActivationSetsDataContract CreateFromJson(string json) { // Begin method CreateFromJson
            return ConvertFromJson(JsonParser.ParseObject(json));
        } // End method CreateFromJson
        public static UserActivationSetsDataContract ConvertFromJson(IDictionary<string,object> json) { // Begin method ConvertFromJson
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string,object>,UserActivationSetsDataContract> factory;
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new UserActivationSetsDataContract(json);
            }
        } // End method ConvertFromJson
        private static readonly Dictionary<string,Func<IDictionary<string,object>,UserActivationSetsDataContract>> _SubtypeFactories = new Dictionary<string,Func<IDictionary<string,object>,UserActivationSetsDataContract>>();
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>,UserActivationSetsDataContract> factory) { // Begin method RegisterSubtype
            _SubtypeFactories[typeName] = factory;
        } // End method RegisterSubtype
        public override string ToString() { // Begin method ToString
            return string.Format("[UserActivationSetsDataContract: UserActivationSetList='{0}']", _UserActivationSetListHasValue ? Convert.ToString(_UserActivationSetList) : "<not set>");
        } // End method ToString
#if IDE_ONLY
    } // End class UserActivationSetsDataContract
#else
} }
#endif
