namespace PELMEDEX.ICWS.DataExtractor
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

	/// <summary>List of JobDataContract.</summary>
    public class JobsDataContract : DataContractBase
    {
        /// <summary>
        /// Wire key for the job list, used by both the reading and the writing code.
        /// </summary>
        private const string _JobListPropertyName = "jobList";
        
        private List<JobDataContract> _JobList;
        /// <summary>
        /// True once JobList has been assigned, even if it was assigned null. This lets an omitted
        /// member be told apart from an explicit one.
        /// </summary>
        private bool _JobListHasValue;
        
		/// <summary>Gets or sets the JobList property.</summary>
        public List<JobDataContract> JobList
        {
            get
            {
                return _JobList;
            }
            set
            {
                _JobList = value;
                _JobListHasValue = true;
            }
        }
        
		/// <summary>Gets a value indicating whether the JobList property has a value.</summary>
		public bool JobListHasValue
		{
			get
			{
				return _JobListHasValue;
			}
		}
        
		/// <summary>Creates a new instance of the JobsDataContract class.</summary>
		public JobsDataContract()
        {
        }

		/// <summary>Creates a new instance of the JobsDataContract class from a dictionary.</summary>
		/// <param name="json">The dictionary to parse.</param>
		protected JobsDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each element goes through JobDataContract.ConvertFromJson, so job subtypes
			// registered there are produced inside this list too.
			json.SetValue(_JobListPropertyName, v => JobList = v, v => JsonConverters.ToList(v, o1 => JsonConverters.ToObject(o1, JobDataContract.ConvertFromJson)), JsonBuilderOptions.None, "JobsDataContract");
		}
		
		/// <summary>Initializes members of the builder.</summary>
		/// <param name="builder">The JSON object builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base class adds its members before this class adds the job list.
			base.AddMembers(builder);
			// Each job serializes itself as a data contract, including any subtype-specific
			// members it adds.
			builder.AddMember(_JobListPropertyName, _JobList, _JobListHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		
		/// <summary>Parses a JSON object into a JobsDataContract object.</summary>
		/// <param name="json">The JSON object to parse.</param>
		/// <returns>A new instance of JobsDataContract if the json parameter could be parsed; otherwise, null.</returns>
		public static JobsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
        /// <summary>Parses a dictionary into a JobsDataContract object.</summary>
        /// <param name="json">The dictionary to parse.</param>
        /// <returns>A new instance of JobsDataContract if the json parameter could be parsed; otherwise, null.</returns>
        public static JobsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// An unknown or absent type tag falls back to a plain JobsDataContract rather than
			// failing.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);
			
			return new JobsDataContract(json);
		}

		/// <summary>
		/// Maps type tags to factories for subclasses of JobsDataContract only.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, JobsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, JobsDataContract>>();
		/// <summary>Registers a factory for a subtype of JobsDataContract.</summary>
		/// <param name="typeName">The type tag for the subtype that the factory can generate.</param>
		/// <param name="factory">The factory.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, JobsDataContract> factory)
		{
			// Registering the same tag twice overwrites the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}
		
        /// <summary>Returns a string representation of this object.</summary>
        public override string ToString()
        {
            // Shows "<not set>" when JobList was never assigned, as opposed to assigned null.
            return string.Format("[JobsDataContract: JobList='{0}']", _JobListHasValue ? Convert.ToString(_JobList) : "<not set>");
        }
    }
}
