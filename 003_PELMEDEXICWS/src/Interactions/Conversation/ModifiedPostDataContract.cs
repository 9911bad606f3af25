/*
 * Maps a JSON object for one changed post, its nested content object and its post id, to typed
 * properties and back. Reading builds the content through ContentDataContract.ConvertFromJson, so
 * that type's own subtype registry decides which class the content becomes. Each setter raises a
 * HasValue flag that AddMembers passes along with the value when writing.
 */
namespace PELMEDEX.ICWS.Interactions.Conversation
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
	using PELMEDEX.ICWS.Interactions.SocialMedia;

    public class ModifiedPostDataContract : DataContractBase, IContentObject
    {
        public ModifiedPostDataContract()
        {
        }
		
		protected ModifiedPostDataContract(IDictionary<string, object> json) : base(json)
        {
            // Content is converted as a nested object with ContentDataContract's converter, while
            // the post id is read as a plain string.
            json.SetValue(_ContentPropertyName, v => Content = v, v0 => JsonConverters.ToObject(v0, ContentDataContract.ConvertFromJson), contractName: "ModifiedPostDataContract");
			json.SetValue(_PostIdPropertyName, v => PostId = v, JsonConverters.ToString, contractName: "ModifiedPostDataContract");
        }

        public ContentDataContract Content
        {
            get
            {
                return _Content;
            }

            set
            {
                // Assigning null still marks Content as set.
                _Content = value;
                _ContentHasValue = true;
            }
        }

        public bool ContentHasValue
        {
            get
            {
                return _ContentHasValue;
            }
        }

		public String PostId
        {
            get
            {
                return _PostId;
            }

            set
            {
                _PostId = value;
                _PostIdHasValue = true;
            }
        }

        public bool PostIdHasValue
        {
            get
            {
                return _PostIdHasValue;
            }
        }
		
		protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // Content goes out through the data-contract serializer, mirroring the object
            // conversion used when reading.
            builder.AddMember(_ContentPropertyName, Content, ContentHasValue, serializer: JsonBuilder.SerializeDataContract);
            builder.AddMember(_PostIdPropertyName, PostId, PostIdHasValue, serializer: JsonBuilder.SerializeString);
        }

        public static ModifiedPostDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
		
		public static ModifiedPostDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            String type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ModifiedPostDataContract> factory;

            // Construction is diverted only for a non-null type name that has a registered
            // factory; otherwise this class is built from the dictionary.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
            {
                return factory(json);
            }

            return new ModifiedPostDataContract(json);
        }
		
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ModifiedPostDataContract> factory)
        {
            // A later registration under the same name overwrites the earlier one.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return String.Format("[ModifiedPostDataContract: Content='{0}', PostId='{1}']", _ContentHasValue ? Convert.ToString(_Content) : "<not set>", _PostIdHasValue ? Convert.ToString(_PostId) : "<not set>");
        }

        /// <summary>
        /// This registry belongs to this class alone and is separate from the registries of the
        /// other contracts.
        /// </summary>
        private static readonly Dictionary<String, Func<IDictionary<string, object>, ModifiedPostDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string, object>, ModifiedPostDataContract>>();

		private const String _ContentPropertyName = "content";
		private const String _PostIdPropertyName = "postId";

        private ContentDataContract _Content;
        private bool _ContentHasValue;
        private String _PostId;
        private bool _PostIdHasValue;
    }
}
