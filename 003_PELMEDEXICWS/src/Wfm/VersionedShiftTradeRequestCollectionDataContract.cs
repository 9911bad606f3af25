/*
 * Represents a versioned collection of ShiftTradeRequestDataContract items and moves it between
 * JSON dictionaries and objects. Incoming JSON is parsed by CreateFromJson, dispatched by
 * ConvertFromJson on its type name, and filled by the protected constructor. Outgoing JSON is
 * produced by AddMembers on top of the base members.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    public class VersionedShiftTradeRequestCollectionDataContract : VersionedObjectDataContract
    {
        public VersionedShiftTradeRequestCollectionDataContract() : base()
        {
            // Only this parameterless constructor sets the URN; the JSON constructor leaves
            // __TypeValue to base(json).
            __TypeValue = "urn:pelmedex.com:wfm:versionedShiftTradeRequestCollection";
        }

        protected VersionedShiftTradeRequestCollectionDataContract(IDictionary<string,object> json) : base(json)
        {
            // Elements are built by ShiftTradeRequestDataContract.ConvertFromJson, so each
            // element's own type name can select one of that class's registered subtypes.
            json.SetValue(_ItemsPropertyName, v => Items = v, v => v.ToList(o => o.ToObject(ShiftTradeRequestDataContract.ConvertFromJson)), JsonBuilderOptions.None, "VersionedShiftTradeRequestCollectionDataContract");
        }

        private List<ShiftTradeRequestDataContract> _Items;
        private bool _ItemsHasValue;

        /// <summary>
        /// The setter keeps the caller's list as is, without copying, so later changes to it show
        /// up when it is serialized.
        /// </summary>
        public List<ShiftTradeRequestDataContract> Items { get { return _Items; } set { _Items = value; _ItemsHasValue = true; } }
        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<List<ShiftTradeRequestDataContract>>(_ItemsPropertyName, Items, _ItemsHasValue, JsonBuilderOptions.None, l => JsonBuilder.SerializeList<ShiftTradeRequestDataContract>(l, JsonBuilder.SerializeDataContract));
        }

        private const string _ItemsPropertyName = "items";

        public static VersionedShiftTradeRequestCollectionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static VersionedShiftTradeRequestCollectionDataContract ConvertFromJson(IDictionary<string,object> json)
        {
            var subTypeName = json.GetTypeNameOrNull();
			Func<IDictionary<string,object>, VersionedShiftTradeRequestCollectionDataContract> subtypeFactory = null;
            if (subTypeName != null && _SubtypeFactories.TryGetValue(subTypeName, out subtypeFactory))
                return subtypeFactory(json);

            // When no factory matches, the JSON is still read as this class, which reads only base
            // members and "items", so extra members of an unknown subtype are not picked up here.
            return new VersionedShiftTradeRequestCollectionDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string,object>, VersionedShiftTradeRequestCollectionDataContract>> _SubtypeFactories 
			= new Dictionary<string, Func<IDictionary<string,object>, VersionedShiftTradeRequestCollectionDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, VersionedShiftTradeRequestCollectionDataContract> factory)
        {
            // A subtype must be registered before ConvertFromJson sees its type name, because
            // earlier parses already fell back to this class.
            _SubtypeFactories[typeName] = factory;
            VersionedObjectDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // "<not set>" appears only when the setter never ran; a set list prints its type name
            // through Convert.ToString, not the requests.
            return string.Format("[VersionedShiftTradeRequestCollectionDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
