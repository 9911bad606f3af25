namespace PELMEDEX.ICWS.DataExtractor
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

	/// <summary>List of dimension data tables.</summary>
    public class TablesDataContract : DataContractBase
    {
        /// <summary>
        /// Wire key for the table list.
        /// </summary>
        private const string _TableListPropertyName = "tableList";
        
        private List<TableDataContract> _TableList;
        /// <summary>
        /// Set by the TableList setter even when the list assigned is null.
        /// </summary>
        private bool _TableListHasValue;
        
		/// <summary>Gets or sets the table list.</summary>
        public List<TableDataContract> TableList
        {
            get
            {
                return _TableList;
            }
            set
            {
                // Assigning marks the list as present, so it will be passed to the builder as set.
                _TableList = value;
                _TableListHasValue = true;
            }
        }
        
		/// <summary>Gets a value indicating whether the TableList property has a value.</summary>
		public bool TableListHasValue
		{
			get
			{
				return _TableListHasValue;
			}
		}
        
		/// <summary>Creates a new instance of the TablesDataContract class.</summary>
		public TablesDataContract()
        {
        }

		/// <summary>Creates a new instance of the TablesDataContract class from a dictionary.</summary>
		/// <param name="json">The dictionary to parse.</param>
		protected TablesDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each table is parsed through TableDataContract.ConvertFromJson, which applies table
			// subtypes registered there.
			json.SetValue(_TableListPropertyName, v => TableList = v, v => JsonConverters.ToList(v, o1 => JsonConverters.ToObject(o1, TableDataContract.ConvertFromJson)), JsonBuilderOptions.None, "TablesDataContract");
		}
		
		/// <summary>Initializes members of the builder.</summary>
		/// <param name="builder">The JSON object builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are added before the table list.
			base.AddMembers(builder);
			// Each table writes itself through its own AddMembers, including its nested column
			// list.
			builder.AddMember(_TableListPropertyName, _TableList, _TableListHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		
		/// <summary>Parses a JSON object into a TablesDataContract object.</summary>
		/// <param name="json">The JSON object to parse.</param>
		/// <returns>A new instance of TablesDataContract if the json parameter could be parsed; otherwise, null.</returns>
		public static TablesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
        /// <summary>Parses a dictionary into a TablesDataContract object.</summary>
        /// <param name="json">The dictionary to parse.</param>
        /// <returns>A new instance of TablesDataContract if the json parameter could be parsed; otherwise, null.</returns>
        public static TablesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// When no registered factory matches the tag, the object is parsed as a plain
			// TablesDataContract.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);
			
			return new TablesDataContract(json);
		}

		/// <summary>
		/// This registry is separate from the one on TableDataContract. Tags registered here only
		/// affect the outer list object.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, TablesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TablesDataContract>>();
		/// <summary>Registers a factory for a subtype of TablesDataContract.</summary>
		/// <param name="typeName">The type tag for the subtype that the factory can generate.</param>
		/// <param name="factory">The factory.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TablesDataContract> factory)
		{
			// Re-registering a tag silently replaces the previous factory.
			_SubtypeFactories[typeName] = factory;
		}
		
        /// <summary>Returns a string representation of this object.</summary>
        public override string ToString()
        {
            // Shows "<not set>" when TableList was never assigned.
            return string.Format("[TablesDataContract: TableList='{0}']", _TableListHasValue ? Convert.ToString(_TableList) : "<not set>");
        }
    }
}
