/*
 * Wraps a list of alert details in a message contract with a fixed type URN. Parsing follows the
 * alert-details contract: ConvertFromJson dispatches on a registered type name, and each list
 * element is itself built through InteractionAlertDetailsDataContract.ConvertFromJson.
 * RegisterSubtype records a factory both here and in the MessageDataContract map under the same
 * name.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Interactions
{
    public class InteractionAlertingMessageDataContract : MessageDataContract
    {
        private const string _AlertingInteractionDetailsPropertyName = "alertingInteractionDetails";

        /// <summary>
        /// Hides the inherited factory map with one typed to this class, so lookups here return
        /// InteractionAlertingMessageDataContract without a cast.
        /// </summary>
        private new static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionAlertingMessageDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, InteractionAlertingMessageDataContract>>();

        private List<InteractionAlertDetailsDataContract> _AlertingInteractionDetails;
        private bool _AlertingInteractionDetailsHasValue;

        public InteractionAlertingMessageDataContract()
        {
            // Only the parameterless constructor assigns this URN; the JSON constructor leaves the
            // inherited type value to base(json).
            __TypeValue = "urn:pelmedex.com:interactions:interactionAlertingMessage";
        }

        protected InteractionAlertingMessageDataContract(IDictionary<string, object> json) : base(json)
        {
            // A list converter wraps a per-element converter, so each element goes through
            // alert-details subtype dispatch on its own.
            json.SetValue(_AlertingInteractionDetailsPropertyName, v => AlertingInteractionDetails = v, z0 => JsonConverters.ToList<InteractionAlertDetailsDataContract>(z0, z1 => JsonConverters.ToObject<InteractionAlertDetailsDataContract>(z1, InteractionAlertDetailsDataContract.ConvertFromJson)), JsonBuilderOptions.None, "InteractionAlertingMessageDataContract");
        }

        public List<InteractionAlertDetailsDataContract> AlertingInteractionDetails
        {
            set
            {
                _AlertingInteractionDetails = value;
                _AlertingInteractionDetailsHasValue = true;
            }
            
            get { return _AlertingInteractionDetails; }
        }

        public bool AlertingInteractionDetailsHasValue { get { return _AlertingInteractionDetailsHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // Each element is written with SerializeDataContract, which mirrors the per-element
            // conversion used when reading.
            builder.AddMember(_AlertingInteractionDetailsPropertyName, _AlertingInteractionDetails, _AlertingInteractionDetailsHasValue, JsonBuilderOptions.None, z0 => JsonBuilder.SerializeList<InteractionAlertDetailsDataContract>(z0, JsonBuilder.SerializeDataContract));
        }

        public new static InteractionAlertingMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public new static InteractionAlertingMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InteractionAlertingMessageDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new InteractionAlertingMessageDataContract(json);
        }

        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionAlertingMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // The same factory is also registered with MessageDataContract under the same name, so
            // that map holds it as well as this class's own.
            MessageDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Convert.ToString on a List yields its type name, so this shows whether the list is
            // set, not what its elements are.
            return string.Format("[InteractionAlertingMessageDataContract: AlertingInteractionDetails='{0}']", _AlertingInteractionDetailsHasValue ? Convert.ToString(_AlertingInteractionDetails) : "<not set>");
        }
    }
}
