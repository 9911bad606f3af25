using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Represents InteractionDeallocatedMessageDataContract object.
	/// </summary>
	public class InteractionDeallocatedMessageDataContract : InteractionMessageBaseDataContract
	{
		/// <summary>
		/// Empty until RegisterSubtype is called; until then every parse yields this class.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionDeallocatedMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionDeallocatedMessageDataContract>>();

		#region Generated Constructors
		/// <summary>
		/// Initializes a new instance of the InteractionDeallocatedMessageDataContract class.
		/// </summary>
		public InteractionDeallocatedMessageDataContract()
		{
			// Must equal this class's key in the base message factory table so serialised output
			// parses back to this type.
			__TypeValue = "urn:pelmedex.com:interactions:interactionDeallocatedMessage";
		}

		/// <summary>
		/// Initializes a new instance of the InteractionDeallocatedMessageDataContract class.
		/// </summary>
		protected InteractionDeallocatedMessageDataContract(global::System.Collections.Generic.IDictionary<String, Object> json) : base(json)
		{
		}

		#endregion Generated Constructors

		#region Generated Methods
		/// <summary>
		/// Adds fields to the JsonBuilder.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Nothing of its own to add; the override just keeps the chain explicit for the
			// inherited members.
			base.AddMembers(builder);
		}

		/// <summary>
		/// Creates the InteractionDeallocatedMessageDataContract object from a json string.
		/// </summary>
		public static InteractionDeallocatedMessageDataContract CreateFromJson(global::System.String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the specified JSON value to an instance of this type.
		/// </summary>
		public static new InteractionDeallocatedMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			var internalTypeName = json.GetTypeNameOrNull();

			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionDeallocatedMessageDataContract> factory;

			if (internalTypeName != null && _SubtypeFactories.TryGetValue(internalTypeName, out factory))
				return factory(json);
			else
				return new InteractionDeallocatedMessageDataContract(json);
		}

		/// <summary>
		/// Sets the factory function to use when constructing a subtype via FromJson. For internal use.
		/// </summary>
		public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionDeallocatedMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Forwards the registration so the base message type also dispatches this name.
			PELMEDEX.ICWS.Interactions.InteractionMessageBaseDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns the string representation of the current object.
		/// </summary>
		public override string ToString()
		{
			// No own members to show, so the inherited interactionID is not printed.
			return "[InteractionDeallocatedMessageDataContract]";
		}

		#endregion Generated Methods

	}
} //PELMEDEX.ICWS.Interactions
