/*
 * Holds a string type and a list of ConfigurationIdDataContract items, and converts them to and
 * from JSON. Parsing goes from CreateFromJson to ConvertFromJson, which uses a factory registered
 * under the JSON's type name or else the protected dictionary constructor. AddMembers writes the
 * object back out.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using JsonBuilder = PELMEDEX.WebServices.Core.JsonBuilder;
using JsonParser = PELMEDEX.WebServices.Core.JsonParser;
using JsonConverters = PELMEDEX.WebServices.Core.JsonConverters;
using ConfigDictionaryExtensions = PELMEDEX.WebServices.Core.DictionaryExtensions;

namespace PELMEDEX.ICWS.Configuration
{
	public class ExplicitReferenceDataContract : DataContractBase
	{
		private const string _TypePropertyName = "type";
		private string _Type;
		/// <summary>
		/// Raised by the setter even for null and never cleared, so it tells a never-assigned
		/// member apart from one assigned null.
		/// </summary>
		private bool _TypeHasValue;

		private const string _ReferencesPropertyName = "references";
		private List<ConfigurationIdDataContract> _References;
		private bool _ReferencesHasValue;


		public ExplicitReferenceDataContract()
		{
		}

		/// <summary>
		/// Base fields are read first. Values go through the property setters so their flags are
		/// raised, and each reference item is built by ConfigurationIdDataContract.ConvertFromJson.
		/// </summary>
		protected ExplicitReferenceDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_TypePropertyName, v => Type = v, JsonConverters.ToString, JsonBuilderOptions.RequireType8601, "ExplicitReferenceDataContract");
			json.SetValue(_ReferencesPropertyName, v => References = v, o => JsonConverters.ToList(o, o0 => JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.RequireType8601, "ExplicitReferenceDataContract");
		}

		public string Type
		{
			get { return _Type; }
			set
			{
				_Type = value;
				_TypeHasValue = true;
			}
		}

		public bool TypeHasValue
		{
			get { return _TypeHasValue; }
		}

		public List<ConfigurationIdDataContract> References
		{
			get { return _References; }
			set
			{
				_References = value;
				_ReferencesHasValue = true;
			}
		}

		public bool ReferencesHasValue
		{
			get { return _ReferencesHasValue; }
		}


		/// <summary>
		/// Inherited members are added before these, and the flags tell the builder which members
		/// were assigned.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_TypePropertyName, _Type, _TypeHasValue, JsonBuilderOptions.RequireType8601, JsonBuilder.SerializeString);
			builder.AddMember(_ReferencesPropertyName, _References, _ReferencesHasValue, JsonBuilderOptions.RequireType8601, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public static ExplicitReferenceDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static ExplicitReferenceDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ExplicitReferenceDataContract> fn;
			// Falls back to this class when the type name is missing or unregistered.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out fn))
			{
				return fn(json);
			}
			return new ExplicitReferenceDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ExplicitReferenceDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ExplicitReferenceDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ExplicitReferenceDataContract> factory)
		{
			// A repeated name replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// For References, Convert.ToString prints the list's type name, not its items.
			return string.Format("[ExplicitReferenceDataContract: Type='{0}', References='{1}']", _TypeHasValue ? Convert.ToString(_Type) : "<not set>", _ReferencesHasValue ? Convert.ToString(_References) : "<not set>");
		}
	}
}
