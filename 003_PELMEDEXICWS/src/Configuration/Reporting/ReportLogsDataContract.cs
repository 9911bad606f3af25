/*
 * Wraps a list of report log records under the JSON key "items" and converts that wrapper to and
 * from a JSON dictionary, using the same set-flag, subtype-factory and AddMembers pattern as the
 * single-record type. Each element is read through ReportLogDataContract.ConvertFromJson, so
 * subtype factories registered on that class decide what each item becomes.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Reporting {
    public class ReportLogsDataContract : PELMEDEX.WebServices.Core.DataContractBase {
        private const string _ItemsPropertyName = "items";
        private global::System.Collections.Generic.List<ReportLogDataContract> _Items;
        private bool _ItemsHasValue;

        public ReportLogsDataContract() {
        }

        protected ReportLogsDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
            // Unlike the record type's members, this key uses JsonBuilderOptions.None, both here
            // and in AddMembers.
            json.SetValue(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList<ReportLogDataContract>(o, o0 => JsonConverters.ToObject<ReportLogDataContract>(o0, ReportLogDataContract.ConvertFromJson)), JsonBuilderOptions.None, "ReportLogsDataContract");
        }

        public global::System.Collections.Generic.List<ReportLogDataContract> Items {
            get { return _Items; }
            set {
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        public bool ItemsHasValue {
            get { return _ItemsHasValue; }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            // Elements are written one by one with SerializeDataContract; Items set to null still
            // passes a true flag to the builder.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static ReportLogsDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ReportLogsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ReportLogsDataContract> factory;
            // Falls back to a plain ReportLogsDataContract when the type name is null or missing
            // from this class's own factory table, which is separate from the one in
            // ReportLogDataContract.
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) ? factory(json) : new ReportLogsDataContract(json);
        }

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ReportLogsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ReportLogsDataContract>>();

        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ReportLogsDataContract> factory)
        {
            // Overwrites any factory already registered under the same name.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString() {
            // Shows <not set> until Items is assigned; a non-null list shows its type name rather
            // than its items.
            return string.Format(
                "[ReportLogsDataContract: Items='{0}']",
                _ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
        }
    }
}
