using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
#if IDE_ONLY
// ReSharper disable RedundantStringFormatCall
// ReSharper disable RedundantUsingDirective
// ReSharper disable SuggestUseVarKeywordEvident
namespace PELMEDEX.ICWS.Activations
{
    public class WorkgroupActivationDeltaDataContract : PELMEDEX.WebServices.Core.DataContractBase
    { // Begin class WorkgroupActivationDeltaDataContract
#else
namespace PELMEDEX.ICWS.Activations { public class WorkgroupActivationDeltaDataContract : PELMEDEX.WebServices.Core.DataContractBase {
#endif
        private const string _ActivationsPropertyName = "activations";
        private Dictionary<string, bool> _Activations;
        private bool _ActivationsHasValue;
        public WorkgroupActivationDeltaDataContract()         { // Begin constructor WorkgroupActivationDeltaDataContract
        } // End constructor WorkgroupActivationDeltaDataContract
        protected WorkgroupActivationDeltaDataContract(IDictionary<string,object> json) : base(json) { // Begin constructor WorkgroupActivationDeltaDataContract
            json.SetValue(_ActivationsPropertyName, (Dictionary<string, bool> v) => { Activations = v; }, jsonValue => JsonConverters.ToDictionary<bool>(jsonValue, JsonConverters.ToBoolean), default(JsonBuilderOptions), "WorkgroupActivationDeltaDataContract");
        } // End constructor WorkgroupActivationDeltaDataContract
        public Dictionary<string, bool> Activations { // Begin property Activations
            get { return _Activations; }
            set { _Activations = value; _ActivationsHasValue = true; }
        } // End property Activations
        public bool ActivationsHasValue { // Begin property ActivationsHasValue
            get { return _ActivationsHasValue; }
        } // End property ActivationsHasValue
        protected override void AddMembers(JsonBuilder builder) { // Begin method AddMembers
            base.AddMembers(builder);
            builder.AddMember(_ActivationsPropertyName, _Activations, _ActivationsHasValue, default(JsonBuilderOptions), dict0 => { return JsonBuilder.SerializeDictionary<bool>(dict0, JsonBuilder.SerializeBoolean); });
        } // End method AddMembers
        public static WorkgroupActivationDeltaDataContract CreateFromJson(string json) { // Begin method CreateFromJson
            return ConvertFromJson(JsonParser.ParseObject(json));
        } // End method CreateFromJson
        public static WorkgroupActivationDeltaDataContract ConvertFromJson(IDictionary<string,object> json) { // Begin method ConvertFromJson
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string,object>,WorkgroupActivationDeltaDataContract> factory;
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new WorkgroupActivationDeltaDataContract(json);
            }
        } // End method ConvertFromJson
        private static readonly Dictionary<string,Func<IDictionary<string,object>,WorkgroupActivationDeltaDataContract>> _SubtypeFactories = new Dictionary<string,Func<IDictionary<string,object>,WorkgroupActivationDeltaDataContract>>();
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>,WorkgroupActivationDeltaDataContract> factory) { // Begin method RegisterSubtype
            _SubtypeFactories[typeName] = factory;
        } // End method RegisterSubtype
        public override string ToString() { // Begin method ToString
            return string.Format("[WorkgroupActivationDeltaDataContract: Activations='{0}']", _ActivationsHasValue ? Convert.ToString(_Activations) : "<not set>");
        } // End method ToString
#if IDE_ONLY
    } // End class WorkgroupActivationDeltaDataContract
#else
} }
#endif
