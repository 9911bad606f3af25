using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    /// <summary>
    /// The representation for an ScheduleIntervalDataContract
    /// </summary>
    
    public class ScheduleIntervalDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// JSON Property Name for ActivityType
        /// </summary>
        private const string _ActivityTypePropertyName = "activityType";
        /// <summary>
        /// JSON Property Name for StartTimeUtc
        /// </summary>
        private const string _StartTimeUtcPropertyName = "startTimeUtc";
        /// <summary>
        /// JSON Property Name for EndTimeUtc
        /// </summary>
        private const string _EndTimeUtcPropertyName = "endTimeUtc";
        /// <summary>
        /// JSON Property Name for IsPaidTime
        /// </summary>
        private const string _IsPaidTimePropertyName = "isPaidTime";
        /// <summary>
        /// JSON Property Name for IsContiguousTime
        /// </summary>
        private const string _IsContiguousTimePropertyName = "isContiguousTime";
        /// <summary>
        /// JSON Property Name for Description
        /// </summary>
        private const string _DescriptionPropertyName = "description";
        /// <summary>
        /// JSON Property Name for ActivityCodeId
        /// </summary>
        private const string _ActivityCodeIdPropertyName = "activityCodeId";
        /// <summary>
        /// JSON Property Name for IsPlanned
        /// </summary>
        private const string _IsPlannedPropertyName = "isPlanned";
        /// <summary>
        /// JSON Property Name for IsExcused
        /// </summary>
        private const string _IsExcusedPropertyName = "isExcused";
        /// <summary>
        /// JSON Property Name for ScheduleIntervalId
        /// </summary>
        private const string _ScheduleIntervalIdPropertyName = "scheduleIntervalId";
        /// <summary>
        /// JSON Property Name for ScheduleId
        /// </summary>
        private const string _ScheduleIdPropertyName = "scheduleId";
        /// <summary>
        /// JSON Property Name for NamedScheduleId
        /// </summary>
        private const string _NamedScheduleIdPropertyName = "namedScheduleId";

        /// <summary>
        /// Backing field for ActivityType
        /// </summary>
        private ActivityTypeDataContract _ActivityType;
        /// <summary>
        /// Flag for whether ActivityType was set during deserialization
        /// </summary>
        private bool _ActivityTypeHasValue;
        /// <summary>
        /// Backing field for StartTimeUtc
        /// </summary>
        private DateTime _StartTimeUtc;
        /// <summary>
        /// Flag for whether StartTimeUtc was set during deserialization
        /// </summary>
        private bool _StartTimeUtcHasValue;
        /// <summary>
        /// Backing field for EndTimeUtc
        /// </summary>
        private DateTime _EndTimeUtc;
        /// <summary>
        /// Flag for whether EndTimeUtc was set during deserialization
        /// </summary>
        private bool _EndTimeUtcHasValue;
        /// <summary>
        /// Backing field for IsPaidTime
        /// </summary>
        private bool _IsPaidTime;
        /// <summary>
        /// Flag for whether IsPaidTime was set during deserialization
        /// </summary>
        private bool _IsPaidTimeHasValue;
        /// <summary>
        /// Backing field for IsContiguousTime
        /// </summary>
        private bool _IsContiguousTime;
        /// <summary>
        /// Flag for whether IsContiguousTime was set during deserialization
        /// </summary>
        private bool _IsContiguousTimeHasValue;
        /// <summary>
        /// Backing field for Description
        /// </summary>
        private string _Description;
        /// <summary>
        /// Flag for whether Description was set during deserialization
        /// </summary>
        private bool _DescriptionHasValue;
        /// <summary>
        /// Backing field for ActivityCodeId
        /// </summary>
        private string _ActivityCodeId;
        /// <summary>
        /// Flag for whether ActivityCodeId was set during deserialization
        /// </summary>
        private bool _ActivityCodeIdHasValue;
        /// <summary>
        /// Backing field for IsPlanned
        /// </summary>
        private bool _IsPlanned;
        /// <summary>
        /// Flag for whether IsPlanned was set during deserialization
        /// </summary>
        private bool _IsPlannedHasValue;
        /// <summary>
        /// Backing field for IsExcused
        /// </summary>
        private bool _IsExcused;
        /// <summary>
        /// Flag for whether IsExcused was set during deserialization
        /// </summary>
        private bool _IsExcusedHasValue;
        /// <summary>
        /// Backing field for ScheduleIntervalId
        /// </summary>
        private string _ScheduleIntervalId;
        /// <summary>
        /// Flag for whether ScheduleIntervalId was set during deserialization
        /// </summary>
        private bool _ScheduleIntervalIdHasValue;
        /// <summary>
        /// Backing field for ScheduleId
        /// </summary>
        private string _ScheduleId;
        /// <summary>
        /// Flag for whether ScheduleId was set during deserialization
        /// </summary>
        private bool _ScheduleIdHasValue;
        /// <summary>
        /// Backing field for NamedScheduleId
        /// </summary>
        private string _NamedScheduleId;
        /// <summary>
        /// Flag for whether NamedScheduleId was set during deserialization
        /// </summary>
        private bool _NamedScheduleIdHasValue;

        /// <summary>
        /// Sets up the internal lookup of subtype factories for polymorphic serialization
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ScheduleIntervalDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ScheduleIntervalDataContract>>();

        /// <summary>
        /// Constructor for ScheduleIntervalDataContract
        /// </summary>
        public ScheduleIntervalDataContract()
        {
        }

        /// <summary>
        /// Convert-constructor for ScheduleIntervalDataContract
        /// </summary>
        protected ScheduleIntervalDataContract(IDictionary<string, object> json) : base(json)
        {
            
            // Each SetValue call assigns through the public property setter rather than the
            // backing field, so every property found in the JSON also gets its HasValue flag
            // raised. A property absent from the JSON keeps its default value with the flag left
            // false, which is what lets AddMembers omit it again on the way out.
            json.SetValue<ActivityTypeDataContract>(_ActivityTypePropertyName, v => this.ActivityType = v, JsonSerializedEnumConverters.ToActivityTypeDataContract, JsonBuilderOptions.DefaultIgnoreNulls, "ScheduleIntervalDataContract");
            // DateTime is a value type, so an unset start time reads as DateTime.MinValue; check
            // StartTimeUtcHasValue before treating it as a real time.
            json.SetValue<DateTime>(_StartTimeUtcPropertyName, v => this.StartTimeUtc = v, JsonConverters.ToDateTime, JsonBuilderOptions.DefaultIgnoreNulls, "ScheduleIntervalDataContract");
            json.SetValue<DateTime>(_EndTimeUtcPropertyName, v => this.EndTimeUtc = v, JsonConverters.ToDateTime, JsonBuilderOptions.DefaultIgnoreNulls, "ScheduleIntervalDataContract");
            // The same applies to every bool field: an absent flag reads as false, which cannot be
            // told apart from an explicit false without the matching HasValue property.
            json.SetValue<bool>(_IsPaidTimePropertyName, v => this.IsPaidTime = v, JsonConverters.ToBoolean, JsonBuilderOptions.DefaultIgnoreNulls, "ScheduleIntervalDataContract");
            json.SetValue<bool>(_IsContiguousTimePropertyName, v => this.IsContiguousTime = v, JsonConverters.ToBoolean, JsonBuilderOptions.DefaultIgnoreNulls, "ScheduleIntervalDataContract");
            json.SetValue<string>(_DescriptionPropertyName, v => this.Description = v, JsonConverters.ToString, JsonBuilderOptions.DefaultIgnoreNulls, "ScheduleIntervalDataContract");
            json.SetValue<string>(_ActivityCodeIdPropertyName, v => this.ActivityCodeId = v, JsonConverters.ToString, JsonBuilderOptions.DefaultIgnoreNulls, "ScheduleIntervalDataContract");
            json.SetValue<bool>(_IsPlannedPropertyName, v => this.IsPlanned = v, JsonConverters.ToBoolean, JsonBuilderOptions.DefaultIgnoreNulls, "ScheduleIntervalDataContract");
            json.SetValue<bool>(_IsExcusedPropertyName, v => this.IsExcused = v, JsonConverters.ToBoolean, JsonBuilderOptions.DefaultIgnoreNulls, "ScheduleIntervalDataContract");
            json.SetValue<string>(_ScheduleIntervalIdPropertyName, v => this.ScheduleIntervalId = v, JsonConverters.ToString, JsonBuilderOptions.DefaultIgnoreNulls, "ScheduleIntervalDataContract");
            json.SetValue<string>(_ScheduleIdPropertyName, v => this.ScheduleId = v, JsonConverters.ToString, JsonBuilderOptions.DefaultIgnoreNulls, "ScheduleIntervalDataContract");
            json.SetValue<string>(_NamedScheduleIdPropertyName, v => this.NamedScheduleId = v, JsonConverters.ToString, JsonBuilderOptions.DefaultIgnoreNulls, "ScheduleIntervalDataContract");
        }

        /// <summary>
        /// The value for the ActivityType property
        /// </summary>
        public ActivityTypeDataContract ActivityType
        {
            // Returns the stored value whether or not it was ever assigned; ActivityTypeHasValue
            // tells the two cases apart.
            get
            {
                return _ActivityType;
            }

            // Any assignment marks the property as set, including assigning null or the default
            // value, so such a value is then written back out by AddMembers instead of being
            // treated as absent.
            set
            {
                _ActivityType = value;
                // Once raised, the flag is never cleared anywhere in this class; there is no way
                // to return a property to the unset state.
                _ActivityTypeHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value for the ActivityType property was set during deserialization
        /// </summary>
        public bool ActivityTypeHasValue
        {
            get
            {
                return _ActivityTypeHasValue;
            }
        }

        /// <summary>
        /// The value for the StartTimeUtc property
        /// </summary>
        public DateTime StartTimeUtc
        {
            get
            {
                return _StartTimeUtc;
            }

            // Assigning the start time marks it as present even when the value is
            // DateTime.MinValue, so the serializer will then emit it.
            set
            {
                _StartTimeUtc = value;
                _StartTimeUtcHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value for the StartTimeUtc property was set during deserialization
        /// </summary>
        public bool StartTimeUtcHasValue
        {
            get
            {
                return _StartTimeUtcHasValue;
            }
        }

        /// <summary>
        /// The value for the EndTimeUtc property
        /// </summary>
        public DateTime EndTimeUtc
        {
            get
            {
                return _EndTimeUtc;
            }

            set
            {
                _EndTimeUtc = value;
                _EndTimeUtcHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value for the EndTimeUtc property was set during deserialization
        /// </summary>
        public bool EndTimeUtcHasValue
        {
            get
            {
                return _EndTimeUtcHasValue;
            }
        }

        /// <summary>
        /// The value for the IsPaidTime property
        /// </summary>
        public bool IsPaidTime
        {
            get
            {
                return _IsPaidTime;
            }

            set
            {
                _IsPaidTime = value;
                _IsPaidTimeHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value for the IsPaidTime property was set during deserialization
        /// </summary>
        public bool IsPaidTimeHasValue
        {
            get
            {
                return _IsPaidTimeHasValue;
            }
        }

        /// <summary>
        /// The value for the IsContiguousTime property
        /// </summary>
        public bool IsContiguousTime
        {
            get
            {
                return _IsContiguousTime;
            }

            set
            {
                _IsContiguousTime = value;
                _IsContiguousTimeHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value for the IsContiguousTime property was set during deserialization
        /// </summary>
        public bool IsContiguousTimeHasValue
        {
            get
            {
                return _IsContiguousTimeHasValue;
            }
        }

        /// <summary>
        /// The value for the Description property
        /// </summary>
        public string Description
        {
            get
            {
                return _Description;
            }

            // Setting Description to null still marks it as set; whether a null is then written
            // depends on the DefaultIgnoreNulls option passed to AddMember.
            set
            {
                _Description = value;
                _DescriptionHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value for the Description property was set during deserialization
        /// </summary>
        public bool DescriptionHasValue
        {
            get
            {
                return _DescriptionHasValue;
            }
        }

        /// <summary>
        /// The value for the ActivityCodeId property
        /// </summary>
        public string ActivityCodeId
        {
            get
            {
                return _ActivityCodeId;
            }

            set
            {
                _ActivityCodeId = value;
                _ActivityCodeIdHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value for the ActivityCodeId property was set during deserialization
        /// </summary>
        public bool ActivityCodeIdHasValue
        {
            get
            {
                return _ActivityCodeIdHasValue;
            }
        }

        /// <summary>
        /// The value for the IsPlanned property
        /// </summary>
        public bool IsPlanned
        {
            get
            {
                return _IsPlanned;
            }

            set
            {
                _IsPlanned = value;
                _IsPlannedHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value for the IsPlanned property was set during deserialization
        /// </summary>
        public bool IsPlannedHasValue
        {
            get
            {
                return _IsPlannedHasValue;
            }
        }

        /// <summary>
        /// The value for the IsExcused property
        /// </summary>
        public bool IsExcused
        {
            get
            {
                return _IsExcused;
            }

            set
            {
                _IsExcused = value;
                _IsExcusedHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value for the IsExcused property was set during deserialization
        /// </summary>
        public bool IsExcusedHasValue
        {
            get
            {
                return _IsExcusedHasValue;
            }
        }

        /// <summary>
        /// The value for the ScheduleIntervalId property
        /// </summary>
        public string ScheduleIntervalId
        {
            get
            {
                return _ScheduleIntervalId;
            }

            set
            {
                _ScheduleIntervalId = value;
                _ScheduleIntervalIdHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value for the ScheduleIntervalId property was set during deserialization
        /// </summary>
        public bool ScheduleIntervalIdHasValue
        {
            get
            {
                return _ScheduleIntervalIdHasValue;
            }
        }

        /// <summary>
        /// The value for the ScheduleId property
        /// </summary>
        public string ScheduleId
        {
            get
            {
                return _ScheduleId;
            }

            set
            {
                _ScheduleId = value;
                _ScheduleIdHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value for the ScheduleId property was set during deserialization
        /// </summary>
        public bool ScheduleIdHasValue
        {
            get
            {
                return _ScheduleIdHasValue;
            }
        }

        /// <summary>
        /// The value for the NamedScheduleId property
        /// </summary>
        public string NamedScheduleId
        {
            get
            {
                return _NamedScheduleId;
            }

            set
            {
                _NamedScheduleId = value;
                _NamedScheduleIdHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value for the NamedScheduleId property was set during deserialization
        /// </summary>
        public bool NamedScheduleIdHasValue
        {
            get
            {
                return _NamedScheduleIdHasValue;
            }
        }

        /// <summary>
        /// Add members to JSON serializer
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are added first so that fields declared by DataContractBase come
            // before this class's fields in the output.
            base.AddMembers(builder);

            // Each member is written only according to its HasValue flag, so an object built with
            // the parameterless constructor and never assigned produces only the base class
            // members. The ActivityType enum goes through its own serializer rather than a plain
            // string conversion.
            builder.AddMember<ActivityTypeDataContract>(_ActivityTypePropertyName, _ActivityType, _ActivityTypeHasValue, JsonBuilderOptions.DefaultIgnoreNulls, JsonSerializedEnumConverters.Serialize);
            // Start and end times use JsonBuilder.SerializeDateTime, matching
            // JsonConverters.ToDateTime used when reading, so a time written here can be read back
            // by the convert-constructor.
            builder.AddMember<DateTime>(_StartTimeUtcPropertyName, _StartTimeUtc, _StartTimeUtcHasValue, JsonBuilderOptions.DefaultIgnoreNulls, JsonBuilder.SerializeDateTime);
            builder.AddMember<DateTime>(_EndTimeUtcPropertyName, _EndTimeUtc, _EndTimeUtcHasValue, JsonBuilderOptions.DefaultIgnoreNulls, JsonBuilder.SerializeDateTime);
            builder.AddMember<bool>(_IsPaidTimePropertyName, _IsPaidTime, _IsPaidTimeHasValue, JsonBuilderOptions.DefaultIgnoreNulls, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_IsContiguousTimePropertyName, _IsContiguousTime, _IsContiguousTimeHasValue, JsonBuilderOptions.DefaultIgnoreNulls, JsonBuilder.SerializeBoolean);
            builder.AddMember<string>(_DescriptionPropertyName, _Description, _DescriptionHasValue, JsonBuilderOptions.DefaultIgnoreNulls, JsonBuilder.SerializeString);
            builder.AddMember<string>(_ActivityCodeIdPropertyName, _ActivityCodeId, _ActivityCodeIdHasValue, JsonBuilderOptions.DefaultIgnoreNulls, JsonBuilder.SerializeString);
            builder.AddMember<bool>(_IsPlannedPropertyName, _IsPlanned, _IsPlannedHasValue, JsonBuilderOptions.DefaultIgnoreNulls, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_IsExcusedPropertyName, _IsExcused, _IsExcusedHasValue, JsonBuilderOptions.DefaultIgnoreNulls, JsonBuilder.SerializeBoolean);
            // The three identifier fields are plain strings; no format is checked on either the
            // read or the write side.
            builder.AddMember<string>(_ScheduleIntervalIdPropertyName, _ScheduleIntervalId, _ScheduleIntervalIdHasValue, JsonBuilderOptions.DefaultIgnoreNulls, JsonBuilder.SerializeString);
            builder.AddMember<string>(_ScheduleIdPropertyName, _ScheduleId, _ScheduleIdHasValue, JsonBuilderOptions.DefaultIgnoreNulls, JsonBuilder.SerializeString);
            builder.AddMember<string>(_NamedScheduleIdPropertyName, _NamedScheduleId, _NamedScheduleIdHasValue, JsonBuilderOptions.DefaultIgnoreNulls, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Parses an instance of ScheduleIntervalDataContract from a JSON string
        /// </summary>
        public static ScheduleIntervalDataContract CreateFromJson(string json)
        {
            // The string is parsed into a dictionary first and then dispatched through
            // ConvertFromJson, so registered subtypes are also honoured when parsing raw JSON
            // text.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Parses an instance of ScheduleIntervalDataContract from a JSON dictionary
        /// </summary>
        /// <remarks>Used in polymorphic serialziation</remarks>
        public static ScheduleIntervalDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A null type name is checked before the lookup because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ScheduleIntervalDataContract> factory;
            // A type name only selects a subtype when a factory was registered for it; an unknown
            // or absent type name falls back to this base class, so payloads for unregistered
            // subtypes still parse but lose their subtype-specific fields.
            if (!(typeName is null) && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // The factory receives the whole dictionary, so a subtype constructor can pass it
                // on to this class's protected constructor and have the shared fields filled the
                // same way.
                return factory(json);
            }
            else
            {
                // Parsing goes through the protected convert-constructor, which only assigns the
                // properties whose keys the dictionary holds.
                return new ScheduleIntervalDataContract(json);
            }
        }

        /// <summary>
        /// Registers factory method for subtype polymorphism
        /// </summary>
        /// <param name="typeName">type identifier used by the server</param>
        /// <param name="factory">method to create an instance for a specific subtype</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ScheduleIntervalDataContract> factory)
        {
            // Registering the same type name twice replaces the earlier factory rather than
            // throwing, so the last registration wins. The dictionary is static and shared by
            // every caller, and it has no locking, so registrations made while other threads parse
            // JSON are not guarded here.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string that represents this instance
        /// </summary>
        public override string ToString()
        {
            // Unset fields print as "<not set>" rather than their default values, so the output
            // shows false or DateTime.MinValue only when that value was actually assigned. A
            // Description set to null prints as an empty string, because Convert.ToString of a
            // null string returns an empty string.
            return string.Format("[ScheduleIntervalDataContract: ActivityType='{0}', StartTimeUtc='{1}', EndTimeUtc='{2}', IsPaidTime='{3}', IsContiguousTime='{4}', Description='{5}', ActivityCodeId='{6}', IsPlanned='{7}', IsExcused='{8}', ScheduleIntervalId='{9}', ScheduleId='{10}', NamedScheduleId='{11}']", _ActivityTypeHasValue ? Convert.ToString(_ActivityType) : "<not set>", _StartTimeUtcHasValue ? Convert.ToString(_StartTimeUtc) : "<not set>", _EndTimeUtcHasValue ? Convert.ToString(_EndTimeUtc) : "<not set>", _IsPaidTimeHasValue ? Convert.ToString(_IsPaidTime) : "<not set>", _IsContiguousTimeHasValue ? Convert.ToString(_IsContiguousTime) : "<not set>", _DescriptionHasValue ? Convert.ToString(_Description) : "<not set>", _ActivityCodeIdHasValue ? Convert.ToString(_ActivityCodeId) : "<not set>", _IsPlannedHasValue ? Convert.ToString(_IsPlanned) : "<not set>", _IsExcusedHasValue ? Convert.ToString(_IsExcused) : "<not set>", _ScheduleIntervalIdHasValue ? Convert.ToString(_ScheduleIntervalId) : "<not set>", _ScheduleIdHasValue ? Convert.ToString(_ScheduleId) : "<not set>", _NamedScheduleIdHasValue ? Convert.ToString(_NamedScheduleId) : "<not set>");
        }
    }
}
