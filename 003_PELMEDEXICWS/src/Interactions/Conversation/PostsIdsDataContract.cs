/*
 * Carries a list of post ids to and from JSON under the "posts" member. It records whether the
 * list was ever assigned and passes that flag to the JSON builder. ConvertFromJson builds an
 * instance from parsed JSON and hands off to a registered subtype factory when the JSON names one.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Conversation
{
	public class PostsIdsDataContract : DataContractBase
	{
		public PostsIdsDataContract()
		{
		}

		/// <summary>
		/// Hands SetValue the "posts" key, a converter that turns each item into a string, and the
		/// Posts setter. Whenever SetValue invokes that action, PostsHasValue becomes true.
		/// </summary>
		protected PostsIdsDataContract(IDictionary<string, object> json) : base(json)
		{
			Action<List<string>> action = (List<string> list) => Posts = list;
			json.SetValue<List<string>>(_PostsPropertyName, action, (object value) => JsonConverters.ToList<string>(value, new Converter<string>(JsonConverters.ToString)), JsonBuilderOptions.Default, "PostsIdsDataContract");
		}

		private const string _PostsPropertyName = "posts";

		private List<string> _Posts;

		private bool _PostsHasValue;

		public List<string> Posts
		{
			get
			{
				return _Posts;
			}
			set
			{
				// Any assignment, null included, marks the list as set, and nothing resets the
				// flag.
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
			builder.AddMember<List<string>>("posts", _Posts, _PostsHasValue, JsonBuilderOptions.Default, (List<string> list) => JsonBuilder.SerializeList<string>(list, JsonBuilder.SerializeString));
		}

		public static PostsIdsDataContract CreateFromJson(string json)
		{
			return PostsIdsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// When the JSON carries a type name registered through RegisterSubtype, that factory
		/// builds the object. An unknown or absent name falls back to this class.
		/// </summary>
		public static PostsIdsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeNameOrNull = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PostsIdsDataContract> func;
			if (typeNameOrNull != null && PostsIdsDataContract._SubtypeFactories.TryGetValue(typeNameOrNull, out func))
			{
				return func(json);
			}
			return new PostsIdsDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PostsIdsDataContract> factory)
		{
			// Registering the same name again replaces the earlier factory.
			PostsIdsDataContract._SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Shows "<not set>" until Posts is assigned; a list assigned as null prints as an
			// empty value.
			return string.Format("[PostsIdsDataContract: Posts='{0}']", _PostsHasValue ? Convert.ToString(_Posts) : "<not set>");
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, PostsIdsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PostsIdsDataContract>>();
	}
}
