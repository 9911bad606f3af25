/*
 * Holds a list of configuration templates and converts it to and from JSON dictionaries.
 * CreateFromJson parses text, and ConvertFromJson then either runs a factory registered under the
 * JSON's type name or falls back to the protected JSON constructor, which fills Items through its
 * setter. Items carries a separate has-value flag, and AddMembers passes both the list and the
 * flag to the builder after the base members.
 */
namespace PELMEDEX.ICWS.Configuration.People
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// Configuration for people configuration templates.
	/// </summary>
	public partial class ClientConfigurationTemplatesDataContract : DataContractBase
	{
		/// <summary>
		/// Keyed by the type name read from the JSON, with one factory per name; a later
		/// RegisterSubtype call for the same name replaces the earlier factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ClientConfigurationTemplatesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ClientConfigurationTemplatesDataContract>>();

		private const string _ItemsPropertyName = "items";

		private List<ClientConfigurationTemplateDataContract> _Items;
		private bool _ItemsHasValue = false;

		public ClientConfigurationTemplatesDataContract()
		{
		}

		protected ClientConfigurationTemplatesDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The setter goes through the Items property rather than the field, so any value
			// SetValue hands over also raises _ItemsHasValue. Each element is built by
			// ClientConfigurationTemplateDataContract.ConvertFromJson, so element subtypes are
			// resolved the same way.
			json.SetValue<List<ClientConfigurationTemplateDataContract>>
			(
				propertyName: _ItemsPropertyName,
				setter: v => Items = v,
				converter: o0 => JsonConverters.ToList<ClientConfigurationTemplateDataContract>(o0, o1 => JsonConverters.ToObject<ClientConfigurationTemplateDataContract>(o1, ClientConfigurationTemplateDataContract.ConvertFromJson)),
				contractName: "ClientConfigurationTemplatesDataContract"
			);
		}

		/// <summary>
		/// Templates. Required on response. 400 at minimum should be supported by a client.
		/// </summary>
		public List<ClientConfigurationTemplateDataContract> Items
		{
			get
			{
				return _Items;
			}
			set
			{
				_Items = value;
				// Raised even when value is null, so Items = null still counts as set and is kept
				// apart from an Items that was never assigned.
				_ItemsHasValue = true;
			}
		}

		/// <summary>
		/// Indicates whether the optional <see cref="Items"/> property has been set and is available to read.
		/// </summary>
		public bool ItemsHasValue
		{
			get
			{
				return _ItemsHasValue;
			}
		}

		/// <inheritdoc />
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember
			(
				propertyName: _ItemsPropertyName,
				value: _Items,
				hasValue: _ItemsHasValue,
				serializer: list0 => JsonBuilder.SerializeList<ClientConfigurationTemplateDataContract>(list0, JsonBuilder.SerializeDataContract)
			);
		}

		public static ClientConfigurationTemplatesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static ClientConfigurationTemplatesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			// Example: after RegisterSubtype("X", f), a JSON object whose type name is "X" yields
			// f(json). A missing or unregistered type name builds this base class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
			{
				return factory(json);
			}

			return new ClientConfigurationTemplatesDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ClientConfigurationTemplatesDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			// Convert.ToString on a List gives its type name rather than its elements, and on a
			// null list it gives an empty string, so Items=null prints Items=''.
			return string.Format
			(
				"[ClientConfigurationTemplatesDataContract: Items='{0}']",
				_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"
			);
		}
	}
}
