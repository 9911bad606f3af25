/*
 * Models a versioned collection of TimeOffAccrualDataContract items for JSON exchange.
 * ConvertFromJson looks up the JSON type name in a static table filled by RegisterSubtype;
 * otherwise it builds this class through its protected constructor, which reads "items".
 * AddMembers writes the base members and then the list.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    public class VersionedTimeOffAccrualCollectionDataContract : VersionedObjectDataContract
    {
        public VersionedTimeOffAccrualCollectionDataContract() : base()
        {
            // The parameterless constructor builds instances in code, while JSON-built instances
            // come from the protected constructor instead.
            __TypeValue = "urn:pelmedex.com:wfm:versionedTimeOffAccrualCollection";
        }

        protected VersionedTimeOffAccrualCollectionDataContract(IDictionary<string,object> json) : base(json)
        {
            // This runs after base(json), so the list is read only once the inherited members are
            // in place.
            json.SetValue(_ItemsPropertyName, v => Items = v, v => v.ToList(o => o.ToObject(TimeOffAccrualDataContract.ConvertFromJson)), JsonBuilderOptions.None, "VersionedTimeOffAccrualCollectionDataContract");
        }

        /// <summary>
        /// The field holds the list exactly as assigned or parsed, so it can be null both before
        /// any assignment and after an explicit null.
        /// </summary>
        private List<TimeOffAccrualDataContract> _Items;
        private bool _ItemsHasValue;

        public List<TimeOffAccrualDataContract> Items { get { return _Items; } set { _Items = value; _ItemsHasValue = true; } }
        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<List<TimeOffAccrualDataContract>>(_ItemsPropertyName, Items, _ItemsHasValue, JsonBuilderOptions.None, l => JsonBuilder.SerializeList<TimeOffAccrualDataContract>(l, JsonBuilder.SerializeDataContract));
        }

        private const string _ItemsPropertyName = "items";

        public static VersionedTimeOffAccrualCollectionDataContract CreateFromJson(string json)
        {
            // For example, a JSON string whose type name was registered through RegisterSubtype
            // returns that subtype's instance, typed as this class.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static VersionedTimeOffAccrualCollectionDataContract ConvertFromJson(IDictionary<string,object> json)
        {
            var subTypeName = json.GetTypeNameOrNull();
			Func<IDictionary<string,object>, VersionedTimeOffAccrualCollectionDataContract> subtypeFactory = null;
            if (subTypeName != null && _SubtypeFactories.TryGetValue(subTypeName, out subtypeFactory))
                return subtypeFactory(json);

            // This path is reached when the type name is missing or unregistered; a subtype
            // registered only on VersionedObjectDataContract is not seen here, since only this
            // class's table is consulted.
            return new VersionedTimeOffAccrualCollectionDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string,object>, VersionedTimeOffAccrualCollectionDataContract>> _SubtypeFactories 
			= new Dictionary<string, Func<IDictionary<string,object>, VersionedTimeOffAccrualCollectionDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, VersionedTimeOffAccrualCollectionDataContract> factory)
        {
            // A repeated typeName silently replaces the earlier factory in this table.
            _SubtypeFactories[typeName] = factory;
            VersionedObjectDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[VersionedTimeOffAccrualCollectionDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
