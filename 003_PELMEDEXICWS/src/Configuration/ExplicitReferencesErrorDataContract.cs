/*
 * An error contract, derived from ErrorDataContract, that carries a list of
 * ExplicitReferenceDataContract items under "explicitReferences". The default constructor stamps
 * its URN as the type value. The dictionary constructor reads the base members and then the list,
 * and AddMembers writes them back in the same order. ConvertFromJson dispatches on the JSON type
 * name to factories added by RegisterSubtype, which also lists them with ErrorDataContract so that
 * parsing through the base class finds them.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;
using JsonBuilder = PELMEDEX.WebServices.Core.JsonBuilder;
using JsonParser = PELMEDEX.WebServices.Core.JsonParser;
using JsonConverters = PELMEDEX.WebServices.Core.JsonConverters;
using ConfigDictionaryExtensions = PELMEDEX.WebServices.Core.DictionaryExtensions;

namespace PELMEDEX.ICWS.Configuration
{
	public class ExplicitReferencesErrorDataContract : ErrorDataContract
	{
		private const string _ExplicitReferencesPropertyName = "explicitReferences";
		private List<ExplicitReferenceDataContract> _ExplicitReferences;
		private bool _ExplicitReferencesHasValue;


		public ExplicitReferencesErrorDataContract()
		{
			__TypeValue = "urn:pelmedex.com:configuration:explicitReferencesError";
		}

		protected ExplicitReferencesErrorDataContract(IDictionary<string, object> json) : base(json)
		{
			// Unlike the other contracts here, this member passes JsonBuilderOptions.None. Each
			// item goes through ExplicitReferenceDataContract.ConvertFromJson, so that class's
			// registered subtypes apply.
			json.SetValue(_ExplicitReferencesPropertyName, v => ExplicitReferences = v, o => JsonConverters.ToList(o, o0 => JsonConverters.ToObject(o0, ExplicitReferenceDataContract.ConvertFromJson)), JsonBuilderOptions.None, "ExplicitReferencesErrorDataContract");
		}

		public List<ExplicitReferenceDataContract> ExplicitReferences
		{
			get { return _ExplicitReferences; }
			set
			{
				_ExplicitReferences = value;
				// Set even when value is null, so the member counts as assigned.
				_ExplicitReferencesHasValue = true;
			}
		}

		public bool ExplicitReferencesHasValue
		{
			get { return _ExplicitReferencesHasValue; }
		}


		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ExplicitReferencesPropertyName, _ExplicitReferences, _ExplicitReferencesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public static ExplicitReferencesErrorDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static ExplicitReferencesErrorDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ExplicitReferencesErrorDataContract> fn;
			// Only names registered through RegisterSubtype match; anything else yields this
			// class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out fn))
			{
				return fn(json);
			}
			return new ExplicitReferencesErrorDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ExplicitReferencesErrorDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ExplicitReferencesErrorDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ExplicitReferencesErrorDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registering with the base as well lets ErrorDataContract.ConvertFromJson return this
			// subtype for the same name. Func covariance lets the factory be passed as the base
			// factory type.
			ErrorDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return string.Format("[ExplicitReferencesErrorDataContract: ExplicitReferences='{0}']", _ExplicitReferencesHasValue ? Convert.ToString(_ExplicitReferences) : "<not set>");
		}
	}
}
