/*
 * Maps a stored-procedure description between a parsed JSON dictionary and typed properties. The
 * protected constructor reads each keyed value through a converter into a property, AddMembers
 * writes the same keys back out, and ConvertFromJson picks which class to build. Every property
 * pairs a backing field with a HasValue flag that its setter raises, so "never assigned" stays
 * distinct from "assigned null" in output and in ToString. Nested values, the data-set name and
 * the parameter list, are built through their own ConvertFromJson, so subtype registration applies
 * at every level.
 */
namespace PELMEDEX.ICWS.DataDictionary
{
	using PELMEDEX.WebServices.Core;
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Linq;

	/// <summary>
	/// The same key constants, Required/Optional tags and member order appear in the constructor
	/// and in AddMembers; a member added to only one of them is either read but never written, or
	/// written but never read.
	/// </summary>
	public class StoredProcedureDataContract : DataContractBase, IStoredProcedureBase
	{
		/// <summary>
		/// Leaves every field null and every HasValue flag false until a setter runs, including the
		/// members tagged Required.
		/// </summary>
		public StoredProcedureDataContract()
		{
		}

		/// <summary>
		/// The base constructor reads the same dictionary first, then each key is copied in turn.
		/// Every lambda assigns through the public setter, so a copied value also raises its
		/// HasValue flag.
		/// </summary>
		protected StoredProcedureDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(
				_NamePropertyName,
				(v) => Name = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"StoredProcedureDataContract");

			json.SetValue(
				_DateTimeFilterColumnPropertyName,
				(v) => DateTimeFilterColumn = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Optional,
				"StoredProcedureDataContract");

			json.SetValue(
				_SiteIdFilterColumnPropertyName,
				(v) => SiteIdFilterColumn = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Optional,
				"StoredProcedureDataContract");

			json.SetValue(
				_SchemaPropertyName,
				(v) => Schema = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"StoredProcedureDataContract");

			json.SetValue(
				_LastChangeVersionPropertyName,
				(v) => LastChangeVersion = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"StoredProcedureDataContract");

			json.SetValue(
				_LastChangeReasonPropertyName,
				(v) => LastChangeReason = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"StoredProcedureDataContract");

			json.SetValue(
				_ShortDescriptionPropertyName,
				(v) => ShortDescription = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"StoredProcedureDataContract");

			json.SetValue(
				_LongDescriptionPropertyName,
				(v) => LongDescription = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Optional,
				"StoredProcedureDataContract");

			json.SetValue(
				_CicProductCodePropertyName,
				(v) => CicProductCode = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"StoredProcedureDataContract");

			// The nested object is built by DataSetNameDataContract.ConvertFromJson, so a subtype
			// registered for that class can be returned here.
			json.SetValue(
				_DataSetNamePropertyName,
				(v) => DataSetName = v,
				(o) => JsonConverters.ToObject<DataSetNameDataContract>(o, DataSetNameDataContract.ConvertFromJson),
				JsonBuilderOptions.Optional,
				"StoredProcedureDataContract");

			json.SetValue(
				_ContainsPIIPropertyName,
				(v) => ContainsPII = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"StoredProcedureDataContract");

			// Two levels of conversion: ToList walks the JSON array and hands each element to
			// ParameterDataContract.ConvertFromJson, so elements may come back as different
			// registered subtypes.
			json.SetValue(
				_ParametersPropertyName,
				(v) => Parameters = v,
				(o) => JsonConverters.ToList<ParameterDataContract>(o, (o0) => JsonConverters.ToObject<ParameterDataContract>(o0, ParameterDataContract.ConvertFromJson)),
				JsonBuilderOptions.Optional,
				"StoredProcedureDataContract");
		}

		/// <summary>
		/// JSON key for Name; the constructor and AddMembers both use this constant, so changing it
		/// renames the key for reading and writing alike.
		/// </summary>
		private const string _NamePropertyName = "name";
		public string Name
		{
			get
			{
				return this._Name;
			}
			// Any assignment, null included, sets the flag, and nothing in this class clears it
			// again.
			set
			{
				this._Name = value;
				this._NameHasValue = true;
			}
		}

		private string _Name;
		/// <summary>
		/// Separate from whether Name is null: after Name = null, Name is null but NameHasValue is
		/// true.
		/// </summary>
		public bool NameHasValue
		{
			get
			{
				return this._NameHasValue;
			}
		}

		private bool _NameHasValue;
		/// <summary>
		/// The remaining properties repeat the key constant, field and flag pattern used for Name.
		/// </summary>
		private const string _DateTimeFilterColumnPropertyName = "dateTimeFilterColumn";
		public string DateTimeFilterColumn
		{
			get
			{
				return this._DateTimeFilterColumn;
			}
			set
			{
				this._DateTimeFilterColumn = value;
				this._DateTimeFilterColumnHasValue = true;
			}
		}

		private string _DateTimeFilterColumn;
		public bool DateTimeFilterColumnHasValue
		{
			get
			{
				return this._DateTimeFilterColumnHasValue;
			}
		}

