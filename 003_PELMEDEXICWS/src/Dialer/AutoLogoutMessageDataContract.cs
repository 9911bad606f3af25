/*
 * Carries an auto-logout message from the dialer as a JSON-backed data contract with two members:
 * a list of campaign ids and an initiator name. Each member pairs its value with a flag that its
 * setter raises, so serialization and ToString can tell an unset member from one set to null.
 * Parsing goes through CreateFromJson or ConvertFromJson. These dispatch on the JSON type name to
 * any registered subtype factory before falling back to this class. AddMembers writes the two
 * members after the base class's members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    public class AutoLogoutMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
    {
        public AutoLogoutMessageDataContract() : base()
        {
            // Only the parameterless constructor stamps this type URN here. Objects built from
            // JSON go through the other constructor, which doesn't set it in this class.
            __TypeValue = "urn:pelmedex.com:dialer:autoLogoutMessage";
        }

        protected AutoLogoutMessageDataContract(IDictionary<string, object> json) : base(json)
        {
            // base(json) has already run, so inherited members are read before these two. Each
            // campaign id element is converted as a string.
            json.SetValue(_CampaignIdsPropertyName, (v) => CampaignIds = v, (o0) => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.None, "AutoLogoutMessageDataContract");
            json.SetValue(_InitiatorNamePropertyName, (v) => InitiatorName = v, JsonConverters.ToString, JsonBuilderOptions.None, "AutoLogoutMessageDataContract");
        }

        public List<string> CampaignIds
        {
            get
            {
                return _CampaignIds;
            }
            set
            {
                _CampaignIds = value;
                // The flag is never cleared, so assigning null still counts as set and the member
                // is still handed to the builder as present.
                _CampaignIdsHasValue = true;
            }
        }

        public bool CampaignIdsHasValue
        {
            get
            {
                return _CampaignIdsHasValue;
            }
        }

        private const string _CampaignIdsPropertyName = "campaignIds";
        private List<string> _CampaignIds;
        private bool _CampaignIdsHasValue;

        public string InitiatorName
        {
            get
            {
                return _InitiatorName;
            }
            set
            {
                _InitiatorName = value;
                _InitiatorNameHasValue = true;
            }
        }

        public bool InitiatorNameHasValue
        {
            get
            {
                return _InitiatorNameHasValue;
            }
        }

        private const string _InitiatorNamePropertyName = "initiatorName";
        private string _InitiatorName;
        private bool _InitiatorNameHasValue;

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_CampaignIdsPropertyName, _CampaignIds, _CampaignIdsHasValue, JsonBuilderOptions.None, (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            builder.AddMember(_InitiatorNamePropertyName, _InitiatorName, _InitiatorNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        public static AutoLogoutMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static AutoLogoutMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName;
            Func<IDictionary<string, object>, AutoLogoutMessageDataContract> factory;
            // A registered subtype takes over the whole parse. With no type name, or a name with
            // no factory, this class is built from the same dictionary.
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new AutoLogoutMessageDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, AutoLogoutMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AutoLogoutMessageDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AutoLogoutMessageDataContract> factory)
        {
            // Indexer assignment replaces an earlier factory registered under the same name
            // instead of throwing.
            _SubtypeFactories[typeName] = factory;
            // Also entered in the MessageDataContract registry, so a parse that starts at that
            // base class reaches the same factory.
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Convert.ToString on a List returns the list's type name, not the ids it contains.
            return string.Format("[AutoLogoutMessageDataContract: CampaignIds='{0}', InitiatorName='{1}']", _CampaignIdsHasValue ? Convert.ToString(_CampaignIds) : "<not set>", _InitiatorNameHasValue ? Convert.ToString(_InitiatorName) : "<not set>");
        }
    }
}
