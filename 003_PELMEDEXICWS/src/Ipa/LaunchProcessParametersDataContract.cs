namespace PELMEDEX.ICWS.Ipa
{
	using PELMEDEX.WebServices.Core;

	using global::System;
	using global::System.Collections.Generic;

	/// <summary>
	/// Matches the LaunchProcessParametersDataContract defined in processes.schema.json.
	/// </summary>
	/// <remarks>
	/// This is generated code used to create the ICWS .Net library. Do not edit this code directly.
	/// </remarks>
	public class LaunchProcessParametersDataContract : DataContractBase
	{
		private const string _ProcessDefinitionIdPropertyName = "processDefinitionId";
		private const string _ProcessRevisionPropertyName = "processRevision";
		private const string _ParamValsPropertyName = "paramVals";
		private const string _PasOverloadedOptionPropertyName = "pasOverloadedOption";
		private string _ProcessDefinitionId;
		private bool _ProcessDefinitionIdHasValue;
		private string _ProcessRevision;
		private bool _ProcessRevisionHasValue;
		private RuntimeDataValuesListDataContract _ParamVals;
		private bool _ParamValsHasValue;
		private PasOverloadedAtLaunchOptionDataContract _PasOverloadedOption;
		private bool _PasOverloadedOptionHasValue;

		/// <summary>
		/// Gets or sets a value that is a String.
		/// This is the existing process definition id that is to be the basis for a launch of a new process.
		/// </summary>
		public string ProcessDefinitionId
		{
			get { return _ProcessDefinitionId; }
			set { _ProcessDefinitionId = value; _ProcessDefinitionIdHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the ProcessDefinitionId property has been set.
		/// </summary>
		public bool ProcessDefinitionIdHasValue
		{
			get { return _ProcessDefinitionIdHasValue; }
		}

		/// <summary>
		/// Gets or sets a value that is a String.
		/// This is optional and if not specified, the default behavior will be to use the latest revision for most process launching integrations.
		/// </summary>
		public string ProcessRevision
		{
			get { return _ProcessRevision; }
			set { _ProcessRevision = value; _ProcessRevisionHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the ProcessRevision property has been set.
		/// </summary>
		public bool ProcessRevisionHasValue
		{
			get { return _ProcessRevisionHasValue; }
		}

		/// <summary>
		/// Gets or sets a value that is a RuntimeDataValuesList.
		/// When the caller sends the optional paramVals data member, it overrides the specified process data input parameter values set within the process when it was designed (i.e. the originally saved values). This allows a user to start a new process instance with different data input values than the specified process instance had when it was originally saved.
		/// </summary>
		public RuntimeDataValuesListDataContract ParamVals
		{
			get { return _ParamVals; }
			set { _ParamVals = value; _ParamValsHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the ParamVals property has been set.
		/// </summary>
		public bool ParamValsHasValue
		{
			get { return _ParamValsHasValue; }
		}

		/// <summary>
		/// Gets or sets a value that is a PasOverloadedAtLaunchOption.
		/// This is an optional data member used when launching a new process instance via ICWS to indicate how to handle a "not in service" or "overloaded" response that is detected outside of ICWS (e.g. in CIC WebServices, CM, Snapshot Service). The value determines whether to return that response to the caller of the LaunchProcess operation, or to use an internal ICWS logic to automatically retry specific responses (e.g. the "not in service" response) to redirect the launch to a different PAS server that was configured (if available), thereby increasing the probability of success, without top-level involvement from the calling user application.
		/// </summary>
		public PasOverloadedAtLaunchOptionDataContract PasOverloadedOption
		{
			get { return _PasOverloadedOption; }
			set { _PasOverloadedOption = value; _PasOverloadedOptionHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the PasOverloadedOption property has been set.
		/// </summary>
		public bool PasOverloadedOptionHasValue
		{
			get { return _PasOverloadedOptionHasValue; }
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
			builder.AddMember(_ProcessDefinitionIdPropertyName, _ProcessDefinitionId, _ProcessDefinitionIdHasValue, JsonBuilderOptions.Required, value => JsonBuilder.SerializeString(value));
			builder.AddMember(_ProcessRevisionPropertyName, _ProcessRevision, _ProcessRevisionHasValue, JsonBuilderOptions.Normal, value => JsonBuilder.SerializeString(value));
			builder.AddMember(_ParamValsPropertyName, _ParamVals, _ParamValsHasValue, JsonBuilderOptions.Normal, value => JsonBuilder.SerializeDataContract(value));
			builder.AddMember(_PasOverloadedOptionPropertyName, _PasOverloadedOption, _PasOverloadedOptionHasValue, JsonBuilderOptions.Normal, value => JsonSerializedEnumConverters.Serialize(value));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LaunchProcessParametersDataContract" /> class.
		/// </summary>
		public LaunchProcessParametersDataContract()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LaunchProcessParametersDataContract" /> class
		/// using a parsed JSON object.
		/// </summary>
		/// <param name="json">
		/// A parsed <see cref="IDictionary{String,Object}" /> JSON object representing the serialized
		/// form of an instance of this class.
		/// </param>
		protected LaunchProcessParametersDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_ProcessDefinitionIdPropertyName, val => ProcessDefinitionId = val, JsonConverters.ToString, JsonBuilderOptions.Required, "LaunchProcessParametersDataContract");
			json.SetValue(_ProcessRevisionPropertyName, val => ProcessRevision = val, JsonConverters.ToString, JsonBuilderOptions.Normal, "LaunchProcessParametersDataContract");
			json.SetValue(_ParamValsPropertyName, val => ParamVals = val, value => JsonConverters.ToObject<RuntimeDataValuesListDataContract>(value, RuntimeDataValuesListDataContract.ConvertFromJson), JsonBuilderOptions.Normal, "LaunchProcessParametersDataContract");
			json.SetValue(_PasOverloadedOptionPropertyName, val => PasOverloadedOption = val, JsonSerializedEnumConverters.ToPasOverloadedAtLaunchOptionDataContract, JsonBuilderOptions.Normal, "LaunchProcessParametersDataContract");
		}

		/// <summary>
		/// Creates an instance of <see cref="LaunchProcessParametersDataContract" /> from a JSON string.
		/// </summary>
		/// <param name="json">
		/// A string containing the serialized object, which must be in JSON format.
		/// </param>
		/// <returns>
		/// A <see cref="LaunchProcessParametersDataContract" /> constructed from the string.
		/// </returns>
		public static new LaunchProcessParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Constructs an instance of <see cref="LaunchProcessParametersDataContract" /> class
		/// from a parsed JSON object.
		/// </summary>
		/// <param name="json">
		/// A parsed <see cref="IDictionary{String,Object}" /> JSON object representing the serialized
		/// <see cref="LaunchProcessParametersDataContract" />.
		/// </param>
		/// <returns>
		/// A <see cref="LaunchProcessParametersDataContract" />.
		/// </returns>
		public static new LaunchProcessParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, LaunchProcessParametersDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new LaunchProcessParametersDataContract(json);
			}
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, LaunchProcessParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LaunchProcessParametersDataContract>>();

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
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LaunchProcessParametersDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string that represents the current LaunchProcessParametersDataContract.
		/// </summary>
		/// <returns>
		/// Returns a string representation of the value of the current LaunchProcessParametersDataContract.
		/// </returns>
		public override string ToString()
		{
			return string.Format("[LaunchProcessParametersDataContract: ProcessDefinitionId='{0}', ProcessRevision='{1}', ParamVals='{2}', PasOverloadedOption='{3}']", _ProcessDefinitionIdHasValue ? Convert.ToString(_ProcessDefinitionId) : "<not set>", _ProcessRevisionHasValue ? Convert.ToString(_ProcessRevision) : "<not set>", _ParamValsHasValue ? Convert.ToString(_ParamVals) : "<not set>", _PasOverloadedOptionHasValue ? Convert.ToString(_PasOverloadedOption) : "<not set>");
		}
	}
}

#pragma warning restore 1591
