namespace PELMEDEX.ICWS.Wfm
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Time off request.
    /// </summary>
    public class TimeOffRequestDataContract : DataContractBase
    {
        private const string _RequestTypePropertyName = "requestType";
        private const string _RequestStatePropertyName = "requestState";
        private const string _LengthInMinutesPropertyName = "lengthInMinutes";
        private const string _DescriptionPropertyName = "description";
        private const string _StartUtcPropertyName = "startUtc";
        private const string _EndUtcPropertyName = "endUtc";
        private const string _ActivityCodeIdPropertyName = "activityCodeId";
        private const string _TimeOffRequestIdPropertyName = "timeOffRequestId";
        private const string _CicUserNamePropertyName = "cicUserName";
        private const string _IsPaidTimePropertyName = "isPaidTime";
        private const string _SubmittedUserIdPropertyName = "submittedUserId";
        private const string _SubmittedDateTimeUtcPropertyName = "submittedDateTimeUtc";
        private const string _ReviewerUserIdPropertyName = "reviewerUserId";
        private const string _ReviewedDateTimeUtcPropertyName = "reviewedDateTimeUtc";
        private const string _WaitlistReasonPropertyName = "waitlistReason";
        private const string _DenyReasonPropertyName = "denyReason";

        /// <summary>
        /// Maps a type name, read from the JSON by GetTypeNameOrNull, to the factory that builds
        /// the matching subclass. ConvertFromJson reads it and RegisterSubtype fills it.
        /// Registering the same name twice keeps only the last factory.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, TimeOffRequestDataContract>> _SubtypeFactories
        = new Dictionary<string, Func<IDictionary<string, object>, TimeOffRequestDataContract>>();

        /// <summary>
        /// Each property is stored as a value plus a HasValue flag. That lets "never set" be told
        /// apart from a default such as 0, false, null or DateTime.MinValue, and the flag decides
        /// whether AddMembers writes the member and whether ToString prints "&lt;not set&gt;".
        /// </summary>
        TimeOffRequestTypeDataContract _RequestType;
        bool _RequestTypeHasValue;
        TimeOffRequestStateDataContract _RequestState;
        bool _RequestStateHasValue;
        int _LengthInMinutes;
        bool _LengthInMinutesHasValue;
        string _Description;
        bool _DescriptionHasValue;
        DateTime _StartUtc;
        bool _StartUtcHasValue;
        DateTime _EndUtc;
        bool _EndUtcHasValue;
        string _ActivityCodeId;
        bool _ActivityCodeIdHasValue;
        string _TimeOffRequestId;
        bool _TimeOffRequestIdHasValue;
        string _CicUserName;
        bool _CicUserNameHasValue;
        bool _IsPaidTime;
        bool _IsPaidTimeHasValue;
        string _SubmittedUserId;
        bool _SubmittedUserIdHasValue;
        DateTime _SubmittedDateTimeUtc;
        bool _SubmittedDateTimeUtcHasValue;
        string _ReviewerUserId;
        bool _ReviewerUserIdHasValue;
        DateTime _ReviewedDateTimeUtc;
        bool _ReviewedDateTimeUtcHasValue;
        WaitlistReasonDataContract _WaitlistReason;
        bool _WaitlistReasonHasValue;
        DenyReasonDataContract _DenyReason;
        bool _DenyReasonHasValue;

        /// <summary>
        /// Gets or sets the activity code id value.
        /// </summary>
        public string ActivityCodeId
        {
            get { return _ActivityCodeId; }
            set
            {
                // Setting any value marks the property as present, even null or the type's
                // default. Nothing clears the flag afterwards, so once a property is set,
                // AddMembers passes it as present from then on.
                _ActivityCodeId = value;
                _ActivityCodeIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether activity code id has a value.
        /// </summary>
        public bool ActivityCodeIdHasValue { get { return _ActivityCodeIdHasValue; } }

        /// <summary>
        /// Gets or sets the CIC user name value.
        /// </summary>
        public string CicUserName
        {
            get { return _CicUserName; }
            set
            {
                _CicUserName = value;
                _CicUserNameHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether CIC user name has a value.
        /// </summary>
        public bool CicUserNameHasValue { get { return _CicUserNameHasValue; } }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                _DescriptionHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether description has a value.
        /// </summary>
        public bool DescriptionHasValue { get { return _DescriptionHasValue; } }

        /// <summary>
        /// Gets or sets the deny reason value.
        /// </summary>
        public DenyReasonDataContract DenyReason
        {
            get { return _DenyReason; }
            set
            {
                _DenyReason = value;
                _DenyReasonHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether deny reason has a value.
        /// </summary>
        public bool DenyReasonHasValue { get { return _DenyReasonHasValue; } }

        /// <summary>
        /// Gets or sets the EndUtc value.
        /// </summary>
        public DateTime EndUtc
        {
            get { return _EndUtc; }
            set
            {
                _EndUtc = value;
                _EndUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether EndUtc has a value.
        /// </summary>
        public bool EndUtcHasValue { get { return _EndUtcHasValue; } }

        /// <summary>
        /// Gets or sets the IsPaidTime value.
        /// </summary>
        public bool IsPaidTime
        {
            get { return _IsPaidTime; }
            set
            {
                _IsPaidTime = value;
                _IsPaidTimeHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsPaidTime has a value.
        /// </summary>
        public bool IsPaidTimeHasValue { get { return _IsPaidTimeHasValue; } }

        /// <summary>
        /// Gets or sets the LengthInMinutes value.
        /// </summary>
        public int LengthInMinutes
        {
            get { return _LengthInMinutes; }
            set
            {
                // Nothing here checks that the length agrees with StartUtc and EndUtc. Zero and
                // negative values are stored as given.
                _LengthInMinutes = value;
                _LengthInMinutesHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether LengthInMinutes has a value.
        /// </summary>
        public bool LengthInMinutesHasValue { get { return _LengthInMinutesHasValue; } }

        /// <summary>
        /// Gets or sets the request state value.
        /// </summary>
        public TimeOffRequestStateDataContract RequestState
        {
            get { return _RequestState; }
            set
            {
                _RequestState = value;
                _RequestStateHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether request state has a value.
        /// </summary>
        public bool RequestStateHasValue { get { return _RequestStateHasValue; } }

        /// <summary>
        /// Gets or sets the request type.
        /// </summary>
        public TimeOffRequestTypeDataContract RequestType
        {
            get { return _RequestType; }
            set
            {
                _RequestType = value;
                _RequestTypeHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether request type has a value.
        /// </summary>
        public bool RequestTypeHasValue { get { return _RequestTypeHasValue; } }

        /// <summary>
        /// Gets or sets the reviewed date/time in UTC value.
        /// </summary>
        public DateTime ReviewedDateTimeUtc
        {
            get { return _ReviewedDateTimeUtc; }
            set
            {
                _ReviewedDateTimeUtc = value;
                _ReviewedDateTimeUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether reviewed date/time in UTC has a value.
        /// </summary>
        public bool ReviewedDateTimeUtcHasValue { get { return _ReviewedDateTimeUtcHasValue; } }

        /// <summary>
        /// Gets or sets the reviewer user ID value.
        /// </summary>
        public string ReviewerUserId
        {
            get { return _ReviewerUserId; }
            set
            {
                _ReviewerUserId = value;
                _ReviewerUserIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether reviewer user ID has a value.
        /// </summary>
        public bool ReviewerUserIdHasValue { get { return _ReviewerUserIdHasValue; } }

        /// <summary>
        /// Gets or sets the StartUtc value.
        /// </summary>
        public DateTime StartUtc
        {
            get { return _StartUtc; }
            set
            {
                // The value is stored as given, and its DateTimeKind is never checked against the
                // Utc in the name.
                _StartUtc = value;
                _StartUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether StartUtc has a value.
        /// </summary>
        public bool StartUtcHasValue { get { return _StartUtcHasValue; } }

        /// <summary>
        /// Gets or sets the submitted date/time in UTC value.
        /// </summary>
        public DateTime SubmittedDateTimeUtc
        {
            get { return _SubmittedDateTimeUtc; }
            set
            {
                _SubmittedDateTimeUtc = value;
                _SubmittedDateTimeUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether submitted date/time in UTC has a value.
        /// </summary>
        public bool SubmittedDateTimeUtcHasValue { get { return _SubmittedDateTimeUtcHasValue; } }

        /// <summary>
        /// Gets or sets the submitted user ID value.
        /// </summary>
        public string SubmittedUserId
        {
            get { return _SubmittedUserId; }
            set
            {
                _SubmittedUserId = value;
                _SubmittedUserIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether submitted user ID has a value.
        /// </summary>
        public bool SubmittedUserIdHasValue { get { return _SubmittedUserIdHasValue; } }

        /// <summary>
        /// Gets or sets the time off request ID value.
        /// </summary>
        public string TimeOffRequestId
        {
            get { return _TimeOffRequestId; }
            set
            {
                _TimeOffRequestId = value;
                _TimeOffRequestIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether time off request ID has a value.
        /// </summary>
        public bool TimeOffRequestIdHasValue { get { return _TimeOffRequestIdHasValue; } }

        /// <summary>
        /// Gets or sets the waitlist reason value.
        /// </summary>
        public WaitlistReasonDataContract WaitlistReason
        {
            get { return _WaitlistReason; }
            set
            {
                _WaitlistReason = value;
                _WaitlistReasonHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether waitlist reason has a value.
        /// </summary>
        public bool WaitlistReasonHasValue { get { return _WaitlistReasonHasValue; } }

        /// <summary>
        /// Constructs an empty data contract object with all its properties set to nothing.
        /// </summary>
        public TimeOffRequestDataContract()
        {
        }

        /// <summary>
        /// Deserializes JSON text into a data contract object.
        /// </summary>
        /// <param name="json">JSON object holding this object's properties.</param>
        protected TimeOffRequestDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Every member is read with JsonBuilderOptions.Required, including the reviewer,
            // review time, waitlist reason and deny reason. The context string
            // "TimeOffRequestDataContract" is passed alongside, so whatever SetValue does with
            // Required applies to all sixteen members alike.
            json.SetValue(_RequestTypePropertyName, v => RequestType = v, JsonSerializedEnumConverters.ToTimeOffRequestTypeDataContract, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_RequestStatePropertyName, v => RequestState = v, JsonSerializedEnumConverters.ToTimeOffRequestStateDataContract, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_LengthInMinutesPropertyName, v => LengthInMinutes = v, JsonConverters.ToInt32, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_DescriptionPropertyName, v => Description = v, JsonConverters.ToString, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_StartUtcPropertyName, v => StartUtc = v, JsonConverters.ToDateTime, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_EndUtcPropertyName, v => EndUtc = v, JsonConverters.ToDateTime, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_ActivityCodeIdPropertyName, v => ActivityCodeId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_TimeOffRequestIdPropertyName, v => TimeOffRequestId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_CicUserNamePropertyName, v => CicUserName = v, JsonConverters.ToString, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_IsPaidTimePropertyName, v => IsPaidTime = v, JsonConverters.ToBoolean, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_SubmittedUserIdPropertyName, v => SubmittedUserId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_SubmittedDateTimeUtcPropertyName, v => SubmittedDateTimeUtc = v, JsonConverters.ToDateTime, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_ReviewerUserIdPropertyName, v => ReviewerUserId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_ReviewedDateTimeUtcPropertyName, v => ReviewedDateTimeUtc = v, JsonConverters.ToDateTime, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_WaitlistReasonPropertyName, v => WaitlistReason = v, JsonSerializedEnumConverters.ToWaitlistReasonDataContract, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
            json.SetValue(_DenyReasonPropertyName, v => DenyReason = v, JsonSerializedEnumConverters.ToDenyReasonDataContract, JsonBuilderOptions.Required, "TimeOffRequestDataContract");
        }

        /// <summary>
        /// Serialized this object using the specified <see cref="JsonBuilder" />.
        /// </summary>
        /// <param name="builder">Builder used to serialize this object.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are added first, and this class's members follow in the same order
            // as the deserializing constructor and ToString.
            base.AddMembers(builder);
            // Each member goes out with its HasValue flag and JsonBuilderOptions.Required. Whether
            // an unset required member is left out or rejected depends on the JsonBuilder, not on
            // this class.
            builder.AddMember<TimeOffRequestTypeDataContract>(_RequestTypePropertyName, _RequestType, _RequestTypeHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
            builder.AddMember<TimeOffRequestStateDataContract>(_RequestStatePropertyName, _RequestState, _RequestStateHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
            builder.AddMember<int>(_LengthInMinutesPropertyName, _LengthInMinutes, _LengthInMinutesHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeInt);
            builder.AddMember<string>(_DescriptionPropertyName, _Description, _DescriptionHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember<DateTime>(_StartUtcPropertyName, _StartUtc, _StartUtcHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDateTime);
            builder.AddMember<DateTime>(_EndUtcPropertyName, _EndUtc, _EndUtcHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDateTime);
            builder.AddMember<string>(_ActivityCodeIdPropertyName, _ActivityCodeId, _ActivityCodeIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember<string>(_TimeOffRequestIdPropertyName, _TimeOffRequestId, _TimeOffRequestIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember<string>(_CicUserNamePropertyName, _CicUserName, _CicUserNameHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember<bool>(_IsPaidTimePropertyName, _IsPaidTime, _IsPaidTimeHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeBoolean);
            builder.AddMember<string>(_SubmittedUserIdPropertyName, _SubmittedUserId, _SubmittedUserIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember<DateTime>(_SubmittedDateTimeUtcPropertyName, _SubmittedDateTimeUtc, _SubmittedDateTimeUtcHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDateTime);
            builder.AddMember<string>(_ReviewerUserIdPropertyName, _ReviewerUserId, _ReviewerUserIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember<DateTime>(_ReviewedDateTimeUtcPropertyName, _ReviewedDateTimeUtc, _ReviewedDateTimeUtcHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDateTime);
            builder.AddMember<WaitlistReasonDataContract>(_WaitlistReasonPropertyName, _WaitlistReason, _WaitlistReasonHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
            builder.AddMember<DenyReasonDataContract>(_DenyReasonPropertyName, _DenyReason, _DenyReasonHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
        }

        /// <summary>
        /// Deserializes JSON text into a data contract object.
        /// </summary>
        /// <param name="json">JSON text holding this object's properties.</param>
        public static new TimeOffRequestDataContract CreateFromJson(string json)
        {
            // ParseObject expects the text to parse to a JSON object. Text whose root is not an
            // object makes it throw ArgumentException instead of giving null.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary into a data contract object.
        /// </summary>
        /// <param name="json">JSON dictionary holding this object's properties.</param>
        public static new TimeOffRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name, or one with no registered factory, falls through to building
            // this base class. Unknown subtypes therefore load with only the members this class
            // knows.
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, TimeOffRequestDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    // The registered factory owns construction of the subtype, and its result is
                    // returned as is.
                    return factory(json);
                }
            }

            return new TimeOffRequestDataContract(json);
        }

        /// <summary>
        /// Registers a data contract subtype against its type name. The type name (aka Content-Type) should be a URI that defines the
        /// JSON schema and the semantics of the web resource.
        /// </summary>
        /// <param name="typeName">Type name (aka Content-Type URI).</param>
        /// <param name="factory">Factory method that converts a JSON dictionary into a data contract object.</param>
        public static void RegisterSubtype(string typeName,
            Func<IDictionary<string, object>, TimeOffRequestDataContract> factory)
        {
            // The indexer overwrites any earlier factory for the same name rather than throwing.
            // The dictionary is a plain static Dictionary with no locking, so it must not be
            // written while another thread reads it.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string describing this object's properties.
        /// </summary>
        public override string ToString()
        {
            // Values pass through Convert.ToString, so dates and numbers are formatted with the
            // current culture. Only the flags decide whether "<not set>" appears.
            return string.Format(
                "[TimeOffRequestDataContract: "
                + "RequestType='{0}', "
                + "RequestState='{1}', "
                + "LengthInMinutes='{2}', "
                + "Description='{3}', "
                + "StartUtc='{4}', "
                + "EndUtc='{5}', "
                + "ActivityCodeId='{6}', "
                + "TimeOffRequestId='{7}', "
                + "CicUserName='{8}', "
                + "IsPaidTime='{9}', "
                + "SubmittedUserId='{10}', "
                + "SubmittedDateTimeUtc='{11}', "
                + "ReviewerUserId='{12}', "
                + "ReviewedDateTimeUtc='{13}', "
                + "WaitlistReason='{14}', "
                + "DenyReason='{15}']",
                _RequestTypeHasValue
                    ? Convert.ToString(_RequestType)
                    : "<not set>",
                _RequestStateHasValue
                    ? Convert.ToString(_RequestState)
                    : "<not set>",
                _LengthInMinutesHasValue
                    ? Convert.ToString(_LengthInMinutes)
                    : "<not set>",
                _DescriptionHasValue
                    ? Convert.ToString(_Description)
                    : "<not set>",
                _StartUtcHasValue
                    ? Convert.ToString(_StartUtc)
                    : "<not set>",
                _EndUtcHasValue
                    ? Convert.ToString(_EndUtc)
                    : "<not set>",
                _ActivityCodeIdHasValue
                    ? Convert.ToString(_ActivityCodeId)
                    : "<not set>",
                _TimeOffRequestIdHasValue
                    ? Convert.ToString(_TimeOffRequestId)
                    : "<not set>",
                _CicUserNameHasValue
                    ? Convert.ToString(_CicUserName)
                    : "<not set>",
                _IsPaidTimeHasValue
                    ? Convert.ToString(_IsPaidTime)
                    : "<not set>",
                _SubmittedUserIdHasValue
                    ? Convert.ToString(_SubmittedUserId)
                    : "<not set>",
                _SubmittedDateTimeUtcHasValue
                    ? Convert.ToString(_SubmittedDateTimeUtc)
                    : "<not set>",
                _ReviewerUserIdHasValue
                    ? Convert.ToString(_ReviewerUserId)
                    : "<not set>",
                _ReviewedDateTimeUtcHasValue
                    ? Convert.ToString(_ReviewedDateTimeUtc)
                    : "<not set>",
                _WaitlistReasonHasValue
                    ? Convert.ToString(_WaitlistReason)
                    : "<not set>",
                _DenyReasonHasValue
                    ? Convert.ToString(_DenyReason)
                    : "<not set>");
        }
    }
}
