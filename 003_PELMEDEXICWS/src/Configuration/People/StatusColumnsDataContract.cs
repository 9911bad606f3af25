/*
 * Wraps a list of status columns under a single items key and converts it to and from JSON. Each
 * element is read through StatusColumnDataContract.ConvertFromJson and written with
 * SerializeDataContract. Subtype dispatch by type name works as in the element contract and falls
 * back to this class.
 */
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    public class StatusColumnsDataContract : DataContractBase
    {
        public StatusColumnsDataContract()
        {
        }

        protected StatusColumnsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Unlike the optional members in the other contracts, items uses
            // JsonBuilderOptions.None, and it does so both when read here and when written in
            // AddMembers.
            json.SetValue<List<StatusColumnDataContract>>(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, StatusColumnDataContract.ConvertFromJson)), JsonBuilderOptions.None, "StatusColumnsDataContract");
        }

        public List<StatusColumnDataContract> Items
        {
            get { return _Items; }
            // Assigning Items, even to null, sets ItemsHasValue, which AddMembers passes to the
            // builder.
            set { _Items = value; _ItemsHasValue = true; }
        }

        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static StatusColumnsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static StatusColumnsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<IDictionary<string, object>, StatusColumnsDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new StatusColumnsDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<IDictionary<string, object>, StatusColumnsDataContract> factory)
        {
            // A later registration under the same type name replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Prints <not set> until Items is assigned. After that it prints Convert.ToString of
            // the list, which gives the list's type name rather than the columns.
            return string.Format("[StatusColumnsDataContract: Items='{0}']",_ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
        }
        private const string _ItemsPropertyName = "items";
        private List<StatusColumnDataContract> _Items;
        private bool _ItemsHasValue;

        private static readonly Dictionary<string, global::System.Func<IDictionary<string, object>, StatusColumnsDataContract>> _SubtypeFactories =
            new Dictionary<string, global::System.Func<IDictionary<string, object>, StatusColumnsDataContract>>();
    }
}
