namespace PELMEDEX.ICWS.DataExtractor
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

	/// <summary>Job status subscription criteria.</summary>
	/// <remarks>Provide a list of job IDs for which you’d like to receive status updates.</remarks>
    public class JobStatusSubscriptionDataContract : DataContractBase
    {
        /// <summary>
        /// Wire key for the job ID list. Reading and writing both use this constant, so changing it
        /// changes the JSON contract in both directions.
        /// </summary>
        private const string _JobIdsPropertyName = "jobIds";
        
        private List<String> _JobIds;
        /// <summary>
        /// Tracks whether JobIds was ever assigned. This is separate from the list being null, so
        /// an explicit null can be told apart from "never set".
        /// </summary>
        private bool _JobIdsHasValue;
        
		/// <summary>Gets or sets the job IDs.</summary>
        public List<String> JobIds
        {
            get
            {
                return _JobIds;
            }
            set
            {
                // Assigning through the setter always marks the value as present, even when the
                // value is null.
                _JobIds = value;
                _JobIdsHasValue = true;
            }
        }
        
		/// <summary>Gets a value indicating whether the JobIds property has a value.</summary>
		public bool JobIdsHasValue
		{
			get
			{
				return _JobIdsHasValue;
			}
		}
        
		/// <summary>Creates a new instance of the JobStatusSubscriptionDataContract class.</summary>
		public JobStatusSubscriptionDataContract()
        {
        }

		/// <summary>Creates a new instance of the JobStatusSubscriptionDataContract class from a dictionary.</summary>
		/// <param name="json">The dictionary to parse.</param>
		protected JobStatusSubscriptionDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each element is converted to a string. The value is applied through the property
			// setter, so it is flagged as present just like a caller assignment.
			json.SetValue(_JobIdsPropertyName, v => JobIds = v, v => JsonConverters.ToList(v, JsonConverters.ToString), JsonBuilderOptions.None, "JobStatusSubscriptionDataContract");
		}
		
		/// <summary>Initializes members of the builder.</summary>
		/// <param name="builder">The JSON object builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are added first, so they come before this class's members in the
			// output.
			base.AddMembers(builder);
			// The presence flag is passed along, so the builder can leave out a list that was
			// never set instead of writing it as null.
			builder.AddMember(_JobIdsPropertyName, _JobIds, _JobIdsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}
		
		/// <summary>Parses a JSON object into a JobStatusSubscriptionDataContract object.</summary>
		/// <param name="json">The JSON object to parse.</param>
		/// <returns>A new instance of JobStatusSubscriptionDataContract if the json parameter could be parsed; otherwise, null.</returns>
		public static JobStatusSubscriptionDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
        /// <summary>Parses a dictionary into a JobStatusSubscriptionDataContract object.</summary>
        /// <param name="json">The dictionary to parse.</param>
        /// <returns>A new instance of JobStatusSubscriptionDataContract if the json parameter could be parsed; otherwise, null.</returns>
        public static JobStatusSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// If the tag is missing, or no factory is registered for it, the dictionary is parsed
			// as this class itself.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);
			
			return new JobStatusSubscriptionDataContract(json);
		}

		/// <summary>
		/// This registry belongs to this class alone. Registering a tag on another contract class
		/// has no effect here.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, JobStatusSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, JobStatusSubscriptionDataContract>>();
		/// <summary>Registers a factory for a subtype of JobStatusSubscriptionDataContract.</summary>
		/// <param name="typeName">The type tag for the subtype that the factory can generate.</param>
		/// <param name="factory">The factory.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, JobStatusSubscriptionDataContract> factory)
		{
			// The indexer replaces any factory already registered under the same tag. The last
			// registration wins and no error is raised.
			_SubtypeFactories[typeName] = factory;
		}
		
        /// <summary>Returns a string representation of this object.</summary>
        public override string ToString()
        {
            // Unset values print as "<not set>". A set null prints as an empty string, so the two
            // cases stay distinguishable.
            return string.Format("[JobStatusSubscriptionDataContract: JobIds='{0}']", _JobIdsHasValue ? Convert.ToString(_JobIds) : "<not set>");
        }
    }
}
