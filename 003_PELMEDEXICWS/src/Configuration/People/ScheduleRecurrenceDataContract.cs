/*
 * Holds one schedule recurrence rule and converts it to and from JSON. Every property remembers
 * whether it was ever assigned, so a member that was never given a value can be told apart from
 * one that was set to null or to a default. Incoming JSON goes through ConvertFromJson, which can
 * hand the dictionary to a registered subtype factory and otherwise uses the protected
 * constructor. That constructor fills the properties through their setters. Outgoing JSON is built
 * by AddMembers, which reads the same backing fields and flags using the same key constants.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// A mutable data contract made of sixteen properties, each paired with a HasValue flag. It
    /// derives from DataContractBase, which supplies the shared JSON plumbing that the constructor
    /// and AddMembers extend.
    /// </summary>
    public class ScheduleRecurrenceDataContract : DataContractBase
    {
        /// <summary>
        /// Leaves every HasValue flag false, so a new instance reports every member as unassigned
        /// until its setter runs.
        /// </summary>
        public ScheduleRecurrenceDataContract() { }

        #region Json factory

        /// <summary>
        /// base(json) runs first, so the inherited members are read before this class reads its own
        /// sixteen keys. Each value goes through its property setter, which raises the matching
        /// HasValue flag. Subtype factories registered with RegisterSubtype can build on this
        /// constructor.
        /// </summary>
        protected ScheduleRecurrenceDataContract(IDictionary<string, object> json): base(json)
        {
            // The nested object is converted with ConfigurationIdDataContract.ConvertFromJson, so
            // subtype dispatch also applies to that object's own registered factories.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            // Dates and Days are read as lists whose items are each converted with ToInt32. The
            // list holds whatever integers the JSON carries, and no range is checked here.
            json.SetValue(_DatesPropertyName, v => Dates = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToInt32), JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            json.SetValue(_DaysPropertyName, v => Days = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToInt32), JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            // StartDate, EndDate, StartTime and EndTime are non-nullable DateTime and use
            // ToDateTime. WeeklyStartTime and WeeklyEndTime use ToNullableDateTime instead.
            json.SetValue(_EndDatePropertyName, v => EndDate = v, JsonConverters.ToDateTime, JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            json.SetValue(_EndTimePropertyName, v => EndTime = v, JsonConverters.ToDateTime, JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            // The three flags are bool? and are read with ToNullableBoolean, so a stored null
            // stays distinct from false.
            json.SetValue(_IsAllDayPropertyName, v => IsAllDay = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            json.SetValue(_IsDaySpanPropertyName, v => IsDaySpan = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            json.SetValue(_IsRelativePropertyName, v => IsRelative = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            json.SetValue(_MonthPropertyName, v => Month = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            // PatternType is the only enum here that is read without the ToNullable wrapper, which
            // matches its non-nullable property type.
            json.SetValue(_PatternTypePropertyName, v => PatternType = v, JsonSerializedEnumConverters.ToPatternTypeDataContract, JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            // ToNullable wraps the enum converter so that RelativeDay and RelativeMonthlyInstance
            // can receive the nullable enum values their properties declare.
            json.SetValue(_RelativeDayPropertyName, v => RelativeDay = v, o0 => JsonConverters.ToNullable(o0, JsonSerializedEnumConverters.ToRelativeDayTypeDataContract), JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            json.SetValue(_RelativeMonthlyInstancePropertyName, v => RelativeMonthlyInstance = v, o0 => JsonConverters.ToNullable(o0, JsonSerializedEnumConverters.ToRelativeMonthlyInstanceTypeDataContract), JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            json.SetValue(_StartDatePropertyName, v => StartDate = v, JsonConverters.ToDateTime, JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            json.SetValue(_StartTimePropertyName, v => StartTime = v, JsonConverters.ToDateTime, JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            json.SetValue(_WeeklyEndTimePropertyName, v => WeeklyEndTime = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
            json.SetValue(_WeeklyStartTimePropertyName, v => WeeklyStartTime = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.IncludeNull, "ScheduleRecurrenceDataContract");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Every property follows the same pattern: the getter returns the backing field, and the
        /// setter stores the value and then raises the HasValue flag. Assigning null, an empty list
        /// or default(DateTime) still counts as set. No code in this class ever clears a flag.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            set
            {
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }
        /// <summary>
        /// These backing fields are read directly by AddMembers and ToString, so the HasValue flags
        /// are not bypassed there.
        /// </summary>
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        /// <summary>
        /// True once the setter has run, whether from code or from the JSON constructor. This flag
        /// is what AddMembers and ToString receive or test, rather than a null check on the value.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }
        
        /// <summary>
        /// The list is stored by reference. Changing its items later does not go through the
        /// setter, yet the flag is already true from the assignment.
        /// </summary>
        public List<int> Dates
        {
            get { return _Dates; }
            set
            {
                _Dates = value;
                _DatesHasValue = true;
            }
        }
        private List<int> _Dates;
        private bool _DatesHasValue;
        public bool DatesHasValue
        {
            get { return _DatesHasValue; }
        }
        
        public List<int> Days
        {
            get { return _Days; }
            set
            {
                _Days = value;
                _DaysHasValue = true;
            }
        }
        private List<int> _Days;
        private bool _DaysHasValue;
        public bool DaysHasValue
        {
            get { return _DaysHasValue; }
        }
        
        /// <summary>
        /// StartDate and EndDate are written with SerializeDate, while StartTime and EndTime go
        /// through SerializeTime. All four are whole DateTime values, so the serializer chosen
        /// decides which part is emitted.
        /// </summary>
        public DateTime EndDate
        {
            get { return _EndDate; }
            set
            {
                _EndDate = value;
                _EndDateHasValue = true;
            }
        }
        private DateTime _EndDate;
        private bool _EndDateHasValue;
        public bool EndDateHasValue
        {
            get { return _EndDateHasValue; }
        }
        
        public DateTime EndTime
        {
            get { return _EndTime; }
            set
            {
                _EndTime = value;
                _EndTimeHasValue = true;
            }
        }
        private DateTime _EndTime;
        private bool _EndTimeHasValue;
        public bool EndTimeHasValue
        {
            get { return _EndTimeHasValue; }
        }
        
        /// <summary>
        /// Nullable bool. An assigned null makes IsAllDayHasValue true while the value stays null,
        /// and ToString then prints it as ''.
        /// </summary>
        public bool? IsAllDay
        {
            get { return _IsAllDay; }
            set
            {
                _IsAllDay = value;
                _IsAllDayHasValue = true;
            }
        }
        private bool? _IsAllDay;
        private bool _IsAllDayHasValue;
        public bool IsAllDayHasValue
        {
            get { return _IsAllDayHasValue; }
        }
        
        public bool? IsDaySpan
        {
            get { return _IsDaySpan; }
            set
            {
                _IsDaySpan = value;
                _IsDaySpanHasValue = true;
            }
        }
        private bool? _IsDaySpan;
        private bool _IsDaySpanHasValue;
        public bool IsDaySpanHasValue
        {
            get { return _IsDaySpanHasValue; }
        }
        
        public bool? IsRelative
        {
            get { return _IsRelative; }
            set
            {
                _IsRelative = value;
                _IsRelativeHasValue = true;
            }
        }
        private bool? _IsRelative;
        private bool _IsRelativeHasValue;
        public bool IsRelativeHasValue
        {
            get { return _IsRelativeHasValue; }
        }
        
        public int? Month
        {
            get { return _Month; }
            set
            {
                _Month = value;
                _MonthHasValue = true;
            }
        }
        private int? _Month;
        private bool _MonthHasValue;
        public bool MonthHasValue
        {
            get { return _MonthHasValue; }
        }
        
        /// <summary>
        /// PatternType is non-nullable, so reading it before any assignment returns the enum's
        /// default value while PatternTypeHasValue is still false.
        /// </summary>
        public PatternTypeDataContract PatternType
        {
            get { return _PatternType; }
            set
            {
                _PatternType = value;
                _PatternTypeHasValue = true;
            }
        }
        private PatternTypeDataContract _PatternType;
        private bool _PatternTypeHasValue;
        public bool PatternTypeHasValue
        {
            get { return _PatternTypeHasValue; }
        }
        
        /// <summary>
        /// RelativeDay and RelativeMonthlyInstance are nullable enums and are written with the same
        /// JsonSerializedEnumConverters.Serialize as PatternType.
        /// </summary>
        public RelativeDayTypeDataContract? RelativeDay
        {
            get { return _RelativeDay; }
            set
            {
                _RelativeDay = value;
                _RelativeDayHasValue = true;
            }
        }
        private RelativeDayTypeDataContract? _RelativeDay;
        private bool _RelativeDayHasValue;
        public bool RelativeDayHasValue
        {
            get { return _RelativeDayHasValue; }
        }
        
        public RelativeMonthlyInstanceTypeDataContract? RelativeMonthlyInstance
        {
            get { return _RelativeMonthlyInstance; }
            set
            {
                _RelativeMonthlyInstance = value;
                _RelativeMonthlyInstanceHasValue = true;
            }
        }
        private RelativeMonthlyInstanceTypeDataContract? _RelativeMonthlyInstance;
        private bool _RelativeMonthlyInstanceHasValue;
        public bool RelativeMonthlyInstanceHasValue
        {
            get { return _RelativeMonthlyInstanceHasValue; }
        }
        
        public DateTime StartDate
        {
            get { return _StartDate; }
            set
            {
                _StartDate = value;
                _StartDateHasValue = true;
            }
        }
        private DateTime _StartDate;
        private bool _StartDateHasValue;
        public bool StartDateHasValue
        {
            get { return _StartDateHasValue; }
        }
        
        public DateTime StartTime
        {
            get { return _StartTime; }
            set
            {
                _StartTime = value;
                _StartTimeHasValue = true;
            }
        }
        private DateTime _StartTime;
        private bool _StartTimeHasValue;
        public bool StartTimeHasValue
        {
            get { return _StartTimeHasValue; }
        }
        
        /// <summary>
        /// WeeklyStartTime and WeeklyEndTime are nullable, unlike StartTime and EndTime, yet they
        /// are written with the same SerializeTime delegate.
        /// </summary>
        public DateTime? WeeklyEndTime
        {
            get { return _WeeklyEndTime; }
            set
            {
                _WeeklyEndTime = value;
                _WeeklyEndTimeHasValue = true;
            }
        }
        private DateTime? _WeeklyEndTime;
        private bool _WeeklyEndTimeHasValue;
        public bool WeeklyEndTimeHasValue
        {
            get { return _WeeklyEndTimeHasValue; }
        }
        
        public DateTime? WeeklyStartTime
        {
            get { return _WeeklyStartTime; }
            set
            {
                _WeeklyStartTime = value;
                _WeeklyStartTimeHasValue = true;
            }
        }
        private DateTime? _WeeklyStartTime;
        private bool _WeeklyStartTimeHasValue;
        public bool WeeklyStartTimeHasValue
        {
            get { return _WeeklyStartTimeHasValue; }
        }


        #endregion

        /// <summary>
        /// Writes this class's members after the base members. For each member it passes the key,
        /// the backing field, the HasValue flag, IncludeNull and a serializer, so the builder sees
        /// whether a value was ever assigned as well as the value itself.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Calling base first keeps the inherited members in the output. Leaving this call out
            // would drop them from every serialized recurrence.
            base.AddMembers(builder);
            // The nested configuration id is written with SerializeDataContract, which matches the
            // data-contract conversion used when it is read.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.IncludeNull, JsonBuilder.SerializeDataContract);
            // Lists are written element by element with SerializeInt, mirroring the ToList and
            // ToInt32 pairing in the constructor.
            builder.AddMember(_DatesPropertyName, _Dates, _DatesHasValue, JsonBuilderOptions.IncludeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeInt));
            builder.AddMember(_DaysPropertyName, _Days, _DaysHasValue, JsonBuilderOptions.IncludeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeInt));
            // Read and write must stay paired. A field read with ToDateTime here is written with
            // SerializeDate for the date members and SerializeTime for the time members.
            builder.AddMember(_EndDatePropertyName, _EndDate, _EndDateHasValue, JsonBuilderOptions.IncludeNull, JsonBuilder.SerializeDate);
            builder.AddMember(_EndTimePropertyName, _EndTime, _EndTimeHasValue, JsonBuilderOptions.IncludeNull, JsonBuilder.SerializeTime);
            builder.AddMember(_IsAllDayPropertyName, _IsAllDay, _IsAllDayHasValue, JsonBuilderOptions.IncludeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsDaySpanPropertyName, _IsDaySpan, _IsDaySpanHasValue, JsonBuilderOptions.IncludeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsRelativePropertyName, _IsRelative, _IsRelativeHasValue, JsonBuilderOptions.IncludeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_MonthPropertyName, _Month, _MonthHasValue, JsonBuilderOptions.IncludeNull, JsonBuilder.SerializeInt);
            builder.AddMember(_PatternTypePropertyName, _PatternType, _PatternTypeHasValue, JsonBuilderOptions.IncludeNull, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_RelativeDayPropertyName, _RelativeDay, _RelativeDayHasValue, JsonBuilderOptions.IncludeNull, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_RelativeMonthlyInstancePropertyName, _RelativeMonthlyInstance, _RelativeMonthlyInstanceHasValue, JsonBuilderOptions.IncludeNull, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_StartDatePropertyName, _StartDate, _StartDateHasValue, JsonBuilderOptions.IncludeNull, JsonBuilder.SerializeDate);
            builder.AddMember(_StartTimePropertyName, _StartTime, _StartTimeHasValue, JsonBuilderOptions.IncludeNull, JsonBuilder.SerializeTime);
            // The nullable weekly times are passed as DateTime? along with their flags. An
            // assigned null reaches the builder with the flag true.
            builder.AddMember(_WeeklyEndTimePropertyName, _WeeklyEndTime, _WeeklyEndTimeHasValue, JsonBuilderOptions.IncludeNull, JsonBuilder.SerializeTime);
            builder.AddMember(_WeeklyStartTimePropertyName, _WeeklyStartTime, _WeeklyStartTimeHasValue, JsonBuilderOptions.IncludeNull, JsonBuilder.SerializeTime);
        }

        /// <summary>
        /// Parses the string into a dictionary and then delegates, so string input gets the same
        /// subtype dispatch as dictionary input.
        /// </summary>
        public static ScheduleRecurrenceDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Chooses the concrete type from the type name found in the JSON. For example, after
        /// RegisterSubtype("X", f), a dictionary whose type name is "X" returns f(json).
        /// </summary>
        public static ScheduleRecurrenceDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Either a null result or a name with no registered factory falls through to the plain
            // constructor below.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ScheduleRecurrenceDataContract> factory;

            // The null test runs before TryGetValue, so a missing type name never reaches the
            // dictionary lookup.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            // The default path. Any unregistered type name produces a base
            // ScheduleRecurrenceDataContract built from the whole dictionary.
            return new ScheduleRecurrenceDataContract(json);
        }

        /// <summary>
        /// Static, so registrations are shared by every call to ConvertFromJson for the life of the
        /// process. It starts empty.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ScheduleRecurrenceDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ScheduleRecurrenceDataContract>>();
        
        /// <summary>
        /// Adds a factory for a type name. A factory has to be registered before the JSON that uses
        /// that name is converted, or ConvertFromJson falls back to the base type.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ScheduleRecurrenceDataContract> factory)
        {
            // Indexer assignment replaces any factory already registered under the same name, so
            // the last registration for a name wins.
            _SubtypeFactories[typeName] = factory;
        }


        /// <summary>
        /// Lists all sixteen members in declaration order. Members that were never assigned print
        /// as &lt;not set&gt;.
        /// </summary>
        public override string ToString()
        {
            // Convert.ToString turns a null value into an empty string, so an assigned null shows
            // as '' while an unassigned member shows as '<not set>'.
            return string.Format("[ScheduleRecurrenceDataContract: ConfigurationId='{0}', Dates='{1}', Days='{2}', EndDate='{3}', EndTime='{4}', IsAllDay='{5}', IsDaySpan='{6}', IsRelative='{7}', Month='{8}', PatternType='{9}', RelativeDay='{10}', RelativeMonthlyInstance='{11}', StartDate='{12}', StartTime='{13}', WeeklyEndTime='{14}', WeeklyStartTime='{15}']",
                _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
                _DatesHasValue ? Convert.ToString(_Dates) : "<not set>",
                _DaysHasValue ? Convert.ToString(_Days) : "<not set>",
                _EndDateHasValue ? Convert.ToString(_EndDate) : "<not set>",
                _EndTimeHasValue ? Convert.ToString(_EndTime) : "<not set>",
                _IsAllDayHasValue ? Convert.ToString(_IsAllDay) : "<not set>",
                _IsDaySpanHasValue ? Convert.ToString(_IsDaySpan) : "<not set>",
                _IsRelativeHasValue ? Convert.ToString(_IsRelative) : "<not set>",
                _MonthHasValue ? Convert.ToString(_Month) : "<not set>",
                _PatternTypeHasValue ? Convert.ToString(_PatternType) : "<not set>",
                _RelativeDayHasValue ? Convert.ToString(_RelativeDay) : "<not set>",
                _RelativeMonthlyInstanceHasValue ? Convert.ToString(_RelativeMonthlyInstance) : "<not set>",
                _StartDateHasValue ? Convert.ToString(_StartDate) : "<not set>",
                _StartTimeHasValue ? Convert.ToString(_StartTime) : "<not set>",
                _WeeklyEndTimeHasValue ? Convert.ToString(_WeeklyEndTime) : "<not set>",
                _WeeklyStartTimeHasValue ? Convert.ToString(_WeeklyStartTime) : "<not set>");
        }

        /// <summary>
        /// The JSON keys are shared by the constructor and AddMembers. Changing one constant
        /// renames the key for both reading and writing.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _DatesPropertyName = "dates";
        private const string _DaysPropertyName = "days";
        private const string _EndDatePropertyName = "endDate";
        private const string _EndTimePropertyName = "endTime";
        private const string _IsAllDayPropertyName = "isAllDay";
        private const string _IsDaySpanPropertyName = "isDaySpan";
        private const string _IsRelativePropertyName = "isRelative";
        private const string _MonthPropertyName = "month";
        private const string _PatternTypePropertyName = "patternType";
        private const string _RelativeDayPropertyName = "relativeDay";
        private const string _RelativeMonthlyInstancePropertyName = "relativeMonthlyInstance";
        private const string _StartDatePropertyName = "startDate";
        private const string _StartTimePropertyName = "startTime";
        private const string _WeeklyEndTimePropertyName = "weeklyEndTime";
        private const string _WeeklyStartTimePropertyName = "weeklyStartTime";
    }
}
