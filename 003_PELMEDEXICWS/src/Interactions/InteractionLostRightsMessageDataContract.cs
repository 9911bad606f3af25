using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Represents InteractionLostRightsMessageDataContract object.
	/// </summary>
	public class InteractionLostRightsMessageDataContract : InteractionMessageBaseDataContract
	{
		/// <summary>
		/// Empty until RegisterSubtype is called; a parse then yields this class for any type name.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionLostRightsMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionLostRightsMessageDataContract>>();

		#region Generated Constructors
		/// <summary>
		/// Initializes a new instance of the InteractionLostRightsMessageDataContract class.
		/// </summary>
		public InteractionLostRightsMessageDataContract()
		{
			// Must equal this class's key in the base message factory table for round-tripping.
			__TypeValue = "urn:pelmedex.com:interactions:interactionLostRightsMessage";
		}

		/// <summary>
		/// Initializes a new instance of the InteractionLostRightsMessageDataContract class.
		/// </summary>
		protected InteractionLostRightsMessageDataContract(global::System.Collections.Generic.IDictionary<String, Object> json) : base(json)
		{
		}

		#endregion Generated Constructors

		#region Generated Methods
		/// <summary>
		/// Adds fields to the JsonBuilder.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Only the inherited type and interactionID are written.
			base.AddMembers(builder);
		}

		/// <summary>
		/// Creates the InteractionLostRightsMessageDataContract object from a json string.
		/// </summary>
		public static InteractionLostRightsMessageDataContract CreateFromJson(global::System.String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the specified JSON value to an instance of this type.
		/// </summary>
		public static new InteractionLostRightsMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			var internalTypeName = json.GetTypeNameOrNull();

			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionLostRightsMessageDataContract> factory;

			if (internalTypeName != null && _SubtypeFactories.TryGetValue(internalTypeName, out factory))
				return factory(json);
			else
				return new InteractionLostRightsMessageDataContract(json);
		}

		/// <summary>
		/// Sets the factory function to use when constructing a subtype via FromJson. For internal use.
		/// </summary>
		public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionLostRightsMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Forwards the name so parsing through the base message type finds this factory too.
			PELMEDEX.ICWS.Interactions.InteractionMessageBaseDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns the string representation of the current object.
		/// </summary>
		public override string ToString()
		{
			// Prints only the class name; the inherited interactionID is not shown.
			return "[InteractionLostRightsMessageDataContract]";
		}

		#endregion Generated Methods

	}
} //PELMEDEX.ICWS.Interactions
