using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

#pragma warning disable 1591

namespace PELMEDEX.ICWS.Activations
{
    /// <summary>
    /// The WorkgroupActivationMessage represents a change or notification about
    /// the set of activations for a given workgroup. Messages are sent to users
    /// who are part of a subscription.
    /// </summary>
    public class WorkgroupActivationMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
    {
        ///<summary>
        /// Creates a new instance of the object
        /// </summary>
        public WorkgroupActivationMessageDataContract()
        {
            // The type name is fixed here so a serialized message carries it and ConvertFromJson
            // on the receiving side can route it to a registered subtype factory.
            __TypeValue = "urn:pelmedex.com:activations:workgroupActivationMessage";
        }

        /// <summary>
        /// Creates a new instance of the object from JSON
        /// <param name="json">The dictionary of the JSON values to load</param>
        /// </summary>
        protected WorkgroupActivationMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each field is read through its setter, so a key present in the JSON marks the field
            // as set; an absent key leaves its HasValue flag false.
            json.SetValue(_SubscriptionIdPropertyName, v => SubscriptionId = v, JsonConverters.ToString, JsonBuilderOptions.None, "WorkgroupActivationMessageDataContract");
            json.SetValue(_WorkgroupIdPropertyName, v => WorkgroupId = v, JsonConverters.ToString, JsonBuilderOptions.None, "WorkgroupActivationMessageDataContract");
            // Keys are user ids mapped to their new activation state; only the users whose state
            // changed appear here.
            json.SetValue(_ActivationsChangedPropertyName, v => ActivationsChanged = v, o0 =>  { return JsonConverters.ToDictionary<bool>(o0, JsonConverters.ToBoolean); }, JsonBuilderOptions.None, "WorkgroupActivationMessageDataContract");
        }

        /// <summary>Gets or sets the SubscriptionId</summary>
        /// <value>The SubscriptionId</value>
        public string SubscriptionId
        {
            get
            {
                return _SubscriptionId;
            }
            set
            {
                _SubscriptionId = value;
                // Setting the property, even to null, marks it as set, and there is no way to
                // unset it; a null assigned here is still written out by AddMembers.
                _SubscriptionIdHasValue = true;
            }
        }
        /// <summary>Gets a value indicating whether the SubscriptionId has a value</summary>
        /// <value>true if the SubscriptionId has a value; otherwise, false</value>
        public bool SubscriptionIdHasValue { get { return _SubscriptionIdHasValue; } }

        /// <summary>Gets or sets the WorkgroupId</summary>
        /// <value>The WorkgroupId</value>
        public string WorkgroupId
        {
            get
            {
                return _WorkgroupId;
            }
            set
            {
                _WorkgroupId = value;
                _WorkgroupIdHasValue = true;
            }
        }
        /// <summary>Gets a value indicating whether the WorkgroupId has a value</summary>
        /// <value>true if the WorkgroupId has a value; otherwise, false</value>
        public bool WorkgroupIdHasValue { get { return _WorkgroupIdHasValue; } }

        /// <summary>Gets or sets the ActivationsChanged</summary>
        /// <value>The ActivationsChanged</value>
        public Dictionary<string, bool> ActivationsChanged
        {
            get
            {
                return _ActivationsChanged;
            }
            set
            {
                _ActivationsChanged = value;
                _ActivationsChangedHasValue = true;
            }
        }
        /// <summary>Gets a value indicating whether the ActivationsChanged has a value</summary>
        /// <value>true if the ActivationsChanged has a value; otherwise, false</value>
        public bool ActivationsChangedHasValue { get { return _ActivationsChangedHasValue; } }

        /// <summary>
        /// Adds the members in sequence for JSON enabling internal usage
        /// </summary>
        /// <param name="builder">The JSON builder to use</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first so the type name and inherited fields precede this
            // class's fields in the output object.
            base.AddMembers(builder);
            // Fields whose HasValue flag is false are passed with that flag, so a field never
            // assigned stays out of the JSON rather than being written as null.
            builder.AddMember(_SubscriptionIdPropertyName, _SubscriptionId, _SubscriptionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_WorkgroupIdPropertyName, _WorkgroupId, _WorkgroupIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ActivationsChangedPropertyName, _ActivationsChanged, _ActivationsChangedHasValue, JsonBuilderOptions.None, dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeBoolean));
        }

        /// <summary>
        /// Creates the data contract from JSON
        /// <param name="json">The JSON to use to create the data contract</param>
        /// </summary>
        public static WorkgroupActivationMessageDataContract CreateFromJson(string json)
        {
            // ParseObject assumes the JSON text is an object; a top-level array or scalar fails
            // here with ArgumentException rather than in ConvertFromJson.
            var dictionary = JsonParser.ParseObject(json);
            return ConvertFromJson(dictionary);
        }

        /// <summary>
        /// Converts the object to its data contract from JSON
        /// <param name="json">The JSON to use to create the data contract</param>
        /// </summary>
        public static WorkgroupActivationMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WorkgroupActivationMessageDataContract> factory;
            // A missing type name or one with no registered factory falls back to this class, so
            // unknown subtypes still load as the base message.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new WorkgroupActivationMessageDataContract(json);
        }

        private const string _SubscriptionIdPropertyName = "subscriptionId";
        private const string _WorkgroupIdPropertyName = "workgroupId";
        private const string _ActivationsChangedPropertyName = "activationsChanged";

        private string _SubscriptionId;
        private bool _SubscriptionIdHasValue;
        private string _WorkgroupId;
        private bool _WorkgroupIdHasValue;
        private Dictionary<string, bool> _ActivationsChanged;
        private bool _ActivationsChangedHasValue;

        private static readonly Dictionary<string, Func<IDictionary<string, Object>, WorkgroupActivationMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, WorkgroupActivationMessageDataContract>>();

        /// <summary>
        /// Registers the provided type as a derived type of json
        /// </summary>
        /// <param name="typeName">The name of the derived type</param>
        /// <param name="factory">The factory method used to create the instance of the derived type</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, WorkgroupActivationMessageDataContract> factory)
        {
            // Registering the same name again replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
            // The factory is also registered with the base message type so that parsing through
            // MessageDataContract yields this subtype too.
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // Unset fields print as "<not set>", which keeps them distinct from a field set to
            // null, shown as an empty string.
            return string.Format("[WorkgroupActivationMessageDataContract: SubscriptionId='{0}', WorkgroupId='{1}', ActivationsChanged='{2}']", (_SubscriptionIdHasValue ? Convert.ToString(_SubscriptionId) : "<not set>"), (_WorkgroupIdHasValue ? Convert.ToString(_WorkgroupId) : "<not set>"), (_ActivationsChangedHasValue ? Convert.ToString(_ActivationsChanged) : "<not set>"));
        }
    }
}
