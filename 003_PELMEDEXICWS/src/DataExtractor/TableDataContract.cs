namespace PELMEDEX.ICWS.DataExtractor
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

	/// <summary>Identifies a Dimension data table along with all of its columns.</summary>
    public class TableDataContract : DataContractBase, PELMEDEX.ICWS.DataDictionary.ITableBase
    {
        /// <summary>
        /// Wire keys for the four members. Reading and writing share these constants.
        /// </summary>
        private const string _NamePropertyName = "name";
        private const string _DateTimeFilterColumnPropertyName = "dateTimeFilterColumn";
        private const string _SiteIdFilterColumnPropertyName = "siteIdFilterColumn";
        /// <summary>
        /// The key is the singular "column" even though the value is a list of columns.
        /// </summary>
        private const string _ColumnPropertyName = "column";
        
        private string _Name;
        /// <summary>
        /// Each member has its own presence flag, set only by that member's setter.
        /// </summary>
        private bool _NameHasValue;
        private string _DateTimeFilterColumn;
        private bool _DateTimeFilterColumnHasValue;
        private string _SiteIdFilterColumn;
        private bool _SiteIdFilterColumnHasValue;
        private List<ColumnDataContract> _Column;
        /// <summary>
        /// True once Column has been assigned, even to null.
        /// </summary>
        private bool _ColumnHasValue;
        
		/// <summary>Gets or sets the table name.</summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Every setter marks its member as present, so partially filled tables write only
                // the members that were assigned.
                _Name = value;
                _NameHasValue = true;
            }
        }
        
		/// <summary>Gets a value indicating whether the Name property has a value.</summary>
		public bool NameHasValue
		{
			get
			{
				return _NameHasValue;
			}
		}
        
		/// <summary>Gets or sets the dateTimeFilterColumn property.</summary>
        public string DateTimeFilterColumn
        {
            get
            {
                return _DateTimeFilterColumn;
            }
            set
            {
                _DateTimeFilterColumn = value;
                _DateTimeFilterColumnHasValue = true;
            }
        }
        
		/// <summary>Gets a value indicating whether the DateTimeFilterColumn property has a value.</summary>
		public bool DateTimeFilterColumnHasValue
		{
			get
			{
				return _DateTimeFilterColumnHasValue;
			}
		}
        
		/// <summary>Gets or sets the site ID filter column.</summary>
        public string SiteIdFilterColumn
        {
            get
            {
                return _SiteIdFilterColumn;
            }
            set
            {
                _SiteIdFilterColumn = value;
                _SiteIdFilterColumnHasValue = true;
            }
        }
        
		/// <summary>Gets a value indicating whether the SiteIdFilterColumn property has a value.</summary>
		public bool SiteIdFilterColumnHasValue
		{
			get
			{
				return _SiteIdFilterColumnHasValue;
			}
		}
        
		/// <summary>Gets or sets the columns in this dimension data table.</summary>
        public List<ColumnDataContract> Column
        {
            get
            {
                return _Column;
            }
            set
            {
                _Column = value;
                _ColumnHasValue = true;
            }
        }
        
		/// <summary>Gets a value indicating whether the Column property has a value.</summary>
		public bool ColumnHasValue
		{
			get
			{
				return _ColumnHasValue;
			}
		}
        
		/// <summary>Creates a new instance of the TableDataContract class.</summary>
		public TableDataContract()
        {
        }

		/// <summary>Creates a new instance of the TableDataContract class from a dictionary.</summary>
		/// <param name="json">The dictionary to parse.</param>
		protected TableDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Name uses no empty-string option, unlike the two filter columns. An empty table name
			// is therefore handled like any other string value.
			json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "TableDataContract");
			// The two filter columns use AlsoIgnoreIfEmptyString on both read and write, matching
			// the writer in AddMembers.
			json.SetValue(_DateTimeFilterColumnPropertyName, v => DateTimeFilterColumn = v, JsonConverters.ToString, JsonBuilderOptions.AlsoIgnoreIfEmptyString, "TableDataContract");
			json.SetValue(_SiteIdFilterColumnPropertyName, v => SiteIdFilterColumn = v, JsonConverters.ToString, JsonBuilderOptions.AlsoIgnoreIfEmptyString, "TableDataContract");
			// Columns are built through ColumnDataContract.ConvertFromJson, so registered column
			// subtypes are honoured.
			json.SetValue(_ColumnPropertyName, v => Column = v, v => JsonConverters.ToList(v, o1 => JsonConverters.ToObject(o1, ColumnDataContract.ConvertFromJson)), JsonBuilderOptions.None, "TableDataContract");
		}
		
		/// <summary>Initializes members of the builder.</summary>
		/// <param name="builder">The JSON object builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are emitted before the table's own members.
			base.AddMembers(builder);
			// The members are written in the same order as the constructor reads them: name, the
			// two filter columns, then the column list.
			builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			// The options here must match the parsing constructor so that empty filter column
			// names round-trip consistently.
			builder.AddMember(_DateTimeFilterColumnPropertyName, _DateTimeFilterColumn, _DateTimeFilterColumnHasValue, JsonBuilderOptions.AlsoIgnoreIfEmptyString, JsonBuilder.SerializeString);
			builder.AddMember(_SiteIdFilterColumnPropertyName, _SiteIdFilterColumn, _SiteIdFilterColumnHasValue, JsonBuilderOptions.AlsoIgnoreIfEmptyString, JsonBuilder.SerializeString);
			// Each column serializes itself as a data contract.
			builder.AddMember(_ColumnPropertyName, _Column, _ColumnHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		
		/// <summary>Parses a JSON object into a TableDataContract object.</summary>
		/// <param name="json">The JSON object to parse.</param>
		/// <returns>A new instance of TableDataContract if the json parameter could be parsed; otherwise, null.</returns>
		public static TableDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
        /// <summary>Parses a dictionary into a TableDataContract object.</summary>
        /// <param name="json">The dictionary to parse.</param>
        /// <returns>A new instance of TableDataContract if the json parameter could be parsed; otherwise, null.</returns>
        public static TableDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A missing or unregistered type tag falls back to a plain TableDataContract.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);
			
			return new TableDataContract(json);
		}

		/// <summary>
		/// Tag-to-factory map used only for TableDataContract subtypes. TablesDataContract parses
		/// its list elements through it.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, TableDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TableDataContract>>();
		/// <summary>Registers a factory for a subtype of TableDataContract.</summary>
		/// <param name="typeName">The type tag for the subtype that the factory can generate.</param>
		/// <param name="factory">The factory.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TableDataContract> factory)
		{
			// The last registration for a tag wins.
			_SubtypeFactories[typeName] = factory;
		}
		
        /// <summary>Returns a string representation of this object.</summary>
        public override string ToString()
        {
            // Each member that was never assigned shows "<not set>" independently of the others.
            return string.Format("[TableDataContract: Name='{0}', DateTimeFilterColumn='{1}', SiteIdFilterColumn='{2}', Column='{3}']", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _DateTimeFilterColumnHasValue ? Convert.ToString(_DateTimeFilterColumn) : "<not set>", _SiteIdFilterColumnHasValue ? Convert.ToString(_SiteIdFilterColumn) : "<not set>", _ColumnHasValue ? Convert.ToString(_Column) : "<not set>");
        }
    }
}
