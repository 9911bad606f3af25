/*
 * Builds property-definition contracts from JSON and writes them back, with DefId as the only
 * member of its own. ConvertFromJson reads a type name from the parsed object and looks it up in a
 * static factory table to pick the subtype. The static constructor fills that table with fifteen
 * built-in subtypes, and RegisterSubtype can extend it. With no name, or an unknown one,
 * ConvertFromJson builds this base type instead. DefId pairs a value field with a flag set by its
 * setter; the JSON constructor fills it through that setter, and AddMembers passes both value and
 * flag to the builder after the base members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    public partial class BasePropDefDataContract
        : DataContractBase, ISpgDefIdForPropDef
    {
        /// <summary>
        /// The same key is used for reading in the JSON constructor and for writing in AddMembers,
        /// so the two stay in step.
        /// </summary>
        private const String _DefIdPropertyName = "defId";

		/// <summary>
		/// The default string comparer makes URN lookups exact and case-sensitive.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, BasePropDefDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, BasePropDefDataContract>>();

        private String _DefId;
        /// <summary>
        /// The DefId setter sets this to true even when the value is null, which tells "never set"
        /// apart from "set to null". Nothing in this class resets it to false.
        /// </summary>
        private Boolean _DefIdHasValue;

        /// <summary>
        /// Default Constructor
        /// </summary>
        protected BasePropDefDataContract()
        {
        }

        /// <summary>
        /// JSON Constructor
        /// </summary>
        /// <param name="json"></param>
        protected BasePropDefDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Assigns through the DefId property rather than the field, so the value and its
            // HasValue flag are set together.
            json.SetValue<String>(_DefIdPropertyName, v => DefId = v, JsonConverters.ToString, JsonBuilderOptions.None, "BasePropDefDataContract");
        }

		/// <summary>
		/// DefId
		/// </summary>
        public String DefId { set { _DefId = value; _DefIdHasValue = true; } get { return _DefId; } }
		/// <summary>
		/// Determines if DefId has had a value set either by a constructor or by setting the property directly.
		/// </summary>
        public Boolean DefIdHasValue { get { return _DefIdHasValue; } }

        #region Implementation of DataContractBase

        /// <summary>
        /// AddMembers
        /// </summary>
        /// <param name="builder"></param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Added after the base members, with the flag passed alongside the value instead of
            // being inferred from null.
            builder.AddMember(_DefIdPropertyName, _DefId, _DefIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// CreateFromJson
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static BasePropDefDataContract CreateFromJson(string json)
        {
            // Throws if the text does not parse to a JSON object, because ParseObject requires one.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// ConvertFromJson
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static BasePropDefDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Null when no type name is present. The check below skips the lookup in that case,
            // since TryGetValue throws on a null key.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, BasePropDefDataContract> factory;
            // For example, "urn:pelmedex.com:ipa:complexPropDef" selects
            // ComplexPropDefDataContract. Any unregistered name falls through to a plain
            // BasePropDefDataContract that holds only DefId and the base data.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new BasePropDefDataContract(json);
        }

        /// <summary>
        /// Register a sub-type for data contract deserialization.
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="factory"></param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BasePropDefDataContract> factory)
        {
			// Indexer assignment overwrites an existing entry, so a call with a built-in URN
			// replaces that factory. A null typeName throws ArgumentNullException.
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
            // Shows "<not set>" only when the flag is false. A DefId explicitly set to null prints
            // as empty quotes, because String.Format renders a null argument as an empty string.
            return String.Format("[BasePropDefDataContract: DefId='{0}']", (_DefIdHasValue ? Convert.ToString(_DefId) : "<not set>"));
        }

        #endregion

        /// <summary>
        /// Runs once before the first static access or instance creation. The fifteen built-ins are
        /// therefore registered before outside RegisterSubtype calls, which can then override them.
        /// </summary>
        static BasePropDefDataContract()
        {
            _SubtypeFactories["urn:pelmedex.com:ipa:booleanPropDef"] = json => BooleanPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:currencyPropDef"] = json => CurrencyPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:datePropDef"] = json => DatePropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:dateTimePropDef"] = json => DateTimePropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:decimalPropDef"] = json => DecimalPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:durationPropDef"] = json => DurationPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:longPropDef"] = json => LongPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:mailboxPropDef"] = json => MailboxPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:skillPropDef"] = json => SkillPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:stringPropDef"] = json => StringPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:timePropDef"] = json => TimePropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:uriPropDef"] = json => UriPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:userQueuePropDef"] = json => UserQueuePropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:workgroupQueuePropDef"] = json => WorkgroupQueuePropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:complexPropDef"] = json => ComplexPropDefDataContract.ConvertFromJson(json);
        }
    }
}