		private bool _DateTimeFilterColumnHasValue;
		private const string _SiteIdFilterColumnPropertyName = "siteIdFilterColumn";
		public string SiteIdFilterColumn
		{
			get
			{
				return this._SiteIdFilterColumn;
			}
			set
			{
				this._SiteIdFilterColumn = value;
				this._SiteIdFilterColumnHasValue = true;
			}
		}

		private string _SiteIdFilterColumn;
		public bool SiteIdFilterColumnHasValue
		{
			get
			{
				return this._SiteIdFilterColumnHasValue;
			}
		}

		private bool _SiteIdFilterColumnHasValue;
		private const string _SchemaPropertyName = "schema";
		public string Schema
		{
			get
			{
				return this._Schema;
			}
			set
			{
				this._Schema = value;
				this._SchemaHasValue = true;
			}
		}

		private string _Schema;
		public bool SchemaHasValue
		{
			get
			{
				return this._SchemaHasValue;
			}
		}

		private bool _SchemaHasValue;
		private const string _LastChangeVersionPropertyName = "lastChangeVersion";
		public string LastChangeVersion
		{
			get
			{
				return this._LastChangeVersion;
			}
			set
			{
				this._LastChangeVersion = value;
				this._LastChangeVersionHasValue = true;
			}
		}

		private string _LastChangeVersion;
		public bool LastChangeVersionHasValue
		{
			get
			{
				return this._LastChangeVersionHasValue;
			}
		}

		private bool _LastChangeVersionHasValue;
		private const string _LastChangeReasonPropertyName = "lastChangeReason";
		public string LastChangeReason
		{
			get
			{
				return this._LastChangeReason;
			}
			set
			{
				this._LastChangeReason = value;
				this._LastChangeReasonHasValue = true;
			}
		}

		private string _LastChangeReason;
		public bool LastChangeReasonHasValue
		{
			get
			{
				return this._LastChangeReasonHasValue;
			}
		}

		private bool _LastChangeReasonHasValue;
		private const string _ShortDescriptionPropertyName = "shortDescription";
		public string ShortDescription
		{
			get
			{
				return this._ShortDescription;
			}
			set
			{
				this._ShortDescription = value;
				this._ShortDescriptionHasValue = true;
			}
		}

		private string _ShortDescription;
		public bool ShortDescriptionHasValue
		{
			get
			{
				return this._ShortDescriptionHasValue;
			}
		}

		private bool _ShortDescriptionHasValue;
		private const string _LongDescriptionPropertyName = "longDescription";
		public string LongDescription
		{
			get
			{
				return this._LongDescription;
			}
			set
			{
				this._LongDescription = value;
				this._LongDescriptionHasValue = true;
			}
		}

		private string _LongDescription;
		public bool LongDescriptionHasValue
		{
			get
			{
				return this._LongDescriptionHasValue;
			}
		}

		private bool _LongDescriptionHasValue;
		private const string _CicProductCodePropertyName = "cicProductCode";
		public string CicProductCode
		{
			get
			{
				return this._CicProductCode;
			}
			set
			{
				this._CicProductCode = value;
				this._CicProductCodeHasValue = true;
			}
		}

		private string _CicProductCode;
		public bool CicProductCodeHasValue
		{
			get
			{
				return this._CicProductCodeHasValue;
			}
		}

		private bool _CicProductCodeHasValue;
		private const string _DataSetNamePropertyName = "dataSetName";
		/// <summary>
		/// Holds a nested contract rather than a string; ToString formats it with Convert.ToString,
		/// which calls that object's own ToString.
		/// </summary>
		public DataSetNameDataContract DataSetName
		{
			get
			{
				return this._DataSetName;
			}
			set
			{
				this._DataSetName = value;
				this._DataSetNameHasValue = true;
			}
		}

		private DataSetNameDataContract _DataSetName;
		public bool DataSetNameHasValue
		{
			get
			{
				return this._DataSetNameHasValue;
			}
		}

		private bool _DataSetNameHasValue;
		/// <summary>
		/// Kept as a string in both directions: JsonConverters.ToString reads it and
		/// SerializeString writes it, so no boolean parsing happens here.
		/// </summary>
		private const string _ContainsPIIPropertyName = "containsPII";
		public string ContainsPII
		{
			get
			{
				return this._ContainsPII;
			}
			set
			{
				this._ContainsPII = value;
				this._ContainsPIIHasValue = true;
			}
		}

		private string _ContainsPII;
		public bool ContainsPIIHasValue
		{
			get
			{
				return this._ContainsPIIHasValue;
			}
		}

		private bool _ContainsPIIHasValue;
		private const string _ParametersPropertyName = "parameters";
		/// <summary>
		/// The getter returns the stored list itself, so adding items changes this instance without
		/// touching ParametersHasValue; only assigning a list raises the flag.
		/// </summary>
		public List<ParameterDataContract> Parameters
		{
			get
			{
				return this._Parameters;
			}
			set
			{
				this._Parameters = value;
				this._ParametersHasValue = true;
			}
		}

