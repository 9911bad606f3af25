namespace PELMEDEX.ICWS.DataExtractor
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

	/// <summary>Utilzed only with Configuration Data to apply a Site ID filter rule.</summary>
    public class SiteIdFilterDataContract : DataContractBase
    {
        /// <summary>
        /// Wire key for the filter column name.
        /// </summary>
        private const string _NamePropertyName = "name";
        
        private string _Name;
        /// <summary>
        /// Set by the Name setter whenever it runs, regardless of the value assigned.
        /// </summary>
        private bool _NameHasValue;
        
		/// <summary>Gets or sets the name of the column that site ID filters are to be performed on.</summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Assigning an empty string still marks the name as present here. The builder
                // option decides whether it is actually written.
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
        
		/// <summary>Creates a new instance of the SiteIdFilterDataContract class.</summary>
		public SiteIdFilterDataContract()
        {
        }

		/// <summary>Creates a new instance of the SiteIdFilterDataContract class from a dictionary.</summary>
		/// <param name="json">The dictionary to parse.</param>
		protected SiteIdFilterDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Reads with AlsoIgnoreIfEmptyString, the same option the writer uses, so reading and
			// writing treat an empty name alike.
			json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.AlsoIgnoreIfEmptyString, "SiteIdFilterDataContract");
		}
		
		/// <summary>Initializes members of the builder.</summary>
		/// <param name="builder">The JSON object builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members come first in the built object.
			base.AddMembers(builder);
			// The option must stay the same as in the parsing constructor, or an empty name would
			// not round-trip the same way.
			builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.AlsoIgnoreIfEmptyString, JsonBuilder.SerializeString);
		}
		
		/// <summary>Parses a JSON object into a SiteIdFilterDataContract object.</summary>
		/// <param name="json">The JSON object to parse.</param>
		/// <returns>A new instance of SiteIdFilterDataContract if the json parameter could be parsed; otherwise, null.</returns>
		public static SiteIdFilterDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
        /// <summary>Parses a dictionary into a SiteIdFilterDataContract object.</summary>
        /// <param name="json">The dictionary to parse.</param>
        /// <returns>A new instance of SiteIdFilterDataContract if the json parameter could be parsed; otherwise, null.</returns>
        public static SiteIdFilterDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// The type tag selects a registered subtype factory. Without a match, this class is
			// constructed directly.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);
			
			return new SiteIdFilterDataContract(json);
		}

		/// <summary>
		/// The registry is static and per class, so every caller in the process sees the same
		/// registrations.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, SiteIdFilterDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SiteIdFilterDataContract>>();
		/// <summary>Registers a factory for a subtype of SiteIdFilterDataContract.</summary>
		/// <param name="typeName">The type tag for the subtype that the factory can generate.</param>
		/// <param name="factory">The factory.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SiteIdFilterDataContract> factory)
		{
			// A duplicate tag replaces the factory that was registered before it.
			_SubtypeFactories[typeName] = factory;
		}
		
        /// <summary>Returns a string representation of this object.</summary>
        public override string ToString()
        {
            // Prints "<not set>" for a name that was never assigned.
            return string.Format("[SiteIdFilterDataContract: Name='{0}']", _NameHasValue ? Convert.ToString(_Name) : "<not set>");
        }
    }
}
