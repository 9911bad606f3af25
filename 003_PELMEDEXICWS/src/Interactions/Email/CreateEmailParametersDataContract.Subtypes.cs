namespace PELMEDEX.ICWS.Interactions.Email
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Represents the parameters to support creating an email to be sent.
	/// </summary>
	public partial class CreateEmailParametersDataContract
	{
		/// <summary>
		/// Contains factory methods for specific subtypes of CreateEmailParametersDataContract
		/// </summary>
		private static readonly Dictionary<String, Func<IDictionary<string,object>,CreateEmailParametersDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string,object>,CreateEmailParametersDataContract>>()
		{
		};

		/// <summary>
		/// Creates an instance of CreateEmailParametersDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON object text that represents a CreateEmailParametersDataContract.</param>
		/// <returns>A deserialized instance of CreateEmailParametersDataContract.</returns>
		/// <exception cref="SerializationException">Thrown when a required value is not available.</exception>
		/// <exception cref="DeserializationException">Thrown when the property value is in an invalid format.</exception>
		public static CreateEmailParametersDataContract CreateFromJson(string json)
		{
			// Parses and dispatches in one step. Because the subtype table starts empty, the
			// concrete type unless a subtype has been registered.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of CreateEmailParametersDataContract from a JSON dictionary.
		/// </summary>
		/// <param name="json">Dictionary object produced by deserializing JSON representing a CreateEmailParametersDataContract.</param>
		/// <returns>A deserialized instance of CreateEmailParametersDataContract.</returns>
		/// <exception cref="SerializationException">Thrown when a required value is not available.</exception>
		/// <exception cref="DeserializationException">Thrown when the property value is in an invalid format.</exception>
		public static CreateEmailParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Extract the type constant from json and check for a match in the table of subtype factories
			var type = json.GetTypeNameOrNull();
			// Starts with an empty subtype table, so every input yields this class until
			// RegisterSubtype is called.
			Func<IDictionary<string, object>, CreateEmailParametersDataContract> factory;
			// A null or unknown type name builds this class directly and does not throw.
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
			{
				// Invoke the factory method to deserialize
				return factory(json);
			}
			else
			{
				// Fall back on the default implementation
				return new CreateEmailParametersDataContract(json);
			}
		}

		/// <summary>
		/// Registers a factory method for a subtype of this type.
		/// </summary>
		/// <param name="typeName">Name of the type for lookup during deserialization.</param>
		/// <param name="factory">Factory method that accepts a data context containing JSON.</param>
		/// <remarks>Thread safety must be ensured by the caller.</remarks>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateEmailParametersDataContract> factory)
		{
			// Registers in this table and in the parent's, so the subtype can also be produced
			// when deserializing through CreateInteractionParametersDataContract; the two tables
			// must stay in step.
			_SubtypeFactories[typeName] = factory;
            // Unguarded dictionary writes; callers must serialize registration with
            // deserialization, as the remarks require.
            CreateInteractionParametersDataContract.RegisterSubtype(typeName, factory);
		}
	}
}
