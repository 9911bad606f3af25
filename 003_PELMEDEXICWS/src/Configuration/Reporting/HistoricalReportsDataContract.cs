/*
 * Maps a JSON object whose "items" member is an array of report objects to and from a typed list.
 * ConvertFromJson looks up a subtype factory by type name in the same way as the single-report
 * class. The protected constructor then decodes each array element through
 * HistoricalReportDataContract.ConvertFromJson, so every element gets its own subtype lookup.
 * AddMembers writes the list back, serializing each element as a data contract.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Reporting
{
    public class HistoricalReportsDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// Holds factories for subtypes of the collection itself. These are kept apart from the
        /// per-element factories registered on HistoricalReportDataContract.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistoricalReportsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistoricalReportsDataContract>>();
        private const string _ItemsPropertyName = "items";
        private global::System.Collections.Generic.List<HistoricalReportDataContract> _Items;
        private bool _ItemsHasValue;
        public HistoricalReportsDataContract()
        {
        }
        protected HistoricalReportsDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // This member passes JsonBuilderOptions.None, where the single report's
            // configurationId passes IgnoreNull. For example, a payload of {"items":[{...},{...}]}
            // yields a two-element list, with each element built by the element class's
            // dispatcher.
            json.SetValue(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, HistoricalReportDataContract.ConvertFromJson)), JsonBuilderOptions.None, "HistoricalReportsDataContract");
        }
        public global::System.Collections.Generic.List<HistoricalReportDataContract> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                // The list is stored by reference, so later changes made through the caller's list
                // show up when the object is serialized. Assigning null still marks the member as
                // set.
                _Items = value;
                _ItemsHasValue = true;
            }
        }
        public bool ItemsHasValue
        {
            get
            {
                return _ItemsHasValue;
            }
        }
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Uses the same None option as the read side. The lambda supplies
            // SerializeDataContract as the serializer for each element of the list.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        public static HistoricalReportsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        public static HistoricalReportsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistoricalReportsDataContract> ctorImpl;
            // A null or unregistered type name falls back to constructing this class directly.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out ctorImpl))
            {
                return ctorImpl(json);
            }
            return new HistoricalReportsDataContract(json);
        }
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistoricalReportsDataContract> factory)
        {
            // Registering a name a second time replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }
        public override string ToString()
        {
            // A set list prints through List's default ToString, which yields the type name rather
            // than the items. An unset list prints "<not set>".
            return string.Format("[HistoricalReportsDataContract: Items='{0}']",
                _ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
        }
    }
}
