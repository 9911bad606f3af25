using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    /// <summary>
    /// Describes the scheduled date range.
    /// </summary>
    public class ScheduleDatesRangeDataContract : DataContractBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScheduleDatesRangeDataContract"/> class.
        /// </summary>
        public ScheduleDatesRangeDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScheduleDatesRangeDataContract"/> class via introspection.
        /// </summary>
        /// <param name="json">JSON data used to construct this object.</param>
        protected ScheduleDatesRangeDataContract(IDictionary<string, object> json) : base(json)
        {
            // Start and end are read one at a time, so a range can come back with only one bound
            // set. The setters mark the matching HasValue flags.
            json.SetValue(_ScheduleStartTimeUTCPropertyName, v => ScheduleStartTimeUTC = v, JsonConverters.ToDateTime, JsonBuilderOptions.I18N, "ScheduleDatesRangeDataContract");
            json.SetValue(_ScheduleEndTimeUTCPropertyName, v => ScheduleEndTimeUTC = v, JsonConverters.ToDateTime, JsonBuilderOptions.I18N, "ScheduleDatesRangeDataContract");
        }

        /// <summary>
        /// Gets or sets scheduled time start.
        /// </summary>
        /// <value>The schedule start time UTC.</value>
        public DateTime ScheduleStartTimeUTC
        {
            get
            {
                return _ScheduleStartTimeUTC;
            }
            set
            {
                // The start is not compared with the end, so an inverted range is stored as given.
                _ScheduleStartTimeUTC = value;
                _ScheduleStartTimeUTCHasValue = true;
            }
        }
        /// <summary>
        /// While unset this holds DateTime.MinValue. Check ScheduleStartTimeUTCHasValue before
        /// using it as a real bound.
        /// </summary>
        private DateTime _ScheduleStartTimeUTC;

        /// <summary>
        /// Gets a value indicating whether <see cref="ScheduleStartTimeUTC"/> has been initialized by either the setter or a JSON constructor.
        /// </summary>
        /// <value><c>true</c> if <see cref="ScheduleStartTimeUTC"/> has been initialized; otherwise, <c>false</c>.</value>
        public bool ScheduleStartTimeUTCHasValue
        {
            get
            {
                return _ScheduleStartTimeUTCHasValue;
            }
        }
        private bool _ScheduleStartTimeUTCHasValue;

        
        /// <summary>
        /// Gets or sets scheduled time end.
        /// </summary>
        /// <value>The schedule end time UTC.</value>
        public DateTime ScheduleEndTimeUTC
        {
            get
            {
                return _ScheduleEndTimeUTC;
            }
            set
            {
                // The end is not compared with the start. Callers that need start <= end must
                // check it themselves.
                _ScheduleEndTimeUTC = value;
                _ScheduleEndTimeUTCHasValue = true;
            }
        }
        /// <summary>
        /// While unset this holds DateTime.MinValue. Check ScheduleEndTimeUTCHasValue before using
        /// it as a real bound.
        /// </summary>
        private DateTime _ScheduleEndTimeUTC;

        /// <summary>
        /// Gets a value indicating whether <see cref="ScheduleEndTimeUTC"/> has been initialized by either the setter or a JSON constructor.
        /// </summary>
        /// <value><c>true</c> if <see cref="ScheduleEndTimeUTC"/> has been initialized; otherwise, <c>false</c>.</value>
        public bool ScheduleEndTimeUTCHasValue
        {
            get
            {
                return _ScheduleEndTimeUTCHasValue;
            }
        }
        private bool _ScheduleEndTimeUTCHasValue;

        /// <summary>
        /// The `scheduleStartTimeUTC` property name as it appears in serialized JSON data.
        /// </summary>
        private const string _ScheduleStartTimeUTCPropertyName = "scheduleStartTimeUTC";

        /// <summary>
        /// The `scheduleEndTimeUTC` property name as it appears in serialized JSON data.
        /// </summary>
        private const string _ScheduleEndTimeUTCPropertyName = "scheduleEndTimeUTC";

        /// <summary>
        /// Adds all data contract members to the specified <paramref name="builder"/>.
        /// </summary>
        /// <param name="builder">A builder for a JSON representation of this instance.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members come first, then the start, then the end.
            base.AddMembers(builder);
            // Each bound is passed with its own flag, so a half-set range serializes only the
            // bound that was assigned.
            builder.AddMember(_ScheduleStartTimeUTCPropertyName, _ScheduleStartTimeUTC, _ScheduleStartTimeUTCHasValue, JsonBuilderOptions.I18N, JsonBuilder.SerializeDateTime);
            builder.AddMember(_ScheduleEndTimeUTCPropertyName, _ScheduleEndTimeUTC, _ScheduleEndTimeUTCHasValue, JsonBuilderOptions.I18N, JsonBuilder.SerializeDateTime);
        }

        /// <summary>
        /// Attempts to create an instance of type <see cref="ScheduleDatesRangeDataContract"/> from the specified <paramref name="json"/> data.
        /// </summary>
        /// <param name="json">JSON data from which to construct an instance of type <see cref="ScheduleDatesRangeDataContract"/>.</param>
        /// <returns>An instance of type <see cref="ScheduleDatesRangeDataContract"/> constructed from the specified <paramref name="json"/> data.</returns>
        /// <exception cref="ArgumentException">If <paramref name="json"/> does not represent valid JSON data.</exception>
        public static ScheduleDatesRangeDataContract CreateFromJson(string json)
        {
            // ParseObject returns the parsed value as a dictionary. Input whose parsed value is
            // not a JSON object fails with ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Attempts to create an instance of type <see cref="ScheduleDatesRangeDataContract"/> from the specified <paramref name="json"/> data.
        /// </summary>
        /// <param name="json">JSON data from which to construct an instance of type <see cref="ScheduleDatesRangeDataContract"/>.</param>
        /// <returns>An instance of type <see cref="ScheduleDatesRangeDataContract"/> constructed from the specified <paramref name="json"/> data.</returns>
        /// <exception cref="ArgumentException">If <paramref name="json"/> represents invalid or incomplete JSON data.</exception>
        public static ScheduleDatesRangeDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The null check stops TryGetValue from throwing ArgumentNullException when no type
            // name is present.
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, ScheduleDatesRangeDataContract> factory))
            {
                return factory(json);
            }

            // The fallback builds this base type when the type name is missing or not registered.
            return new ScheduleDatesRangeDataContract(json);
        }

        /// <summary>
        /// This is one static registry for the type, shared by every caller in the process.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ScheduleDatesRangeDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ScheduleDatesRangeDataContract>>();

        /// <summary>
        /// Registers a factory which is used to construct instances of the subtype whose $type value matches the specified <paramref name="typeName"/>.
        /// </summary>
        /// <param name="typeName">The name of the polymorphic type.</param>
        /// <param name="factory">A factory that creates an instance of a subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ScheduleDatesRangeDataContract> factory)
        {
            // A repeated type name overwrites the earlier factory, and a null typeName throws
            // ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of a <see cref="ScheduleDatesRangeDataContract" />.
        /// </summary>
        /// <returns>A string representation of an instance of type <see cref="ScheduleDatesRangeDataContract" />.</returns>
        public override string ToString()
        {
            // Unset bounds print as <not set>. Set bounds are formatted with the current culture,
            // so the text can differ between machines.
            return $"[ScheduleDatesRangeDataContract: ScheduleStartTimeUTC='{(_ScheduleStartTimeUTCHasValue ? Convert.ToString(_ScheduleStartTimeUTC) : "<not set>")}', ScheduleEndTimeUTC='{(_ScheduleEndTimeUTCHasValue ? Convert.ToString(_ScheduleEndTimeUTC) : "<not set>")}']"; ;
        }
    }
}
