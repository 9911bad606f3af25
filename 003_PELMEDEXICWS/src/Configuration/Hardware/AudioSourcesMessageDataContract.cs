namespace PELMEDEX.ICWS.Configuration.Hardware
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using PELMEDEX.ICWS.Messaging;
    using PELMEDEX.WebServices.Core;
    
    /// <summary>
    /// A AudioSourcesMessage.
    /// </summary>
    public class AudioSourcesMessageDataContract : MultipleSubscriptionMessageDataContract
    {
        /// <summary>
        /// A static dictionary mapping from subtype type (as defined by json __type member) to a subtype constructor.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AudioSourcesMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AudioSourcesMessageDataContract>>();
        
        /// <summary>
        /// Key names for the added, changed and removed lists are shared by reading and writing.
        /// </summary>
        private const string _AddedPropertyName = "added";
        
        private List<AudioSourceDataContract> _Added;
        
        private bool _AddedHasValue;
        
        private const string _ChangedPropertyName = "changed";
        
        private List<AudioSourceDataContract> _Changed;
        
        private bool _ChangedHasValue;
        
        private const string _RemovedPropertyName = "removed";
        
        /// <summary>
        /// Removed items are held only as strings, not whole AudioSourceDataContract objects.
        /// </summary>
        private List<String> _Removed;
        
        /// <summary>
        /// Each list has its own flag, so an empty list, a null list and an absent member stay
        /// distinct when written back.
        /// </summary>
        private bool _RemovedHasValue;
    
        /// <summary>
        /// Default constructor for AudioSourcesMessageDataContract DataContract.
        /// </summary>
        public AudioSourcesMessageDataContract()
        {
            // Same name this type has in the parent's static factory table, so serialized output
            // reads back as this type through the parent.
            __TypeValue = "urn:pelmedex.com:configuration.hardware:audioSourcesMessage";
        }
        
        /// <summary>
        /// Initialize instance from json dictionary.
        /// </summary>
        /// <param name="json">A json dictionary.</param>
        protected AudioSourcesMessageDataContract(IDictionary<string, object> json) : 
                base(json)
        {
            // Each element goes through AudioSourceDataContract.ConvertFromJson, so list items
            // also dispatch on their own __type.
            json.SetValue<List<AudioSourceDataContract>>(_AddedPropertyName, v => Added = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, AudioSourceDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "AudioSourcesMessageDataContract");
            json.SetValue<List<AudioSourceDataContract>>(_ChangedPropertyName, v => Changed = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, AudioSourceDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "AudioSourcesMessageDataContract");
            json.SetValue<List<String>>(_RemovedPropertyName, v => Removed = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.Default, "AudioSourcesMessageDataContract");
        }

        /// <summary>
        /// Gets or sets Added.
        /// </summary>
        public List<AudioSourceDataContract> Added
        {
            get { return _Added; }

            set
            {
                // Stores the caller's list reference without copying, so later changes by the
                // caller show up in this message.
                _Added = value;
                _AddedHasValue = true;
            }
        }
        
        /// <summary>
        /// Value indiciating if Added is set and contains a value.
        /// </summary>
        public bool AddedHasValue
        {
            get { return _AddedHasValue; }
        }

        /// <summary>
        /// Gets or sets Changed.
        /// </summary>
        public List<AudioSourceDataContract> Changed
        {
            get { return _Changed; }

            set
            {
                _Changed = value;
                _ChangedHasValue = true;
            }
        }
        
        /// <summary>
        /// Value indiciating if Changed is set and contains a value.
        /// </summary>
        public bool ChangedHasValue
        {
            get { return _ChangedHasValue; }
        }

        /// <summary>
        /// Gets or sets Removed.
        /// </summary>
        public List<String> Removed
        {
            get { return _Removed; }

            set
            {
                _Removed = value;
                _RemovedHasValue = true;
            }
        }
        
        /// <summary>
        /// Value indiciating if Removed is set and contains a value.
        /// </summary>
        public bool RemovedHasValue
        {
            get { return _RemovedHasValue; }
        }

        /// <summary>
        /// Adds serialized members to json string builder.
        /// </summary>
        /// <param name="builder">The json builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each list element is written as a full data contract, inside the base and
            // subscriptionId members already added.
            builder.AddMember<List<AudioSourceDataContract>>(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<List<AudioSourceDataContract>>(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<List<String>>(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        /// <summary>
        /// Creates a AudioSourcesMessageDataContract from a json string.
        /// </summary>
        /// <param name="json">A json string.</param>
        /// <returns>A new AudioSourcesMessageDataContract created from the given json string.</returns>
        public static AudioSourcesMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Constructor takes a json dictionary for internal use by subtypes that inherit from this class.
        /// </summary>
        /// <param name="json">A json dictionary.</param>
        /// <returns>A new AudioSourcesMessageDataContract created from the json dictionary.</returns>
        public static new AudioSourcesMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, AudioSourcesMessageDataContract> constructor;

            // Check for subtype with constructor; if found, the constructor will construct the instance for that type
            var subTypeName = json.GetTypeNameOrNull();
            // This type's table is empty at start and fills only through RegisterSubtype; until
            // then every object becomes this class.
            if (subTypeName != null && _SubtypeFactories.TryGetValue(subTypeName, out constructor))
                return constructor(json);
            
            return new AudioSourcesMessageDataContract(json);
        }

        /// <summary>
        /// Adds a constructor for a subtype with a json constructor (takes an IDictionary(string, object})).
        /// </summary>
        /// <param name="typeName">The subtype name (as defined by __type member).</param>
        /// <param name="factory">The conversion function that will be used to construct the instance (json to subtype).</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AudioSourcesMessageDataContract> factory)
        {
            // Registers up the chain, so MultipleSubscriptionMessageDataContract and
            // MessageDataContract also route this name.
            _SubtypeFactories[typeName] = factory;
            MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// ToString override.
        /// </summary>
        /// <returns>A string containing information about the object.</returns>
        public override string ToString()
        {                                                   
            // Convert.ToString on a List prints its type name, not its items, so this shows only
            // whether each list is set.
            return String.Format("[AudioSourcesMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? global::System.Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? global::System.Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? global::System.Convert.ToString(_Removed) : "<not set>");
        }
    }
}
