using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.UnifiedMessaging
{
	/// <summary>
	/// Subscription-state message for fax messages; it adds no members and is told apart from other
	/// subscription states only by its type name.
	/// </summary>
	public class FaxMessageSubscriptionStateMessageDataContract 
		: PELMEDEX.ICWS.Messaging.SubscriptionStateMessageDataContract
	{
		#region Members and Constructors
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FaxMessageSubscriptionStateMessageDataContract>> _SubtypeFactories 
			= new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FaxMessageSubscriptionStateMessageDataContract>>();

		/// <summary>
		/// Creates an instance of FaxMessageSubscriptionStateMessageDataContract.
		/// </summary>
		public FaxMessageSubscriptionStateMessageDataContract ()
		{
			// Overrides the type name set by the base constructor so serialization writes the
			// fax-specific name.
			__TypeValue = "urn:pelmedex.com:unifiedMessaging:faxMessageSubscriptionStateMessage";
		}

		/// <summary>
		/// Converts from a json object to FaxMessageSubscriptionStateMessageDataContract.
		/// </summary>
		protected FaxMessageSubscriptionStateMessageDataContract (global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
		}

		#endregion

		#region Methods
		/// <summary>
		/// Serializes FaxMessageSubscriptionStateMessageDataContract to JSON.
		/// </summary>
		protected override void AddMembers (PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);

		}

		/// <summary>
		/// Creates an instance of FaxMessageSubscriptionStateMessageDataContract from a json string.
		/// </summary>
		public static new FaxMessageSubscriptionStateMessageDataContract CreateFromJson(string json)
		{
			var jsonObject = JsonParser.ParseObject(json);
			return ConvertFromJson(jsonObject);
		}
		/// <summary>
		/// Converts from a json object to FaxMessageSubscriptionStateMessageDataContract.
		/// </summary>
		public static new FaxMessageSubscriptionStateMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// Without a registered subtype for the type name, a plain instance of this class is
			// built from the JSON.
			var type = json.GetTypeNameOrNull();
			Func<global::System.Collections.Generic.IDictionary<string, object>, FaxMessageSubscriptionStateMessageDataContract> factory;
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
			{
				return factory(json);
			}

			return new FaxMessageSubscriptionStateMessageDataContract(json);
		}
		/// <summary>
		/// Registers a subtype factory of FaxMessageSubscriptionStateMessageDataContract.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, FaxMessageSubscriptionStateMessageDataContract> factory)
		{
			// Duplicate type names overwrite silently; the registration is also passed to
			// SubscriptionStateMessageDataContract so base-level parsing finds it.
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Messaging.SubscriptionStateMessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns the string representation of FaxMessageSubscriptionStateMessageDataContract.
		/// </summary>
		public override string ToString ()
		{
			// Inherited subscription-state members are not included in this text.
			return @"[FaxMessageSubscriptionStateMessageDataContract]";
		}
		#endregion
	}
}
