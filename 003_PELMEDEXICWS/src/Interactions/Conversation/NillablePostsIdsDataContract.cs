/*
 * Wraps a single "posts" member, a list of post id strings, for reading from and writing to JSON.
 * Construction from JSON runs through ConvertFromJson, which uses a registered subtype factory
 * when the object's type name matches one and otherwise uses the protected constructor. The Posts
 * setter raises PostsHasValue, which AddMembers passes along with the list.
 */
namespace PELMEDEX.ICWS.Interactions.Conversation
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using PELMEDEX.WebServices.Core;
	using PELMEDEX.ICWS.Interactions.SocialMedia;

    public class NillablePostsIdsDataContract : DataContractBase
    {
        public NillablePostsIdsDataContract()
        {
        }
		
		protected NillablePostsIdsDataContract(IDictionary<string, object> json) : base(json)
        {
            // The list is converted element by element with the string converter before it reaches
            // the setter.
            json.SetValue(_PostsPropertyName, v => Posts = v, v0 => JsonConverters.ToList(v0, JsonConverters.ToString), contractName: "NillablePostsIdsDataContract");
        }

        public List<String> Posts
        {
            get
            {
                return _Posts;
            }

            set
            {
                _Posts = value;
                // A null list still counts as set, so a null assigned on purpose differs from one
                // never assigned.
                _PostsHasValue = true;
            }
        }

        public bool PostsHasValue
        {
            get
            {
                return _PostsHasValue;
            }
        }
		
		protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

			// The flag travels with the list, so the builder receives the set or unset state as
			// well as the value.
			builder.AddMember(_PostsPropertyName, Posts, PostsHasValue, serializer: list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        public static NillablePostsIdsDataContract CreateFromJson(String json)
        {
            // Parsing first and then delegating gives string input the same subtype dispatch as
            // dictionary input.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
		
		public static NillablePostsIdsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            String type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, NillablePostsIdsDataContract> factory;

            if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
            {
                return factory(json);
            }

            return new NillablePostsIdsDataContract(json);
        }
		
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, NillablePostsIdsDataContract> factory)
        {
            // Registering a name again replaces the previous factory.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Prints "<not set>" only when the setter never ran; otherwise it prints the list's
            // type name.
            return String.Format("[NillablePostsIdsDataContract: Posts='{0}']", _PostsHasValue ? Convert.ToString(_Posts) : "<not set>");
        }

        private static readonly Dictionary<String, Func<IDictionary<string, object>, NillablePostsIdsDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string, object>, NillablePostsIdsDataContract>>();

		private const String _PostsPropertyName = "posts";

        private List<String> _Posts;
        private bool _PostsHasValue;
    }
}
