using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
namespace PELMEDEX.ICWS.DataExtractor
{
    /// <summary>
    /// The JobDataContract data contract.
    /// </summary>
    public class JobDataContract : DataContractBase
    {
        private const string _JobStatusPropertyName = "jobStatus";
        private const string _JobConfigPropertyName = "jobConfig";
        
        private JobStatusDataContract _JobStatus;
        /// <summary>
        /// Each HasValue flag lets an unset member be told apart from one set to null; AddMembers
        /// writes only set members.
        /// </summary>
        private bool _JobStatusHasValue;
        private JobConfigDataContract _JobConfig;
        private bool _JobConfigHasValue;
        
        /// <summary>
        /// Initializes a default instance of the JobDataContract class.
        /// </summary>
        public JobDataContract()
        {
        }

        /// <summary>
        /// Initializes a JobDataContract from JSON data.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        protected JobDataContract(IDictionary<string, object> json) : base(json)
        {
            // Nested objects are parsed through each contract's own ConvertFromJson, so their
            // registered subtypes are honoured too.
            json.SetValue(_JobStatusPropertyName, v => JobStatus = v, o => JsonConverters.ToObject(o, JobStatusDataContract.ConvertFromJson), JsonBuilderOptions.DataContract, "JobDataContract");
            json.SetValue(_JobConfigPropertyName, v => JobConfig = v, o => JsonConverters.ToObject(o, JobConfigDataContract.ConvertFromJson), JsonBuilderOptions.DataContract, "JobDataContract");
        }

        /// <summary>
        /// Gets or sets the JobStatus.
        /// </summary>
        public JobStatusDataContract JobStatus
        {
            get
            {
                return _JobStatus;
            }
            set
            {
                _JobStatus = value;
                _JobStatusHasValue = true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the JobStatus has been set.
        /// </summary>
        public bool JobStatusHasValue
        {
            get
            {
                return _JobStatusHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the JobConfig.
        /// </summary>
        public JobConfigDataContract JobConfig
        {
            get
            {
                return _JobConfig;
            }
            set
            {
                _JobConfig = value;
                _JobConfigHasValue = true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the JobConfig has been set.
        /// </summary>
        public bool JobConfigHasValue
        {
            get
            {
                return _JobConfigHasValue;
            }
        }
        
        /// <summary>
        /// Builds the JSON string representing the JobDataContract.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_JobStatusPropertyName, _JobStatus, _JobStatusHasValue, JsonBuilderOptions.DataContract, JsonBuilder.SerializeDataContract);
            builder.AddMember(_JobConfigPropertyName, _JobConfig, _JobConfigHasValue, JsonBuilderOptions.DataContract, JsonBuilder.SerializeDataContract);
        }
        
        /// <summary>
        /// Creates a new instance of the JobDataContract class from JSON data.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        public static JobDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new instance of the JobDataContract class from JSON data.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        public static JobDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // An unknown or missing type name falls back to a plain JobDataContract instead of
            // failing.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, JobDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new JobDataContract(json);
        }

        /// <summary>
        /// Shared static state with no locking; registration should happen before concurrent
        /// parsing starts.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, JobDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, JobDataContract>>();
        /// <summary>
        /// Registers a subtype of JobDataContract.
        /// </summary>
        /// <param name="typeName">The subtype type name.</param>
        /// <param name="factory">The subtype factory function.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, JobDataContract> factory)
        {
            // A repeated type name overwrites the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a display string.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[JobDataContract: JobStatus='{0}', JobConfig='{1}']", _JobStatusHasValue ? Convert.ToString(_JobStatus) : "<not set>", _JobConfigHasValue ? Convert.ToString(_JobConfig) : "<not set>");
        }
        
    }
}
