namespace PELMEDEX.ICWS.Interactions.Email
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Email interaction attributes.
	/// </summary>
	public partial class EmailAddressDataContract
	{
		/// <summary>
		/// Contains factory methods for specific subtypes of EmailAddressDataContract
		/// </summary>
		private static readonly Dictionary<String, Func<IDictionary<string,object>,EmailAddressDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string,object>,EmailAddressDataContract>>()
		{
		};

		/// <summary>
		/// Creates an instance of EmailAddressDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON object text that represents a EmailAddressDataContract.</param>
		/// <returns>A deserialized instance of EmailAddressDataContract.</returns>
		/// <exception cref="SerializationException">Thrown when a required value is not available.</exception>
		/// <exception cref="DeserializationException">Thrown when the property value is in an invalid format.</exception>
		public static EmailAddressDataContract CreateFromJson(string json)
		{
			// Parses the text and dispatches on its type name.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of EmailAddressDataContract from a JSON dictionary.
		/// </summary>
		/// <param name="json">Dictionary object produced by deserializing JSON representing a EmailAddressDataContract.</param>
		/// <returns>A deserialized instance of EmailAddressDataContract.</returns>
		/// <exception cref="SerializationException">Thrown when a required value is not available.</exception>
		/// <exception cref="DeserializationException">Thrown when the property value is in an invalid format.</exception>
		public static EmailAddressDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Extract the type constant from json and check for a match in the table of subtype factories
			var type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailAddressDataContract> factory;
			// With an empty table, a null or unregistered type name always falls back to this
			// class.
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
			{
				// Invoke the factory method to deserialize
				return factory(json);
			}
			else
			{
				// Fall back on the default implementation
				return new EmailAddressDataContract(json);
			}
		}

		/// <summary>
		/// Registers a factory method for a subtype of this type.
		/// </summary>
		/// <param name="typeName">Name of the type for lookup during deserialization.</param>
		/// <param name="factory">Factory method that accepts a data context containing JSON.</param>
		/// <remarks>Thread safety must be ensured by the caller.</remarks>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailAddressDataContract> factory)
		{
			// Only this class's table is updated; there is no parent registration for this type.
			_SubtypeFactories[typeName] = factory;
		}
	}
}
