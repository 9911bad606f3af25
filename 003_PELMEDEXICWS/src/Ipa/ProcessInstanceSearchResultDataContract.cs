namespace PELMEDEX.ICWS.Ipa
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Contains information about a process instance.
    /// </summary>
    public class ProcessInstanceSearchResultDataContract : DataContractBase
    {
        /// <summary>
        /// This table is separate from the one in every other data contract, so a factory
        /// registered here is only used by this class's ConvertFromJson.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ProcessInstanceSearchResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ProcessInstanceSearchResultDataContract>>();

        private const string _InstanceIdPropertyName = "instanceId";
        private const string _DefinitionIdPropertyName = "definitionId";
        private const string _DetailsPropertyName = "details";
        private const string _EndOfProcessPropertyName = "endOfProcess";
        private const string _InitiatingUserPropertyName = "initiatingUser";
        private const string _LaunchModePropertyName = "launchMode";
        private const string _NumericIdPropertyName = "numericId";
        private const string _ProcessNamePropertyName = "processName";
        private const string _RevisionPropertyName = "revision";
        private const string _StartOfProcessPropertyName = "startOfProcess";
        private const string _StatusPropertyName = "status";

        private string _InstanceId;
        private bool _InstanceIdHasValue;
        private string _DefinitionId;
        private bool _DefinitionIdHasValue;
        private string _Details;
        private bool _DetailsHasValue;
        /// <summary>
        /// EndOfProcess is nullable, probably because an instance that is still running has no end.
        /// StartOfProcess is a plain DateTime, so when it is unset it reads as DateTime.MinValue,
        /// and StartOfProcessHasValue is the only reliable test.
        /// </summary>
        private DateTime? _EndOfProcess;
        private bool _EndOfProcessHasValue;
        private UserInformationDataContract _InitiatingUser;
        private bool _InitiatingUserHasValue;
        private LaunchModeDataContract _LaunchMode;
        private bool _LaunchModeHasValue;
        /// <summary>
        /// When NumericId is unset, the property returns 0. Check NumericIdHasValue before treating
        /// 0 as a real identifier.
        /// </summary>
        private int _NumericId;
        private bool _NumericIdHasValue;
        private string _ProcessName;
        private bool _ProcessNameHasValue;
        private string _Revision;
        private bool _RevisionHasValue;
        private DateTime _StartOfProcess;
        private bool _StartOfProcessHasValue;
        private FlowStatusDataContract _Status;
        private bool _StatusHasValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessInstanceSearchResultDataContract"/> class.
        /// </summary>
        public ProcessInstanceSearchResultDataContract()
        {
        }

        /// <summary>
        /// Recreates an instance based on a JSON-derived dictionary.
        /// </summary>
        /// <param name="json">Target JSON dictionary.</param>
        protected ProcessInstanceSearchResultDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // InstanceId alone uses None. Every other member is Omissible, so InstanceId is the
            // one member this contract treats as always expected.
            json.SetValue(_InstanceIdPropertyName, v => InstanceId = v, JsonConverters.ToString, JsonBuilderOptions.None, "ProcessInstanceSearchResultDataContract");
            json.SetValue(_DefinitionIdPropertyName, v => DefinitionId = v, JsonConverters.ToString, JsonBuilderOptions.Omissible, "ProcessInstanceSearchResultDataContract");
            json.SetValue(_DetailsPropertyName, v => Details = v, JsonConverters.ToString, JsonBuilderOptions.Omissible, "ProcessInstanceSearchResultDataContract");
            // This converter allows a JSON null here, which becomes a set EndOfProcess of null
            // rather than an unset one.
            json.SetValue(_EndOfProcessPropertyName, v => EndOfProcess = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Omissible, "ProcessInstanceSearchResultDataContract");
            // InitiatingUser goes through UserInformationDataContract.ConvertFromJson, so subtypes
            // registered on that class are honoured for the nested user as well.
            json.SetValue(_InitiatingUserPropertyName, v => InitiatingUser = v, o => o.ToObject(UserInformationDataContract.ConvertFromJson), JsonBuilderOptions.Omissible, "ProcessInstanceSearchResultDataContract");
            // LaunchMode and Status are read and written through JsonSerializedEnumConverters. Any
            // new enum member has to be added there too, or it will not round-trip.
            json.SetValue(_LaunchModePropertyName, v => LaunchMode = v, JsonSerializedEnumConverters.ToLaunchModeDataContract, JsonBuilderOptions.Omissible, "ProcessInstanceSearchResultDataContract");
            json.SetValue(_NumericIdPropertyName, v => NumericId = v, JsonConverters.ToInt32, JsonBuilderOptions.Omissible, "ProcessInstanceSearchResultDataContract");
            json.SetValue(_ProcessNamePropertyName, v => ProcessName = v, JsonConverters.ToString, JsonBuilderOptions.Omissible, "ProcessInstanceSearchResultDataContract");
            json.SetValue(_RevisionPropertyName, v => Revision = v, JsonConverters.ToString, JsonBuilderOptions.Omissible, "ProcessInstanceSearchResultDataContract");
            // StartOfProcess uses the non-nullable converter, unlike EndOfProcess, so a null start
            // cannot be stored in the DateTime field.
            json.SetValue(_StartOfProcessPropertyName, v => StartOfProcess = v, JsonConverters.ToDateTime, JsonBuilderOptions.Omissible, "ProcessInstanceSearchResultDataContract");
            json.SetValue(_StatusPropertyName, v => Status = v, JsonSerializedEnumConverters.ToFlowStatusDataContract, JsonBuilderOptions.Omissible, "ProcessInstanceSearchResultDataContract");
        }

        /// <summary>
        /// Gets or sets the process instance unique identifier.
        /// </summary>
        public string InstanceId
        {
            get
            {
                return _InstanceId;
            }
            set
            {
                _InstanceId = value;
                _InstanceIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the InstanceId value.
        /// </summary>
        public bool InstanceIdHasValue
        {
            get
            {
                return _InstanceIdHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the process definition unique identifier.
        /// </summary>
        public string DefinitionId
        {
            get
            {
                return _DefinitionId;
            }
            set
            {
                _DefinitionId = value;
                _DefinitionIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the DefinitionId value.
        /// </summary>
        public bool DefinitionIdHasValue
        {
            get
            {
                return _DefinitionIdHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the process instance details.
        /// </summary>
        public string Details
        {
            get
            {
                return _Details;
            }
            set
            {
                _Details = value;
                _DetailsHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the Details value.
        /// </summary>
        public bool DetailsHasValue
        {
            get
            {
                return _DetailsHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the process instance end date.
        /// </summary>
        public DateTime? EndOfProcess
        {
            get
            {
                return _EndOfProcess;
            }
            set
            {
                _EndOfProcess = value;
                _EndOfProcessHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the EndOfProcess value.
        /// </summary>
        public bool EndOfProcessHasValue
        {
            get
            {
                return _EndOfProcessHasValue;
            }
        }

        /// <summary>
        /// Gets or sets information about the initiating user.
        /// </summary>
        public UserInformationDataContract InitiatingUser
        {
            get
            {
                return _InitiatingUser;
            }
            set
            {
                _InitiatingUser = value;
                _InitiatingUserHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the InitiatingUser value.
        /// </summary>
        public bool InitiatingUserHasValue
        {
            get
            {
                return _InitiatingUserHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the process instance launch mode.
        /// </summary>
        public LaunchModeDataContract LaunchMode
        {
            get
            {
                return _LaunchMode;
            }
            set
            {
                _LaunchMode = value;
                _LaunchModeHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the LaunchMode value.
        /// </summary>
        public bool LaunchModeHasValue
        {
            get
            {
                return _LaunchModeHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the process instance numeric unique identifier.
        /// </summary>
        public int NumericId
        {
            get
            {
                return _NumericId;
            }
            set
            {
                _NumericId = value;
                _NumericIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the NumericId value.
        /// </summary>
        public bool NumericIdHasValue
        {
            get
            {
                return _NumericIdHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the process definition name.
        /// </summary>
        public string ProcessName
        {
            get
            {
                return _ProcessName;
            }
            set
            {
                _ProcessName = value;
                _ProcessNameHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the ProcessName value.
        /// </summary>
        public bool ProcessNameHasValue
        {
            get
            {
                return _ProcessNameHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the process definition revision.
        /// </summary>
        public string Revision
        {
            get
            {
                return _Revision;
            }
            set
            {
                _Revision = value;
                _RevisionHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the Revision value.
        /// </summary>
        public bool RevisionHasValue
        {
            get
            {
                return _RevisionHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the process instance start date.
        /// </summary>
        public DateTime StartOfProcess
        {
            get
            {
                return _StartOfProcess;
            }
            set
            {
                _StartOfProcess = value;
                _StartOfProcessHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the StartOfProcess value.
        /// </summary>
        public bool StartOfProcessHasValue
        {
            get
            {
                return _StartOfProcessHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the current process status.
        /// </summary>
        public FlowStatusDataContract Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
                _StatusHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the Status value.
        /// </summary>
        public bool StatusHasValue
        {
            get
            {
                return _StatusHasValue;
            }
        }

        /// <summary>
        /// Implement to add members to the JSON output.
        /// </summary>
        /// <param name="builder">The target JSON builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The members are written in the same order as the constants are declared, and
            // InstanceId is the only one that uses None here as well as when it is read.
            builder.AddMember(_InstanceIdPropertyName, _InstanceId, _InstanceIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_DefinitionIdPropertyName, _DefinitionId, _DefinitionIdHasValue, JsonBuilderOptions.Omissible, JsonBuilder.SerializeString);
            builder.AddMember(_DetailsPropertyName, _Details, _DetailsHasValue, JsonBuilderOptions.Omissible, JsonBuilder.SerializeString);
            // The nullable EndOfProcess and the plain StartOfProcess share SerializeDateTime.
            // Changing that serializer affects both members.
            builder.AddMember(_EndOfProcessPropertyName, _EndOfProcess, _EndOfProcessHasValue, JsonBuilderOptions.Omissible, JsonBuilder.SerializeDateTime);
            builder.AddMember(_InitiatingUserPropertyName, _InitiatingUser, _InitiatingUserHasValue, JsonBuilderOptions.Omissible, JsonBuilder.SerializeDataContract);
            builder.AddMember(_LaunchModePropertyName, _LaunchMode, _LaunchModeHasValue, JsonBuilderOptions.Omissible, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_NumericIdPropertyName, _NumericId, _NumericIdHasValue, JsonBuilderOptions.Omissible, JsonBuilder.SerializeInt);
            builder.AddMember(_ProcessNamePropertyName, _ProcessName, _ProcessNameHasValue, JsonBuilderOptions.Omissible, JsonBuilder.SerializeString);
            builder.AddMember(_RevisionPropertyName, _Revision, _RevisionHasValue, JsonBuilderOptions.Omissible, JsonBuilder.SerializeString);
            builder.AddMember(_StartOfProcessPropertyName, _StartOfProcess, _StartOfProcessHasValue, JsonBuilderOptions.Omissible, JsonBuilder.SerializeDateTime);
            builder.AddMember(_StatusPropertyName, _Status, _StatusHasValue, JsonBuilderOptions.Omissible, JsonSerializedEnumConverters.Serialize);
        }

        /// <summary>
        /// Recreates an instance based on JSON data.
        /// </summary>
        /// <param name="json">Target JSON string.</param>
        /// <returns>An initialized <see cref="ProcessInstanceSearchResultDataContract"/> object.</returns>
        public static ProcessInstanceSearchResultDataContract CreateFromJson(string json)
        {
            var parsed = JsonParser.ParseObject(json);
            return ConvertFromJson(parsed);
        }
        /// <summary>
        /// Recreates an instance based on a JSON-derived dictionary.
        /// </summary>
        /// <param name="json">Target JSON dictionary.</param>
        /// <returns>An initialized <see cref="ProcessInstanceSearchResultDataContract"/> object.</returns>
        public static ProcessInstanceSearchResultDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Decoding is dispatched on the JSON type name. For example, a name that was
            // registered through RegisterSubtype goes to its factory, and anything else builds
            // this class.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ProcessInstanceSearchResultDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ProcessInstanceSearchResultDataContract(json);
        }

        /// <summary>
        /// Registers a function to convert from the base type when JSON specifies a particular type.
        /// </summary>
        /// <param name="typeName">Target type name.</param>
        /// <param name="factory">A function to convert the base type to the derived type.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ProcessInstanceSearchResultDataContract> factory)
        {
            // Registering under the same name again overwrites the earlier factory. Only this
            // class's table changes, and the base table is left alone.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Gets a string representation of this data contract.
        /// </summary>
        /// <returns>A string representation.</returns>
        public override string ToString()
        {
            // The eleven placeholders, {0} through {10}, must line up with the argument order.
            // Adding a member means adding both a placeholder and an argument.
            return string.Format("[ProcessInstanceSearchResultDataContract: InstanceId='{0}', DefinitionId='{1}', Details='{2}', EndOfProcess='{3}', InitiatingUser='{4}', LaunchMode='{5}', NumericId='{6}', ProcessName='{7}', Revision='{8}', StartOfProcess='{9}', Status='{10}']", _InstanceIdHasValue ? Convert.ToString(_InstanceId) : "<not set>", _DefinitionIdHasValue ? Convert.ToString(_DefinitionId) : "<not set>", _DetailsHasValue ? Convert.ToString(_Details) : "<not set>", _EndOfProcessHasValue ? Convert.ToString(_EndOfProcess) : "<not set>", _InitiatingUserHasValue ? Convert.ToString(_InitiatingUser) : "<not set>", _LaunchModeHasValue ? Convert.ToString(_LaunchMode) : "<not set>", _NumericIdHasValue ? Convert.ToString(_NumericId) : "<not set>", _ProcessNameHasValue ? Convert.ToString(_ProcessName) : "<not set>", _RevisionHasValue ? Convert.ToString(_Revision) : "<not set>", _StartOfProcessHasValue ? Convert.ToString(_StartOfProcess) : "<not set>", _StatusHasValue ? Convert.ToString(_Status) : "<not set>");
        }
    }
}
