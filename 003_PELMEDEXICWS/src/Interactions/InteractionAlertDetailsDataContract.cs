/*
 * Holds the details of one interaction alert as a set of members, each paired with a flag that
 * records whether it was ever assigned. JSON is parsed into a dictionary and passed to
 * ConvertFromJson. That method picks a registered subtype factory by type name, or else falls back
 * to the protected JSON constructor, which fills members through the public setters so their flags
 * are raised. AddMembers writes each value back together with its flag. The static factory map is
 * shared by every caller, so RegisterSubtype must run before any parse that should produce the
 * subtype.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    public class InteractionAlertDetailsDataContract : DataContractBase
    {
        /// <summary>
        /// JSON member names, shared by the constructor when reading and by AddMembers when
        /// writing, so one constant keeps both directions in step.
        /// </summary>
        private const string _InteractionIdPropertyName = "interactionId";
        private const string _InteractionTypePropertyName = "interactionType";
        private const string _NamePropertyName = "name";
        private const string _AddressPropertyName = "address";
        private const string _AlertTypePropertyName = "alertType";
        private const string _AlertActionPropertyName = "alertAction";
        private const string _AutoAnswerPropertyName = "autoAnswer";
        private const string _MonitoredQueuePropertyName = "monitoredQueue";
        private const string _AttributesPropertyName = "attributes";

        /// <summary>
        /// Keyed by the type name read from the JSON; it is filled only by RegisterSubtype and read
        /// only by ConvertFromJson.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionAlertDetailsDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, InteractionAlertDetailsDataContract>>();

        /// <summary>
        /// Each backing field has a companion flag that starts false and is set true only by the
        /// matching setter, even for null or false, so a member cannot be returned to the unset
        /// state.
        /// </summary>
        private string _InteractionId;
        private bool _InteractionIdHasValue;
        private string _InteractionType;
        private bool _InteractionTypeHasValue;
        private string _Name;
        private bool _NameHasValue;
        private string _Address;
        private bool _AddressHasValue;
        private InteractionAlertTypesDataContract _AlertType;
        private bool _AlertTypeHasValue;
        private InteractionAlertActionsDataContract _AlertAction;
        private bool _AlertActionHasValue;
        private bool _AutoAnswer;
        private bool _AutoAnswerHasValue;
        private PELMEDEX.ICWS.Queues.QueueIdDataContract _MonitoredQueue;
        private bool _MonitoredQueueHasValue;
        private Dictionary<string, string> _Attributes;
        private bool _AttributesHasValue;

        public InteractionAlertDetailsDataContract()
        {
        }

        /// <summary>
        /// base(json) runs first, so inherited members are populated before these. Each SetValue
        /// call receives a property setter rather than a field, and that setter is what raises the
        /// flag for each member read.
        /// </summary>
        protected InteractionAlertDetailsDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.None, "InteractionAlertDetailsDataContract");
            json.SetValue(_InteractionTypePropertyName, v => InteractionType = v, JsonConverters.ToString, JsonBuilderOptions.None, "InteractionAlertDetailsDataContract");
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "InteractionAlertDetailsDataContract");
            json.SetValue(_AddressPropertyName, v => Address = v, JsonConverters.ToString, JsonBuilderOptions.None, "InteractionAlertDetailsDataContract");
            // Enum members use JsonSerializedEnumConverters, the counterpart of the Serialize call
            // used for them in AddMembers.
            json.SetValue(_AlertTypePropertyName, v => AlertType = v, JsonSerializedEnumConverters.ToInteractionAlertTypesDataContract, JsonBuilderOptions.None, "InteractionAlertDetailsDataContract");
            json.SetValue(_AlertActionPropertyName, v => AlertAction = v, JsonSerializedEnumConverters.ToInteractionAlertActionsDataContract, JsonBuilderOptions.None, "InteractionAlertDetailsDataContract");
            json.SetValue(_AutoAnswerPropertyName, v => AutoAnswer = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "InteractionAlertDetailsDataContract");
            // Only MonitoredQueue and Attributes are passed JsonBuilderOptions.Optional. The queue
            // is built through QueueIdDataContract.ConvertFromJson, so its subtype registrations
            // apply, and the attributes become a string-to-string dictionary.
            json.SetValue(_MonitoredQueuePropertyName, v => MonitoredQueue = v, z0 => JsonConverters.ToObject<PELMEDEX.ICWS.Queues.QueueIdDataContract>(z0, PELMEDEX.ICWS.Queues.QueueIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "InteractionAlertDetailsDataContract");
            json.SetValue(_AttributesPropertyName, v => Attributes = v, z0 => JsonConverters.ToDictionary<string>(z0, JsonConverters.ToString), JsonBuilderOptions.Optional, "InteractionAlertDetailsDataContract");
        }

        public string InteractionId
        {
            // Assigning any value, including null, marks the member as set; every property below
            // follows this pattern.
            set
            {
                _InteractionId = value;
                _InteractionIdHasValue = true;
            }
            
            get { return _InteractionId; }
        }

        /// <summary>
        /// Exposes the flag so callers can tell an absent member from one that was set to its
        /// default.
        /// </summary>
        public bool InteractionIdHasValue { get { return _InteractionIdHasValue; } }
        public string InteractionType
        {
            set
            {
                _InteractionType = value;
                _InteractionTypeHasValue = true;
            }
            
            get { return _InteractionType; }
        }

        public bool InteractionTypeHasValue { get { return _InteractionTypeHasValue; } }
        public string Name
        {
            set
            {
                _Name = value;
                _NameHasValue = true;
            }
            
            get { return _Name; }
        }

        public bool NameHasValue { get { return _NameHasValue; } }
        public string Address
        {
            set
            {
                _Address = value;
                _AddressHasValue = true;
            }
            
            get { return _Address; }
        }

        public bool AddressHasValue { get { return _AddressHasValue; } }
        public InteractionAlertTypesDataContract AlertType
        {
            set
            {
                _AlertType = value;
                _AlertTypeHasValue = true;
            }
            
            get { return _AlertType; }
        }

        public bool AlertTypeHasValue { get { return _AlertTypeHasValue; } }
        public InteractionAlertActionsDataContract AlertAction
        {
            set
            {
                _AlertAction = value;
                _AlertActionHasValue = true;
            }
            
            get { return _AlertAction; }
        }

        public bool AlertActionHasValue { get { return _AlertActionHasValue; } }
        /// <summary>
        /// A bool defaults to false, so without AutoAnswerHasValue an unset member and an explicit
        /// false would look the same.
        /// </summary>
        public bool AutoAnswer
        {
            set
            {
                _AutoAnswer = value;
                _AutoAnswerHasValue = true;
            }
            
            get { return _AutoAnswer; }
        }

        public bool AutoAnswerHasValue { get { return _AutoAnswerHasValue; } }
        public PELMEDEX.ICWS.Queues.QueueIdDataContract MonitoredQueue
        {
            set
            {
                _MonitoredQueue = value;
                _MonitoredQueueHasValue = true;
            }
            
            get { return _MonitoredQueue; }
        }

        public bool MonitoredQueueHasValue { get { return _MonitoredQueueHasValue; } }
        public Dictionary<string, string> Attributes
        {
            set
            {
                _Attributes = value;
                _AttributesHasValue = true;
            }
            
            get { return _Attributes; }
        }

        public bool AttributesHasValue { get { return _AttributesHasValue; } }

        /// <summary>
        /// base.AddMembers runs first, so inherited members are written before these. Each value is
        /// passed with its flag so the builder can tell unset members apart; the options and
        /// serializers mirror the constructor's converters.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_InteractionTypePropertyName, _InteractionType, _InteractionTypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_AddressPropertyName, _Address, _AddressHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_AlertTypePropertyName, _AlertType, _AlertTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_AlertActionPropertyName, _AlertAction, _AlertActionHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_AutoAnswerPropertyName, _AutoAnswer, _AutoAnswerHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            // Nested values get matching serializers: the queue is written as a data contract and
            // the attributes as a dictionary of string values.
            builder.AddMember(_MonitoredQueuePropertyName, _MonitoredQueue, _MonitoredQueueHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_AttributesPropertyName, _Attributes, _AttributesHasValue, JsonBuilderOptions.Optional, z0 => JsonBuilder.SerializeDictionary<string>(z0, JsonBuilder.SerializeString));
        }

        /// <summary>
        /// Parses the text to a dictionary and reuses ConvertFromJson, so subtype dispatch applies
        /// to string input too.
        /// </summary>
        public static InteractionAlertDetailsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Example: a registered type name in json sends the dictionary to that factory; a null or
        /// unknown name yields a plain InteractionAlertDetailsDataContract built from the same
        /// dictionary.
        /// </summary>
        public static InteractionAlertDetailsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InteractionAlertDetailsDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new InteractionAlertDetailsDataContract(json);
        }

        /// <summary>
        /// Because this uses the indexer, a second registration of a name replaces the first
        /// instead of throwing; it affects only later ConvertFromJson calls.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionAlertDetailsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Members whose flag is false print as '&lt;not set&gt;', while an explicit null prints as
        /// empty text. Attributes goes through Convert.ToString, which for a Dictionary gives its
        /// type name rather than its entries.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[InteractionAlertDetailsDataContract: InteractionId='{0}', InteractionType='{1}', Name='{2}', Address='{3}', AlertType='{4}', AlertAction='{5}', AutoAnswer='{6}', MonitoredQueue='{7}', Attributes='{8}']", _InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>", _InteractionTypeHasValue ? Convert.ToString(_InteractionType) : "<not set>", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _AddressHasValue ? Convert.ToString(_Address) : "<not set>", _AlertTypeHasValue ? Convert.ToString(_AlertType) : "<not set>", _AlertActionHasValue ? Convert.ToString(_AlertAction) : "<not set>", _AutoAnswerHasValue ? Convert.ToString(_AutoAnswer) : "<not set>", _MonitoredQueueHasValue ? Convert.ToString(_MonitoredQueue) : "<not set>", _AttributesHasValue ? Convert.ToString(_Attributes) : "<not set>");
        }
    }
}
