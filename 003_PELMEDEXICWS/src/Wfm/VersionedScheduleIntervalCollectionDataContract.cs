/*
 * Carries a versioned list of ScheduleIntervalDataContract objects under the JSON member
 * "scheduleIntervals", reading it from JSON and writing it back. Parsing enters at CreateFromJson
 * or ConvertFromJson, which dispatches to a registered subtype factory or to the protected JSON
 * constructor. Serialization appends the list after the base members in AddMembers. The static
 * factory table is shared by every caller of this class.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    public class VersionedScheduleIntervalCollectionDataContract : VersionedObjectDataContract
    {
        public VersionedScheduleIntervalCollectionDataContract() : base()
        {
            __TypeValue = "urn:pelmedex.com:wfm:versionedScheduleIntervalCollection";
        }

        protected VersionedScheduleIntervalCollectionDataContract(IDictionary<string,object> json) : base(json)
        {
            // base(json) runs first, so inherited members are read before the list. The lambda
            // assigns through ScheduleIntervals, so its flag is raised together with the value.
            json.SetValue(_ScheduleIntervalsPropertyName, v => ScheduleIntervals = v, v => v.ToList(o => o.ToObject(ScheduleIntervalDataContract.ConvertFromJson)), JsonBuilderOptions.None, "VersionedScheduleIntervalCollectionDataContract");
        }

        private List<ScheduleIntervalDataContract> _ScheduleIntervals;
        private bool _ScheduleIntervalsHasValue;

        public List<ScheduleIntervalDataContract> ScheduleIntervals { get { return _ScheduleIntervals; } set { _ScheduleIntervals = value; _ScheduleIntervalsHasValue = true; } }
        public bool ScheduleIntervalsHasValue { get { return _ScheduleIntervalsHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The HasValue flag is passed alongside the list, so the builder receives both, and
            // each element is serialized with JsonBuilder.SerializeDataContract.
            builder.AddMember<List<ScheduleIntervalDataContract>>(_ScheduleIntervalsPropertyName, ScheduleIntervals, _ScheduleIntervalsHasValue, JsonBuilderOptions.None, l => JsonBuilder.SerializeList<ScheduleIntervalDataContract>(l, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// One key serves both reading and writing, so renaming it changes the JSON member name in
        /// both directions.
        /// </summary>
        private const string _ScheduleIntervalsPropertyName = "scheduleIntervals";

        public static VersionedScheduleIntervalCollectionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static VersionedScheduleIntervalCollectionDataContract ConvertFromJson(IDictionary<string,object> json)
        {
            var subTypeName = json.GetTypeNameOrNull();
			Func<IDictionary<string,object>, VersionedScheduleIntervalCollectionDataContract> subtypeFactory = null;
            if (subTypeName != null && _SubtypeFactories.TryGetValue(subTypeName, out subtypeFactory))
                return subtypeFactory(json);

            return new VersionedScheduleIntervalCollectionDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string,object>, VersionedScheduleIntervalCollectionDataContract>> _SubtypeFactories 
			= new Dictionary<string, Func<IDictionary<string,object>, VersionedScheduleIntervalCollectionDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, VersionedScheduleIntervalCollectionDataContract> factory)
        {
            // Because this is an indexer assignment, registering an existing name again replaces
            // the earlier factory instead of throwing.
            _SubtypeFactories[typeName] = factory;
            VersionedObjectDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Convert.ToString on a List returns its type name, not the intervals, and a list
            // explicitly set to null prints as empty quotes.
            return string.Format("[VersionedScheduleIntervalCollectionDataContract: ScheduleIntervals='{0}']", _ScheduleIntervalsHasValue ? Convert.ToString(_ScheduleIntervals) : "<not set>");
        }
    }
}
