using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.UnifiedMessaging
{
	/// <summary>
	/// Subscription-state message for message-waiting notices; it adds no members and is
	/// distinguished only by its type name.
	/// </summary>
	public class MwiSubscriptionStateMessageDataContract 
		: PELMEDEX.ICWS.Messaging.SubscriptionStateMessageDataContract
	{
		#region Members and Constructors
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, MwiSubscriptionStateMessageDataContract>> _SubtypeFactories 
			= new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, MwiSubscriptionStateMessageDataContract>>();

		/// <summary>
		/// Creates an instance of MwiSubscriptionStateMessageDataContract.
		/// </summary>
		public MwiSubscriptionStateMessageDataContract ()
		{
			// Overrides the base constructor's type name so serialization writes the
			// message-waiting subscription name.
			__TypeValue = "urn:pelmedex.com:unifiedMessaging:mwiSubscriptionStateMessage";
		}

		/// <summary>
		/// Converts from a json object to MwiSubscriptionStateMessageDataContract.
		/// </summary>
		protected MwiSubscriptionStateMessageDataContract (global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
		}

		#endregion

		#region Methods
		/// <summary>
		/// Serializes MwiSubscriptionStateMessageDataContract to JSON.
		/// </summary>
		protected override void AddMembers (PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);

		}

		/// <summary>
		/// Creates an instance of MwiSubscriptionStateMessageDataContract from a json string.
		/// </summary>
		public static new MwiSubscriptionStateMessageDataContract CreateFromJson(string json)
		{
			var jsonObject = JsonParser.ParseObject(json);
			return ConvertFromJson(jsonObject);
		}
		/// <summary>
		/// Converts from a json object to MwiSubscriptionStateMessageDataContract.
		/// </summary>
		public static new MwiSubscriptionStateMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// Unknown or missing type names produce a plain
			// MwiSubscriptionStateMessageDataContract.
			var type = json.GetTypeNameOrNull();
			Func<global::System.Collections.Generic.IDictionary<string, object>, MwiSubscriptionStateMessageDataContract> factory;
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
			{
				return factory(json);
			}

			return new MwiSubscriptionStateMessageDataContract(json);
		}
		/// <summary>
		/// Registers a subtype factory of MwiSubscriptionStateMessageDataContract.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, MwiSubscriptionStateMessageDataContract> factory)
		{
			// Last registration for a type name wins; it is also passed to
			// SubscriptionStateMessageDataContract so base-level parsing finds it.
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Messaging.SubscriptionStateMessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns the string representation of MwiSubscriptionStateMessageDataContract.
		/// </summary>
		public override string ToString ()
		{
			// The text leaves out the inherited subscription-state members.
			return @"[MwiSubscriptionStateMessageDataContract]";
		}
		#endregion
	}
}
