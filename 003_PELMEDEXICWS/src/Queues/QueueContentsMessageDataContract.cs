/*
 * Models a queue-contents message that carries a subscription id and three optional lists of
 * interactions that were added, changed or removed. Each field pairs its value with a HasValue
 * flag that only its property setter raises, so a field that was never set stays distinct from one
 * set to null. The JSON constructor fills fields through those setters, and AddMembers writes each
 * value back out with its flag beside it. ConvertFromJson looks up a registered subtype factory by
 * the JSON type name before falling back to this class, and CreateFromJson simply parses the text
 * and then converts it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.ICWS;

namespace PELMEDEX.ICWS.Queues
{
    public class QueueContentsMessageDataContract : MessageDataContract
    {
        // Properties
        private const string _SubscriptionIdPropertyName = "subscriptionId";
        /// <summary>
        /// Written only through SubscriptionId, which also sets _SubscriptionIdHasValue to record
        /// that the setter ran.
        /// </summary>
        private string _SubscriptionId;
        private bool _SubscriptionIdHasValue;
        private const string _InteractionsAddedPropertyName = "interactionsAdded";
        /// <summary>
        /// Elements are QueueInteractionDataContract, which also carries a conference parent id;
        /// the changed list below uses the plainer InteractionDataContract.
        /// </summary>
        private global::System.Collections.Generic.List<QueueInteractionDataContract> _InteractionsAdded;
        private bool _InteractionsAddedHasValue;
        private const string _InteractionsChangedPropertyName = "interactionsChanged";
        private global::System.Collections.Generic.List<InteractionDataContract> _InteractionsChanged;
        private bool _InteractionsChangedHasValue;
        private const string _InteractionsRemovedPropertyName = "interactionsRemoved";
        /// <summary>
        /// Removed interactions are carried as bare id strings rather than objects.
        /// </summary>
        private global::System.Collections.Generic.List<global::System.String> _InteractionsRemoved;
        private bool _InteractionsRemovedHasValue;
        // CONSTRUCTORS
        public QueueContentsMessageDataContract()
        {
            // Only this constructor assigns the type URN; the JSON constructor leaves __TypeValue
            // to whatever base(json) sets.
            __TypeValue = "urn:pelmedex.com:queues:queueContentsMessage";
        }
        protected QueueContentsMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // base(json) has already run, so inherited members are filled before these. The
            // subscription id uses JsonBuilderOptions.None while the three lists use Ignorable,
            // the same split AddMembers applies when writing.
            json.SetValue(_SubscriptionIdPropertyName, v => SubscriptionId = v, JsonConverters.ToString, JsonBuilderOptions.None, "QueueContentsMessageDataContract");
            // Each element goes through QueueInteractionDataContract.ConvertFromJson, so an
            // element whose type name has a registered factory comes back as that subtype.
            json.SetValue(_InteractionsAddedPropertyName, v => InteractionsAdded = v, o => JsonConverters.ToList<QueueInteractionDataContract>(o, o0 => JsonConverters.ToObject<QueueInteractionDataContract>(o0, QueueInteractionDataContract.ConvertFromJson)), JsonBuilderOptions.Ignorable, "QueueContentsMessageDataContract");
            json.SetValue(_InteractionsChangedPropertyName, v => InteractionsChanged = v, o => JsonConverters.ToList<InteractionDataContract>(o, o0 => JsonConverters.ToObject<InteractionDataContract>(o0, InteractionDataContract.ConvertFromJson)), JsonBuilderOptions.Ignorable, "QueueContentsMessageDataContract");
            json.SetValue(_InteractionsRemovedPropertyName, v => InteractionsRemoved = v, o => JsonConverters.ToList<string>(o, JsonConverters.ToString), JsonBuilderOptions.Ignorable, "QueueContentsMessageDataContract");
        }
        // Dictionary and property definitions that allow this type to be subtyped
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, QueueContentsMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, QueueContentsMessageDataContract>>();
        // VALUE PROPERTIES
        public global::System.String SubscriptionId
        {
            get { return _SubscriptionId; }
            // The flag is raised even when the value is null, so assigning null still counts as
            // set, and nothing in this class lowers the flag again.
            set { _SubscriptionId = value; _SubscriptionIdHasValue = true; }
        }
        public bool SubscriptionIdHasValue
        {
            get { return _SubscriptionIdHasValue; }
        }
        public global::System.Collections.Generic.List<QueueInteractionDataContract> InteractionsAdded
        {
            get { return _InteractionsAdded; }
            set { _InteractionsAdded = value; _InteractionsAddedHasValue = true; }
        }
        public bool InteractionsAddedHasValue
        {
            get { return _InteractionsAddedHasValue; }
        }
        public global::System.Collections.Generic.List<InteractionDataContract> InteractionsChanged
        {
            get { return _InteractionsChanged; }
            set { _InteractionsChanged = value; _InteractionsChangedHasValue = true; }
        }
        public bool InteractionsChangedHasValue
        {
            get { return _InteractionsChangedHasValue; }
        }
        public global::System.Collections.Generic.List<global::System.String> InteractionsRemoved
        {
            get { return _InteractionsRemoved; }
            set { _InteractionsRemoved = value; _InteractionsRemovedHasValue = true; }
        }
        public bool InteractionsRemovedHasValue
        {
            get { return _InteractionsRemovedHasValue; }
        }
        // SERIALIZATION
        protected override void AddMembers(JsonBuilder builder)
        {
            // Called first so the inherited members are added before this type's own.
            base.AddMembers(builder);
            builder.AddMember(_SubscriptionIdPropertyName, _SubscriptionId, _SubscriptionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // Elements of the two object lists are written with SerializeDataContract, so each
            // element contributes its own members; the removed ids below use SerializeString
            // instead.
            builder.AddMember(_InteractionsAddedPropertyName, _InteractionsAdded, _InteractionsAddedHasValue, JsonBuilderOptions.Ignorable, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_InteractionsChangedPropertyName, _InteractionsChanged, _InteractionsChangedHasValue, JsonBuilderOptions.Ignorable, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_InteractionsRemovedPropertyName, _InteractionsRemoved, _InteractionsRemovedHasValue, JsonBuilderOptions.Ignorable, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }                       
        // FACTORY METHODS
        public static QueueContentsMessageDataContract CreateFromJson(string json)
        {
            var rawObject = JsonParser.ParseObject(json);
            return QueueContentsMessageDataContract.ConvertFromJson(rawObject);
        }
        public static QueueContentsMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            // A null type name, or one with no registered factory, falls through to the plain
            // constructor. For example, after RegisterSubtype("x", f), JSON typed "x" returns
            // f(json) instead.
            if (type != null && _SubtypeFactories.TryGetValue(type, out var factory))
            {
                return factory(json);
            }
            return new QueueContentsMessageDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, QueueContentsMessageDataContract> factory)
        {
            // The indexer overwrites, so registering the same name twice keeps the later factory.
            // The factory is also passed to MessageDataContract.RegisterSubtype, which gives the
            // base type's registry an entry for this subtype too; the other data contracts in this
            // namespace register only in their own dictionary.
            _SubtypeFactories[typeName] = factory;
            MessageDataContract.RegisterSubtype(typeName, factory);
        }
        // TO STRING
        public override string ToString()
        {
            // Unset fields print as <not set>, while a field set to null prints as empty quotes.
            // Lists are not expanded: List<T> does not override ToString, so the output shows the
            // collection's type name.
            return string.Format("[QueueContentsMessageDataContract: SubscriptionId='{0}', InteractionsAdded='{1}', InteractionsChanged='{2}', InteractionsRemoved='{3}']", _SubscriptionIdHasValue ? global::System.Convert.ToString(_SubscriptionId) : "<not set>", _InteractionsAddedHasValue ? global::System.Convert.ToString(_InteractionsAdded) : "<not set>", _InteractionsChangedHasValue ? global::System.Convert.ToString(_InteractionsChanged) : "<not set>", _InteractionsRemovedHasValue ? global::System.Convert.ToString(_InteractionsRemoved) : "<not set>");
        }
    }
}
