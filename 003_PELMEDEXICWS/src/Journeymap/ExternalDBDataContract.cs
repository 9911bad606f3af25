/*
 * Carries three string members, an application id, an external id and an external source, between
 * a JSON object and a data contract. The protected constructor fills each member from the parsed
 * dictionary through the property setters, which set per-member HasValue flags. AddMembers later
 * writes the members according to those flags, after the base class's members. ConvertFromJson
 * checks a static table of subtype factories keyed by the JSON type name, filled through
 * RegisterSubtype, and otherwise builds this class directly.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Journeymap
{
	public class ExternalDBDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		public ExternalDBDataContract()
		{
		}
		protected ExternalDBDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// All three members are read with ObjectValidate, and the same option is passed again
			// in AddMembers, so reading and writing use matching options.
			json.SetValue<string>(_ApplicationIdPropertyName, v => ApplicationId = v, JsonConverters.ToString, JsonBuilderOptions.ObjectValidate, "ExternalDBDataContract");
			json.SetValue<string>(_ExternalIdPropertyName, v => ExternalId = v, JsonConverters.ToString, JsonBuilderOptions.ObjectValidate, "ExternalDBDataContract");
			json.SetValue<string>(_ExternalSourcePropertyName, v => ExternalSource = v, JsonConverters.ToString, JsonBuilderOptions.ObjectValidate, "ExternalDBDataContract");
		}

		// Members
		public string ApplicationId
		{
			get { return _ApplicationId; }
			// Setting a value, even null, turns the HasValue flag on for good. Nothing in this
			// class clears it back to unset.
			set { _ApplicationId = value; _ApplicationIdHasValue = true; }
		} private const string _ApplicationIdPropertyName = "applicationId";
		private string _ApplicationId;
		private bool _ApplicationIdHasValue;

		public bool ApplicationIdHasValue { get { return _ApplicationIdHasValue; } }

		public string ExternalId
		{
			get { return _ExternalId; }
			set { _ExternalId = value; _ExternalIdHasValue = true; }
		} private const string _ExternalIdPropertyName = "externalId";
		private string _ExternalId;
		private bool _ExternalIdHasValue;

		public bool ExternalIdHasValue { get { return _ExternalIdHasValue; } }

		public string ExternalSource
		{
			get { return _ExternalSource; }
			set { _ExternalSource = value; _ExternalSourceHasValue = true; }
		} private const string _ExternalSourcePropertyName = "externalSource";
		private string _ExternalSource;
		private bool _ExternalSourceHasValue;

		public bool ExternalSourceHasValue { get { return _ExternalSourceHasValue; } }

		// Methods

		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are given to the builder before this class's three strings.
			base.AddMembers(builder);

			builder.AddMember<string>(_ApplicationIdPropertyName, _ApplicationId, _ApplicationIdHasValue, JsonBuilderOptions.ObjectValidate, JsonBuilder.SerializeString);
			builder.AddMember<string>(_ExternalIdPropertyName, _ExternalId, _ExternalIdHasValue, JsonBuilderOptions.ObjectValidate, JsonBuilder.SerializeString);
			builder.AddMember<string>(_ExternalSourcePropertyName, _ExternalSource, _ExternalSourceHasValue, JsonBuilderOptions.ObjectValidate, JsonBuilder.SerializeString);
		}

		public static ExternalDBDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		public static ExternalDBDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ExternalDBDataContract> factory;

			// The null check comes first because Dictionary.TryGetValue throws on a null key.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);

			return new ExternalDBDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ExternalDBDataContract> factory)
		{
			// A later registration under the same type name overwrites the earlier factory rather
			// than throwing.
			_SubtypeFactories[typeName] = factory;
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ExternalDBDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ExternalDBDataContract>>();

		public override string ToString()
		{
			// Unset members print as <not set>, while a member set to null prints as empty quotes,
			// so the two cases can be told apart.
			return String.Format("[ExternalDBDataContract: ApplicationId='{0}', ExternalId='{1}', ExternalSource='{2}']", _ApplicationIdHasValue ? Convert.ToString(_ApplicationId) : "<not set>", _ExternalIdHasValue ? Convert.ToString(_ExternalId) : "<not set>", _ExternalSourceHasValue ? Convert.ToString(_ExternalSource) : "<not set>");
		}
	}
}
