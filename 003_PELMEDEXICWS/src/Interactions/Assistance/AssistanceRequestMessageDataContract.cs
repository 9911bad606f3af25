using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Assistance
{
	/// <summary>
	/// Provides a data contract representing message for AssistanceRequest
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Websharp", "0.30.0.930")]
	public class AssistanceRequestMessageDataContract
		:
			DataContractBase
	{

		#region Properties

		private const string _TextPropertyName = "text";
		private string _Text;
		private bool _TextHasValue;

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		/// <value>The <see cref="System.String"/> value for text, as per the contract. This value will be validated on serialization.</value>
		public string Text
		{
			get { return _Text; }
			set
			{
				_Text = value;
				_TextHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the text property has a value set, meaning Text has an assigned value.
		/// </summary>
		/// <value>True if Text has an assigned value.</value>
		public bool TextHasValue { get { return _TextHasValue; } }
		private const string _ParticipantIdPropertyName = "participantId";
		private string _ParticipantId;
		private bool _ParticipantIdHasValue;

		/// <summary>
		/// Gets or sets the participant id.
		/// </summary>
		/// <value>The <see cref="System.String"/> value for participantId, as per the contract. This value will be validated on serialization.</value>
		public string ParticipantId
		{
			get { return _ParticipantId; }
			set
			{
				_ParticipantId = value;
				_ParticipantIdHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the participant id property has a value set, meaning ParticipantId has an assigned value.
		/// </summary>
		/// <value>True if ParticipantId has an assigned value.</value>
		public bool ParticipantIdHasValue { get { return _ParticipantIdHasValue; } }
		private const string _TimeAddedPropertyName = "timeAdded";
		private DateTime _TimeAdded;
		private bool _TimeAddedHasValue;

		/// <summary>
		/// Gets or sets the date and time this message was added.
		/// </summary>
		/// <value>The <see cref="System.DateTime"/> value for timeAdded, as per the contract. This value will be validated on serialization.</value>
		public DateTime TimeAdded
		{
			get { return _TimeAdded; }
			set
			{
				_TimeAdded = value;
				_TimeAddedHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the time added property has a value set, meaning TimeAdded has an assigned value.
		/// </summary>
		/// <value>True if TimeAdded has an assigned value.</value>
		public bool TimeAddedHasValue { get { return _TimeAddedHasValue; } }

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new not set instance of AssistanceRequestMessageDataContract.
		/// </summary>
		public AssistanceRequestMessageDataContract()
		{
		}

		/// <summary>
		/// Allows deserialization from a dictionary representing the json format. Do not use this method; it is provided for internal usage only.
		/// </summary>
		/// <param name="json">The json dictionary as a <see cref="IDictionary{String, Object}"/> to deserialize from. No validation is performed in this method.</param>
		protected AssistanceRequestMessageDataContract(IDictionary<string, object> json)
			:base(json)
		{
			json.SetValue(_TextPropertyName, v => Text = v, JsonConverters.ToString, JsonBuilderOptions.Required, "AssistanceRequestMessageDataContract");
			json.SetValue(_ParticipantIdPropertyName, v => ParticipantId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "AssistanceRequestMessageDataContract");
			json.SetValue(_TimeAddedPropertyName, v => TimeAdded = v, JsonConverters.ToDateTime, JsonBuilderOptions.Required, "AssistanceRequestMessageDataContract");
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
			builder.AddMember(_TextPropertyName, _Text, _TextHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
			builder.AddMember(_ParticipantIdPropertyName, _ParticipantId, _ParticipantIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
			builder.AddMember(_TimeAddedPropertyName, _TimeAdded, _TimeAddedHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDateTime);
		}

		#endregion

		#region CreateFromJson

		/// <summary>
		/// Creates a new instance of the <see cref="AssistanceRequestMessageDataContract"/> object from a JSON string.
		/// </summary>
		/// <param name="json">The JSON object to create the <see cref="AssistanceRequestMessageDataContract"/> from. If this string is not a valid <see cref="AssistanceRequestMessageDataContract"/>, then an exception will be thrown.</param>
		/// <returns>A new instance of <see cref="AssistanceRequestMessageDataContract"/>, based on the JSON string.</returns>
		/// <exception cref="ArgumentException">The JSON string was not valid.</exception>
		/// <exception cref="FormatException">The JSON string could not be parsed.</exception>
		public static new AssistanceRequestMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts an untyped dictionary to a <see cref="AssistanceRequestMessageDataContract"/> object. Do not call this method; it is provided for WCF and data contract serialization support only.
		/// </summary>
		/// <param name="json">The untyped dictionary. If this dictionary is not a valid <see cref="AssistanceRequestMessageDataContract"/>, then an exception will be thrown.</param>
		/// <returns>Returns a new instance of <see cref="AssistanceRequestMessageDataContract"/>, based on the specified dictionary from JsonParser.Parse.</returns>
		/// <exception cref="ArgumentException">The dictionary does not represent a valid <see cref="AssistanceRequestMessageDataContract"/>.</exception>
		public new static AssistanceRequestMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string subtype = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AssistanceRequestMessageDataContract> factory;
			if (subtype != null && _SubtypeFactories.TryGetValue(subtype, out factory)) return factory(json);
			return new AssistanceRequestMessageDataContract(json);
		}

		#endregion

		#region RegisterSubtype

		/// <summary>
		/// Subtype factories
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AssistanceRequestMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AssistanceRequestMessageDataContract>>();

		/// <summary>
		/// Registers a subtype for polymorphic deserialization. Do not call this method; it is provided for tooling support only.
		/// </summary>
		/// <param name="typeName">Name of the type.</param>
		/// <param name="factory">The factory.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AssistanceRequestMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		#endregion

		#region ToString

		/// <summary>
		/// Converts the class to its string representation.
		/// </summary>
		/// <returns>A string representation of this object.</returns>
		public override string ToString()
		{
			return string.Format("[AssistanceRequestMessageDataContract: Text='{0}', ParticipantId='{1}', TimeAdded='{2}']", _TextHasValue ? Convert.ToString(_Text) : "<not set>", _ParticipantIdHasValue ? Convert.ToString(_ParticipantId) : "<not set>", _TimeAddedHasValue ? Convert.ToString(_TimeAdded) : "<not set>");
		}

		#endregion

		#endregion
	}
}
