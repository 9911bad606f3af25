using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Interactions.Assistance
{
	/// <summary>
	/// A participant which is involved in an assistance request.
	/// </summary>
	public class AssistanceRequestParticipantDataContract : DataContractBase
	{
		/// <summary>
		/// Creates an instance.
		/// </summary>
		public AssistanceRequestParticipantDataContract()
			: base()
		{
		}

		/// <summary>
		/// Used to create instances from JSON
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an AssistanceRequestParticipantDataContract instance.</param>
		protected AssistanceRequestParticipantDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each member is read on its own, so a JSON object may carry any subset of userId,
			// displayName and action, and the missing ones keep their HasValue flags false.
			json.SetValue<string>(_UserIdPropertyName, v => UserId = v, JsonConverters.ToString, JsonBuilderOptions.None, "AssistanceRequestParticipantDataContract");
			json.SetValue<string>(_DisplayNamePropertyName, v => DisplayName = v, JsonConverters.ToString, JsonBuilderOptions.None, "AssistanceRequestParticipantDataContract");
			// The action arrives in its serialized enum form and is turned into the enum by the
			// shared converter, so the JSON form of the enum has to match what that converter
			// expects.
			json.SetValue<AssistanceRequestParticipantActionDataContract>(_ActionPropertyName, v => Action = v, JsonSerializedEnumConverters.ToAssistanceRequestParticipantActionDataContract, JsonBuilderOptions.None, "AssistanceRequestParticipantDataContract");
		}

		// UserId
		private const string _UserIdPropertyName = "userId";
		private string _UserId;
		private bool _UserIdHasValue;
		/// <summary>
		/// The user id of the participant.
		/// </summary>
		public string UserId
		{
			get { return _UserId; }
			set
			{
				_UserId = value;
				_UserIdHasValue = true;
			}
		}

		/// <summary>
		/// Whether a value has been set for UserId
		/// </summary>
		public bool UserIdHasValue
		{
			get { return _UserIdHasValue; }
		}

		// DisplayName
		private const string _DisplayNamePropertyName = "displayName";
		private string _DisplayName;
		private bool _DisplayNameHasValue;
		/// <summary>
		/// The display name of the participant.
		/// </summary>
		public string DisplayName
		{
			get { return _DisplayName; }
			set
			{
				_DisplayName = value;
				_DisplayNameHasValue = true;
			}
		}

		/// <summary>
		/// Whether a value has been set for DisplayName
		/// </summary>
		public bool DisplayNameHasValue
		{
			get { return _DisplayNameHasValue; }
		}

		// Action
		private const string _ActionPropertyName = "action";
		private AssistanceRequestParticipantActionDataContract _Action;
		private bool _ActionHasValue;
		/// <summary>
		/// The action the participant has taken.
		/// </summary>
		public AssistanceRequestParticipantActionDataContract Action
		{
			get { return _Action; }
			set
			{
				// Enum values have no null, so only ActionHasValue tells an unset action apart
				// from the enum's default value.
				_Action = value;
				_ActionHasValue = true;
			}
		}

		/// <summary>
		/// Whether a value has been set for Action
		/// </summary>
		public bool ActionHasValue
		{
			get { return _ActionHasValue; }
		}

		/// <summary>
		/// Adds data contract members to the specified JsonBuilder
		/// </summary>
		/// <param name="builder">The builder to which to add members</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_UserIdPropertyName, _UserId, _UserIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<string>(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			// Serialization uses the same converter class as parsing, so the JSON written here can
			// be read back by the constructor.
			builder.AddMember<AssistanceRequestParticipantActionDataContract>(_ActionPropertyName, _Action, _ActionHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
		}

		/// <summary>
		/// Converts a JSON Object to an instance of AssistanceRequestParticipantDataContract
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an AssistanceRequestParticipantDataContract instance.</param>
		/// <returns>An instance of AssistanceRequestParticipantDataContract</returns>
		public static AssistanceRequestParticipantDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON Object to an instance of an AssistanceRequestParticipantDataContract or one of its subtypes as indicated by the 'type' member.
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an AssistanceRequestParticipantDataContract or one of its subtype instances.</param>
		/// <returns>An instance of AssistanceRequestParticipantDataContract or one of its subtypes</returns>
		public static AssistanceRequestParticipantDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string discriminator = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AssistanceRequestParticipantDataContract> factory;
			// A null discriminator skips the lookup because Dictionary.TryGetValue throws on a
			// null key.
			if (discriminator != null && _SubtypeFactories.TryGetValue(discriminator, out factory))
				return factory(json);
			return new AssistanceRequestParticipantDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, AssistanceRequestParticipantDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AssistanceRequestParticipantDataContract>>();
		/// <summary>
		/// Registers a factory for a subtype of AssistanceRequestParticipantDataContract
		/// </summary>
		/// <param name="typeName">The 'type' value that indicates the subtype</param>
		/// <param name="factory">The factory function to invoke to create the subtype instance</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AssistanceRequestParticipantDataContract> factory)
		{
			// Registrations go into a static dictionary shared by every caller; replacing a
			// factory changes how all later ConvertFromJson calls build participants.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string suitable for debug output describing the current instance.
		/// </summary>
		/// <returns>A string suitable for debug output describing the current instance.</returns>
		public override string ToString()
		{
			return String.Format("[AssistanceRequestParticipantDataContract: UserId='{0}', DisplayName='{1}', Action='{2}']", _UserIdHasValue ? Convert.ToString(_UserId) : "<not set>", _DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>", _ActionHasValue ? Convert.ToString(_Action) : "<not set>");
		}
	}
}
