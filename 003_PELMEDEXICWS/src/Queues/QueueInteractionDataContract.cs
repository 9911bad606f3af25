/*
 * Defines two interaction shapes used by queue messages: QueueInteractionDataContract, with an
 * interaction id, a string-to-string attribute map and an optional conference parent id, and
 * InteractionDataContract, with only the id and the attributes. Both implement IInteraction and
 * follow one pattern. The JSON constructor assigns each member through its property setter, which
 * raises a HasValue flag, and AddMembers writes each value together with that flag.
 * ConvertFromJson dispatches on the JSON type name to a factory from the class's own registry,
 * then falls back to the class itself. QueueContentsMessageDataContract uses the first type for
 * added interactions and the second for changed ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.ICWS;

namespace PELMEDEX.ICWS.Queues
{
    /// <summary>
    /// Has the same id and attributes as InteractionDataContract plus ConferenceParentId. The two
    /// are separate classes rather than base and derived, so neither one's subtype registry sees
    /// the other's factories.
    /// </summary>
    public class QueueInteractionDataContract : DataContractBase, IInteraction
    {
        // Properties
        private const string _InteractionIdPropertyName = "interactionId";
        private string _InteractionId;
        private bool _InteractionIdHasValue;
        private const string _AttributesPropertyName = "attributes";
        /// <summary>
        /// Attribute values stay strings in both directions: ToDictionary with ToString when
        /// reading, SerializeDictionary with SerializeString when writing.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, string> _Attributes;
        private bool _AttributesHasValue;
        private const string _ConferenceParentIdPropertyName = "conferenceParentId";
        /// <summary>
        /// Read and written with JsonBuilderOptions.Ignorable, whereas the id and attributes use
        /// None.
        /// </summary>
        private string _ConferenceParentId;
        private bool _ConferenceParentIdHasValue;
        // CONSTRUCTORS
        public QueueInteractionDataContract()
        {
        }
        protected QueueInteractionDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.None, "QueueInteractionDataContract");
            json.SetValue(_AttributesPropertyName, v => Attributes = v, o => JsonConverters.ToDictionary<string>(o, JsonConverters.ToString), JsonBuilderOptions.None, "QueueInteractionDataContract");
            json.SetValue(_ConferenceParentIdPropertyName, v => ConferenceParentId = v, JsonConverters.ToString, JsonBuilderOptions.Ignorable, "QueueInteractionDataContract");
        }
        // VALUE PROPERTIES
        public global::System.String InteractionId
        {
            get { return _InteractionId; }
            set { _InteractionId = value; _InteractionIdHasValue = true; }
        }
        public bool InteractionIdHasValue
        {
            get { return _InteractionIdHasValue; }
        }
        public global::System.Collections.Generic.Dictionary<global::System.String, global::System.String> Attributes
        {
            get { return _Attributes; }
            // Stores the caller's dictionary by reference, so later edits to that dictionary are
            // visible here and are included in AddMembers output.
            set { _Attributes = value; _AttributesHasValue = true; }
        }
        public bool AttributesHasValue
        {
            get { return _AttributesHasValue; }
        }
        public global::System.String ConferenceParentId
        {
            get { return _ConferenceParentId; }
            set { _ConferenceParentId = value; _ConferenceParentIdHasValue = true; }
        }
        public bool ConferenceParentIdHasValue
        {
            get { return _ConferenceParentIdHasValue; }
        }
        // SERIALIZATION
        protected override void AddMembers(JsonBuilder builder)
        {
            // Called first so the inherited members are added before the id, attributes and
            // conference parent id.
            base.AddMembers(builder);
            builder.AddMember(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_AttributesPropertyName, _Attributes, _AttributesHasValue, JsonBuilderOptions.None, dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeString));
            builder.AddMember(_ConferenceParentIdPropertyName, _ConferenceParentId, _ConferenceParentIdHasValue, JsonBuilderOptions.Ignorable, JsonBuilder.SerializeString);
        }                       
        // FACTORY METHODS
        public static QueueInteractionDataContract CreateFromJson(string json)
        {
            var rawObject = JsonParser.ParseObject(json);
            return QueueInteractionDataContract.ConvertFromJson(rawObject);
        }
        public static QueueInteractionDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            // A null type name, or one with no registered factory, falls through to the plain
            // constructor. For example, after RegisterSubtype("x", f), JSON typed "x" returns
            // f(json).
            if (type != null && _SubtypeFactories.TryGetValue(type, out var factory))
            {
                return factory(json);
            }
            return new QueueInteractionDataContract(json);
        }
        /// <summary>
        /// Declared below the methods that read it, but static field initializers run before those
        /// static methods can use it, so the lookup above never sees a null dictionary.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, QueueInteractionDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, QueueInteractionDataContract>>();
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, QueueInteractionDataContract> factory)
        {
            // Overwrites any factory already stored under typeName, so the last registration wins.
            _SubtypeFactories[typeName] = factory; 
        }
        // TO STRING
        public override string ToString()
        {
            // Unset fields print as <not set> and null-but-set fields print as empty quotes.
            // Attributes prints as the dictionary's type name, because Dictionary does not
            // override ToString.
            return string.Format("[QueueInteractionDataContract: InteractionId='{0}', Attributes='{1}', ConferenceParentId='{2}']", _InteractionIdHasValue ? global::System.Convert.ToString(_InteractionId) : "<not set>", _AttributesHasValue ? global::System.Convert.ToString(_Attributes) : "<not set>", _ConferenceParentIdHasValue ? global::System.Convert.ToString(_ConferenceParentId) : "<not set>");
        }
    }
    /// <summary>
    /// Carries the interaction id and attributes without a conference parent id;
    /// QueueContentsMessageDataContract uses it for changed interactions.
    /// </summary>
    public class InteractionDataContract : DataContractBase, IInteraction
    {
        // Properties
        private const string _InteractionIdPropertyName = "interactionId";
        private string _InteractionId;
        private bool _InteractionIdHasValue;
        private const string _AttributesPropertyName = "attributes";
        private global::System.Collections.Generic.Dictionary<string, string> _Attributes;
        private bool _AttributesHasValue;
        // CONSTRUCTORS
        public InteractionDataContract()
        {
        }
        protected InteractionDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.None, "InteractionDataContract");
            // Uses the same string-to-string conversion as QueueInteractionDataContract, and both
            // members use JsonBuilderOptions.None.
            json.SetValue(_AttributesPropertyName, v => Attributes = v, o => JsonConverters.ToDictionary<string>(o, JsonConverters.ToString), JsonBuilderOptions.None, "InteractionDataContract");
        }
        // VALUE PROPERTIES
        public global::System.String InteractionId
        {
            get { return _InteractionId; }
            set { _InteractionId = value; _InteractionIdHasValue = true; }
        }
        public bool InteractionIdHasValue
        {
            get { return _InteractionIdHasValue; }
        }
        public global::System.Collections.Generic.Dictionary<global::System.String, global::System.String> Attributes
        {
            get { return _Attributes; }
            set { _Attributes = value; _AttributesHasValue = true; }
        }
        public bool AttributesHasValue
        {
            get { return _AttributesHasValue; }
        }
        // SERIALIZATION
        protected override void AddMembers(JsonBuilder builder)
        {
            // Called first so the inherited members are added before the id and attributes.
            base.AddMembers(builder);
            builder.AddMember(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_AttributesPropertyName, _Attributes, _AttributesHasValue, JsonBuilderOptions.None, dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeString));
        }                       
        // FACTORY METHODS
        public static InteractionDataContract CreateFromJson(string json)
        {
            var rawObject = JsonParser.ParseObject(json);
            return InteractionDataContract.ConvertFromJson(rawObject);
        }
        public static InteractionDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            // A null type name, or one missing from this class's own registry, yields a plain
            // InteractionDataContract.
            if (type != null && _SubtypeFactories.TryGetValue(type, out var factory))
            {
                return factory(json);
            }
            return new InteractionDataContract(json);
        }
        /// <summary>
        /// A separate registry from QueueInteractionDataContract's, even though the two classes
        /// share member names.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionDataContract>>();
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionDataContract> factory)
        {
            // Overwrites any factory already stored under typeName.
            _SubtypeFactories[typeName] = factory; 
        }
        // TO STRING
        public override string ToString()
        {
            // Follows the same format rules as QueueInteractionDataContract.ToString: <not set>
            // for unset fields and the type name for the attribute dictionary.
            return string.Format("[InteractionDataContract: InteractionId='{0}', Attributes='{1}']", _InteractionIdHasValue ? global::System.Convert.ToString(_InteractionId) : "<not set>", _AttributesHasValue ? global::System.Convert.ToString(_Attributes) : "<not set>");
        }
    }
}
