namespace PELMEDEX.ICWS.DataExtractor
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// Information about the state of a job.
	/// </summary>
	public class JobStatusDataContract : DataContractBase, IJobStatusBase, IJobBase
	{
		/// <summary>
		/// Creates a new <see cref="JobStatusDataContract"/> instance.
		/// </summary>
		public JobStatusDataContract()
		{
		}
		
		/// <summary>
		/// Creates a new <see cref="JobStatusDataContract"/> instance.
		/// </summary>
		protected JobStatusDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each member is read through its own setter, so the matching HasValue flag is set
			// only when the key was applied. Members passed with JsonBuilderOptions.None are the
			// ones this contract treats as required, and the trailing type name labels the
			// contract in whatever SetValue reports for a bad member.
			json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "JobStatusDataContract");
			json.SetValue(_SubmittedUserIdPropertyName, v => SubmittedUserId = v, JsonConverters.ToString, JsonBuilderOptions.None, "JobStatusDataContract");
			json.SetValue(_IdPropertyName, v => Id = v, JsonConverters.ToString, JsonBuilderOptions.None, "JobStatusDataContract");
			json.SetValue(_SubmittedUserSiteIdPropertyName, v => SubmittedUserSiteId = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "JobStatusDataContract");
			// The time members, CancelUserId, OutputFolder, ErrorInfo and State use
			// JsonBuilderOptions.Optional. When one of them is missing from the JSON its setter is
			// not called, so its HasValue flag stays false and the field keeps the default of its
			// type.
			json.SetValue(_SubmitTimePropertyName, v => SubmitTime = v, JsonConverters.ToDateTime, JsonBuilderOptions.Optional, "JobStatusDataContract");
			json.SetValue(_QueuedTimePropertyName, v => QueuedTime = v, JsonConverters.ToDateTime, JsonBuilderOptions.Optional, "JobStatusDataContract");
			json.SetValue(_CanceledTimePropertyName, v => CanceledTime = v, JsonConverters.ToDateTime, JsonBuilderOptions.Optional, "JobStatusDataContract");
			json.SetValue(_FinishedTimePropertyName, v => FinishedTime = v, JsonConverters.ToDateTime, JsonBuilderOptions.Optional, "JobStatusDataContract");
			json.SetValue(_StartedTimePropertyName, v => StartedTime = v, JsonConverters.ToDateTime, JsonBuilderOptions.Optional, "JobStatusDataContract");
			json.SetValue(_FailedTimePropertyName, v => FailedTime = v, JsonConverters.ToDateTime, JsonBuilderOptions.Optional, "JobStatusDataContract");
			json.SetValue(_StateChangedTimePropertyName, v => StateChangedTime = v, JsonConverters.ToDateTime, JsonBuilderOptions.Optional, "JobStatusDataContract");
			json.SetValue(_CancelUserIdPropertyName, v => CancelUserId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "JobStatusDataContract");
			json.SetValue(_OutputFolderPropertyName, v => OutputFolder = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "JobStatusDataContract");
			json.SetValue(_ErrorInfoPropertyName, v => ErrorInfo = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "JobStatusDataContract");
			// State goes through JsonSerializedEnumConverters in both directions, here and in
			// AddMembers, so the two converters have to stay paired.
			json.SetValue(_StatePropertyName, v => State = v, JsonSerializedEnumConverters.ToStateDataContract, JsonBuilderOptions.Optional, "JobStatusDataContract");
		}
		
		/// <summary>
		/// The JSON key for each member lives in one constant. The constructor and AddMembers both
		/// read it, so renaming a key changes reading and writing together.
		/// </summary>
		const string _NamePropertyName = "name";
		
		string _Name;
		bool _NameHasValue;
		
		/// <summary>
		/// Gets or sets the name value.
		/// </summary>
		/// <remarks>
		/// This property is required.
		/// </remarks>
		public string Name
		{
			get
			{
				return _Name;
			}
			// Every setter marks its value as present, even when the value is null or the default
			// of its type. Setting Name to null therefore still makes NameHasValue true, and
			// AddMembers passes that null to the builder.
			set
			{
				_Name = value;
				_NameHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the Name value is set.
		/// </summary>
		public bool NameHasValue
		{
			get
			{
				return _NameHasValue;
			}
		}
		
		const string _SubmittedUserIdPropertyName = "submittedUserId";
		
		string _SubmittedUserId;
		bool _SubmittedUserIdHasValue;
		
		/// <summary>
		/// Gets or sets the submittedUserId value.
		/// </summary>
		/// <remarks>
		/// This property is required.
		/// </remarks>
		public string SubmittedUserId
		{
			get
			{
				return _SubmittedUserId;
			}
			set
			{
				_SubmittedUserId = value;
				_SubmittedUserIdHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the SubmittedUserId value is set.
		/// </summary>
		public bool SubmittedUserIdHasValue
		{
			get
			{
				return _SubmittedUserIdHasValue;
			}
		}
		
		const string _IdPropertyName = "id";
		
		string _Id;
		bool _IdHasValue;
		
		/// <summary>
		/// Gets or sets the id value.
		/// </summary>
		/// <remarks>
		/// This property is required.
		/// </remarks>
		public string Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
				_IdHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the Id value is set.
		/// </summary>
		public bool IdHasValue
		{
			get
			{
				return _IdHasValue;
			}
		}
		
		const string _SubmittedUserSiteIdPropertyName = "submittedUserSiteId";
		
		int _SubmittedUserSiteId;
		bool _SubmittedUserSiteIdHasValue;
		
		/// <summary>
		/// Gets or sets the submittedUserSiteId value.
		/// </summary>
		/// <remarks>
		/// This property is required.
		/// </remarks>
		public int SubmittedUserSiteId
		{
			get
			{
				return _SubmittedUserSiteId;
			}
			set
			{
				_SubmittedUserSiteId = value;
				_SubmittedUserSiteIdHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the SubmittedUserSiteId value is set.
		/// </summary>
		public bool SubmittedUserSiteIdHasValue
		{
			get
			{
				return _SubmittedUserSiteIdHasValue;
			}
		}
		
		const string _SubmitTimePropertyName = "submitTime";
		
		/// <summary>
		/// A DateTime cannot be null, so an unset time still reads as default(DateTime). Check
		/// SubmitTimeHasValue before trusting the value; the same holds for every time below and
		/// for SubmittedUserSiteId.
		/// </summary>
		DateTime _SubmitTime;
		bool _SubmitTimeHasValue;
		
		/// <summary>
		/// Gets or sets the submitTime value.
		/// </summary>
		/// <remarks>
		/// This property is optional.
		/// </remarks>
		public DateTime SubmitTime
		{
			get
			{
				return _SubmitTime;
			}
			set
			{
				_SubmitTime = value;
				_SubmitTimeHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the SubmitTime value is set.
		/// </summary>
		public bool SubmitTimeHasValue
		{
			get
			{
				return _SubmitTimeHasValue;
			}
		}
		
		const string _QueuedTimePropertyName = "queuedTime";
		
		DateTime _QueuedTime;
		bool _QueuedTimeHasValue;
		
		/// <summary>
		/// Gets or sets the queuedTime value.
		/// </summary>
		/// <remarks>
		/// This property is optional.
		/// </remarks>
		public DateTime QueuedTime
		{
			get
			{
				return _QueuedTime;
			}
			set
			{
				_QueuedTime = value;
				_QueuedTimeHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the QueuedTime value is set.
		/// </summary>
		public bool QueuedTimeHasValue
		{
			get
			{
				return _QueuedTimeHasValue;
			}
		}
		
		const string _CanceledTimePropertyName = "canceledTime";
		
		DateTime _CanceledTime;
		bool _CanceledTimeHasValue;
		
		/// <summary>
		/// Gets or sets the canceledTime value.
		/// </summary>
		/// <remarks>
		/// This property is optional.
		/// </remarks>
		public DateTime CanceledTime
		{
			get
			{
				return _CanceledTime;
			}
			set
			{
				_CanceledTime = value;
				_CanceledTimeHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the CanceledTime value is set.
		/// </summary>
		public bool CanceledTimeHasValue
		{
			get
			{
				return _CanceledTimeHasValue;
			}
		}
		
		const string _FinishedTimePropertyName = "finishedTime";
		
		DateTime _FinishedTime;
		bool _FinishedTimeHasValue;
		
		/// <summary>
		/// Gets or sets the finishedTime value.
		/// </summary>
		/// <remarks>
		/// This property is optional.
		/// </remarks>
		public DateTime FinishedTime
		{
			get
			{
				return _FinishedTime;
			}
			set
			{
				_FinishedTime = value;
				_FinishedTimeHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the FinishedTime value is set.
		/// </summary>
		public bool FinishedTimeHasValue
		{
			get
			{
				return _FinishedTimeHasValue;
			}
		}
		
		const string _StartedTimePropertyName = "startedTime";
		
		DateTime _StartedTime;
		bool _StartedTimeHasValue;
		
		/// <summary>
		/// Gets or sets the startedTime value.
		/// </summary>
		/// <remarks>
		/// This property is optional.
		/// </remarks>
		public DateTime StartedTime
		{
			get
			{
				return _StartedTime;
			}
			set
			{
				_StartedTime = value;
				_StartedTimeHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the StartedTime value is set.
		/// </summary>
		public bool StartedTimeHasValue
		{
			get
			{
				return _StartedTimeHasValue;
			}
		}
		
		const string _FailedTimePropertyName = "failedTime";
		
		DateTime _FailedTime;
		bool _FailedTimeHasValue;
		
		/// <summary>
		/// Gets or sets the failedTime value.
		/// </summary>
		/// <remarks>
		/// This property is optional.
		/// </remarks>
		public DateTime FailedTime
		{
			get
			{
				return _FailedTime;
			}
			set
			{
				_FailedTime = value;
				_FailedTimeHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the FailedTime value is set.
		/// </summary>
		public bool FailedTimeHasValue
		{
			get
			{
				return _FailedTimeHasValue;
			}
		}
		
		const string _StateChangedTimePropertyName = "stateChangedTime";
		
		DateTime _StateChangedTime;
		bool _StateChangedTimeHasValue;
		
		/// <summary>
		/// Gets or sets the stateChangedTime value.
		/// </summary>
		/// <remarks>
		/// This property is optional.
		/// </remarks>
		public DateTime StateChangedTime
		{
			get
			{
				return _StateChangedTime;
			}
			set
			{
				_StateChangedTime = value;
				_StateChangedTimeHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the StateChangedTime value is set.
		/// </summary>
		public bool StateChangedTimeHasValue
		{
			get
			{
				return _StateChangedTimeHasValue;
			}
		}
		
		const string _CancelUserIdPropertyName = "cancelUserId";
		
		string _CancelUserId;
		bool _CancelUserIdHasValue;
		
		/// <summary>
		/// Gets or sets the cancelUserId value.
		/// </summary>
		/// <remarks>
		/// This property is optional.
		/// </remarks>
		public string CancelUserId
		{
			get
			{
				return _CancelUserId;
			}
			set
			{
				_CancelUserId = value;
				_CancelUserIdHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the CancelUserId value is set.
		/// </summary>
		public bool CancelUserIdHasValue
		{
			get
			{
				return _CancelUserIdHasValue;
			}
		}
		
		const string _OutputFolderPropertyName = "outputFolder";
		
		string _OutputFolder;
		bool _OutputFolderHasValue;
		
		/// <summary>
		/// Gets or sets the outputFolder value.
		/// </summary>
		/// <remarks>
		/// This property is optional.
		/// </remarks>
		public string OutputFolder
		{
			get
			{
				return _OutputFolder;
			}
			set
			{
				_OutputFolder = value;
				_OutputFolderHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the OutputFolder value is set.
		/// </summary>
		public bool OutputFolderHasValue
		{
			get
			{
				return _OutputFolderHasValue;
			}
		}
		
		const string _ErrorInfoPropertyName = "errorInfo";
		
		string _ErrorInfo;
		bool _ErrorInfoHasValue;
		
		/// <summary>
		/// Gets or sets the errorInfo value.
		/// </summary>
		/// <remarks>
		/// This property is optional.
		/// </remarks>
		public string ErrorInfo
		{
			get
			{
				return _ErrorInfo;
			}
			set
			{
				_ErrorInfo = value;
				_ErrorInfoHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the ErrorInfo value is set.
		/// </summary>
		public bool ErrorInfoHasValue
		{
			get
			{
				return _ErrorInfoHasValue;
			}
		}
		
		const string _StatePropertyName = "state";
		
		StateDataContract _State;
		bool _StateHasValue;
		
		/// <summary>
		/// Gets or sets the state value.
		/// </summary>
		/// <remarks>
		/// This property is optional.
		/// </remarks>
		public StateDataContract State
		{
			get
			{
				return _State;
			}
			set
			{
				_State = value;
				_StateHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the State value is set.
		/// </summary>
		public bool StateHasValue
		{
			get
			{
				return _StateHasValue;
			}
		}
		
		/// <summary>
		/// This holds one table per closed type, shared by all callers. The key is the type name
		/// read from the JSON, and the value builds the matching derived contract. It is a plain
		/// Dictionary with no locking, so registering while other threads convert is not guarded.
		/// </summary>
		static readonly Dictionary<string, Func<IDictionary<string, object>, JobStatusDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, JobStatusDataContract>>();
		
		/// <summary>
		/// Base members are added first, then this type's members in the same order as the
		/// constructor. The HasValue flag and the options passed with each value decide how the
		/// builder treats a member that was never set.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_SubmittedUserIdPropertyName, _SubmittedUserId, _SubmittedUserIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_SubmittedUserSiteIdPropertyName, _SubmittedUserSiteId, _SubmittedUserSiteIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
			builder.AddMember(_SubmitTimePropertyName, _SubmitTime, _SubmitTimeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			builder.AddMember(_QueuedTimePropertyName, _QueuedTime, _QueuedTimeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			builder.AddMember(_CanceledTimePropertyName, _CanceledTime, _CanceledTimeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			builder.AddMember(_FinishedTimePropertyName, _FinishedTime, _FinishedTimeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			builder.AddMember(_StartedTimePropertyName, _StartedTime, _StartedTimeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			builder.AddMember(_FailedTimePropertyName, _FailedTime, _FailedTimeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			builder.AddMember(_StateChangedTimePropertyName, _StateChangedTime, _StateChangedTimeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			builder.AddMember(_CancelUserIdPropertyName, _CancelUserId, _CancelUserIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember(_OutputFolderPropertyName, _OutputFolder, _OutputFolderHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember(_ErrorInfoPropertyName, _ErrorInfo, _ErrorInfoHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember(_StatePropertyName, _State, _StateHasValue, JsonBuilderOptions.Optional, JsonSerializedEnumConverters.Serialize);
		}
		
		/// <summary>
		/// Create a new instance of the <see cref="JobStatusDataContract"/> class from JSON.
		/// </summary>
		/// <param name="json">The JSON to construct the object from.</param>
		public static JobStatusDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// A registered subtype factory wins when the JSON carries a matching type name. With no
		/// type name, or one that was never registered, this falls back to the base contract, so
		/// unknown subtypes still parse but lose their extra members.
		/// </summary>
		public static JobStatusDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, JobStatusDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			
			return new JobStatusDataContract(json);
		}
		
		/// <summary>
		/// The last call for a given type name replaces the earlier factory. Only ConvertFromJson
		/// reads this table.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, JobStatusDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// A member that was never set shows as "&lt;not set&gt;". One that was set to null shows
		/// as an empty string, so the two cases stay apart in the output.
		/// </summary>
		public override string ToString()
		{
			return string.Format(
				"[JobStatusDataContract: "
					+ "Name='{0}', "
					+ "SubmittedUserId='{1}', "
					+ "Id='{2}', "
					+ "SubmittedUserSiteId='{3}', "
					+ "SubmitTime='{4}', "
					+ "QueuedTime='{5}', "
					+ "CanceledTime='{6}', "
					+ "FinishedTime='{7}', "
					+ "StartedTime='{8}', "
					+ "FailedTime='{9}', "
					+ "StateChangedTime='{10}', "
					+ "CancelUserId='{11}', "
					+ "OutputFolder='{12}', "
					+ "ErrorInfo='{13}', "
					+ "State='{14}']",
				_NameHasValue ? Convert.ToString(_Name) : "<not set>",
				_SubmittedUserIdHasValue ? Convert.ToString(_SubmittedUserId) : "<not set>",
				_IdHasValue ? Convert.ToString(_Id) : "<not set>",
				_SubmittedUserSiteIdHasValue ? Convert.ToString(_SubmittedUserSiteId) : "<not set>",
				_SubmitTimeHasValue ? Convert.ToString(_SubmitTime) : "<not set>",
				_QueuedTimeHasValue ? Convert.ToString(_QueuedTime) : "<not set>",
				_CanceledTimeHasValue ? Convert.ToString(_CanceledTime) : "<not set>",
				_FinishedTimeHasValue ? Convert.ToString(_FinishedTime) : "<not set>",
				_StartedTimeHasValue ? Convert.ToString(_StartedTime) : "<not set>",
				_FailedTimeHasValue ? Convert.ToString(_FailedTime) : "<not set>",
				_StateChangedTimeHasValue ? Convert.ToString(_StateChangedTime) : "<not set>",
				_CancelUserIdHasValue ? Convert.ToString(_CancelUserId) : "<not set>",
				_OutputFolderHasValue ? Convert.ToString(_OutputFolder) : "<not set>",
				_ErrorInfoHasValue ? Convert.ToString(_ErrorInfo) : "<not set>",
				_StateHasValue ? Convert.ToString(_State) : "<not set>");
		}
	}
}
