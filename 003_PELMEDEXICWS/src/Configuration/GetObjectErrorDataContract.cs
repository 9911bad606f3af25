/*
 * An error contract, derived from ErrorDataContract, that carries a list of strings under "select"
 * and a string under "rightsFilter". Parsing and serializing mirror each other: the dictionary
 * constructor reads the base members, then select and rightsFilter, and AddMembers writes them in
 * that order. ConvertFromJson dispatches on the JSON type name through a table that the static
 * constructor seeds with GetObjectListErrorDataContract, so this class parses that subtype without
 * any registration call.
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
	public class GetObjectErrorDataContract : ErrorDataContract
	{
		private const string _SelectPropertyName = "select";
		private List<string> _Select;
		private bool _SelectHasValue;

		private const string _RightsFilterPropertyName = "rightsFilter";
		private string _RightsFilter;
		private bool _RightsFilterHasValue;


		public GetObjectErrorDataContract()
		{
			__TypeValue = "urn:pelmedex.com:configuration:getObjectError";
		}

		/// <summary>
		/// Base members are read first. Both values go through the setters, so their HasValue flags
		/// are raised when SetValue assigns them.
		/// </summary>
		protected GetObjectErrorDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_SelectPropertyName, v => Select = v, o => JsonConverters.ToList(o, JsonConverters.ToString), JsonBuilderOptions.RequireType8601, "GetObjectErrorDataContract");
			json.SetValue(_RightsFilterPropertyName, v => RightsFilter = v, JsonConverters.ToString, JsonBuilderOptions.RequireType8601, "GetObjectErrorDataContract");
		}

		public List<string> Select
		{
			get { return _Select; }
			set
			{
				_Select = value;
				_SelectHasValue = true;
			}
		}

		public bool SelectHasValue
		{
			get { return _SelectHasValue; }
		}

		public string RightsFilter
		{
			get { return _RightsFilter; }
			set
			{
				_RightsFilter = value;
				_RightsFilterHasValue = true;
			}
		}

		public bool RightsFilterHasValue
		{
			get { return _RightsFilterHasValue; }
		}


		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_SelectPropertyName, _Select, _SelectHasValue, JsonBuilderOptions.RequireType8601, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			builder.AddMember(_RightsFilterPropertyName, _RightsFilter, _RightsFilterHasValue, JsonBuilderOptions.RequireType8601, JsonBuilder.SerializeString);
		}

		public static GetObjectErrorDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static GetObjectErrorDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, GetObjectErrorDataContract> fn;
			// For example, a type name of urn:pelmedex.com:configuration:getObjectListError hits
			// the seeded entry and returns a GetObjectListErrorDataContract. A missing or unknown
			// name builds this class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out fn))
			{
				return fn(json);
			}
			return new GetObjectErrorDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, GetObjectErrorDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, GetObjectErrorDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, GetObjectErrorDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Chains the registration upward, so ErrorDataContract.ConvertFromJson also resolves
			// the name.
			ErrorDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return string.Format("[GetObjectErrorDataContract: Select='{0}', RightsFilter='{1}']", _SelectHasValue ? Convert.ToString(_Select) : "<not set>", _RightsFilterHasValue ? Convert.ToString(_RightsFilter) : "<not set>");
		}

		/// <summary>
		/// The static field initializer runs before this body, so the table exists here. The seeded
		/// entry goes into this class's table only, not into ErrorDataContract's.
		/// </summary>
		static GetObjectErrorDataContract()
		{
			_SubtypeFactories["urn:pelmedex.com:configuration:getObjectListError"] = json => GetObjectListErrorDataContract.ConvertFromJson(json);
		}
	}
}
