using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    /// <summary>
    /// Describes request parameters for performing a trade.
    /// </summary>
    public class PerformTradeRequestDataContract : DataContractBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PerformTradeRequestDataContract"/> class.
        /// </summary>
        public PerformTradeRequestDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformTradeRequestDataContract"/> class via introspection.
        /// </summary>
        /// <param name="json">JSON data used to construct this object.</param>
        protected PerformTradeRequestDataContract(IDictionary<string, object> json) : base(json)
        {
            // The lambda goes through the public setter, so each field that SetValue assigns also
            // gets its HasValue flag. Fields that are never assigned keep their flag false, and
            // AddMembers can then tell them apart from values that were really supplied.
            json.SetValue(_TimeTradedAwayStartUTCPropertyName, v => TimeTradedAwayStartUTC = v, JsonConverters.ToDateTime, JsonBuilderOptions.I18N, "PerformTradeRequestDataContract");
            json.SetValue(_TimeTradedAwayEndUTCPropertyName, v => TimeTradedAwayEndUTC = v, JsonConverters.ToDateTime, JsonBuilderOptions.I18N, "PerformTradeRequestDataContract");
            json.SetValue(_TimeGainedStartUTCPropertyName, v => TimeGainedStartUTC = v, JsonConverters.ToDateTime, JsonBuilderOptions.I18N, "PerformTradeRequestDataContract");
            json.SetValue(_TimeGainedEndUTCPropertyName, v => TimeGainedEndUTC = v, JsonConverters.ToDateTime, JsonBuilderOptions.I18N, "PerformTradeRequestDataContract");
            // NamedScheduleID is read as a string. A JSON value that becomes null through the
            // converter still counts as set, because the setter marks the flag whatever the value
            // is.
            json.SetValue(_NamedScheduleIDPropertyName, v => NamedScheduleID = v, JsonConverters.ToString, JsonBuilderOptions.I18N, "PerformTradeRequestDataContract");
        }

        /// <summary>
        /// Gets or sets time when the schedule time is traded away. Set only if the schedule belongs to a different agent group and you are trading away (TimeTradedAwayStartUTC).
        /// </summary>
        /// <value>The time traded away start UTC.</value>
        public DateTime TimeTradedAwayStartUTC
        {
            get
            {
                return _TimeTradedAwayStartUTC;
            }
            set
            {
                // There is no check on the value. An end time before its start, or a traded-away
                // range that doesn't match the gained range, is stored as given.
                _TimeTradedAwayStartUTC = value;
                // Once the flag is true, nothing in this class turns it back to false. Assigning
                // default(DateTime) still counts as set and is serialized.
                _TimeTradedAwayStartUTCHasValue = true;
            }
        }
        /// <summary>
        /// While unset this holds default(DateTime), which is DateTime.MinValue. The getter returns
        /// that value, so callers must check TimeTradedAwayStartUTCHasValue rather than compare
        /// against MinValue.
        /// </summary>
        private DateTime _TimeTradedAwayStartUTC;

        /// <summary>
        /// Gets a value indicating whether <see cref="TimeTradedAwayStartUTC"/> has been initialized by either the setter or a JSON constructor.
        /// </summary>
        /// <value><c>true</c> if <see cref="TimeTradedAwayStartUTC"/> has been initialized; otherwise, <c>false</c>.</value>
        public bool TimeTradedAwayStartUTCHasValue
        {
            get
            {
                return _TimeTradedAwayStartUTCHasValue;
            }
        }
        private bool _TimeTradedAwayStartUTCHasValue;

        
        /// <summary>
        /// Gets or sets time when the schedule time is traded away. Set only if the schedule belongs to a different agent group and you are trading away (TimeTradedAwayEndUTC).
        /// </summary>
        /// <value>The time traded away end UTC.</value>
        public DateTime TimeTradedAwayEndUTC
        {
            get
            {
                return _TimeTradedAwayEndUTC;
            }
            set
            {
                // The end value is tracked apart from the start. A request can carry one bound of
                // the traded-away range without the other.
                _TimeTradedAwayEndUTC = value;
                _TimeTradedAwayEndUTCHasValue = true;
            }
        }
        private DateTime _TimeTradedAwayEndUTC;

        /// <summary>
        /// Gets a value indicating whether <see cref="TimeTradedAwayEndUTC"/> has been initialized by either the setter or a JSON constructor.
        /// </summary>
        /// <value><c>true</c> if <see cref="TimeTradedAwayEndUTC"/> has been initialized; otherwise, <c>false</c>.</value>
        public bool TimeTradedAwayEndUTCHasValue
        {
            get
            {
                return _TimeTradedAwayEndUTCHasValue;
            }
        }
        private bool _TimeTradedAwayEndUTCHasValue;

        
        /// <summary>
        /// Gets or sets time when the schedule time is gained. Set only if the schedule belongs to a different agent group and you are collecting (TimeGainedStartUTC).
        /// </summary>
        /// <value>The time gained start UTC.</value>
        public DateTime TimeGainedStartUTC
        {
            get
            {
                return _TimeGainedStartUTC;
            }
            set
            {
                // The gained range is tracked apart from the traded-away range. Setting one pair
                // never marks the other pair as set.
                _TimeGainedStartUTC = value;
                _TimeGainedStartUTCHasValue = true;
            }
        }
        private DateTime _TimeGainedStartUTC;

        /// <summary>
        /// Gets a value indicating whether <see cref="TimeGainedStartUTC"/> has been initialized by either the setter or a JSON constructor.
        /// </summary>
        /// <value><c>true</c> if <see cref="TimeGainedStartUTC"/> has been initialized; otherwise, <c>false</c>.</value>
        public bool TimeGainedStartUTCHasValue
        {
            get
            {
                return _TimeGainedStartUTCHasValue;
            }
        }
        private bool _TimeGainedStartUTCHasValue;

        
        /// <summary>
        /// Gets or sets time when the schedule time is gained. Set only if the schedule belongs to a different agent group and you are collecting (TimeGainedEndUTC).
        /// </summary>
        /// <value>The time gained end UTC.</value>
        public DateTime TimeGainedEndUTC
        {
            get
            {
                return _TimeGainedEndUTC;
            }
            set
            {
                _TimeGainedEndUTC = value;
                _TimeGainedEndUTCHasValue = true;
            }
        }
        private DateTime _TimeGainedEndUTC;

        /// <summary>
        /// Gets a value indicating whether <see cref="TimeGainedEndUTC"/> has been initialized by either the setter or a JSON constructor.
        /// </summary>
        /// <value><c>true</c> if <see cref="TimeGainedEndUTC"/> has been initialized; otherwise, <c>false</c>.</value>
        public bool TimeGainedEndUTCHasValue
        {
            get
            {
                return _TimeGainedEndUTCHasValue;
            }
        }
        private bool _TimeGainedEndUTCHasValue;

        
        /// <summary>
        /// Gets or sets agent ID to schedule the trade to.
        /// </summary>
        /// <value>The named schedule ID.</value>
        public string NamedScheduleID
        {
            get
            {
                return _NamedScheduleID;
            }
            set
            {
                // A null assignment still sets the flag. It is then passed to the builder as a set
                // value, not left out as unset.
                _NamedScheduleID = value;
                _NamedScheduleIDHasValue = true;
            }
        }
        /// <summary>
        /// Null both when unset and when set to null. Only NamedScheduleIDHasValue tells the two
        /// cases apart.
        /// </summary>
        private string _NamedScheduleID;

        /// <summary>
        /// Gets a value indicating whether <see cref="NamedScheduleID"/> has been initialized by either the setter or a JSON constructor.
        /// </summary>
        /// <value><c>true</c> if <see cref="NamedScheduleID"/> has been initialized; otherwise, <c>false</c>.</value>
        public bool NamedScheduleIDHasValue
        {
            get
            {
                return _NamedScheduleIDHasValue;
            }
        }
        private bool _NamedScheduleIDHasValue;

        /// <summary>
        /// The `timeTradedAwayStartUTC` property name as it appears in serialized JSON data.
        /// </summary>
        private const string _TimeTradedAwayStartUTCPropertyName = "timeTradedAwayStartUTC";

        /// <summary>
        /// The `timeTradedAwayEndUTC` property name as it appears in serialized JSON data.
        /// </summary>
        private const string _TimeTradedAwayEndUTCPropertyName = "timeTradedAwayEndUTC";

        /// <summary>
        /// The `timeGainedStartUTC` property name as it appears in serialized JSON data.
        /// </summary>
        private const string _TimeGainedStartUTCPropertyName = "timeGainedStartUTC";

        /// <summary>
        /// The `timeGainedEndUTC` property name as it appears in serialized JSON data.
        /// </summary>
        private const string _TimeGainedEndUTCPropertyName = "timeGainedEndUTC";

        /// <summary>
        /// The `namedScheduleID` property name as it appears in serialized JSON data.
        /// </summary>
        private const string _NamedScheduleIDPropertyName = "namedScheduleID";

        /// <summary>
        /// Adds all data contract members to the specified <paramref name="builder"/>.
        /// </summary>
        /// <param name="builder">A builder for a JSON representation of this instance.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are added first, so they come before this type's members in the
            // built output. Leaving out this call would drop whatever DataContractBase
            // contributes.
            base.AddMembers(builder);
            // The HasValue flag is passed with each value so that the builder can tell unset
            // fields from default values. Passing true here would send DateTime.MinValue for every
            // field that was never assigned.
            builder.AddMember(_TimeTradedAwayStartUTCPropertyName, _TimeTradedAwayStartUTC, _TimeTradedAwayStartUTCHasValue, JsonBuilderOptions.I18N, JsonBuilder.SerializeDateTime);
            builder.AddMember(_TimeTradedAwayEndUTCPropertyName, _TimeTradedAwayEndUTC, _TimeTradedAwayEndUTCHasValue, JsonBuilderOptions.I18N, JsonBuilder.SerializeDateTime);
            builder.AddMember(_TimeGainedStartUTCPropertyName, _TimeGainedStartUTC, _TimeGainedStartUTCHasValue, JsonBuilderOptions.I18N, JsonBuilder.SerializeDateTime);
            builder.AddMember(_TimeGainedEndUTCPropertyName, _TimeGainedEndUTC, _TimeGainedEndUTCHasValue, JsonBuilderOptions.I18N, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NamedScheduleIDPropertyName, _NamedScheduleID, _NamedScheduleIDHasValue, JsonBuilderOptions.I18N, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Attempts to create an instance of type <see cref="PerformTradeRequestDataContract"/> from the specified <paramref name="json"/> data.
        /// </summary>
        /// <param name="json">JSON data from which to construct an instance of type <see cref="PerformTradeRequestDataContract"/>.</param>
        /// <returns>An instance of type <see cref="PerformTradeRequestDataContract"/> constructed from the specified <paramref name="json"/> data.</returns>
        /// <exception cref="ArgumentException">If <paramref name="json"/> does not represent valid JSON data.</exception>
        public static PerformTradeRequestDataContract CreateFromJson(string json)
        {
            // ParseObject returns the parsed result as a dictionary. If the parsed value is not
            // a JSON object, ParseObject throws ArgumentException, the same exception as the
            // documented one.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Attempts to create an instance of type <see cref="PerformTradeRequestDataContract"/> from the specified <paramref name="json"/> data.
        /// </summary>
        /// <param name="json">JSON data from which to construct an instance of type <see cref="PerformTradeRequestDataContract"/>.</param>
        /// <returns>An instance of type <see cref="PerformTradeRequestDataContract"/> constructed from the specified <paramref name="json"/> data.</returns>
        /// <exception cref="ArgumentException">If <paramref name="json"/> represents invalid or incomplete JSON data.</exception>
        public static PerformTradeRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The null check has to come first, because Dictionary.TryGetValue throws
            // ArgumentNullException for a null key.
            string typeName = json.GetTypeNameOrNull();
            // A registered subtype factory takes precedence. A type name that is missing or
            // unregistered falls back to this base type and does not fail.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, PerformTradeRequestDataContract> factory))
            {
                return factory(json);
            }

            // The fallback builds this exact type even if the JSON names a subtype, so fields
            // known only to that subtype are not read here.
            return new PerformTradeRequestDataContract(json);
        }

        /// <summary>
        /// This is one static table shared by all callers of this type. A subtype has to be
        /// registered before ConvertFromJson meets its type name, or it is built as the base type.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PerformTradeRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PerformTradeRequestDataContract>>();

        /// <summary>
        /// Registers a factory which is used to construct instances of the subtype whose $type value matches the specified <paramref name="typeName"/>.
        /// </summary>
        /// <param name="typeName">The name of the polymorphic type.</param>
        /// <param name="factory">A factory that creates an instance of a subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PerformTradeRequestDataContract> factory)
        {
            // The indexer replaces any earlier entry, so when a type name is registered twice the
            // last factory wins. A null typeName throws ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of a <see cref="PerformTradeRequestDataContract" />.
        /// </summary>
        /// <returns>A string representation of an instance of type <see cref="PerformTradeRequestDataContract" />.</returns>
        public override string ToString()
        {
            // Unset fields print as <not set>. A NamedScheduleID that was set to null prints as
            // empty quotes, because Convert.ToString returns null for a null string. Dates are
            // formatted with the current culture.
            return $"[PerformTradeRequestDataContract: TimeTradedAwayStartUTC='{(_TimeTradedAwayStartUTCHasValue ? Convert.ToString(_TimeTradedAwayStartUTC) : "<not set>")}', TimeTradedAwayEndUTC='{(_TimeTradedAwayEndUTCHasValue ? Convert.ToString(_TimeTradedAwayEndUTC) : "<not set>")}', TimeGainedStartUTC='{(_TimeGainedStartUTCHasValue ? Convert.ToString(_TimeGainedStartUTC) : "<not set>")}', TimeGainedEndUTC='{(_TimeGainedEndUTCHasValue ? Convert.ToString(_TimeGainedEndUTC) : "<not set>")}', NamedScheduleID='{(_NamedScheduleIDHasValue ? Convert.ToString(_NamedScheduleID) : "<not set>")}']"; ;
        }
    }
}
