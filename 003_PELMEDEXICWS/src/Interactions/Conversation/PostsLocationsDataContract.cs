/*
 * Holds the "posts" list of PostLocationDataContract items that the locate-posts call returns and
 * converts it to and from JSON. Each item is parsed through
 * PostLocationDataContract.ConvertFromJson and written back through the builder's data-contract
 * serializer. A flag records whether the list was ever assigned. Parsing goes through
 * ConvertFromJson, which can hand off to a subtype factory registered under the JSON's type name.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Conversation
{
	public class PostsLocationsDataContract : DataContractBase
	{
		public PostsLocationsDataContract()
		{
		}

		protected PostsLocationsDataContract(IDictionary<string, object> json) : base(json)
		{
			Action<List<PostLocationDataContract>> action = (List<PostLocationDataContract> list) => Posts = list;
			// Each list item is turned into a PostLocationDataContract by that type's own
			// ConvertFromJson. The result is assigned through the Posts setter, which marks
			// PostsHasValue.
			json.SetValue<List<PostLocationDataContract>>(_PostsPropertyName, action, (object value) => JsonConverters.ToList<PostLocationDataContract>(value, (object item) => JsonConverters.ToObject<PostLocationDataContract>(item, new ObjectConverter<PostLocationDataContract>(PostLocationDataContract.ConvertFromJson))), JsonBuilderOptions.Default, "PostsLocationsDataContract");
		}

		private const string _PostsPropertyName = "posts";

		private List<PostLocationDataContract> _Posts;

		private bool _PostsHasValue;

		public List<PostLocationDataContract> Posts
		{
			get
			{
				return _Posts;
			}
			set
			{
				// Setting Posts, even to null, sets PostsHasValue to true, and it is never reset.
				_Posts = value;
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
			// Passes the has-value flag along with the list, so the builder knows whether Posts
			// was ever assigned.
			builder.AddMember<List<PostLocationDataContract>>("posts", _Posts, _PostsHasValue, JsonBuilderOptions.Default, (List<PostLocationDataContract> list) => JsonBuilder.SerializeList<PostLocationDataContract>(list, JsonBuilder.SerializeDataContract));
		}

		public static PostsLocationsDataContract CreateFromJson(string json)
		{
			return PostsLocationsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static PostsLocationsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeNameOrNull = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PostsLocationsDataContract> func;
			// A type name with no registered factory, or no type name at all, yields a plain
			// PostsLocationsDataContract.
			if (typeNameOrNull != null && PostsLocationsDataContract._SubtypeFactories.TryGetValue(typeNameOrNull, out func))
			{
				return func(json);
			}
			return new PostsLocationsDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PostsLocationsDataContract> factory)
		{
			// A later registration under the same name overwrites the earlier one.
			PostsLocationsDataContract._SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Prints "<not set>" until Posts is assigned; an assigned null list shows as an empty
			// value.
			return string.Format("[PostsLocationsDataContract: Posts='{0}']", _PostsHasValue ? Convert.ToString(_Posts) : "<not set>");
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, PostsLocationsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PostsLocationsDataContract>>();
	}
}
