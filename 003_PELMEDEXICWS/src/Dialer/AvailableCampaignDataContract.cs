/*
 * Describes a dialer campaign entry by adding six members to the name and id inherited from
 * CampaignInfoBaseDataContract: workgroup, status list, base-script flag, custom script URL, login
 * state and campaign type. Each member keeps a value plus a has-value flag that only its setter
 * raises. The JSON constructor fills the members through those setters, and AddMembers writes them
 * back, passing each flag to the builder. Only workgroup is passed JsonBuilderOptions.None on both
 * read and write; the other five pass IsOptional. ConvertFromJson lets registered subtype
 * factories take precedence. RegisterSubtype also enters each factory in the base registry, so
 * parses that start from CampaignInfoBaseDataContract reach it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    public class AvailableCampaignDataContract : CampaignInfoBaseDataContract
    {
        public AvailableCampaignDataContract() : base()
        {
            // The same URN is keyed in CampaignInfoBaseDataContract's static constructor. A
            // base-class parse of JSON carrying it is therefore routed to ConvertFromJson here.
            __TypeValue = "urn:pelmedex.com:dialer:availableCampaign";
        }

        protected AvailableCampaignDataContract(IDictionary<string, object> json) : base(json)
        {
            // Runs after base(json) has read name and id. The read order here matches the write
            // order in AddMembers.
            json.SetValue(_WorkgroupPropertyName, (v) => Workgroup = v, JsonConverters.ToString, JsonBuilderOptions.None, "AvailableCampaignDataContract");
            // Status is a list of enum values, and each element is converted separately by
            // JsonSerializedEnumConverters.
            json.SetValue(_StatusPropertyName, (v) => Status = v, (o0) => JsonConverters.ToList<CampaignStatusTypeDataContract>(o0, JsonSerializedEnumConverters.ToCampaignStatusTypeDataContract), JsonBuilderOptions.IsOptional, "AvailableCampaignDataContract");
            json.SetValue(_HasBaseScriptPropertyName, (v) => HasBaseScript = v, JsonConverters.ToBoolean, JsonBuilderOptions.IsOptional, "AvailableCampaignDataContract");
            json.SetValue(_CustomScriptUrlPropertyName, (v) => CustomScriptUrl = v, JsonConverters.ToString, JsonBuilderOptions.IsOptional, "AvailableCampaignDataContract");
            json.SetValue(_IsLoggedInPropertyName, (v) => IsLoggedIn = v, JsonConverters.ToBoolean, JsonBuilderOptions.IsOptional, "AvailableCampaignDataContract");
            json.SetValue(_CampaignTypePropertyName, (v) => CampaignType = v, JsonSerializedEnumConverters.ToCampaignTypeDataContract, JsonBuilderOptions.IsOptional, "AvailableCampaignDataContract");
        }

        public string Workgroup
        {
            get
            {
                return _Workgroup;
            }
            set
            {
                _Workgroup = value;
                _WorkgroupHasValue = true;
            }
        }

        public bool WorkgroupHasValue
        {
            get
            {
                return _WorkgroupHasValue;
            }
        }

        private const string _WorkgroupPropertyName = "workgroup";
        private string _Workgroup;
        private bool _WorkgroupHasValue;

        public List<CampaignStatusTypeDataContract> Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
                _StatusHasValue = true;
            }
        }

        public bool StatusHasValue
        {
            get
            {
                return _StatusHasValue;
            }
        }

        private const string _StatusPropertyName = "status";
        private List<CampaignStatusTypeDataContract> _Status;
        private bool _StatusHasValue;

        public bool HasBaseScript
        {
            get
            {
                return _HasBaseScript;
            }
            set
            {
                _HasBaseScript = value;
                // For value-typed members such as this bool, the flag is the only way to tell
                // false from absent. HasBaseScript reads false both when it is unset and when it
                // is set to false.
                _HasBaseScriptHasValue = true;
            }
        }

        public bool HasBaseScriptHasValue
        {
            get
            {
                return _HasBaseScriptHasValue;
            }
        }

        private const string _HasBaseScriptPropertyName = "hasBaseScript";
        private bool _HasBaseScript;
        private bool _HasBaseScriptHasValue;

        public string CustomScriptUrl
        {
            get
            {
                return _CustomScriptUrl;
            }
            set
            {
                _CustomScriptUrl = value;
                _CustomScriptUrlHasValue = true;
            }
        }

        public bool CustomScriptUrlHasValue
        {
            get
            {
                return _CustomScriptUrlHasValue;
            }
        }

        private const string _CustomScriptUrlPropertyName = "customScriptUrl";
        private string _CustomScriptUrl;
        private bool _CustomScriptUrlHasValue;

        public bool IsLoggedIn
        {
            get
            {
                return _IsLoggedIn;
            }
            set
            {
                _IsLoggedIn = value;
                _IsLoggedInHasValue = true;
            }
        }

        public bool IsLoggedInHasValue
        {
            get
            {
                return _IsLoggedInHasValue;
            }
        }

        private const string _IsLoggedInPropertyName = "isLoggedIn";
        private bool _IsLoggedIn;
        private bool _IsLoggedInHasValue;

        public CampaignTypeDataContract CampaignType
        {
            get
            {
                return _CampaignType;
            }
            set
            {
                _CampaignType = value;
                // CampaignType is likewise a value that reads as its default when unset, so
                // CampaignTypeHasValue decides whether it counts as present.
                _CampaignTypeHasValue = true;
            }
        }

        public bool CampaignTypeHasValue
        {
            get
            {
                return _CampaignTypeHasValue;
            }
        }

        private const string _CampaignTypePropertyName = "campaignType";
        private CampaignTypeDataContract _CampaignType;
        private bool _CampaignTypeHasValue;

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members (name and id) are added first, so they come before these six in the
            // builder.
            base.AddMembers(builder);
            builder.AddMember(_WorkgroupPropertyName, _Workgroup, _WorkgroupHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_StatusPropertyName, _Status, _StatusHasValue, JsonBuilderOptions.IsOptional, (list0) => JsonBuilder.SerializeList(list0, JsonSerializedEnumConverters.Serialize));
            builder.AddMember(_HasBaseScriptPropertyName, _HasBaseScript, _HasBaseScriptHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_CustomScriptUrlPropertyName, _CustomScriptUrl, _CustomScriptUrlHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeString);
            builder.AddMember(_IsLoggedInPropertyName, _IsLoggedIn, _IsLoggedInHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_CampaignTypePropertyName, _CampaignType, _CampaignTypeHasValue, JsonBuilderOptions.IsOptional, JsonSerializedEnumConverters.Serialize);
        }

        public static AvailableCampaignDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static AvailableCampaignDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName;
            Func<IDictionary<string, object>, AvailableCampaignDataContract> factory;
            // Example: with no subtypes registered, JSON typed
            // urn:pelmedex.com:dialer:availableCampaign finds no factory here. It then builds a
            // new AvailableCampaignDataContract(json), which reads name and id, then workgroup
            // through campaignType.
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new AvailableCampaignDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, AvailableCampaignDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AvailableCampaignDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AvailableCampaignDataContract> factory)
        {
            // Indexer assignment replaces an earlier factory for the same name instead of
            // throwing.
            _SubtypeFactories[typeName] = factory;
            // Also stored in the base registry so CampaignInfoBaseDataContract.ConvertFromJson can
            // dispatch to it. Reusing a name already there overwrites the entry the base class
            // seeded for that name.
            CampaignInfoBaseDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Only this class's six members appear; the inherited name and id are left out. Status
            // prints as the list's type name rather than its items.
            return string.Format("[AvailableCampaignDataContract: Workgroup='{0}', Status='{1}', HasBaseScript='{2}', CustomScriptUrl='{3}', IsLoggedIn='{4}', CampaignType='{5}']", _WorkgroupHasValue ? Convert.ToString(_Workgroup) : "<not set>", _StatusHasValue ? Convert.ToString(_Status) : "<not set>", _HasBaseScriptHasValue ? Convert.ToString(_HasBaseScript) : "<not set>", _CustomScriptUrlHasValue ? Convert.ToString(_CustomScriptUrl) : "<not set>", _IsLoggedInHasValue ? Convert.ToString(_IsLoggedIn) : "<not set>", _CampaignTypeHasValue ? Convert.ToString(_CampaignType) : "<not set>");
        }
    }
}
