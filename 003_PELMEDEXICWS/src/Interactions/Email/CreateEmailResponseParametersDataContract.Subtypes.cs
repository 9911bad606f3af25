namespace PELMEDEX.ICWS.Interactions.Email
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Represents the parameters to support creating an email response to be sent.
	/// </summary>
	public partial class CreateEmailResponseParametersDataContract
	{
		/// <summary>
		/// Contains factory methods for specific subtypes of CreateEmailResponseParametersDataContract
		/// </summary>
		private static readonly Dictionary<String, Func<IDictionary<string,object>,CreateEmailResponseParametersDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string,object>,CreateEmailResponseParametersDataContract>>()
		{
		};

		/// <summary>
		/// Creates an instance of CreateEmailResponseParametersDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON object text that represents a CreateEmailResponseParametersDataContract.</param>
		/// <returns>A deserialized instance of CreateEmailResponseParametersDataContract.</returns>
		/// <exception cref="SerializationException">Thrown when a required value is not available.</exception>
		/// <exception cref="DeserializationException">Thrown when the property value is in an invalid format.</exception>
		public static CreateEmailResponseParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of CreateEmailResponseParametersDataContract from a JSON dictionary.
		/// </summary>
		/// <param name="json">Dictionary object produced by deserializing JSON representing a CreateEmailResponseParametersDataContract.</param>
		/// <returns>A deserialized instance of CreateEmailResponseParametersDataContract.</returns>
		/// <exception cref="SerializationException">Thrown when a required value is not available.</exception>
		/// <exception cref="DeserializationException">Thrown when the property value is in an invalid format.</exception>
		public static CreateEmailResponseParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Extract the type constant from json and check for a match in the table of subtype factories
			var type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CreateEmailResponseParametersDataContract> factory;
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
				return new CreateEmailResponseParametersDataContract(json);
			}
		}

		/// <summary>
		/// Registers a factory method for a subtype of this type.
		/// </summary>
		/// <param name="typeName">Name of the type for lookup during deserialization.</param>
		/// <param name="factory">Factory method that accepts a data context containing JSON.</param>
		/// <remarks>Thread safety must be ensured by the caller.</remarks>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateEmailResponseParametersDataContract> factory)
		{
			// The last registration for a type name replaces earlier ones. It is also registered
			// with the parent so that deserializing through the parent type can produce this
			// subtype.
			_SubtypeFactories[typeName] = factory;
            CreateInteractionParametersDataContract.RegisterSubtype(typeName, factory);
		}
	}
}
