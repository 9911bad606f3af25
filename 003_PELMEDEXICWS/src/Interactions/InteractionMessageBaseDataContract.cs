using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Represents InteractionMessageBaseDataContract object.
	/// </summary>
	public class InteractionMessageBaseDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		private const string _InteractionIDPropertyName = "interactionID";
		/// <summary>
		/// Seeded with the five message types, so these dispatch from here without any
		/// RegisterSubtype call; each entry must match the type value its class's public
		/// constructor assigns.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionMessageBaseDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionMessageBaseDataContract>>
		{
			{ "urn:pelmedex.com:interactions:interactionChangedMessage", json => InteractionChangedMessageDataContract.ConvertFromJson(json) },
			{ "urn:pelmedex.com:interactions:interactionDeallocatedMessage", json => InteractionDeallocatedMessageDataContract.ConvertFromJson(json) },
			{ "urn:pelmedex.com:interactions:interactionLostRightsMessage", json => InteractionLostRightsMessageDataContract.ConvertFromJson(json) },
			{ "urn:pelmedex.com:interactions:interactionRecordingSnippetCreatedMessage", json => InteractionRecordingSnippetCreatedMessageDataContract.ConvertFromJson(json) },
			{ "urn:pelmedex.com:interactions:interactionMorphedMessage", json => InteractionMorphedMessageDataContract.ConvertFromJson(json) }
		};

		#region Generated Properties
		private string _InteractionID;
		private bool _InteractionIDHasValue;


		#endregion Generated Properties

		#region Generated Constructors
		/// <summary>
		/// Initializes a new instance of the InteractionMessageBaseDataContract class.
		/// </summary>
		protected InteractionMessageBaseDataContract()
		{
			// The protected parameterless constructor stamps the base type name; subclasses
			// overwrite it in their own constructors.
			__TypeValue = "urn:pelmedex.com:interactions:interactionMessageBase";
		}

		/// <summary>
		/// Initializes a new instance of the InteractionMessageBaseDataContract class.
		/// </summary>
		protected InteractionMessageBaseDataContract(global::System.Collections.Generic.IDictionary<String, Object> json) : base(json)
		{
			json.SetValue<string>(_InteractionIDPropertyName, v => InteractionID = v, JsonConverters.ToString, JsonBuilderOptions.Required, "InteractionMessageBaseDataContract");
		}

		#endregion Generated Constructors

		#region Generated Properties
		/// <summary>
		/// Gets and sets the InteractionID property.
		/// </summary>
		public string InteractionID
		{
			get
			{
				return _InteractionID;
			}

			set
			{
				_InteractionID = value;
				_InteractionIDHasValue = true;
			}
		}

		/// <summary>
		/// Indicates if the InteractionID property has been set.
		/// </summary>
		public bool InteractionIDHasValue
		{
			get
			{
				return _InteractionIDHasValue;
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
			builder.AddMember<string>(_InteractionIDPropertyName, _InteractionID, _InteractionIDHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates the InteractionMessageBaseDataContract object from a json string.
		/// </summary>
		public static InteractionMessageBaseDataContract CreateFromJson(global::System.String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the specified JSON value to an instance of this type.
		/// </summary>
		public static new InteractionMessageBaseDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			var internalTypeName = json.GetTypeNameOrNull();

			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionMessageBaseDataContract> factory;

			// A missing or unknown type name yields a plain base instance, which still carries any
			// interactionID present.
			if (internalTypeName != null && _SubtypeFactories.TryGetValue(internalTypeName, out factory))
				return factory(json);
			else
				return new InteractionMessageBaseDataContract(json);
		}

		/// <summary>
		/// Sets the factory function to use when constructing a subtype via FromJson. For internal use.
		/// </summary>
		public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionMessageBaseDataContract> factory)
		{
			// Indexer assignment lets a registration replace a seeded entry for the same name
			// instead of throwing on a duplicate.
			_SubtypeFactories[typeName] = factory;
			// Also registers with MessageDataContract so parsing through that wider type reaches
			// the same factory.
			PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns the string representation of the current object.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[InteractionMessageBaseDataContract: InteractionID='{0}']", _InteractionIDHasValue ? global::System.Convert.ToString(_InteractionID) : "<not set>");
		}

		#endregion Generated Methods

	}
} //PELMEDEX.ICWS.Interactions
