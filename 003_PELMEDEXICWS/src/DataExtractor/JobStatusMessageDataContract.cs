/*
 * Wraps a list of job status records as a message that can be read from and written to JSON. The
 * JSON constructor reads the required "jobStatusList" member and converts each element through
 * JobStatusDataContract.ConvertFromJson, so that class's registered subtypes are honoured, and
 * AddMembers writes the list back after the base members. ConvertFromJson builds a subtype when a
 * factory is registered under the JSON's type name, and this class otherwise. Subtypes therefore
 * need RegisterSubtype before parsing.
 */
namespace PELMEDEX.ICWS.DataExtractor
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.ICWS.Messaging;
	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// A list of JobStatusDataContracts.
	/// </summary>
	public class JobStatusMessageDataContract : MessageDataContract
	{
		public JobStatusMessageDataContract()
		{
			// Only the parameterless constructor assigns the type value; instances built from JSON
			// do not run this line.
			__TypeValue = "urn:pelmedex.com:dataExtractor:jobStatusMessage";
		}
		
		protected JobStatusMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_JobStatusListPropertyName, v => JobStatusList = v,
				o0 => JsonConverters.ToList<JobStatusDataContract>(o0,
					o1 => JsonConverters.ToObject<JobStatusDataContract>(o1, JobStatusDataContract.ConvertFromJson)),
				JsonBuilderOptions.None, "JobStatusMessageDataContract");
		}
		
		const string _JobStatusListPropertyName = "jobStatusList";
		
		List<JobStatusDataContract> _JobStatusList;
		/// <summary>
		/// Lets callers and the serializer tell an unset list from one explicitly set to null.
		/// </summary>
		bool _JobStatusListHasValue;
		
		/// <summary>
		/// Gets or sets the jobStatusList value.
		/// </summary>
		/// <remarks>
		/// This property is required.
		/// </remarks>
		public List<JobStatusDataContract> JobStatusList
		{
			get
			{
				return _JobStatusList;
			}
			set
			{
				_JobStatusList = value;
				// Any assignment, null included, marks the list as set.
				_JobStatusListHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the JobStatusList value is set.
		/// </summary>
		public bool JobStatusListHasValue
		{
			get
			{
				return _JobStatusListHasValue;
			}
		}
		
		static readonly Dictionary<string, Func<IDictionary<string, object>, JobStatusMessageDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, JobStatusMessageDataContract>>();
		
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			// The HasValue flag goes to the builder alongside the list, whose elements are each
			// written with SerializeDataContract.
			builder.AddMember(_JobStatusListPropertyName, _JobStatusList, _JobStatusListHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		
		/// <summary>
		/// Create a new instance of the <see cref="JobStatusMessageDataContract"/> class from JSON.
		/// </summary>
		/// <param name="json">The JSON to construct the object from.</param>
		public static JobStatusMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static JobStatusMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, JobStatusMessageDataContract> factory;
			// A missing or unregistered type name falls through to a plain instance of this class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			
			return new JobStatusMessageDataContract(json);
		}
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, JobStatusMessageDataContract> factory)
		{
			// A second registration under the same name replaces the earlier factory here.
			_SubtypeFactories[typeName] = factory;
			MessageDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override string ToString()
		{
			return string.Format(
				"[JobStatusMessageDataContract: "
					+ "JobStatusList='{0}']",
				_JobStatusListHasValue ? Convert.ToString(_JobStatusList) : "<not set>");
		}
	}
}
