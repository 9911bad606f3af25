using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Assistance
{
	/// <summary>
	/// The response of the assistance request.
	/// </summary>
	public class RequestAssistanceResponseDataContract : DataContractBase
	{
		/// <summary>
		/// Creates an instance.
		/// </summary>
		public RequestAssistanceResponseDataContract()
			: base()
		{
		}

		/// <summary>
		/// Used to create instances from JSON
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an RequestAssistanceResponseDataContract instance.</param>
		protected RequestAssistanceResponseDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// A missing assistanceId leaves AssistanceIdHasValue false, so callers can tell an
			// absent identifier from an empty one.
			json.SetValue<string>(_AssistanceIdPropertyName, v => AssistanceId = v, JsonConverters.ToString, JsonBuilderOptions.None, "RequestAssistanceResponseDataContract");
		}

		// AssistanceId
		private const string _AssistanceIdPropertyName = "assistanceId";
		private string _AssistanceId;
		private bool _AssistanceIdHasValue;
		/// <summary>
		/// Get or set the assistanceId.
		/// </summary>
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
		/// Whether a value has been set for AssistanceId
		/// </summary>
		public bool AssistanceIdHasValue
		{
			get { return _AssistanceIdHasValue; }
		}

		/// <summary>
		/// Adds data contract members to the specified JsonBuilder
		/// </summary>
		/// <param name="builder">The builder to which to add members</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The identifier is emitted only when it was set, either by parsing or by the property
			// setter.
			builder.AddMember<string>(_AssistanceIdPropertyName, _AssistanceId, _AssistanceIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Converts a JSON Object to an instance of RequestAssistanceResponseDataContract
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an RequestAssistanceResponseDataContract instance.</param>
		/// <returns>An instance of RequestAssistanceResponseDataContract</returns>
		public static RequestAssistanceResponseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON Object to an instance of an RequestAssistanceResponseDataContract or one of its subtypes as indicated by the 'type' member.
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an RequestAssistanceResponseDataContract or one of its subtype instances.</param>
		/// <returns>An instance of RequestAssistanceResponseDataContract or one of its subtypes</returns>
		public static RequestAssistanceResponseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string discriminator = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, RequestAssistanceResponseDataContract> factory;
			// With no registered subtypes, this always builds the base response unless
			// RegisterSubtype has been called.
			if (discriminator != null && _SubtypeFactories.TryGetValue(discriminator, out factory))
				return factory(json);
			return new RequestAssistanceResponseDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, RequestAssistanceResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RequestAssistanceResponseDataContract>>();
		/// <summary>
		/// Registers a factory for a subtype of RequestAssistanceResponseDataContract
		/// </summary>
		/// <param name="typeName">The 'type' value that indicates the subtype</param>
		/// <param name="factory">The factory function to invoke to create the subtype instance</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RequestAssistanceResponseDataContract> factory)
		{
			// Registering under an existing type name silently replaces the factory.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string suitable for debug output describing the current instance.
		/// </summary>
		/// <returns>A string suitable for debug output describing the current instance.</returns>
		public override string ToString()
		{
			return String.Format("[RequestAssistanceResponseDataContract: AssistanceId='{0}']", _AssistanceIdHasValue ? Convert.ToString(_AssistanceId) : "<not set>");
		}
	}
}
