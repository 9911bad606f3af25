/*
 * Wraps a versioned list of ShiftTradeMatchDataContract entries stored under "items" and handles
 * its JSON round trip. ConvertFromJson chooses between a registered subtype factory and the local
 * JSON constructor, while AddMembers writes inherited members before the list.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    public class VersionedShiftTradeMatchCollectionDataContract : VersionedObjectDataContract
    {
        public VersionedShiftTradeMatchCollectionDataContract() : base()
        {
            __TypeValue = "urn:pelmedex.com:wfm:versionedShiftTradeMatchCollection";
        }

        protected VersionedShiftTradeMatchCollectionDataContract(IDictionary<string,object> json) : base(json)
        {
            json.SetValue(_ItemsPropertyName, v => Items = v, v => v.ToList(o => o.ToObject(ShiftTradeMatchDataContract.ConvertFromJson)), JsonBuilderOptions.None, "VersionedShiftTradeMatchCollectionDataContract");
        }

        private List<ShiftTradeMatchDataContract> _Items;
        /// <summary>
        /// This stays false until the Items setter runs, and AddMembers and ToString read it to
        /// decide how the list is reported.
        /// </summary>
        private bool _ItemsHasValue;

        public List<ShiftTradeMatchDataContract> Items { get { return _Items; } set { _Items = value; _ItemsHasValue = true; } }
        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Calling base first keeps inherited members ahead of items in the built object.
            base.AddMembers(builder);
            builder.AddMember<List<ShiftTradeMatchDataContract>>(_ItemsPropertyName, Items, _ItemsHasValue, JsonBuilderOptions.None, l => JsonBuilder.SerializeList<ShiftTradeMatchDataContract>(l, JsonBuilder.SerializeDataContract));
        }

        private const string _ItemsPropertyName = "items";

        public static VersionedShiftTradeMatchCollectionDataContract CreateFromJson(string json)
        {
            // This goes through ConvertFromJson rather than the constructor, so a registered
            // subtype factory can still take over.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static VersionedShiftTradeMatchCollectionDataContract ConvertFromJson(IDictionary<string,object> json)
        {
            var subTypeName = json.GetTypeNameOrNull();
			Func<IDictionary<string,object>, VersionedShiftTradeMatchCollectionDataContract> subtypeFactory = null;
            // subTypeName is checked for null before the lookup because Dictionary.TryGetValue
            // throws on a null key.
            if (subTypeName != null && _SubtypeFactories.TryGetValue(subTypeName, out subtypeFactory))
                return subtypeFactory(json);

            return new VersionedShiftTradeMatchCollectionDataContract(json);
        }

        /// <summary>
        /// The table is static, so each registration applies process-wide for this class and
        /// outlives any single parse.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string,object>, VersionedShiftTradeMatchCollectionDataContract>> _SubtypeFactories 
			= new Dictionary<string, Func<IDictionary<string,object>, VersionedShiftTradeMatchCollectionDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, VersionedShiftTradeMatchCollectionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // The factory is also handed to the base class's RegisterSubtype. Func's covariant
            // return type lets this delegate fit there, because this type derives from
            // VersionedObjectDataContract.
            VersionedObjectDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[VersionedShiftTradeMatchCollectionDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
