using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Represents InteractionMorphedMessageDataContract object.
	/// </summary>
	public class InteractionMorphedMessageDataContract : InteractionMessageBaseDataContract
	{
		/// <summary>
		/// The replacement id is a separate member from the inherited "interactionID", which keeps
		/// the old one.
		/// </summary>
		private const string _NewInteractionIDPropertyName = "newInteractionID";
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionMorphedMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionMorphedMessageDataContract>>();

		#region Generated Properties
		private string _NewInteractionID;
		private bool _NewInteractionIDHasValue;


		#endregion Generated Properties

		#region Generated Constructors
		/// <summary>
		/// Initializes a new instance of the InteractionMorphedMessageDataContract class.
		/// </summary>
		public InteractionMorphedMessageDataContract()
		{
			// Must equal this class's key in the base message factory table so a serialised
			// instance parses back here.
			__TypeValue = "urn:pelmedex.com:interactions:interactionMorphedMessage";
		}

		/// <summary>
		/// Initializes a new instance of the InteractionMorphedMessageDataContract class.
		/// </summary>
		protected InteractionMorphedMessageDataContract(global::System.Collections.Generic.IDictionary<String, Object> json) : base(json)
		{
			json.SetValue<string>(_NewInteractionIDPropertyName, v => NewInteractionID = v, JsonConverters.ToString, JsonBuilderOptions.Required, "InteractionMorphedMessageDataContract");
		}

		#endregion Generated Constructors

		#region Generated Properties
		/// <summary>
		/// Gets and sets the NewInteractionID property.
		/// </summary>
		public string NewInteractionID
		{
			get
			{
				return _NewInteractionID;
			}

			set
			{
				_NewInteractionID = value;
				_NewInteractionIDHasValue = true;
			}
		}

		/// <summary>
		/// Indicates if the NewInteractionID property has been set.
		/// </summary>
		public bool NewInteractionIDHasValue
		{
			get
			{
				return _NewInteractionIDHasValue;
			}
		}

		#endregion Generated Properties

		#region Generated Methods
		/// <summary>
		/// Adds fields to the JsonBuilder.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Written after the inherited members, and only when NewInteractionID was assigned.
			builder.AddMember<string>(_NewInteractionIDPropertyName, _NewInteractionID, _NewInteractionIDHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates the InteractionMorphedMessageDataContract object from a json string.
		/// </summary>
		public static InteractionMorphedMessageDataContract CreateFromJson(global::System.String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the specified JSON value to an instance of this type.
		/// </summary>
		public static new InteractionMorphedMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			var internalTypeName = json.GetTypeNameOrNull();

			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionMorphedMessageDataContract> factory;

			if (internalTypeName != null && _SubtypeFactories.TryGetValue(internalTypeName, out factory))
				return factory(json);
			else
				return new InteractionMorphedMessageDataContract(json);
		}

		/// <summary>
		/// Sets the factory function to use when constructing a subtype via FromJson. For internal use.
		/// </summary>
		public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionMorphedMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Forwards upward so the base message type and MessageDataContract resolve the same
			// name.
			PELMEDEX.ICWS.Interactions.InteractionMessageBaseDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns the string representation of the current object.
		/// </summary>
		public override string ToString()
		{
			// Only the new id is shown; the inherited interactionID is not printed.
			return string.Format("[InteractionMorphedMessageDataContract: NewInteractionID='{0}']", _NewInteractionIDHasValue ? global::System.Convert.ToString(_NewInteractionID) : "<not set>");
		}

		#endregion Generated Methods

	}
} //PELMEDEX.ICWS.Interactions
