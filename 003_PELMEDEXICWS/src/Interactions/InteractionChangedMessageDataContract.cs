using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Represents InteractionChangedMessageDataContract object.
	/// </summary>
	public class InteractionChangedMessageDataContract : InteractionMessageBaseDataContract
	{
		private const string _AttributesPropertyName = "attributes";
		/// <summary>
		/// Empty until RegisterSubtype is called; an unknown type name yields this class itself.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionChangedMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionChangedMessageDataContract>>();

		#region Generated Properties
		private global::System.Collections.Generic.Dictionary<string, string> _Attributes;
		private bool _AttributesHasValue;


		#endregion Generated Properties

		#region Generated Constructors
		/// <summary>
		/// Initializes a new instance of the InteractionChangedMessageDataContract class.
		/// </summary>
		public InteractionChangedMessageDataContract()
		{
			// Must equal the key used for this class in InteractionMessageBaseDataContract's
			// factory table so a serialised instance parses back to the same type.
			__TypeValue = "urn:pelmedex.com:interactions:interactionChangedMessage";
		}

		/// <summary>
		/// Initializes a new instance of the InteractionChangedMessageDataContract class.
		/// </summary>
		protected InteractionChangedMessageDataContract(global::System.Collections.Generic.IDictionary<String, Object> json) : base(json)
		{
			json.SetValue<global::System.Collections.Generic.Dictionary<string, string>>(_AttributesPropertyName, v => Attributes = v, o0 => JsonConverters.ToDictionary<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Required, "InteractionChangedMessageDataContract");
		}

		#endregion Generated Constructors

		#region Generated Properties
		/// <summary>
		/// Gets and sets the Attributes property.
		/// </summary>
		public global::System.Collections.Generic.Dictionary<string, string> Attributes
		{
			get
			{
				return _Attributes;
			}

			set
			{
				_Attributes = value;
				_AttributesHasValue = true;
			}
		}

		/// <summary>
		/// Indicates if the Attributes property has been set.
		/// </summary>
		public bool AttributesHasValue
		{
			get
			{
				return _AttributesHasValue;
			}
		}

		#endregion Generated Properties

		#region Generated Methods
		/// <summary>
		/// Adds fields to the JsonBuilder.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base call writes the type and interactionID before attributes, keeping inherited
			// members first.
			base.AddMembers(builder);
			builder.AddMember<global::System.Collections.Generic.Dictionary<string, string>>(_AttributesPropertyName, _Attributes, _AttributesHasValue, JsonBuilderOptions.Required, dict0 => JsonBuilder.SerializeDictionary<string>(dict0, JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Creates the InteractionChangedMessageDataContract object from a json string.
		/// </summary>
		public static InteractionChangedMessageDataContract CreateFromJson(global::System.String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the specified JSON value to an instance of this type.
		/// </summary>
		public static new InteractionChangedMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			var internalTypeName = json.GetTypeNameOrNull();

			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionChangedMessageDataContract> factory;

			// Dispatch here only covers names registered with this class; the base table is
			// consulted only when parsing through the base.
			if (internalTypeName != null && _SubtypeFactories.TryGetValue(internalTypeName, out factory))
				return factory(json);
			else
				return new InteractionChangedMessageDataContract(json);
		}

		/// <summary>
		/// Sets the factory function to use when constructing a subtype via FromJson. For internal use.
		/// </summary>
		public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionChangedMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registration chains upward so the base type and, through it, MessageDataContract
			// also resolve the new name.
			PELMEDEX.ICWS.Interactions.InteractionMessageBaseDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns the string representation of the current object.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[InteractionChangedMessageDataContract: Attributes='{0}']", _AttributesHasValue ? global::System.Convert.ToString(_Attributes) : "<not set>");
		}

		#endregion Generated Methods

	}
} //PELMEDEX.ICWS.Interactions
