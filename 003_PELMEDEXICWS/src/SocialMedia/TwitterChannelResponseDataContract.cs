/*
 * Maps a Twitter channel record between a JSON object and typed properties: account and channel
 * ids, a name, keyword and handle lists, and two workgroup names. CreateFromJson parses text into
 * a dictionary and passes it to ConvertFromJson. ConvertFromJson either hands the dictionary to a
 * registered subtype factory or runs the protected constructor, which copies each member through
 * the property setters. Each property has a HasValue flag that its setter raises, and AddMembers
 * writes each member together with its flag, so serialization can tell an unset member from one
 * set to null. The subtype factory table is static and shared by all callers.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia
{
	public class TwitterChannelResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		private const string _AccountIdPropertyName = "accountId";

		private const string _ChannelIdPropertyName = "channelId";

		private const string _NamePropertyName = "name";

		private const string _KeywordsPropertyName = "keywords";

		private const string _HandlesPropertyName = "handles";

		private const string _SocialConversationWorkgroupPropertyName = "socialConversationWorkgroup";

		private const string _SocialDirectMessageWorkgroupPropertyName = "socialDirectMessageWorkgroup";

		/// <summary>
		/// Each value field is paired with the bool field below it, and only the property setter
		/// changes both. A field assigned null through its setter therefore still counts as set.
		/// </summary>
		private string _AccountId;

		private bool _AccountIdHasValue;

		private string _ChannelId;

		private bool _ChannelIdHasValue;

		private string _Name;

		private bool _NameHasValue;

		private List<string> _Keywords;

		private bool _KeywordsHasValue;

		private List<string> _Handles;

		private bool _HandlesHasValue;

		private string _SocialConversationWorkgroup;

		private bool _SocialConversationWorkgroupHasValue;

		private string _SocialDirectMessageWorkgroup;

		private bool _SocialDirectMessageWorkgroupHasValue;

		/// <summary>
		/// Leaves every HasValue flag false, so AddMembers passes false for each member until its
		/// property is assigned.
		/// </summary>
		public TwitterChannelResponseDataContract()
		{
		}

		/// <summary>
		/// Runs the base constructor on the same dictionary first, then reads each of the seven
		/// keys. The lambdas assign through the public properties, so any member read also has its
		/// HasValue flag raised.
		/// </summary>
		protected TwitterChannelResponseDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<string>("accountId", (string v) => this.AccountId = v, JsonConverters.ToString, JsonBuilderOptions.None, "TwitterChannelResponseDataContract");
			json.SetValue<string>("channelId", (string v) => this.ChannelId = v, JsonConverters.ToString, JsonBuilderOptions.None, "TwitterChannelResponseDataContract");
			json.SetValue<string>("name", (string v) => this.Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "TwitterChannelResponseDataContract");
			// The list converter applies JsonConverters.ToString to each element, so keywords
			// arrive as a List<string> built item by item; handles on the next line are read the
			// same way.
			json.SetValue<List<string>>("keywords", (List<string> v) => this.Keywords = v, (object o0) => JsonConverters.ToList<string>(o0, new Converter<string>(JsonConverters.ToString)), JsonBuilderOptions.None, "TwitterChannelResponseDataContract");
			json.SetValue<List<string>>("handles", (List<string> v) => this.Handles = v, (object o0) => JsonConverters.ToList<string>(o0, new Converter<string>(JsonConverters.ToString)), JsonBuilderOptions.None, "TwitterChannelResponseDataContract");
			json.SetValue<string>("socialConversationWorkgroup", (string v) => this.SocialConversationWorkgroup = v, JsonConverters.ToString, JsonBuilderOptions.None, "TwitterChannelResponseDataContract");
			// socialDirectMessageWorkgroup is the only member read with
			// JsonBuilderOptions.Ignorable rather than None, and AddMembers passes the same option
			// when writing it.
			json.SetValue<string>("socialDirectMessageWorkgroup", (string v) => this.SocialDirectMessageWorkgroup = v, JsonConverters.ToString, JsonBuilderOptions.Ignorable, "TwitterChannelResponseDataContract");
		}

		/// <summary>
		/// Setting this, even to null, sets AccountIdHasValue to true, and nothing in this class
		/// clears the flag afterwards; the other properties follow the same pattern.
		/// </summary>
		public string AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				this._AccountId = value;
				this._AccountIdHasValue = true;
			}
		}

		public bool AccountIdHasValue
		{
			get
			{
				return this._AccountIdHasValue;
			}
		}

		public string ChannelId
		{
			get
			{
				return this._ChannelId;
			}
			set
			{
				this._ChannelId = value;
				this._ChannelIdHasValue = true;
			}
		}

		public bool ChannelIdHasValue
		{
			get
			{
				return this._ChannelIdHasValue;
			}
		}

		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				this._Name = value;
				this._NameHasValue = true;
			}
		}

		public bool NameHasValue
		{
			get
			{
				return this._NameHasValue;
			}
		}

		public List<string> Keywords
		{
			get
			{
				return this._Keywords;
			}
			set
			{
				this._Keywords = value;
				this._KeywordsHasValue = true;
			}
		}

		public bool KeywordsHasValue
		{
			get
			{
				return this._KeywordsHasValue;
			}
		}

		public List<string> Handles
		{
			get
			{
				return this._Handles;
			}
			set
			{
				this._Handles = value;
				this._HandlesHasValue = true;
			}
		}

		public bool HandlesHasValue
		{
			get
			{
				return this._HandlesHasValue;
			}
		}

		public string SocialConversationWorkgroup
		{
			get
			{
				return this._SocialConversationWorkgroup;
			}
			set
			{
				this._SocialConversationWorkgroup = value;
				this._SocialConversationWorkgroupHasValue = true;
			}
		}

		public bool SocialConversationWorkgroupHasValue
		{
			get
			{
				return this._SocialConversationWorkgroupHasValue;
			}
		}

		public string SocialDirectMessageWorkgroup
		{
			get
			{
				return this._SocialDirectMessageWorkgroup;
			}
			set
			{
				this._SocialDirectMessageWorkgroup = value;
				this._SocialDirectMessageWorkgroupHasValue = true;
			}
		}

		public bool SocialDirectMessageWorkgroupHasValue
		{
			get
			{
				return this._SocialDirectMessageWorkgroupHasValue;
			}
		}

		/// <summary>
		/// Adds the base members before this type's own. Each field is then passed with its
		/// HasValue flag and a serializer, and the two lists are serialized element by element with
		/// SerializeString.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>("accountId", this._AccountId, this._AccountIdHasValue, JsonBuilderOptions.None, new Func<string, string>(JsonBuilder.SerializeString));
			builder.AddMember<string>("channelId", this._ChannelId, this._ChannelIdHasValue, JsonBuilderOptions.None, new Func<string, string>(JsonBuilder.SerializeString));
			builder.AddMember<string>("name", this._Name, this._NameHasValue, JsonBuilderOptions.None, new Func<string, string>(JsonBuilder.SerializeString));
			builder.AddMember<List<string>>("keywords", this._Keywords, this._KeywordsHasValue, JsonBuilderOptions.None, (List<string> list0) => JsonBuilder.SerializeList<string>(list0, new Func<string, string>(JsonBuilder.SerializeString)));
			builder.AddMember<List<string>>("handles", this._Handles, this._HandlesHasValue, JsonBuilderOptions.None, (List<string> list0) => JsonBuilder.SerializeList<string>(list0, new Func<string, string>(JsonBuilder.SerializeString)));
			builder.AddMember<string>("socialConversationWorkgroup", this._SocialConversationWorkgroup, this._SocialConversationWorkgroupHasValue, JsonBuilderOptions.None, new Func<string, string>(JsonBuilder.SerializeString));
			builder.AddMember<string>("socialDirectMessageWorkgroup", this._SocialDirectMessageWorkgroup, this._SocialDirectMessageWorkgroupHasValue, JsonBuilderOptions.Ignorable, new Func<string, string>(JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Parses the text with JsonParser.ParseObject and delegates to ConvertFromJson, so
		/// registered subtypes apply to string input as well.
		/// </summary>
		public static TwitterChannelResponseDataContract CreateFromJson(string json)
		{
			return TwitterChannelResponseDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// When GetTypeNameOrNull returns a name that RegisterSubtype stored, that factory builds
		/// the result and may return a derived type. A null or unregistered name falls back to this
		/// class's protected constructor.
		/// </summary>
		public static TwitterChannelResponseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string text = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, TwitterChannelResponseDataContract> factory;
			if (text != null && TwitterChannelResponseDataContract._SubtypeFactories.TryGetValue(text, out factory))
			{
				return factory(json);
			}
			return new TwitterChannelResponseDataContract(json);
		}

		/// <summary>
		/// Uses the dictionary indexer, so registering the same name again replaces the earlier
		/// factory. A null typeName makes the Dictionary throw ArgumentNullException.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TwitterChannelResponseDataContract> factory)
		{
			TwitterChannelResponseDataContract._SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Prints &lt;not set&gt; for each member whose flag is false. The two lists go through
		/// Convert.ToString, which for a List&lt;string&gt; yields the type name rather than the
		/// items.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[TwitterChannelResponseDataContract: AccountId='{0}', ChannelId='{1}', Name='{2}', Keywords='{3}', Handles='{4}', SocialConversationWorkgroup='{5}', SocialDirectMessageWorkgroup='{6}']", new object[]
			{
				this._AccountIdHasValue ? Convert.ToString(this._AccountId) : "<not set>",
				this._ChannelIdHasValue ? Convert.ToString(this._ChannelId) : "<not set>",
				this._NameHasValue ? Convert.ToString(this._Name) : "<not set>",
				this._KeywordsHasValue ? Convert.ToString(this._Keywords) : "<not set>",
				this._HandlesHasValue ? Convert.ToString(this._Handles) : "<not set>",
				this._SocialConversationWorkgroupHasValue ? Convert.ToString(this._SocialConversationWorkgroup) : "<not set>",
				this._SocialDirectMessageWorkgroupHasValue ? Convert.ToString(this._SocialDirectMessageWorkgroup) : "<not set>"
			});
		}

		/// <summary>
		/// Shared across all instances and calls; RegisterSubtype is the only method that fills it,
		/// and ConvertFromJson reads it.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, TwitterChannelResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TwitterChannelResponseDataContract>>();
	}
}
