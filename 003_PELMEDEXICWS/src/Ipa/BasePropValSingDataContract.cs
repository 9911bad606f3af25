/*
 * Turns a parsed JSON object into the matching single-property-value contract, choosing the
 * concrete class by the object's type name. ConvertFromJson looks that name up in a static table
 * of factories, each forwarding to a subtype's own ConvertFromJson, and falls back to a plain
 * instance when the name is missing or unknown. CreateFromJson only adds parsing of a JSON string
 * in front of that. RegisterSubtype extends the table at run time and also registers the factory
 * with BasePropValDataContract, while AddMembers contributes nothing beyond the base members when
 * serializing.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    public class BasePropValSingDataContract : BasePropValDataContract
    {
        #region Constructors (2)

        /// <summary>
        /// Instances built in code get this class's own type URN; the json constructor below does
        /// not set it.
        /// </summary>
        protected BasePropValSingDataContract()
        {

            this.__TypeValue = "urn:pelmedex.com:ipa:basePropValSing";
        }

        /// <summary>
        /// Reads no members of its own; all reading happens in the base constructor call.
        /// </summary>
        protected BasePropValSingDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
        }
        #endregion

        #region Methods (5)

        // Protected Methods (1) 

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            // Nothing is added after the base members, so this class serializes exactly what its
            // parent writes.
            base.AddMembers(builder);

        }
        // Public Methods (4) 

        public static BasePropValSingDataContract CreateFromJson(string json)
        {
            return BasePropValSingDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// For example, a dictionary whose type name is "urn:pelmedex.com:ipa:stringPropValSing" is
        /// handed to StringPropValSingDataContract.ConvertFromJson, while a null or unregistered
        /// name yields a plain BasePropValSingDataContract built from the same dictionary.
        /// </summary>
        public static BasePropValSingDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<global::System.Collections.Generic.IDictionary<string, object>, BasePropValSingDataContract> factory;
            // The null check is needed because Dictionary.TryGetValue throws on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new BasePropValSingDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, BasePropValSingDataContract> factory)
        {
            // The indexer replaces an existing factory with the same name instead of throwing, so
            // the latest registration for a name wins.
            BasePropValSingDataContract._SubtypeFactories[typeName] = factory;
            // The same factory is also passed to BasePropValDataContract.RegisterSubtype, so the
            // name is registered one level up as well.
            BasePropValDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return "[BasePropValSingDataContract]";
        }
        #endregion

        #region Fields (1)

        /// <summary>
        /// Preloaded with 15 type names, one per concrete value kind; each entry delegates to that
        /// class's own ConvertFromJson, where further dispatch to its registered subtypes can take
        /// place.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, BasePropValSingDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, BasePropValSingDataContract>>{
        { "urn:pelmedex.com:ipa:booleanPropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return BooleanPropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:complexPropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return ComplexPropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:currencyPropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return CurrencyPropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:datePropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return DatePropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:dateTimePropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return DateTimePropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:decimalPropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return DecimalPropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:durationPropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return DurationPropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:longPropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return LongPropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:mailboxPropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return MailboxPropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:skillPropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return SkillPropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:stringPropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return StringPropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:timePropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return TimePropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:uriPropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return UriPropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:userQueuePropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return UserQueuePropValSingDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:workgroupQueuePropValSing", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return WorkgroupQueuePropValSingDataContract.ConvertFromJson(json); } },
    };
        #endregion

    }
}
