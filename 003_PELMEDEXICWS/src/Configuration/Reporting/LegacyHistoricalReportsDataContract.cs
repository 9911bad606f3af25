/*
 * Maps a JSON object whose "items" member is an array of legacy report objects to and from a typed
 * list. ConvertFromJson dispatches on the type name the same way the legacy report class does. The
 * protected constructor decodes each element through
 * LegacyHistoricalReportDataContract.ConvertFromJson, so subtypes registered on the element class
 * are honoured per element. AddMembers serializes the list back with each element written as a
 * data contract.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Reporting
{
    public class LegacyHistoricalReportsDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// Factories here build the collection type only. Element subtypes are registered on
        /// LegacyHistoricalReportDataContract instead.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LegacyHistoricalReportsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LegacyHistoricalReportsDataContract>>();
        private const string _ItemsPropertyName = "items";
        private global::System.Collections.Generic.List<LegacyHistoricalReportDataContract> _Items;
        private bool _ItemsHasValue;
        public LegacyHistoricalReportsDataContract()
        {
        }
        protected LegacyHistoricalReportsDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // Uses JsonBuilderOptions.None, unlike the IgnoreNull used for every member of the
            // element class. A payload with three report objects in "items" produces a
            // three-element list, each element built by the element dispatcher.
            json.SetValue(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, LegacyHistoricalReportDataContract.ConvertFromJson)), JsonBuilderOptions.None, "LegacyHistoricalReportsDataContract");
        }
        public global::System.Collections.Generic.List<LegacyHistoricalReportDataContract> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                // The caller's list is kept by reference. Assigning null still marks the member as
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
            // Writes with the same None option used when reading. The lambda hands
            // SerializeDataContract to SerializeList for each element.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        public static LegacyHistoricalReportsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        public static LegacyHistoricalReportsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LegacyHistoricalReportsDataContract> ctorImpl;
            // A null or unregistered type name falls back to constructing this class directly.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out ctorImpl))
            {
                return ctorImpl(json);
            }
            return new LegacyHistoricalReportsDataContract(json);
        }
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LegacyHistoricalReportsDataContract> factory)
        {
            // Registering a name that is already present overwrites the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }
        public override string ToString()
        {
            // A set list prints List's default type name rather than its elements. An unset list
            // prints "<not set>".
            return string.Format("[LegacyHistoricalReportsDataContract: Items='{0}']",
                _ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
        }
    }
}
