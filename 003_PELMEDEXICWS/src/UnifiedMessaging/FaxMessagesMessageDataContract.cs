/*
 * Moves one message's three fax lists between JSON and typed properties: added entries, changed
 * entries and removed strings. The protected JSON constructor fills each list through its property
 * setter. AddMembers writes the lists back after the base members. ConvertFromJson picks the
 * concrete class by looking up the JSON type name in a static factory table that RegisterSubtype
 * fills. Each list has a paired HasValue flag that its setter raises, and AddMembers and ToString
 * read that flag alongside the value.
 */
using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.UnifiedMessaging
{
	public class FaxMessagesMessageDataContract 
		: PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		#region Members and Constructors
		/// <summary>
		/// Maps a JSON type name to a factory for a class derived from this one; it is static, so
		/// all instances share it, and registering a name twice replaces the earlier factory.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FaxMessagesMessageDataContract>> _SubtypeFactories 
			= new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FaxMessagesMessageDataContract>>();

		/// <summary>
		/// The constructor and AddMembers both use these constants, so renaming one changes reading
		/// and writing together.
		/// </summary>
		private const string _FaxMessagesAddedPropertyName = "faxMessagesAdded";
		private const string _FaxMessagesChangedPropertyName = "faxMessagesChanged";
		private const string _FaxMessagesRemovedPropertyName = "faxMessagesRemoved";

		/// <summary>
		/// Each list is paired with a flag that tells "never assigned" apart from "assigned",
		/// including assigned null; only the property setters raise the flags.
		/// </summary>
		private global::System.Collections.Generic.List<FaxMessageAddedDataContract> _FaxMessagesAdded;
		private bool _FaxMessagesAddedHasValue;
		private global::System.Collections.Generic.List<FaxMessageDataContract> _FaxMessagesChanged;
		private bool _FaxMessagesChangedHasValue;
		private global::System.Collections.Generic.List<string> _FaxMessagesRemoved;
		private bool _FaxMessagesRemovedHasValue;


		/// <summary>
		/// Creates an instance of FaxMessagesMessageDataContract.
		/// </summary>
		public FaxMessagesMessageDataContract ()
		{
			__TypeValue = "urn:pelmedex.com:unifiedMessaging:faxMessagesMessage";
		}

		/// <summary>
		/// Converts from a json object to FaxMessagesMessageDataContract.
		/// </summary>
		protected FaxMessagesMessageDataContract (global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			// Each entry goes through FaxMessageAddedDataContract.ConvertFromJson, so an entry
			// whose type name is registered there comes back as that subclass. The value is
			// assigned through the property, which also raises FaxMessagesAddedHasValue.
			json.SetValue(_FaxMessagesAddedPropertyName, v => FaxMessagesAdded = v, (o0) => JsonConverters.ToList(o0, (o1) => JsonConverters.ToObject(o1, FaxMessageAddedDataContract.ConvertFromJson)), JsonBuilderOptions.AlwaysInclude, "FaxMessagesMessageDataContract");
			json.SetValue(_FaxMessagesChangedPropertyName, v => FaxMessagesChanged = v, (o0) => JsonConverters.ToList(o0, (o1) => JsonConverters.ToObject(o1, FaxMessageDataContract.ConvertFromJson)), JsonBuilderOptions.AlwaysInclude, "FaxMessagesMessageDataContract");
			// Removed entries are plain strings, so only JsonConverters.ToString is applied to
			// each item.
			json.SetValue(_FaxMessagesRemovedPropertyName, v => FaxMessagesRemoved = v, (o0) => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.AlwaysInclude, "FaxMessagesMessageDataContract");
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets FaxMessagesAdded.
		/// </summary>
		public global::System.Collections.Generic.List<FaxMessageAddedDataContract> FaxMessagesAdded
		{
			get
			{
				return _FaxMessagesAdded;
			}
			set
			{
				_FaxMessagesAdded = value;
				// Assigning null still counts as set, so AddMembers then receives a null list with
				// a true flag.
				_FaxMessagesAddedHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether FaxMessagesAdded has been set.
		/// </summary>
		public bool FaxMessagesAddedHasValue
		{
			get
			{
				return _FaxMessagesAddedHasValue;
			}
		}
		/// <summary>
		/// Gets or sets FaxMessagesChanged.
		/// </summary>
		public global::System.Collections.Generic.List<FaxMessageDataContract> FaxMessagesChanged
		{
			get
			{
				return _FaxMessagesChanged;
			}
			set
			{
				_FaxMessagesChanged = value;
				_FaxMessagesChangedHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether FaxMessagesChanged has been set.
		/// </summary>
		public bool FaxMessagesChangedHasValue
		{
			get
			{
				return _FaxMessagesChangedHasValue;
			}
		}
		/// <summary>
		/// Gets or sets FaxMessagesRemoved.
		/// </summary>
		public global::System.Collections.Generic.List<string> FaxMessagesRemoved
		{
			get
			{
				return _FaxMessagesRemoved;
			}
			set
			{
				_FaxMessagesRemoved = value;
				_FaxMessagesRemovedHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether FaxMessagesRemoved has been set.
		/// </summary>
		public bool FaxMessagesRemovedHasValue
		{
			get
			{
				return _FaxMessagesRemovedHasValue;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Serializes FaxMessagesMessageDataContract to JSON.
		/// </summary>
		protected override void AddMembers (PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);

			// Each list is written with its flag and the same AlwaysInclude option used when
			// reading. Items are serialized as data contracts, except the removed list, whose
			// items are serialized as strings.
			builder.AddMember(_FaxMessagesAddedPropertyName, _FaxMessagesAdded, _FaxMessagesAddedHasValue, JsonBuilderOptions.AlwaysInclude, (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_FaxMessagesChangedPropertyName, _FaxMessagesChanged, _FaxMessagesChangedHasValue, JsonBuilderOptions.AlwaysInclude, (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_FaxMessagesRemovedPropertyName, _FaxMessagesRemoved, _FaxMessagesRemovedHasValue, JsonBuilderOptions.AlwaysInclude, (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Creates an instance of FaxMessagesMessageDataContract from a json string.
		/// </summary>
		public static new FaxMessagesMessageDataContract CreateFromJson(string json)
		{
			var jsonObject = JsonParser.ParseObject(json);
			return ConvertFromJson(jsonObject);
		}
		/// <summary>
		/// Converts from a json object to FaxMessagesMessageDataContract.
		/// </summary>
		public static new FaxMessagesMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// If the type name is missing or has no registered factory, control falls through to
			// building this class directly.
			var type = json.GetTypeNameOrNull();
			Func<global::System.Collections.Generic.IDictionary<string, object>, FaxMessagesMessageDataContract> factory;
			// For example, after RegisterSubtype("x", f), JSON with type name "x" returns f(json),
			// and any other name returns new FaxMessagesMessageDataContract(json).
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
			{
				return factory(json);
			}

			return new FaxMessagesMessageDataContract(json);
		}
		/// <summary>
		/// Registers a subtype factory of FaxMessagesMessageDataContract.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, FaxMessagesMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Also passed to MessageDataContract.RegisterSubtype, so the parent's table holds the
			// same factory under the same name.
			PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns the string representation of FaxMessagesMessageDataContract.
		/// </summary>
		public override string ToString ()
		{
			// An unset list prints "<not set>". A set list prints whatever Convert.ToString
			// returns for it: for a List that is its type name rather than its items, and for null
			// it is an empty string.
			return string.Format(@"[FaxMessagesMessageDataContract: FaxMessagesAdded='{0}', FaxMessagesChanged='{1}', FaxMessagesRemoved='{2}']",
				_FaxMessagesAddedHasValue ? global::System.Convert.ToString(_FaxMessagesAdded) : "<not set>",
				_FaxMessagesChangedHasValue ? global::System.Convert.ToString(_FaxMessagesChanged) : "<not set>",
				_FaxMessagesRemovedHasValue ? global::System.Convert.ToString(_FaxMessagesRemoved) : "<not set>"
			);
		}
		#endregion
	}
}
