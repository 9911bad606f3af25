using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Assistance
{
	/// <summary>
	/// Provides a data contract representing assistanceRequestDetails message
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Websharp", "0.30.0.930")]
	public class AssistanceRequestDetailsMessageDataContract
		:
			MessageDataContract
	{

		#region Properties

		private const string _AssistanceIdPropertyName = "assistanceId";
		private string _AssistanceId;
		private bool _AssistanceIdHasValue;

		/// <summary>
		/// Gets or sets the assistance id.
		/// </summary>
		/// <value>The <see cref="System.String"/> value for assistanceId, as per the contract. This value will be validated on serialization.</value>
		public string AssistanceId
		{
			get { return _AssistanceId; }
			set
			{
				_AssistanceId = value;
				_AssistanceIdHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the assistance id property has a value set, meaning AssistanceId has an assigned value.
		/// </summary>
		/// <value>True if AssistanceId has an assigned value.</value>
		public bool AssistanceIdHasValue { get { return _AssistanceIdHasValue; } }
		private const string _InteractionIdPropertyName = "interactionId";
		private string _InteractionId;
		private bool _InteractionIdHasValue;

		/// <summary>
		/// Gets or sets the interaction id.
		/// </summary>
		/// <value>The <see cref="System.String"/> value for interactionId, as per the contract. This value will be validated on serialization.</value>
		public string InteractionId
		{
			get { return _InteractionId; }
			set
			{
				_InteractionId = value;
				_InteractionIdHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the interaction id property has a value set, meaning InteractionId has an assigned value.
		/// </summary>
		/// <value>True if InteractionId has an assigned value.</value>
		public bool InteractionIdHasValue { get { return _InteractionIdHasValue; } }
		private const string _StatePropertyName = "state";
		private AssistanceRequestStateDataContract _State;
		private bool _StateHasValue;

		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		/// <value>The <see cref="AssistanceRequestStateDataContract"/> value for state, as per the contract. This value will be validated on serialization.</value>
		public AssistanceRequestStateDataContract State
		{
			get { return _State; }
			set
			{
				_State = value;
				_StateHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the state property has a value set, meaning State has an assigned value.
		/// </summary>
		/// <value>True if State has an assigned value.</value>
		public bool StateHasValue { get { return _StateHasValue; } }
		private const string _MessagesAddedPropertyName = "messagesAdded";
		private List<AssistanceRequestMessageDataContract> _MessagesAdded;
		private bool _MessagesAddedHasValue;

		/// <summary>
		/// Gets or sets the messages added.
		/// </summary>
		/// <value>The <see cref="List{AssistanceRequestMessageDataContract}"/> value for messagesAdded, as per the contract. This value will be validated on serialization.</value>
		public List<AssistanceRequestMessageDataContract> MessagesAdded
		{
			get { return _MessagesAdded; }
			set
			{
				_MessagesAdded = value;
				_MessagesAddedHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the messages added property has a value set, meaning MessagesAdded has an assigned value.
		/// </summary>
		/// <value>True if MessagesAdded has an assigned value.</value>
		public bool MessagesAddedHasValue { get { return _MessagesAddedHasValue; } }
		private const string _ParticipantsAddedPropertyName = "participantsAdded";
		private List<AssistanceRequestParticipantDataContract> _ParticipantsAdded;
		private bool _ParticipantsAddedHasValue;

		/// <summary>
		/// Gets or sets the participants added.
		/// </summary>
		/// <value>The <see cref="List{AssistanceRequestParticipantDataContract}"/> value for participantsAdded, as per the contract. This value will be validated on serialization.</value>
		public List<AssistanceRequestParticipantDataContract> ParticipantsAdded
		{
			get { return _ParticipantsAdded; }
			set
			{
				_ParticipantsAdded = value;
				_ParticipantsAddedHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the participants added property has a value set, meaning ParticipantsAdded has an assigned value.
		/// </summary>
		/// <value>True if ParticipantsAdded has an assigned value.</value>
		public bool ParticipantsAddedHasValue { get { return _ParticipantsAddedHasValue; } }
		private const string _ParticipantsChangedPropertyName = "participantsChanged";
		private List<AssistanceRequestParticipantDataContract> _ParticipantsChanged;
		private bool _ParticipantsChangedHasValue;

		/// <summary>
		/// Gets or sets the participants changed.
		/// </summary>
		/// <value>The <see cref="List{AssistanceRequestParticipantDataContract}"/> value for participantsChanged, as per the contract. This value will be validated on serialization.</value>
		public List<AssistanceRequestParticipantDataContract> ParticipantsChanged
		{
			get { return _ParticipantsChanged; }
			set
			{
				_ParticipantsChanged = value;
				_ParticipantsChangedHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the participants changed property has a value set, meaning ParticipantsChanged has an assigned value.
		/// </summary>
		/// <value>True if ParticipantsChanged has an assigned value.</value>
		public bool ParticipantsChangedHasValue { get { return _ParticipantsChangedHasValue; } }

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new not set instance of AssistanceRequestDetailsMessageDataContract.
		/// </summary>
		public AssistanceRequestDetailsMessageDataContract()
		{
			__TypeValue = "urn:pelmedex.com:interactions.assistance:assistanceRequestDetailsMessage";
		}

		/// <summary>
		/// Allows deserialization from a dictionary representing the json format. Do not use this method; it is provided for internal usage only.
		/// </summary>
		/// <param name="json">The json dictionary as a <see cref="IDictionary{String, Object}"/> to deserialize from. No validation is performed in this method.</param>
		protected AssistanceRequestDetailsMessageDataContract(IDictionary<string, object> json)
			:base(json)
		{
			json.SetValue(_AssistanceIdPropertyName, v => AssistanceId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "AssistanceRequestDetailsMessageDataContract");
			json.SetValue(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "AssistanceRequestDetailsMessageDataContract");
			json.SetValue(_StatePropertyName, v => State = v, JsonSerializedEnumConverters.ToAssistanceRequestStateDataContract, JsonBuilderOptions.Optional, "AssistanceRequestDetailsMessageDataContract");
			json.SetValue(_MessagesAddedPropertyName, v => MessagesAdded = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject<AssistanceRequestMessageDataContract>(o1, AssistanceRequestMessageDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AssistanceRequestDetailsMessageDataContract");
			json.SetValue(_ParticipantsAddedPropertyName, v => ParticipantsAdded = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject<AssistanceRequestParticipantDataContract>(o1, AssistanceRequestParticipantDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AssistanceRequestDetailsMessageDataContract");
			json.SetValue(_ParticipantsChangedPropertyName, v => ParticipantsChanged = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject<AssistanceRequestParticipantDataContract>(o1, AssistanceRequestParticipantDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "AssistanceRequestDetailsMessageDataContract");
		}

		#endregion

		#region Methods

		#region AddMembers

		/// <summary>
		/// Adds the supported object properties to the JSON builder.  This method does not validate the values being added.
		/// </summary>
		/// <param name="builder">The JSON builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_AssistanceIdPropertyName, _AssistanceId, _AssistanceIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
			builder.AddMember(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember(_StatePropertyName, _State, _StateHasValue, JsonBuilderOptions.Optional, JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_MessagesAddedPropertyName, _MessagesAdded, _MessagesAddedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ParticipantsAddedPropertyName, _ParticipantsAdded, _ParticipantsAddedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ParticipantsChangedPropertyName, _ParticipantsChanged, _ParticipantsChangedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		#endregion

		#region CreateFromJson

		/// <summary>
		/// Creates a new instance of the <see cref="AssistanceRequestDetailsMessageDataContract"/> object from a JSON string.
		/// </summary>
		/// <param name="json">The JSON object to create the <see cref="AssistanceRequestDetailsMessageDataContract"/> from. If this string is not a valid <see cref="AssistanceRequestDetailsMessageDataContract"/>, then an exception will be thrown.</param>
		/// <returns>A new instance of <see cref="AssistanceRequestDetailsMessageDataContract"/>, based on the JSON string.</returns>
		/// <exception cref="ArgumentException">The JSON string was not valid.</exception>
		/// <exception cref="FormatException">The JSON string could not be parsed.</exception>
		public static new AssistanceRequestDetailsMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts an untyped dictionary to a <see cref="AssistanceRequestDetailsMessageDataContract"/> object. Do not call this method; it is provided for WCF and data contract serialization support only.
		/// </summary>
		/// <param name="json">The untyped dictionary. If this dictionary is not a valid <see cref="AssistanceRequestDetailsMessageDataContract"/>, then an exception will be thrown.</param>
		/// <returns>Returns a new instance of <see cref="AssistanceRequestDetailsMessageDataContract"/>, based on the specified dictionary from JsonParser.Parse.</returns>
		/// <exception cref="ArgumentException">The dictionary does not represent a valid <see cref="AssistanceRequestDetailsMessageDataContract"/>.</exception>
		public new static AssistanceRequestDetailsMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string subtype = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AssistanceRequestDetailsMessageDataContract> factory;
			if (subtype != null && _SubtypeFactories.TryGetValue(subtype, out factory)) return factory(json);
			return new AssistanceRequestDetailsMessageDataContract(json);
		}

		#endregion

		#region RegisterSubtype

		/// <summary>
		/// Subtype factories
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AssistanceRequestDetailsMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AssistanceRequestDetailsMessageDataContract>>();

		/// <summary>
		/// Registers a subtype for polymorphic deserialization. Do not call this method; it is provided for tooling support only.
		/// </summary>
		/// <param name="typeName">Name of the type.</param>
		/// <param name="factory">The factory.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AssistanceRequestDetailsMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			MessageDataContract.RegisterSubtype(typeName, factory);
		}

		#endregion

		#region ToString

		/// <summary>
		/// Converts the class to its string representation.
		/// </summary>
		/// <returns>A string representation of this object.</returns>
		public override string ToString()
		{
			return string.Format("[AssistanceRequestDetailsMessageDataContract: AssistanceId='{0}', InteractionId='{1}', State='{2}', MessagesAdded='{3}', ParticipantsAdded='{4}', ParticipantsChanged='{5}']", _AssistanceIdHasValue ? Convert.ToString(_AssistanceId) : "<not set>", _InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>", _StateHasValue ? Convert.ToString(_State) : "<not set>", _MessagesAddedHasValue ? Convert.ToString(_MessagesAdded) : "<not set>", _ParticipantsAddedHasValue ? Convert.ToString(_ParticipantsAdded) : "<not set>", _ParticipantsChangedHasValue ? Convert.ToString(_ParticipantsChanged) : "<not set>");
		}

		#endregion

		#endregion
	}
}
