/*
 * Picks the concrete class for a parsed JSON object. ConvertFromJson reads the object's type name
 * and looks it up in a static table of factories keyed by URN. On a hit it hands the dictionary to
 * that subtype's ConvertFromJson; otherwise it builds this class. The static constructor fills the
 * table before first use, and RegisterSubtype can add to it later.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    public class BasePropDefInitialValuesItemCollDataContract : BasePropDefInitialValuesItemDataContract
    {
        /// <summary>
        /// Keys use the default ordinal, case-sensitive string comparison, so a URN that differs
        /// only in letter case finds no entry.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, BasePropDefInitialValuesItemCollDataContract>> _SubtypeFactories;

        /// <summary>
        /// Runs once before the class is first used, so all fifteen built-in entries exist before
        /// any lookup or registration. It fills only this class's table.
        /// </summary>
        static BasePropDefInitialValuesItemCollDataContract()
        {
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BasePropDefInitialValuesItemCollDataContract>>();
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemBooleanColl"] = (json) => PropDefInitialValuesItemBooleanCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemComplexColl"] = (json) => PropDefInitialValuesItemComplexCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemCurrencyColl"] = (json) => PropDefInitialValuesItemCurrencyCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDateColl"] = (json) => PropDefInitialValuesItemDateCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDateTimeColl"] = (json) => PropDefInitialValuesItemDateTimeCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDecimalColl"] = (json) => PropDefInitialValuesItemDecimalCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDurationColl"] = (json) => PropDefInitialValuesItemDurationCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemLongColl"] = (json) => PropDefInitialValuesItemLongCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemMailboxColl"] = (json) => PropDefInitialValuesItemMailboxCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemSkillColl"] = (json) => PropDefInitialValuesItemSkillCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemStringColl"] = (json) => PropDefInitialValuesItemStringCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemTimeColl"] = (json) => PropDefInitialValuesItemTimeCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemUriColl"] = (json) => PropDefInitialValuesItemUriCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemUserQueueColl"] = (json) => PropDefInitialValuesItemUserQueueCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemWorkgroupQueueColl"] = (json) => PropDefInitialValuesItemWorkgroupQueueCollDataContract.ConvertFromJson(json);
        }

        /// <summary>
        /// Sets the base URN as the type value for an instance built in code rather than parsed
        /// from JSON.
        /// </summary>
        protected BasePropDefInitialValuesItemCollDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:basePropDefInitialValuesItemColl";
        }

        protected BasePropDefInitialValuesItemCollDataContract(IDictionary<string, object> json) :
            base(json)
        {
        }

        /// <summary>
        /// Adds no members of its own, so the serialized output is exactly what the parent writes.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
        }

        /// <summary>
        /// Declared with `new` so the result is typed as this class. A call made through the
        /// parent's name still runs the parent's version.
        /// </summary>
        new public static BasePropDefInitialValuesItemCollDataContract CreateFromJson(string json)
        {
            // ParseObject throws ArgumentException if the parsed text is not a JSON object, such
            // as an array or scalar.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// For example, "urn:pelmedex.com:ipa:propDefInitialValuesItemDateColl" hits the table and
        /// is built by the Date subtype. A Sing URN or an absent type name misses.
        /// </summary>
        new public static BasePropDefInitialValuesItemCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, BasePropDefInitialValuesItemCollDataContract> factory;
            // The null check comes first because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
            {
                return factory(json);
            }

            // A missing or unknown type name is not rejected; the object is kept as this class.
            return new BasePropDefInitialValuesItemCollDataContract(json);
        }

        /// <summary>
        /// The indexer adds a new entry or silently replaces one with the same URN, built-ins
        /// included. The factory is then also registered with the parent, so lookups through the
        /// parent can reach it too.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BasePropDefInitialValuesItemCollDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            BasePropDefInitialValuesItemDataContract.RegisterSubtype(
                typeName,
                factory);
        }

        public override string ToString()
        {
            return "[BasePropDefInitialValuesItemCollDataContract]";
        }
    }
}
