using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Assistance
{
	/// <summary>
	/// Extra properties for an assistance request. This optional data can help a supervisor make a better decision.
	/// </summary>
	public class AssistanceRequestParametersDataContract : DataContractBase
	{
		/// <summary>
		/// Creates an instance.
		/// </summary>
		public AssistanceRequestParametersDataContract()
			: base()
		{
		}

		/// <summary>
		/// Used to create instances from JSON
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an AssistanceRequestParametersDataContract instance.</param>
		protected AssistanceRequestParametersDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Text is assigned only when the "text" member passes through SetValue, so
			// TextHasValue stays false when the member is absent from the JSON.
			json.SetValue<string>(_TextPropertyName, v => Text = v, JsonConverters.ToString, JsonBuilderOptions.None, "AssistanceRequestParametersDataContract");
		}

		// Text
		private const string _TextPropertyName = "text";
		private string _Text;
		private bool _TextHasValue;
		/// <summary>
		/// Additional text, possibly input by the client.
		/// </summary>
		public string Text
		{
			get { return _Text; }
			set
			{
				// Assigning null still counts as a value, so TextHasValue becomes true and the
				// member is written out by AddMembers.
				_Text = value;
				_TextHasValue = true;
			}
		}

		/// <summary>
		/// Whether a value has been set for Text
		/// </summary>
		public bool TextHasValue
		{
			get { return _TextHasValue; }
		}

		/// <summary>
		/// Adds data contract members to the specified JsonBuilder
		/// </summary>
		/// <param name="builder">The builder to which to add members</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The has-value flag decides whether the member is emitted at all, so an instance that
			// never had Text set serializes without a "text" member.
			builder.AddMember<string>(_TextPropertyName, _Text, _TextHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Converts a JSON Object to an instance of AssistanceRequestParametersDataContract
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an AssistanceRequestParametersDataContract instance.</param>
		/// <returns>An instance of AssistanceRequestParametersDataContract</returns>
		public static AssistanceRequestParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON Object to an instance of an AssistanceRequestParametersDataContract or one of its subtypes as indicated by the 'type' member.
		/// </summary>
		/// <param name="json">A JSON Object containing the serialization of an AssistanceRequestParametersDataContract or one of its subtype instances.</param>
		/// <returns>An instance of AssistanceRequestParametersDataContract or one of its subtypes</returns>
		public static AssistanceRequestParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string discriminator = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AssistanceRequestParametersDataContract> factory;
			// An unknown or missing 'type' falls back to the base class rather than failing, so
			// unregistered subtypes lose their extra members.
			if (discriminator != null && _SubtypeFactories.TryGetValue(discriminator, out factory))
				return factory(json);
			return new AssistanceRequestParametersDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, AssistanceRequestParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AssistanceRequestParametersDataContract>>();
		/// <summary>
		/// Registers a factory for a subtype of AssistanceRequestParametersDataContract
		/// </summary>
		/// <param name="typeName">The 'type' value that indicates the subtype</param>
		/// <param name="factory">The factory function to invoke to create the subtype instance</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AssistanceRequestParametersDataContract> factory)
		{
			// A later registration under the same type name replaces the earlier factory instead
			// of throwing.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string suitable for debug output describing the current instance.
		/// </summary>
		/// <returns>A string suitable for debug output describing the current instance.</returns>
		public override string ToString()
		{
			// "<not set>" distinguishes an unset Text from one set to null, which Convert.ToString
			// turns into an empty string.
			return String.Format("[AssistanceRequestParametersDataContract: Text='{0}']", _TextHasValue ? Convert.ToString(_Text) : "<not set>");
		}
	}
}
