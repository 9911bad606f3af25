/*
 * Represents a message, typed by a URN, that reports changed posts for one interaction: an
 * interaction id plus a list of ModifiedPostDataContract entries. It extends MessageDataContract
 * and hides that class's static CreateFromJson, ConvertFromJson and RegisterSubtype with versions
 * typed to this class. Reading converts every list element through
 * ModifiedPostDataContract.ConvertFromJson, which in turn converts each entry's content, so one
 * call parses the whole nested tree.
 */
namespace PELMEDEX.ICWS.Interactions.Conversation
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using PELMEDEX.WebServices.Core;
	using PELMEDEX.ICWS.Interactions.SocialMedia;

    public class ModifiedPostsDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
    {
        public ModifiedPostsDataContract()
        {
			// Only the parameterless constructor assigns the URN; the JSON constructor does not
			// assign it here.
			__TypeValue = "urn:pelmedex.com:interactions.conversation:modifiedPosts";
        }
		
		protected ModifiedPostsDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, contractName: "ModifiedPostsDataContract");
			// Every list element passes through ModifiedPostDataContract.ConvertFromJson, so
			// subtypes registered there apply to each entry.
			json.SetValue(_ChangesPropertyName, v => Changes = v, v0 => JsonConverters.ToList(v0, v1 => JsonConverters.ToObject(v1, ModifiedPostDataContract.ConvertFromJson)), contractName: "ModifiedPostsDataContract");
        }

        public String InteractionId
        {
            get
            {
                return _InteractionId;
            }

            set
            {
                _InteractionId = value;
                _InteractionIdHasValue = true;
            }
        }

        public bool InteractionIdHasValue
        {
            get
            {
                return _InteractionIdHasValue;
            }
        }

		public List<ModifiedPostDataContract> Changes
        {
            get
            {
                return _Changes;
            }

            set
            {
                // Assigning null or an empty list both mark Changes as set.
                _Changes = value;
                _ChangesHasValue = true;
            }
        }

        public bool ChangesHasValue
        {
            get
            {
                return _ChangesHasValue;
            }
        }
		
		protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_InteractionIdPropertyName, InteractionId, InteractionIdHasValue, serializer: JsonBuilder.SerializeString);
            // Each change is written as a nested data contract inside the list.
            builder.AddMember(_ChangesPropertyName, Changes, ChangesHasValue, serializer: list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// These statics are declared new, so a call made through MessageDataContract binds to the
        /// base versions, not these; the compile-time type at the call site makes the choice.
        /// </summary>
        public new static ModifiedPostsDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
		
		public new static ModifiedPostsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            String type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ModifiedPostsDataContract> factory = null;

            if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
            {
                return factory(json);
            }

            return new ModifiedPostsDataContract(json);
        }
		
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ModifiedPostsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // The factory is also passed to MessageDataContract.RegisterSubtype, so a single call
            // registers the subtype here and with the base class.
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Changes prints as the list's type name, not its entries.
            return String.Format("[ModifiedPostsDataContract: InteractionId='{0}', Changes='{1}']", _InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>", _ChangesHasValue ? Convert.ToString(_Changes) : "<not set>");
        }

        private static readonly Dictionary<String, Func<IDictionary<string, object>, ModifiedPostsDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string, object>, ModifiedPostsDataContract>>();

		private const String _InteractionIdPropertyName = "interactionId";
		private const String _ChangesPropertyName = "changes";

        private String _InteractionId;
        private bool _InteractionIdHasValue;
        private List<ModifiedPostDataContract> _Changes;
        private bool _ChangesHasValue;
    }
}
