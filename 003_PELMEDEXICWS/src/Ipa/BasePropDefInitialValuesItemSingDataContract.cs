/*
 * Chooses which class to build from a JSON dictionary, using the object's type URN as the key into
 * a static factory table. A matching entry forwards the dictionary to a subtype's ConvertFromJson;
 * anything else becomes an instance of this class. The table is filled by the static constructor
 * before any call and can be extended or overwritten through RegisterSubtype.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    public class BasePropDefInitialValuesItemSingDataContract : BasePropDefInitialValuesItemDataContract
    {
        /// <summary>
        /// Holds one factory per Sing URN. These keys are separate from the Coll table, so a Coll
        /// URN given to this class finds nothing.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, BasePropDefInitialValuesItemSingDataContract>> _SubtypeFactories;

        /// <summary>
        /// Fills the fifteen built-in entries once, before the first member access. The parent's
        /// registry is not touched here.
        /// </summary>
        static BasePropDefInitialValuesItemSingDataContract()
        {
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BasePropDefInitialValuesItemSingDataContract>>();
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemBooleanSing"] = (json) => PropDefInitialValuesItemBooleanSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemComplexSing"] = (json) => PropDefInitialValuesItemComplexSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemCurrencySing"] = (json) => PropDefInitialValuesItemCurrencySingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDateSing"] = (json) => PropDefInitialValuesItemDateSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDateTimeSing"] = (json) => PropDefInitialValuesItemDateTimeSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDecimalSing"] = (json) => PropDefInitialValuesItemDecimalSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDurationSing"] = (json) => PropDefInitialValuesItemDurationSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemLongSing"] = (json) => PropDefInitialValuesItemLongSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemMailboxSing"] = (json) => PropDefInitialValuesItemMailboxSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemSkillSing"] = (json) => PropDefInitialValuesItemSkillSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemStringSing"] = (json) => PropDefInitialValuesItemStringSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemTimeSing"] = (json) => PropDefInitialValuesItemTimeSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemUriSing"] = (json) => PropDefInitialValuesItemUriSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemUserQueueSing"] = (json) => PropDefInitialValuesItemUserQueueSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemWorkgroupQueueSing"] = (json) => PropDefInitialValuesItemWorkgroupQueueSingDataContract.ConvertFromJson(json);
        }

        /// <summary>
        /// Code-built instances get the base Sing URN as their type value; JSON-built ones go
        /// through the other constructor.
        /// </summary>
        protected BasePropDefInitialValuesItemSingDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:basePropDefInitialValuesItemSing";
        }

        protected BasePropDefInitialValuesItemSingDataContract(IDictionary<string, object> json) :
            base(json)
        {
        }

        /// <summary>
        /// Contributes no members, so output is the parent's alone.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
        }

        /// <summary>
        /// `new` hides the parent's static method to narrow the return type. It is chosen by the
        /// name used at the call site, not by the runtime type.
        /// </summary>
        new public static BasePropDefInitialValuesItemSingDataContract CreateFromJson(string json)
        {
            // ParseObject throws ArgumentException if the parsed text is not a JSON object, such
            // as an array or scalar.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// For example, "urn:pelmedex.com:ipa:propDefInitialValuesItemLongSing" is built by the
        /// Long subtype. "urn:pelmedex.com:ipa:propDefInitialValuesItemLongColl" is not in this
        /// table, so it falls through to this class.
        /// </summary>
        new public static BasePropDefInitialValuesItemSingDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, BasePropDefInitialValuesItemSingDataContract> factory;
            // Checking for null avoids the ArgumentNullException that TryGetValue raises on a null
            // key.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
            {
                return factory(json);
            }

            // The fallback keeps an unrecognized object instead of failing.
            return new BasePropDefInitialValuesItemSingDataContract(json);
        }

        /// <summary>
        /// Writes the factory here first, replacing any earlier entry for that URN. It then
        /// registers it with the parent so the parent's ConvertFromJson dispatches to it as well.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BasePropDefInitialValuesItemSingDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            BasePropDefInitialValuesItemDataContract.RegisterSubtype(
                typeName,
                factory);
        }

        /// <summary>
        /// Gives a fixed label, not the instance's contents.
        /// </summary>
        public override string ToString()
        {
            return "[BasePropDefInitialValuesItemSingDataContract]";
        }
    }
}
