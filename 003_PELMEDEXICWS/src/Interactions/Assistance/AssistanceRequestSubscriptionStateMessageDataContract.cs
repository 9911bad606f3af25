using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Interactions.Assistance
{
	/// <summary>
	/// A message indicating the current state of one or more subscriptions related to Interactions Assistance (for supervisors), and the error that caused the failure, if applicable.
	/// </summary>
	public class AssistanceRequestSubscriptionStateMessageDataContract : SubscriptionStateMessageDataContract
	{
		/// <summary>
		/// Creates an instance.
		/// </summary>
		public AssistanceRequestSubscriptionStateMessageDataContract()
			: base()
		{
			// This URN must equal the key registered for this class in the
			// SubscriptionStateMessageDataContract factory table, or round-tripped messages come
			// back as the base type.
			__TypeValue = "urn:pelmedex.com:interactions.assistance:assistanceRequestSubscriptionStateMessage";
		}

		/// <summary>
		/// Used to create instances from JSON
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an AssistanceRequestSubscriptionStateMessageDataContract instance.</param>
		protected AssistanceRequestSubscriptionStateMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
		}


		/// <summary>
		/// Adds data contract members to the specified JsonBuilder
		/// </summary>
		/// <param name="builder">The builder to which to add members</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The class adds no members, so its JSON is exactly that of the base subscription
			// state message.
			base.AddMembers(builder);
		}

		/// <summary>
		/// Converts a JSON Object to an instance of AssistanceRequestSubscriptionStateMessageDataContract
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an AssistanceRequestSubscriptionStateMessageDataContract instance.</param>
		/// <returns>An instance of AssistanceRequestSubscriptionStateMessageDataContract</returns>
		public static AssistanceRequestSubscriptionStateMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON Object to an instance of an AssistanceRequestSubscriptionStateMessageDataContract or one of its subtypes as indicated by the 'type' member.
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an AssistanceRequestSubscriptionStateMessageDataContract or one of its subtype instances.</param>
		/// <returns>An instance of AssistanceRequestSubscriptionStateMessageDataContract or one of its subtypes</returns>
		public static AssistanceRequestSubscriptionStateMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string discriminator = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AssistanceRequestSubscriptionStateMessageDataContract> factory;
			// A JSON object whose type URN is this class's own is not in this table and is built
			// by the constructor below.
			if (discriminator != null && _SubtypeFactories.TryGetValue(discriminator, out factory))
				return factory(json);
			return new AssistanceRequestSubscriptionStateMessageDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, AssistanceRequestSubscriptionStateMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AssistanceRequestSubscriptionStateMessageDataContract>>();
		/// <summary>
		/// Registers a factory for a subtype of AssistanceRequestSubscriptionStateMessageDataContract
		/// </summary>
		/// <param name="typeName">The 'type' value that indicates the subtype</param>
		/// <param name="factory">The factory function to invoke to create the subtype instance</param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AssistanceRequestSubscriptionStateMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registration also cascades to the base class, which in turn registers with
			// MessageDataContract, so every level of the hierarchy can build the subtype.
			SubscriptionStateMessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string suitable for debug output describing the current instance.
		/// </summary>
		/// <returns>A string suitable for debug output describing the current instance.</returns>
		public override string ToString()
		{
			// The inherited State and Error are not shown in this string.
			return "[AssistanceRequestSubscriptionStateMessageDataContract]";
		}
	}
}
