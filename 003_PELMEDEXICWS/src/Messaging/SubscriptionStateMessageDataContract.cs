using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging
{
	/// <summary>
	/// A message indicating the current state of one or more subscriptions, and the error that caused the failure, if applicable.
	/// </summary>
	public class SubscriptionStateMessageDataContract : MessageDataContract
	{
		/// <summary>
		/// Creates an instance.
		/// </summary>
		protected SubscriptionStateMessageDataContract()
			: base()
		{
			// The protected default constructor fixes the type URN, so a message serialized from a
			// plain instance is recognised as a subscription state message.
			__TypeValue = "urn:pelmedex.com:messaging:subscriptionStateMessage";
		}

		/// <summary>
		/// Used to create instances from JSON
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an SubscriptionStateMessageDataContract instance.</param>
		protected SubscriptionStateMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue<SubscriptionStateDataContract>(_StatePropertyName, v => State = v, JsonSerializedEnumConverters.ToSubscriptionStateDataContract, JsonBuilderOptions.None, "SubscriptionStateMessageDataContract");
			// AllowNull permits an explicit JSON null for error, which sets Error to null with
			// ErrorHasValue true, unlike an absent member.
			json.SetValue<ErrorDataContract>(_ErrorPropertyName, v => Error = v, (o0) => JsonConverters.ToObject<ErrorDataContract>(o0, ErrorDataContract.ConvertFromJson), JsonBuilderOptions.AllowNull, "SubscriptionStateMessageDataContract");
		}

		// State
		private const string _StatePropertyName = "state";
		private SubscriptionStateDataContract _State;
		private bool _StateHasValue;
		/// <summary>
		/// The current subscription state.
		/// </summary>
		public SubscriptionStateDataContract State
		{
			get { return _State; }
			set
			{
				_State = value;
				_StateHasValue = true;
			}
		}

		/// <summary>
		/// Whether a value has been set for State
		/// </summary>
		public bool StateHasValue
		{
			get { return _StateHasValue; }
		}

		// Error
		private const string _ErrorPropertyName = "error";
		private ErrorDataContract _Error;
		private bool _ErrorHasValue;
		/// <summary>
		/// Error information. This is available if State is Failed.
		/// </summary>
		public ErrorDataContract Error
		{
			get { return _Error; }
			set
			{
				_Error = value;
				_ErrorHasValue = true;
			}
		}

		/// <summary>
		/// Whether a value has been set for Error
		/// </summary>
		public bool ErrorHasValue
		{
			get { return _ErrorHasValue; }
		}

		/// <summary>
		/// Adds data contract members to the specified JsonBuilder
		/// </summary>
		/// <param name="builder">The builder to which to add members</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<SubscriptionStateDataContract>(_StatePropertyName, _State, _StateHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
			// AllowNull here matches the parsing side, so an Error set to null is written as null
			// rather than omitted.
			builder.AddMember<ErrorDataContract>(_ErrorPropertyName, _Error, _ErrorHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Converts a JSON Object to an instance of SubscriptionStateMessageDataContract
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an SubscriptionStateMessageDataContract instance.</param>
		/// <returns>An instance of SubscriptionStateMessageDataContract</returns>
		public static SubscriptionStateMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON Object to an instance of an SubscriptionStateMessageDataContract or one of its subtypes as indicated by the 'type' member.
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an SubscriptionStateMessageDataContract or one of its subtype instances.</param>
		/// <returns>An instance of SubscriptionStateMessageDataContract or one of its subtypes</returns>
		public static SubscriptionStateMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string discriminator = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, SubscriptionStateMessageDataContract> factory;
			// Lookup uses this class's own table, so a URN listed only in the base message table
			// does not make this method return a subtype.
			if (discriminator != null && _SubtypeFactories.TryGetValue(discriminator, out factory))
				return factory(json);
			return new SubscriptionStateMessageDataContract(json);
		}

		/// <summary>
		/// The known subscription state message subtypes are pre-registered here, so parsing by URN
		/// works before any subtype class has run code of its own.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, SubscriptionStateMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SubscriptionStateMessageDataContract>>()
			{
				{ "urn:pelmedex.com:queues:queueSubscriptionStateMessage", json => PELMEDEX.ICWS.Queues.QueueSubscriptionStateMessageDataContract.ConvertFromJson(json) },
				{ "urn:pelmedex.com:interactions.email:emailSubscriptionStateMessage", json => PELMEDEX.ICWS.Interactions.Email.EmailSubscriptionStateMessageDataContract.ConvertFromJson(json) },
				{ "urn:pelmedex.com:interactions.assistance:assistanceRequestSubscriptionStateMessage", json => PELMEDEX.ICWS.Interactions.Assistance.AssistanceRequestSubscriptionStateMessageDataContract.ConvertFromJson(json) },
				{ "urn:pelmedex.com:unifiedMessaging:voicemailMessageSubscriptionStateMessage", json => PELMEDEX.ICWS.UnifiedMessaging.VoicemailMessageSubscriptionStateMessageDataContract.ConvertFromJson(json) },
				{ "urn:pelmedex.com:unifiedMessaging:faxMessageSubscriptionStateMessage", json => PELMEDEX.ICWS.UnifiedMessaging.FaxMessageSubscriptionStateMessageDataContract.ConvertFromJson(json) },
				{ "urn:pelmedex.com:unifiedMessaging:mwiSubscriptionStateMessage", json => PELMEDEX.ICWS.UnifiedMessaging.MwiSubscriptionStateMessageDataContract.ConvertFromJson(json) },
			};
		/// <summary>
		/// Registers a factory for a subtype of SubscriptionStateMessageDataContract
		/// </summary>
		/// <param name="typeName">The 'type' value that indicates the subtype</param>
		/// <param name="factory">The factory function to invoke to create the subtype instance</param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SubscriptionStateMessageDataContract> factory)
		{
			// The factory goes into both this table and the base message table, so parsing through
			// either ConvertFromJson finds the subtype.
			_SubtypeFactories[typeName] = factory;
			MessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string suitable for debug output describing the current instance.
		/// </summary>
		/// <returns>A string suitable for debug output describing the current instance.</returns>
		public override string ToString()
		{
			return String.Format("[SubscriptionStateMessageDataContract: State='{0}', Error='{1}']", _StateHasValue ? Convert.ToString(_State) : "<not set>", _ErrorHasValue ? Convert.ToString(_Error) : "<not set>");
		}
	}
}
