/*
 * Holds the name and id shared by campaign data contracts and serves as the dispatch point for
 * parsing any of them from JSON. Both members pair a value with a has-value flag raised by the
 * setter. AddMembers passes that flag to the builder after the DataContractBase members.
 * ConvertFromJson looks up the JSON type name in a static registry. The static constructor seeds
 * that registry with the available and changed campaign URNs, and callers add more through
 * RegisterSubtype.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    public class CampaignInfoBaseDataContract : DataContractBase
    {
        public CampaignInfoBaseDataContract() : base()
        {
        }

        protected CampaignInfoBaseDataContract(IDictionary<string, object> json) : base(json)
        {
            // Both members here are passed JsonBuilderOptions.None, while most members of
            // AvailableCampaignDataContract pass IsOptional.
            json.SetValue(_NamePropertyName, (v) => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "CampaignInfoBaseDataContract");
            json.SetValue(_IdPropertyName, (v) => Id = v, JsonConverters.ToString, JsonBuilderOptions.None, "CampaignInfoBaseDataContract");
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                _NameHasValue = true;
            }
        }

        public bool NameHasValue
        {
            get
            {
                return _NameHasValue;
            }
        }

        private const string _NamePropertyName = "name";
        private string _Name;
        private bool _NameHasValue;

        public string Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
                _IdHasValue = true;
            }
        }

        public bool IdHasValue
        {
            get
            {
                return _IdHasValue;
            }
        }

        private const string _IdPropertyName = "id";
        private string _Id;
        private bool _IdHasValue;

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        public static CampaignInfoBaseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static CampaignInfoBaseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName;
            Func<IDictionary<string, object>, CampaignInfoBaseDataContract> factory;
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            // Example: JSON with no type name, or with an unregistered one, yields a plain
            // CampaignInfoBaseDataContract holding just name and id.
            return new CampaignInfoBaseDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, CampaignInfoBaseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CampaignInfoBaseDataContract>>();

        /// <summary>
        /// Runs before the registry is first used, so the two built-in URNs are present before any
        /// ConvertFromJson call can read it.
        /// </summary>
        static CampaignInfoBaseDataContract()
        {
            // Each entry delegates to the subclass's ConvertFromJson, so that subclass's own
            // registry is consulted in turn before it builds itself.
            _SubtypeFactories["urn:pelmedex.com:dialer:availableCampaign"] = (json) => AvailableCampaignDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:dialer:changedCampaign"] = (json) => ChangedCampaignDataContract.ConvertFromJson(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CampaignInfoBaseDataContract> factory)
        {
            // Unlike the subclasses, this method writes only to this class's registry. Replacing a
            // built-in URN changes where base-class parses of that type name are routed.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return string.Format("[CampaignInfoBaseDataContract: Name='{0}', Id='{1}']", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _IdHasValue ? Convert.ToString(_Id) : "<not set>");
        }
    }
}
