/*
 * Extends GetObjectErrorDataContract with a list of strings under "where" and a string under
 * "orderBy", so one object carries select, rightsFilter, where and orderBy. Parsing runs the base
 * constructor chain first and then reads the two new keys, and AddMembers writes the base members
 * before them. GetObjectErrorDataContract's static constructor already maps this class's URN to
 * ConvertFromJson here, so parsing through that class yields this one.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Configuration;
using JsonBuilder = PELMEDEX.WebServices.Core.JsonBuilder;
using JsonParser = PELMEDEX.WebServices.Core.JsonParser;
using JsonConverters = PELMEDEX.WebServices.Core.JsonConverters;
using ConfigDictionaryExtensions = PELMEDEX.WebServices.Core.DictionaryExtensions;

namespace PELMEDEX.ICWS.Configuration
{
	public class GetObjectListErrorDataContract : GetObjectErrorDataContract
	{
		private const string _WherePropertyName = "where";
		private List<string> _Where;
		private bool _WhereHasValue;

		private const string _OrderByPropertyName = "orderBy";
		private string _OrderBy;
		private bool _OrderByHasValue;


		public GetObjectListErrorDataContract()
		{
			__TypeValue = "urn:pelmedex.com:configuration:getObjectListError";
		}

		/// <summary>
		/// Trace: the dictionary passes through ErrorDataContract, then through
		/// GetObjectErrorDataContract for select and rightsFilter, and only then are where and
		/// orderBy read.
		/// </summary>
		protected GetObjectListErrorDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_WherePropertyName, v => Where = v, o => JsonConverters.ToList(o, JsonConverters.ToString), JsonBuilderOptions.RequireType8601, "GetObjectListErrorDataContract");
			json.SetValue(_OrderByPropertyName, v => OrderBy = v, JsonConverters.ToString, JsonBuilderOptions.RequireType8601, "GetObjectListErrorDataContract");
		}

		public List<string> Where
		{
			get { return _Where; }
			set
			{
				_Where = value;
				// Raised even when assigned null, so only a never-assigned member is passed to the
				// builder as unset.
				_WhereHasValue = true;
			}
		}

		public bool WhereHasValue
		{
			get { return _WhereHasValue; }
		}

		public string OrderBy
		{
			get { return _OrderBy; }
			set
			{
				_OrderBy = value;
				_OrderByHasValue = true;
			}
		}

		public bool OrderByHasValue
		{
			get { return _OrderByHasValue; }
		}


		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_WherePropertyName, _Where, _WhereHasValue, JsonBuilderOptions.RequireType8601, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			builder.AddMember(_OrderByPropertyName, _OrderBy, _OrderByHasValue, JsonBuilderOptions.RequireType8601, JsonBuilder.SerializeString);
		}

		public static GetObjectListErrorDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static GetObjectListErrorDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, GetObjectListErrorDataContract> fn;
			// Its table starts empty, so without a RegisterSubtype call every input becomes this
			// class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out fn))
			{
				return fn(json);
			}
			return new GetObjectListErrorDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, GetObjectListErrorDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, GetObjectListErrorDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, GetObjectListErrorDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Goes through GetObjectErrorDataContract.RegisterSubtype, which in turn registers
			// with ErrorDataContract, so all three ConvertFromJson methods resolve the name.
			GetObjectErrorDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Only where and orderBy are shown; inherited select and rightsFilter are left out.
			return string.Format("[GetObjectListErrorDataContract: Where='{0}', OrderBy='{1}']", _WhereHasValue ? Convert.ToString(_Where) : "<not set>", _OrderByHasValue ? Convert.ToString(_OrderBy) : "<not set>");
		}
	}
}
