namespace PELMEDEX.ICWS.Interactions.Email
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Represents a base email file attachment.
	/// </summary>
	public partial class BaseEmailFileAttachmentDataContract
	{
		/// <summary>
		/// Contains factory methods for specific subtypes of BaseEmailFileAttachmentDataContract
		/// </summary>
		private static readonly Dictionary<String, Func<IDictionary<string,object>,BaseEmailFileAttachmentDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string,object>,BaseEmailFileAttachmentDataContract>>()
		{
			{ "urn:pelmedex.com:interactions.email:emailFileAttachment", json => EmailFileAttachmentDataContract.ConvertFromJson(json) },
			{ "urn:pelmedex.com:interactions.email:recordedEmailFileAttachment", json => RecordedEmailFileAttachmentDataContract.ConvertFromJson(json) }
		};

		/// <summary>
		/// Creates an instance of BaseEmailFileAttachmentDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON object text that represents a BaseEmailFileAttachmentDataContract.</param>
		/// <returns>A deserialized instance of BaseEmailFileAttachmentDataContract.</returns>
		/// <exception cref="SerializationException">Thrown when a required value is not available.</exception>
		/// <exception cref="DeserializationException">Thrown when the property value is in an invalid format.</exception>
		public static BaseEmailFileAttachmentDataContract CreateFromJson(string json)
		{
			// Parses the whole text first, so malformed JSON fails here before any subtype is
			// chosen.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of BaseEmailFileAttachmentDataContract from a JSON dictionary.
		/// </summary>
		/// <param name="json">Dictionary object produced by deserializing JSON representing a BaseEmailFileAttachmentDataContract.</param>
		/// <returns>A deserialized instance of BaseEmailFileAttachmentDataContract.</returns>
		/// <exception cref="SerializationException">Thrown when a required value is not available.</exception>
		/// <exception cref="DeserializationException">Thrown when the property value is in an invalid format.</exception>
		public static BaseEmailFileAttachmentDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Extract the type constant from json and check for a match in the table of subtype factories
			var type = json.GetTypeNameOrNull();
			// Subtype lookup uses the type name carried in the JSON itself, so a plain attachment
			// and a recorded attachment can arrive through the same call.
			Func<IDictionary<string, object>, BaseEmailFileAttachmentDataContract> factory;
			// A missing type name or one with no registered factory falls back to the base type
			// instead of failing, so unknown subtypes lose only their extra members.
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
			{
				// Invoke the factory method to deserialize
				return factory(json);
			}
			else
			{
				// Fall back on the default implementation
				return new BaseEmailFileAttachmentDataContract(json);
			}
		}

		/// <summary>
		/// Registers a factory method for a subtype of this type.
		/// </summary>
		/// <param name="typeName">Name of the type for lookup during deserialization.</param>
		/// <param name="factory">Factory method that accepts a data context containing JSON.</param>
		/// <remarks>Thread safety must be ensured by the caller.</remarks>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseEmailFileAttachmentDataContract> factory)
		{
			// Indexer assignment replaces an existing factory for the same type name instead of
			// throwing, so the last registration wins, including over the two built-in entries.
			// The Dictionary is not synchronized, so registering while another thread deserializes
			// is unsafe.
			_SubtypeFactories[typeName] = factory;
		}
	}
}
