using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Represents InteractionCreatedDataContract object.
	/// </summary>
	public class InteractionCreatedDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Note the key is "interactionId", whereas the message classes use "interactionID"; these
		/// are different JSON members.
		/// </summary>
		private const string _InteractionIdPropertyName = "interactionId";
		/// <summary>
		/// Starts empty, and this class assigns no type value, so parsing falls through to this
		/// class unless something registers a subtype.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionCreatedDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionCreatedDataContract>>();

		#region Generated Properties
		private string _InteractionId;
		private bool _InteractionIdHasValue;


		#endregion Generated Properties

		#region Generated Constructors
		/// <summary>
		/// Initializes a new instance of the InteractionCreatedDataContract class.
		/// </summary>
		protected InteractionCreatedDataContract()
		{
		}

		/// <summary>
		/// Initializes a new instance of the InteractionCreatedDataContract class.
		/// </summary>
		protected InteractionCreatedDataContract(global::System.Collections.Generic.IDictionary<String, Object> json) : base(json)
		{
			json.SetValue<string>(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "InteractionCreatedDataContract");
		}

		#endregion Generated Constructors

		#region Generated Properties
		/// <summary>
		/// Gets and sets the InteractionId property.
		/// </summary>
		public string InteractionId
		{
			get
			{
				return _InteractionId;
			}

			set
			{
				_InteractionId = value;
				_InteractionIdHasValue = true;
			}
		}

		/// <summary>
		/// Indicates if the InteractionId property has been set.
		/// </summary>
		public bool InteractionIdHasValue
		{
			get
			{
				return _InteractionIdHasValue;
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
			// Omitted from output unless InteractionId was assigned, even to null.
			builder.AddMember<string>(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates the InteractionCreatedDataContract object from a json string.
		/// </summary>
		public static InteractionCreatedDataContract CreateFromJson(global::System.String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the specified JSON value to an instance of this type.
		/// </summary>
		public static new InteractionCreatedDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			var internalTypeName = json.GetTypeNameOrNull();

			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionCreatedDataContract> factory;

			if (internalTypeName != null && _SubtypeFactories.TryGetValue(internalTypeName, out factory))
				return factory(json);
			else
				return new InteractionCreatedDataContract(json);
		}

		/// <summary>
		/// Sets the factory function to use when constructing a subtype via FromJson. For internal use.
		/// </summary>
		public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionCreatedDataContract> factory)
		{
			// Unlike the message classes, no base registration follows; this contract derives
			// straight from DataContractBase.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns the string representation of the current object.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[InteractionCreatedDataContract: InteractionId='{0}']", _InteractionIdHasValue ? global::System.Convert.ToString(_InteractionId) : "<not set>");
		}

		#endregion Generated Methods

	}
} //PELMEDEX.ICWS.Interactions
