/*
 * Turns a parsed JSON object into the matching validation-rules contract by reading its type name
 * and looking up a factory for it. The static constructor fills a table keyed by URN with fourteen
 * built-in subtypes, and RegisterSubtype can add or replace entries later. ConvertFromJson
 * consults the table and falls back to a plain instance of this class when the name is missing or
 * unknown. CreateFromJson is the string entry point: it parses the text and hands off to
 * ConvertFromJson. The class has no fields of its own, so serializing and printing it add nothing
 * beyond the base.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    public partial class BaseDataValidationRulesDataContract
        : DataContractBase
    {
        /// <summary>
        /// Maps a type-name URN to a factory for the matching subtype. The default comparer is
        /// ordinal and case-sensitive, so a lookup matches only the exact spelling stored here.
        /// Static field initializers run before the static constructor body, so the dictionary
        /// already exists when the static constructor fills it.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, BaseDataValidationRulesDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, BaseDataValidationRulesDataContract>>();

        public BaseDataValidationRulesDataContract()
        {
        }

        /// <summary>
        /// Reads no properties of its own, because the base constructor handles the dictionary.
        /// ConvertFromJson uses this constructor for the fallback case.
        /// </summary>
        protected BaseDataValidationRulesDataContract(IDictionary<string, object> json)
            : base(json)
        {
        }

        #region Implementation of DataContractBase

        /// <summary>
        /// AddMembers
        /// </summary>
        /// <param name="builder"></param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Contributes no members of its own, so this class writes only what DataContractBase
            // adds.
            base.AddMembers(builder);
        }

        /// <summary>
        /// CreateFromJson
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static BaseDataValidationRulesDataContract CreateFromJson(string json)
        {
            // ParseObject throws if the parsed value is not a dictionary, so the text must be a
            // JSON object.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// ConvertFromJson
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static BaseDataValidationRulesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Yields null when the object carries no type name. The null check below then skips
            // the lookup, which avoids the ArgumentNullException that TryGetValue throws for a
            // null key.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, BaseDataValidationRulesDataContract> factory;
            // For example, "urn:pelmedex.com:ipa:timeDataValidationRules" selects the Time
            // factory. A name that is not registered falls through to the base instance without
            // raising an error.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new BaseDataValidationRulesDataContract(json);
        }

        /// <summary>
        /// Register a sub-type for data contract deserialization.
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="factory"></param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseDataValidationRulesDataContract> factory)
        {
			// Indexer assignment replaces any existing entry, so registering a built-in URN
			// overrides its factory. A null typeName throws ArgumentNullException.
			_SubtypeFactories[typeName] = factory;
        }

        #endregion

        #region Implementation of ToString

        /// <summary>
        /// Returns a String that represents this instance.
        /// </summary>
        /// <returns>
        /// A String that represents this instance.
        /// </returns>
        public override String ToString()
        {
            return @"[BaseDataValidationRulesDataContract]";
        }

        #endregion

        /// <summary>
        /// Runs once, before the first use of any static member or instance. The built-ins are
        /// therefore in place before any outside RegisterSubtype call, and a later registration
        /// with the same URN wins.
        /// </summary>
        static BaseDataValidationRulesDataContract()
        {
            _SubtypeFactories["urn:pelmedex.com:ipa:booleanDataValidationRules"] = json => BooleanDataValidationRulesDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:currencyDataValidationRules"] = json => CurrencyDataValidationRulesDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:dateDataValidationRules"] = json => DateDataValidationRulesDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:dateTimeDataValidationRules"] = json => DateTimeDataValidationRulesDataContract.ConvertFromJson(json);
            // This key spells "data" in lowercase, as does the long key. Lookups reach these two
            // factories only with exactly this spelling.
            _SubtypeFactories["urn:pelmedex.com:ipa:decimaldataValidationRules"] = json => DecimaldataValidationRulesDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:durationDataValidationRules"] = json => DurationDataValidationRulesDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:longdataValidationRules"] = json => LongdataValidationRulesDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:mailboxDataValidationRules"] = json => MailboxDataValidationRulesDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:skillDataValidationRules"] = json => SkillDataValidationRulesDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:stringDataValidationRules"] = json => StringDataValidationRulesDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:timeDataValidationRules"] = json => TimeDataValidationRulesDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:uriDataValidationRules"] = json => UriDataValidationRulesDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:userQueueDataValidationRules"] = json => UserQueueDataValidationRulesDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:workgroupQueueDataValidationRules"] = json => WorkgroupQueueDataValidationRulesDataContract.ConvertFromJson(json);
        }
    }
}
