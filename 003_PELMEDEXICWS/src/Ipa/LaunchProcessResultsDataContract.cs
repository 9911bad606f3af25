namespace PELMEDEX.ICWS.Ipa
{
	using PELMEDEX.WebServices.Core;

	using global::System;
	using global::System.Collections.Generic;

	/// <summary>
	/// Matches the LaunchProcessResultsDataContract defined in processes.schema.json.
	/// </summary>
	/// <remarks>
	/// This is generated code used to create the ICWS .Net library. Do not edit this code directly.
	/// </remarks>
	public class LaunchProcessResultsDataContract : DataContractBase
	{
		private const string _ProcessInstanceIdPropertyName = "processInstanceId";
		private const string _ProcessStatePropertyName = "processState";
		private string _ProcessInstanceId;
		private bool _ProcessInstanceIdHasValue;
		private FlowStatusDataContract _ProcessState;
		private bool _ProcessStateHasValue;

		/// <summary>
		/// Gets or sets a value that is a String.
		/// The unique id assigned by ICWS to the new process instance that was launched.
		/// </summary>
		public string ProcessInstanceId
		{
			get { return _ProcessInstanceId; }
			set { _ProcessInstanceId = value; _ProcessInstanceIdHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the ProcessInstanceId property has been set.
		/// </summary>
		public bool ProcessInstanceIdHasValue
		{
			get { return _ProcessInstanceIdHasValue; }
		}

		/// <summary>
		/// Gets or sets a value that is a FlowStatus.
		/// Represents the current state of the process instance after it has been launched (uses standard CIC WDE flow status values).
		/// </summary>
		public FlowStatusDataContract ProcessState
		{
			get { return _ProcessState; }
			set { _ProcessState = value; _ProcessStateHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the ProcessState property has been set.
		/// </summary>
		public bool ProcessStateHasValue
		{
			get { return _ProcessStateHasValue; }
		}

		/// <summary>
		/// Adds members of this data contract to the JsonBuilder for serialization.
		/// </summary>
		/// <param name="builder">
		/// <see cref="JsonBuilder" /> to which members will be added.
		/// </param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ProcessInstanceIdPropertyName, _ProcessInstanceId, _ProcessInstanceIdHasValue, JsonBuilderOptions.Required, value => JsonBuilder.SerializeString(value));
			builder.AddMember(_ProcessStatePropertyName, _ProcessState, _ProcessStateHasValue, JsonBuilderOptions.Required, value => JsonSerializedEnumConverters.Serialize(value));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LaunchProcessResultsDataContract" /> class.
		/// </summary>
		public LaunchProcessResultsDataContract()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LaunchProcessResultsDataContract" /> class
		/// using a parsed JSON object.
		/// </summary>
		/// <param name="json">
		/// A parsed <see cref="IDictionary{String,Object}" /> JSON object representing the serialized
		/// form of an instance of this class.
		/// </param>
		protected LaunchProcessResultsDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_ProcessInstanceIdPropertyName, val => ProcessInstanceId = val, JsonConverters.ToString, JsonBuilderOptions.Required, "LaunchProcessResultsDataContract");
			json.SetValue(_ProcessStatePropertyName, val => ProcessState = val, JsonSerializedEnumConverters.ToFlowStatusDataContract, JsonBuilderOptions.Required, "LaunchProcessResultsDataContract");
		}

		/// <summary>
		/// Creates an instance of <see cref="LaunchProcessResultsDataContract" /> from a JSON string.
		/// </summary>
		/// <param name="json">
		/// A string containing the serialized object, which must be in JSON format.
		/// </param>
		/// <returns>
		/// A <see cref="LaunchProcessResultsDataContract" /> constructed from the string.
		/// </returns>
		public static new LaunchProcessResultsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Constructs an instance of <see cref="LaunchProcessResultsDataContract" /> class
		/// from a parsed JSON object.
		/// </summary>
		/// <param name="json">
		/// A parsed <see cref="IDictionary{String,Object}" /> JSON object representing the serialized
		/// <see cref="LaunchProcessResultsDataContract" />.
		/// </param>
		/// <returns>
		/// A <see cref="LaunchProcessResultsDataContract" />.
		/// </returns>
		public static new LaunchProcessResultsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, LaunchProcessResultsDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new LaunchProcessResultsDataContract(json);
			}
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, LaunchProcessResultsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LaunchProcessResultsDataContract>>();

		/// <summary>
		/// Registers a factory to construct instances of a subtype of this data contract.
		/// </summary>
		/// <param name="typeName">
		/// The string value of the __type member indicating the subtype.
		/// </param>
		/// <param name="factory">
		/// A delegate that takes a parsed <see cref="IDictionary{String,Object}" /> JSON object and returns an instance
		/// of the subtype corresponding to the type name.
		/// </param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LaunchProcessResultsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string that represents the current LaunchProcessResultsDataContract.
		/// </summary>
		/// <returns>
		/// Returns a string representation of the value of the current LaunchProcessResultsDataContract.
		/// </returns>
		public override string ToString()
		{
			return string.Format("[LaunchProcessResultsDataContract: ProcessInstanceId='{0}', ProcessState='{1}']", _ProcessInstanceIdHasValue ? Convert.ToString(_ProcessInstanceId) : "<not set>", _ProcessStateHasValue ? Convert.ToString(_ProcessState) : "<not set>");
		}
	}
}

#pragma warning restore 1591
