/*
 * Holds the parameters for inviting a party: a target string and a CallMadeStage value. JSON flows
 * CreateFromJson → ConvertFromJson → subtype factory or protected constructor, and back out
 * through AddMembers after the base members. The two members differ in options. target uses the
 * default JsonBuilderOptions, while callMadeStage passes ErrorOnMissingProperty both when reading
 * and when writing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    public class InvitePartyParametersDataContract : DataContractBase
    {
        public InvitePartyParametersDataContract()
        {
        }

        protected InvitePartyParametersDataContract(IDictionary<string, Object> json)
            : base(json)
        {
            json.SetValue(_TargetPropertyName, v => Target = v, JsonConverters.ToString, default(JsonBuilderOptions), "InvitePartyParametersDataContract");
            // The value is decoded by
            // JsonSerializedEnumConverters.ToCallMadeStorageTypesDataContract. The same
            // ErrorOnMissingProperty option is passed to AddMember below, which keeps the reading
            // and writing of callMadeStage symmetric.
            json.SetValue(_CallMadeStagePropertyName, v => CallMadeStage = v, JsonSerializedEnumConverters.ToCallMadeStorageTypesDataContract, JsonBuilderOptions.ErrorOnMissingProperty, "InvitePartyParametersDataContract");
        }

        public string Target
        {
            get { return _Target; }
            set
            {
                _Target = value;
                _TargetHasValue = true;
            }
        }
        private string _Target;
        
        public bool TargetHasValue
        {
            get { return _TargetHasValue; }
        }
        private bool _TargetHasValue;
        
        /// <summary>
        /// Until it is set, _CallMadeStage keeps its field default and CallMadeStageHasValue stays
        /// false; only the flag tells the two apart.
        /// </summary>
        public CallMadeStorageTypesDataContract CallMadeStage
        {
            get { return _CallMadeStage; }
            set
            {
                _CallMadeStage = value;
                _CallMadeStageHasValue = true;
            }
        }
        private CallMadeStorageTypesDataContract _CallMadeStage;
        
        public bool CallMadeStageHasValue
        {
            get { return _CallMadeStageHasValue; }
        }
        private bool _CallMadeStageHasValue;

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            
            builder.AddMember(_TargetPropertyName, _Target, _TargetHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
            // Serialize comes from the same enum converter class used to read this member in the
            // JSON constructor.
            builder.AddMember(_CallMadeStagePropertyName, _CallMadeStage, _CallMadeStageHasValue, JsonBuilderOptions.ErrorOnMissingProperty, JsonSerializedEnumConverters.Serialize);
        }

        public static InvitePartyParametersDataContract CreateFromJson(string json)
        {
            var data = JsonParser.ParseObject(json);
            return ConvertFromJson(data);
        }

        public static InvitePartyParametersDataContract ConvertFromJson(IDictionary<string, Object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, Object>, InvitePartyParametersDataContract> subtypeFactory;
            // Unknown or absent type names fall back to constructing
            // InvitePartyParametersDataContract itself.
            if (null != typeName && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new InvitePartyParametersDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, InvitePartyParametersDataContract> factory)
        {
            // Overwrites any factory already registered under typeName.
            InvitePartyParametersDataContract._SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Example: with Target set to null and CallMadeStage never set, the result shows
            // Target='' and CallMadeStage='<not set>'. The flag, not the value, decides when the
            // placeholder is printed.
            return string.Format(CultureInfo.CurrentCulture, "[InvitePartyParametersDataContract: Target='{0}', CallMadeStage='{1}']", _TargetHasValue ? Target : "<not set>", _CallMadeStageHasValue ? Convert.ToString(CallMadeStage) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, Object>, InvitePartyParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, InvitePartyParametersDataContract>>();

        private const string _TargetPropertyName = "target";

        private const string _CallMadeStagePropertyName = "callMadeStage";
    }
}
