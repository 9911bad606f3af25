/*
 * Holds a versioned map from string keys to ActivityTypeDataContract values and converts it to and
 * from JSON under the "items" member. Values are read with
 * JsonSerializedEnumConverters.ToActivityTypeDataContract and written with
 * JsonSerializedEnumConverters.Serialize, so the two must stay in step for a round trip. Subtype
 * dispatch in ConvertFromJson uses a static factory table filled by RegisterSubtype.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    public class VersionedStatusMapDataContract : VersionedObjectDataContract
    {
        public VersionedStatusMapDataContract() : base()
        {
            __TypeValue = "urn:pelmedex.com:wfm:versionedStatusMap";
        }

        protected VersionedStatusMapDataContract(IDictionary<string,object> json) : base(json)
        {
            // The JSON object becomes a dictionary: keys stay as strings, and only the values pass
            // through the converter.
            json.SetValue(_ItemsPropertyName, v => Items = v, v => v.ToDictionary(JsonSerializedEnumConverters.ToActivityTypeDataContract), JsonBuilderOptions.None, "VersionedStatusMapDataContract");
        }

        private Dictionary<string, ActivityTypeDataContract> _Items;
        private bool _ItemsHasValue;

        /// <summary>
        /// Assigning marks the map as set even when the value is null, and AddMembers and ToString
        /// then treat it as present.
        /// </summary>
        public Dictionary<string, ActivityTypeDataContract> Items { get { return _Items; } set { _Items = value; _ItemsHasValue = true; } }
        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // SerializeDictionary receives a per-value serializer, so each value goes through
            // Serialize while the keys come from the dictionary itself.
            builder.AddMember<Dictionary<string, ActivityTypeDataContract>>(_ItemsPropertyName, Items, _ItemsHasValue, JsonBuilderOptions.None, d => JsonBuilder.SerializeDictionary<ActivityTypeDataContract>(d, JsonSerializedEnumConverters.Serialize));
        }

        private const string _ItemsPropertyName = "items";

        public static VersionedStatusMapDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static VersionedStatusMapDataContract ConvertFromJson(IDictionary<string,object> json)
        {
            var subTypeName = json.GetTypeNameOrNull();
			Func<IDictionary<string,object>, VersionedStatusMapDataContract> subtypeFactory = null;
            if (subTypeName != null && _SubtypeFactories.TryGetValue(subTypeName, out subtypeFactory))
                return subtypeFactory(json);

            return new VersionedStatusMapDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string,object>, VersionedStatusMapDataContract>> _SubtypeFactories 
			= new Dictionary<string, Func<IDictionary<string,object>, VersionedStatusMapDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, VersionedStatusMapDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            VersionedObjectDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Convert.ToString on a Dictionary gives its type name, not the key/value pairs, so
            // this output does not list the statuses.
            return string.Format("[VersionedStatusMapDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
