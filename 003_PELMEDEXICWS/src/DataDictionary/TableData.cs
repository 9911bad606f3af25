namespace PELMEDEX.ICWS.DataDictionary
{
	using global::System;
	using global::System.Collections.Generic;

	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// A list of tables in the database
	/// </summary>
	public class TablesDataContract : DataContractBase
	{
		/// <summary>
		/// Creates a <see cref="TablesDataContract"/>.
		/// </summary>
		public TablesDataContract()
		{
		}

		/// <summary>
		/// Creates a <see cref="TablesDataContract"/> from a given JSON-deserialized object.
		/// </summary>
		/// <param name="json"><see cref="IDictionary{TKey,TValue}"/> containing property name-value pairs
		/// deserialized from an <see cref="Object"/>.</param>
		/// <remarks>
		/// This method is protected because it does not use an explicit subtype factory, and is not
		/// intended to be called directly. You should use <see cref="CreateFromJson(string)"/> and
		/// <see cref="ConvertFromJson(IDictionary{string,object})"/> instead.
		/// </remarks>
		/// <seealso cref="CreateFromJson(string)"/>
		/// <seealso cref="ConvertFromJson(IDictionary{string,object})"/>
		protected TablesDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Reads "tableList" as a list whose elements each go through
			// TableDataContract.ConvertFromJson, so a registered subtype of a table is built per
			// element from its own "__type" value; the property and its HasValue flag are set only
			// when the setter delegate is invoked.
			json.SetValue(
				_TableListPropertyName,
				v => this.TableList = v,
				o => o.ToList(
					o2 => o2.ToObject(TableDataContract.ConvertFromJson)),
				JsonBuilderOptions.None,
				"TablesDataContract");
		}

		private const string _TableListPropertyName = "tableList";

		/// <summary>
		/// Assigning this property, even to null, marks it as having a value, so AddMembers will
		/// then write the member; leaving it unassigned keeps it out of the JSON entirely.
		/// </summary>
		public List<TableDataContract> TableList
		{
			get { return this._TableList; }
			set { this._TableList = value; this._TableListHasValue = true; }
		}
		private List<TableDataContract> _TableList;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="TableList">TableList</see> property
		/// has been assigned a value.
		/// </summary>
		public bool TableListHasValue
		{
			get { return this._TableListHasValue; }
		}
		private bool _TableListHasValue;

		/// <summary>
		/// Adds the fields of this class to a JSON object being built.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The HasValue flag, not a null check, decides whether "tableList" is written, which
			// lets a caller tell "not sent" apart from an explicitly assigned null list.
			builder.AddMember(
				_TableListPropertyName,
				this._TableList,
				this._TableListHasValue,
				JsonBuilderOptions.None,
				list0 => JsonBuilder.SerializeList(list0, o1 => JsonBuilder.SerializeDataContract(o1)));
		}

		/// <summary>
		/// Creates a <see cref="TablesDataContract"/> based on the deserialization of a JSON string.
		/// </summary>
		/// <param name="json">The JSON string representation of a <see cref="TablesDataContract"/>.</param>
		/// <returns>The deserialized <see cref="TablesDataContract"/>.</returns>
		public static TablesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates a <see cref="TablesDataContract"/> based on a parsed dictionary of name-value pairs.
		/// This method uses the value of the <c>"__type"</c> property to determine which subclass of
		/// <see cref="TablesDataContract"/> to create.
		/// </summary>
		new public static TablesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Dispatch rule: a "__type" value with a registered factory hands the whole dictionary
			// to that factory; a missing type name or an unregistered one falls back to the base
			// class, so unknown subtypes still load as plain TablesDataContract.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, TablesDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new TablesDataContract(json);
		}

		/// <summary>
		/// Registers a subclass of <see cref="TablesDataContract"/> with the factory infrastructure.
		/// </summary>
		new public static void RegisterSubtype(
			string typeName,
			Func<IDictionary<string, object>, TablesDataContract> factory)
		{
			// Indexer assignment, so registering the same type name twice replaces the earlier
			// factory instead of throwing; the dictionary is a plain static Dictionary with no
			// locking, so registration is expected to finish before concurrent reads begin.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// One registry per class: because ConvertFromJson and RegisterSubtype are declared with
		/// "new", this table hides the base class registry and is consulted only through the
		/// TablesDataContract methods.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, TablesDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, TablesDataContract>>();

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString()
		{
			// An unassigned property prints "<not set>" while an assigned null prints an empty
			// string, keeping the two states distinguishable in logs.
			return string.Format("[TablesDataContract: TableList='{0}']",
				this._TableListHasValue ? Convert.ToString(this._TableList) : "<not set>");
		}
	}

	/// <summary>
	/// A view in the database.
	/// </summary>
	public class ViewDataContract : DataContractBase, IViewBase
	{
		/// <summary>
		/// Creates a <see cref="ViewDataContract"/>.
		/// </summary>
		public ViewDataContract()
		{
		}

		/// <summary>
		/// Creates a <see cref="ViewDataContract"/> from a given JSON-deserialized object.
		/// </summary>
		/// <param name="json"><see cref="IDictionary{TKey,TValue}"/> containing property name-value pairs
		/// deserialized from an <see cref="Object"/>.</param>
		/// <remarks>
		/// This method is protected because it does not use an explicit subtype factory, and is not
		/// intended to be called directly. You should use <see cref="CreateFromJson(string)"/> and
		/// <see cref="ConvertFromJson(IDictionary{string,object})"/> instead.
		/// </remarks>
		/// <seealso cref="CreateFromJson(string)"/>
		/// <seealso cref="ConvertFromJson(IDictionary{string,object})"/>
		protected ViewDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Members are read one by one in this order; each is applied only through its setter,
			// so a property absent from the JSON keeps its HasValue flag false.
			json.SetValue(
				_NamePropertyName,
				v => this.Name = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.None,
				"ViewDataContract");
			// Marked ReadOnly here and in AddMembers, with the same option passed for both
			// directions; the filter columns, data set name and change history share this option
			// while name, schema, descriptions, product code and columns use None.
			json.SetValue(
				_DateTimeFilterColumnPropertyName,
				v => this.DateTimeFilterColumn = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.ReadOnly,
				"ViewDataContract");
			json.SetValue(
				_SiteIdFilterColumnPropertyName,
				v => this.SiteIdFilterColumn = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.ReadOnly,
				"ViewDataContract");
			json.SetValue(
				_SchemaPropertyName,
				v => this.Schema = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.None,
				"ViewDataContract");
			json.SetValue(
				_ShortDescriptionPropertyName,
				v => this.ShortDescription = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.None,
				"ViewDataContract");
			json.SetValue(
				_LongDescriptionPropertyName,
				v => this.LongDescription = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.None,
				"ViewDataContract");
			json.SetValue(
				_CicProductCodePropertyName,
				v => this.CicProductCode = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.None,
				"ViewDataContract");
			// The nested data set name object goes through
			// DataSetNameDataContract.ConvertFromJson, so its own "__type" dispatch applies.
			json.SetValue(
				_DataSetNamePropertyName,
				v => this.DataSetName = v,
				o => o.ToObject(DataSetNameDataContract.ConvertFromJson),
				JsonBuilderOptions.ReadOnly,
				"ViewDataContract");
			json.SetValue(
				_LastChangeVersionPropertyName,
				v => this.LastChangeVersion = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.ReadOnly,
				"ViewDataContract");
			json.SetValue(
				_LastChangeReasonPropertyName,
				v => this.LastChangeReason = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.ReadOnly,
				"ViewDataContract");
			// Each element of "column" goes through ColumnDataContract.ConvertFromJson, giving
			// per-element subtype selection.
			json.SetValue(
				_ColumnPropertyName,
				v => this.Column = v,
				o => o.ToList(
					o2 => o2.ToObject(ColumnDataContract.ConvertFromJson)),
				JsonBuilderOptions.None,
				"ViewDataContract");
		}

		/// <summary>
		/// These names are the JSON member names used both when reading in the constructor and when
		/// writing in AddMembers; changing one changes the wire format in both directions.
		/// </summary>
		private const string _NamePropertyName = "name";
		private const string _DateTimeFilterColumnPropertyName = "dateTimeFilterColumn";
		private const string _SiteIdFilterColumnPropertyName = "siteIdFilterColumn";
		private const string _SchemaPropertyName = "schema";
		private const string _ShortDescriptionPropertyName = "shortDescription";
		private const string _LongDescriptionPropertyName = "longDescription";
		private const string _CicProductCodePropertyName = "cicProductCode";
		private const string _DataSetNamePropertyName = "dataSetName";
		private const string _LastChangeVersionPropertyName = "lastChangeVersion";
		private const string _LastChangeReasonPropertyName = "lastChangeReason";
		private const string _ColumnPropertyName = "column";

		/// <summary>
		/// Gets or sets the <c>name</c> member.
		/// </summary>
		public string Name
		{
			get { return this._Name; }
			set { this._Name = value; this._NameHasValue = true; }
		}
		private string _Name;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="Name">Name</see> property
		/// has been assigned a value.
		/// </summary>
		public bool NameHasValue
		{
			get { return this._NameHasValue; }
		}
		private bool _NameHasValue;

		/// <summary>
		/// Gets or sets the <c>dateTimeFilterColumn</c> member.
		/// </summary>
		public string DateTimeFilterColumn
		{
			get { return this._DateTimeFilterColumn; }
			set { this._DateTimeFilterColumn = value; this._DateTimeFilterColumnHasValue = true; }
		}
		private string _DateTimeFilterColumn;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="DateTimeFilterColumn">DateTimeFilterColumn</see> property
		/// has been assigned a value.
		/// </summary>
		public bool DateTimeFilterColumnHasValue
		{
			get { return this._DateTimeFilterColumnHasValue; }
		}
		private bool _DateTimeFilterColumnHasValue;

		/// <summary>
		/// Gets or sets the <c>siteIdFilterColumn</c> member.
		/// </summary>
		public string SiteIdFilterColumn
		{
			get { return this._SiteIdFilterColumn; }
			set { this._SiteIdFilterColumn = value; this._SiteIdFilterColumnHasValue = true; }
		}
		private string _SiteIdFilterColumn;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="SiteIdFilterColumn">SiteIdFilterColumn</see> property
		/// has been assigned a value.
		/// </summary>
		public bool SiteIdFilterColumnHasValue
		{
			get { return this._SiteIdFilterColumnHasValue; }
		}
		private bool _SiteIdFilterColumnHasValue;

		/// <summary>
		/// Gets or sets the <c>schema</c> member.
		/// </summary>
		public string Schema
		{
			get { return this._Schema; }
			set { this._Schema = value; this._SchemaHasValue = true; }
		}
		private string _Schema;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="Schema">Schema</see> property
		/// has been assigned a value.
		/// </summary>
		public bool SchemaHasValue
		{
			get { return this._SchemaHasValue; }
		}
		private bool _SchemaHasValue;

		/// <summary>
		/// Gets or sets the <c>shortDescription</c> member.
		/// </summary>
		public string ShortDescription
		{
			get { return this._ShortDescription; }
			set { this._ShortDescription = value; this._ShortDescriptionHasValue = true; }
		}
		private string _ShortDescription;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="ShortDescription">ShortDescription</see> property
		/// has been assigned a value.
		/// </summary>
		public bool ShortDescriptionHasValue
		{
			get { return this._ShortDescriptionHasValue; }
		}
		private bool _ShortDescriptionHasValue;

		/// <summary>
		/// Gets or sets the <c>longDescription</c> member.
		/// </summary>
		public string LongDescription
		{
			get { return this._LongDescription; }
			set { this._LongDescription = value; this._LongDescriptionHasValue = true; }
		}
		private string _LongDescription;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="LongDescription">LongDescription</see> property
		/// has been assigned a value.
		/// </summary>
		public bool LongDescriptionHasValue
		{
			get { return this._LongDescriptionHasValue; }
		}
		private bool _LongDescriptionHasValue;

		/// <summary>
		/// Gets or sets the <c>cicProductCode</c> member.
		/// </summary>
		public string CicProductCode
		{
			get { return this._CicProductCode; }
			set { this._CicProductCode = value; this._CicProductCodeHasValue = true; }
		}
		private string _CicProductCode;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="CicProductCode">CicProductCode</see> property
		/// has been assigned a value.
		/// </summary>
		public bool CicProductCodeHasValue
		{
			get { return this._CicProductCodeHasValue; }
		}
		private bool _CicProductCodeHasValue;

		/// <summary>
		/// Gets or sets the <c>dataSetName</c> member.
		/// </summary>
		public DataSetNameDataContract DataSetName
		{
			get { return this._DataSetName; }
			set { this._DataSetName = value; this._DataSetNameHasValue = true; }
		}
		private DataSetNameDataContract _DataSetName;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="DataSetName">DataSetName</see> property
		/// has been assigned a value.
		/// </summary>
		public bool DataSetNameHasValue
		{
			get { return this._DataSetNameHasValue; }
		}
		private bool _DataSetNameHasValue;

		/// <summary>
		/// Gets or sets the <c>lastChangeVersion</c> member.
		/// </summary>
		public string LastChangeVersion
		{
			get { return this._LastChangeVersion; }
			set { this._LastChangeVersion = value; this._LastChangeVersionHasValue = true; }
		}
		private string _LastChangeVersion;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="LastChangeVersion">LastChangeVersion</see> property
		/// has been assigned a value.
		/// </summary>
		public bool LastChangeVersionHasValue
		{
			get { return this._LastChangeVersionHasValue; }
		}
		private bool _LastChangeVersionHasValue;

		/// <summary>
		/// Gets or sets the <c>lastChangeReason</c> member.
		/// </summary>
		public string LastChangeReason
		{
			get { return this._LastChangeReason; }
			set { this._LastChangeReason = value; this._LastChangeReasonHasValue = true; }
		}
		private string _LastChangeReason;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="LastChangeReason">LastChangeReason</see> property
		/// has been assigned a value.
		/// </summary>
		public bool LastChangeReasonHasValue
		{
			get { return this._LastChangeReasonHasValue; }
		}
		private bool _LastChangeReasonHasValue;

		/// <summary>
		/// As with the other properties, assignment sets ColumnHasValue even for a null list, so
		/// the member is then serialized.
		/// </summary>
		public List<ColumnDataContract> Column
		{
			get { return this._Column; }
			set { this._Column = value; this._ColumnHasValue = true; }
		}
		private List<ColumnDataContract> _Column;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="Column">Column</see> property
		/// has been assigned a value.
		/// </summary>
		public bool ColumnHasValue
		{
			get { return this._ColumnHasValue; }
		}
		private bool _ColumnHasValue;

		/// <summary>
		/// Adds the fields of this class to a JSON object being built.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written first, then this class's members in the same order they are
			// read; the option passed for each member matches the one used in the constructor.
			base.AddMembers(builder);
			builder.AddMember(
				_NamePropertyName,
				this._Name,
				this._NameHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
			builder.AddMember(
				_DateTimeFilterColumnPropertyName,
				this._DateTimeFilterColumn,
				this._DateTimeFilterColumnHasValue,
				JsonBuilderOptions.ReadOnly,
				JsonBuilder.SerializeString);
			builder.AddMember(
				_SiteIdFilterColumnPropertyName,
				this._SiteIdFilterColumn,
				this._SiteIdFilterColumnHasValue,
				JsonBuilderOptions.ReadOnly,
				JsonBuilder.SerializeString);
			builder.AddMember(
				_SchemaPropertyName,
				this._Schema,
				this._SchemaHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
			builder.AddMember(
				_ShortDescriptionPropertyName,
				this._ShortDescription,
				this._ShortDescriptionHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
			builder.AddMember(
				_LongDescriptionPropertyName,
				this._LongDescription,
				this._LongDescriptionHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
			builder.AddMember(
				_CicProductCodePropertyName,
				this._CicProductCode,
				this._CicProductCodeHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
			// Serialized only when DataSetNameHasValue is set, using the nested contract's own
			// AddMembers through SerializeDataContract.
			builder.AddMember(
				_DataSetNamePropertyName,
				this._DataSetName,
				this._DataSetNameHasValue,
				JsonBuilderOptions.ReadOnly,
				JsonBuilder.SerializeDataContract);
			builder.AddMember(
				_LastChangeVersionPropertyName,
				this._LastChangeVersion,
				this._LastChangeVersionHasValue,
				JsonBuilderOptions.ReadOnly,
				JsonBuilder.SerializeString);
			builder.AddMember(
				_LastChangeReasonPropertyName,
				this._LastChangeReason,
				this._LastChangeReasonHasValue,
				JsonBuilderOptions.ReadOnly,
				JsonBuilder.SerializeString);
			// Each list element is serialized as a data contract, so subtype members added by an
			// override of AddMembers are included.
			builder.AddMember(
				_ColumnPropertyName,
				this._Column,
				this._ColumnHasValue,
				JsonBuilderOptions.None,
				list0 => JsonBuilder.SerializeList(list0, o1 => JsonBuilder.SerializeDataContract(o1)));
		}

		/// <summary>
		/// Creates a <see cref="ViewDataContract"/> based on the deserialization of a JSON string.
		/// </summary>
		/// <param name="json">The JSON string representation of a <see cref="ViewDataContract"/>.</param>
		/// <returns>The deserialized <see cref="ViewDataContract"/>.</returns>
		public static ViewDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates a <see cref="ViewDataContract"/> based on a parsed dictionary of name-value pairs.
		/// This method uses the value of the <c>"__type"</c> property to determine which subclass of
		/// <see cref="ViewDataContract"/> to create.
		/// </summary>
		new public static ViewDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A missing "__type" or a name with no registered factory yields a plain
			// ViewDataContract built from the same dictionary.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ViewDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new ViewDataContract(json);
		}

		/// <summary>
		/// Registers a subclass of <see cref="ViewDataContract"/> with the factory infrastructure.
		/// </summary>
		new public static void RegisterSubtype(
			string typeName,
			Func<IDictionary<string, object>, ViewDataContract> factory)
		{
			// Registering an existing type name overwrites the previous factory; registration is
			// not synchronized.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Separate from the registries of the base class and the list contracts; only
		/// ViewDataContract.ConvertFromJson looks here.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ViewDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, ViewDataContract>>();

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString()
		{
			// Argument order must match placeholders {0} through {10}; unassigned members print
			// "<not set>" and assigned nulls print as empty.
			return string.Format("[ViewDataContract: Name='{0}', DateTimeFilterColumn='{1}', SiteIdFilterColumn='{2}', Schema='{3}', ShortDescription='{4}', LongDescription='{5}', CicProductCode='{6}', DataSetName='{7}', LastChangeVersion='{8}', LastChangeReason='{9}', Column='{10}']",
				this._NameHasValue ? Convert.ToString(this._Name) : "<not set>",
				this._DateTimeFilterColumnHasValue ? Convert.ToString(this._DateTimeFilterColumn) : "<not set>",
				this._SiteIdFilterColumnHasValue ? Convert.ToString(this._SiteIdFilterColumn) : "<not set>",
				this._SchemaHasValue ? Convert.ToString(this._Schema) : "<not set>",
				this._ShortDescriptionHasValue ? Convert.ToString(this._ShortDescription) : "<not set>",
				this._LongDescriptionHasValue ? Convert.ToString(this._LongDescription) : "<not set>",
				this._CicProductCodeHasValue ? Convert.ToString(this._CicProductCode) : "<not set>",
				this._DataSetNameHasValue ? Convert.ToString(this._DataSetName) : "<not set>",
				this._LastChangeVersionHasValue ? Convert.ToString(this._LastChangeVersion) : "<not set>",
				this._LastChangeReasonHasValue ? Convert.ToString(this._LastChangeReason) : "<not set>",
				this._ColumnHasValue ? Convert.ToString(this._Column) : "<not set>");
		}
	}
}