		private List<ParameterDataContract> _Parameters;
		public bool ParametersHasValue
		{
			get
			{
				return this._ParametersHasValue;
			}
		}

		private bool _ParametersHasValue;
		/// <summary>
		/// Calls the base first, so base members reach the builder before these. Each call passes
		/// the raw field, its HasValue flag and the same Required/Optional tag the constructor
		/// uses.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(
				_NamePropertyName,
				this._Name,
				this._NameHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_DateTimeFilterColumnPropertyName,
				this._DateTimeFilterColumn,
				this._DateTimeFilterColumnHasValue,
				JsonBuilderOptions.Optional,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_SiteIdFilterColumnPropertyName,
				this._SiteIdFilterColumn,
				this._SiteIdFilterColumnHasValue,
				JsonBuilderOptions.Optional,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_SchemaPropertyName,
				this._Schema,
				this._SchemaHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_LastChangeVersionPropertyName,
				this._LastChangeVersion,
				this._LastChangeVersionHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_LastChangeReasonPropertyName,
				this._LastChangeReason,
				this._LastChangeReasonHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_ShortDescriptionPropertyName,
				this._ShortDescription,
				this._ShortDescriptionHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_LongDescriptionPropertyName,
				this._LongDescription,
				this._LongDescriptionHasValue,
				JsonBuilderOptions.Optional,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_CicProductCodePropertyName,
				this._CicProductCode,
				this._CicProductCodeHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_DataSetNamePropertyName,
				this._DataSetName,
				this._DataSetNameHasValue,
				JsonBuilderOptions.Optional,
				JsonBuilder.SerializeDataContract);

			builder.AddMember(
				_ContainsPIIPropertyName,
				this._ContainsPII,
				this._ContainsPIIHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);

			// Each list element is handed to SerializeDataContract individually.
			builder.AddMember(
				_ParametersPropertyName,
				this._Parameters,
				this._ParametersHasValue,
				JsonBuilderOptions.Optional,
				(list0) => JsonBuilder.SerializeList(list0, (o1) => JsonBuilder.SerializeDataContract(o1)));
		}

		/// <summary>
		/// Parses the text into a dictionary and passes it to ConvertFromJson, so a string carrying
		/// a registered type name yields that subtype too.
		/// </summary>
		public static StoredProcedureDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// If GetTypeNameOrNull returns a name found in _SubtypeFactories, that factory builds the
		/// result; a null or unregistered name falls back to this class. For example, after
		/// RegisterSubtype("X", f), input whose type name is "X" is built by f, while "Y" with no
		/// entry yields a plain StoredProcedureDataContract.
		/// </summary>
		public static StoredProcedureDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StoredProcedureDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			else
				return new StoredProcedureDataContract(json);
		}

		/// <summary>
		/// Static and shared by every caller of this class; it starts empty, so until
		/// RegisterSubtype runs, every input builds the base class.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, StoredProcedureDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StoredProcedureDataContract>>();

		/// <summary>
		/// The indexer replaces any factory already stored under the same name, so the last
		/// registration wins, and a null name throws ArgumentNullException. Only conversions that
		/// run after registration see the new factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StoredProcedureDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// A member whose flag is false prints "&lt;not set&gt;", and a string set to null prints
		/// as empty. Parameters prints as the list's type name, since List&lt;T&gt; does not
		/// override ToString.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[StoredProcedureDataContract: Name='{0}', DateTimeFilterColumn='{1}', SiteIdFilterColumn='{2}', Schema='{3}', LastChangeVersion='{4}', LastChangeReason='{5}', ShortDescription='{6}', LongDescription='{7}', CicProductCode='{8}', DataSetName='{9}', ContainsPII='{10}', Parameters='{11}']", this._NameHasValue ? Convert.ToString(this._Name) : "<not set>", this._DateTimeFilterColumnHasValue ? Convert.ToString(this._DateTimeFilterColumn) : "<not set>", this._SiteIdFilterColumnHasValue ? Convert.ToString(this._SiteIdFilterColumn) : "<not set>", this._SchemaHasValue ? Convert.ToString(this._Schema) : "<not set>", this._LastChangeVersionHasValue ? Convert.ToString(this._LastChangeVersion) : "<not set>", this._LastChangeReasonHasValue ? Convert.ToString(this._LastChangeReason) : "<not set>", this._ShortDescriptionHasValue ? Convert.ToString(this._ShortDescription) : "<not set>", this._LongDescriptionHasValue ? Convert.ToString(this._LongDescription) : "<not set>", this._CicProductCodeHasValue ? Convert.ToString(this._CicProductCode) : "<not set>", this._DataSetNameHasValue ? Convert.ToString(this._DataSetName) : "<not set>", this._ContainsPIIHasValue ? Convert.ToString(this._ContainsPII) : "<not set>", this._ParametersHasValue ? Convert.ToString(this._Parameters) : "<not set>");
		}
	}
}
