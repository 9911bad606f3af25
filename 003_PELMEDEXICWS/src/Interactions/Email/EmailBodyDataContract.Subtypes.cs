namespace PELMEDEX.ICWS.Interactions.Email
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Represents the email body that is displayed in the compose window and the email client.
	/// </summary>
	public partial class EmailBodyDataContract
	{
		/// <summary>
		/// Contains factory methods for specific subtypes of EmailBodyDataContract
		/// </summary>
		private static readonly Dictionary<String, Func<IDictionary<string,object>,EmailBodyDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string,object>,EmailBodyDataContract>>()
		{
		};

		/// <summary>
		/// Creates an instance of EmailBodyDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON object text that represents a EmailBodyDataContract.</param>
		/// <returns>A deserialized instance of EmailBodyDataContract.</returns>
		/// <exception cref="SerializationException">Thrown when a required value is not available.</exception>
		/// <exception cref="DeserializationException">Thrown when the property value is in an invalid format.</exception>
		public static EmailBodyDataContract CreateFromJson(string json)
		{
			// Parses the text and dispatches through ConvertFromJson.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of EmailBodyDataContract from a JSON dictionary.
		/// </summary>
		/// <param name="json">Dictionary object produced by deserializing JSON representing a EmailBodyDataContract.</param>
		/// <returns>A deserialized instance of EmailBodyDataContract.</returns>
		/// <exception cref="SerializationException">Thrown when a required value is not available.</exception>
		/// <exception cref="DeserializationException">Thrown when the property value is in an invalid format.</exception>
		public static EmailBodyDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Extract the type constant from json and check for a match in the table of subtype factories
			var type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailBodyDataContract> factory;
			// With no registered subtypes, this always falls back to this class.
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
			{
				// Invoke the factory method to deserialize
				return factory(json);
			}
			else
			{
				// Fall back on the default implementation
				return new EmailBodyDataContract(json);
			}
		}

		/// <summary>
		/// Registers a factory method for a subtype of this type.
		/// </summary>
		/// <param name="typeName">Name of the type for lookup during deserialization.</param>
		/// <param name="factory">Factory method that accepts a data context containing JSON.</param>
		/// <remarks>Thread safety must be ensured by the caller.</remarks>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailBodyDataContract> factory)
		{
			// Registration only updates this class's table and replaces any existing factory for
			// the same type name.
			_SubtypeFactories[typeName] = factory;
		}
	}
}
