/*
 * Turns a parsed JSON object into the matching collection data-instance contract by looking up its
 * type name in a static table of factories. If the name is absent or unknown, it falls back to a
 * plain BaseDataInstCollDataContract. The static constructor fills the table with fifteen built-in
 * type URNs, each handing the dictionary to that subtype's own ConvertFromJson. RegisterSubtype
 * can add or replace entries later and also passes them to the parent contract. CreateFromJson
 * only parses text and then calls ConvertFromJson, so both entry points share one dispatch path.
 */
namespace PELMEDEX.ICWS.Ipa
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;

    public class BaseDataInstCollDataContract : BaseDataInstDataContract
    {
        /// <summary>
        /// Maps a type URN to the factory that builds that subtype. ConvertFromJson reads it and
        /// RegisterSubtype writes it. It is this class's own static field, distinct from anything
        /// BaseDataInstDataContract keeps, which is why RegisterSubtype also calls the parent's
        /// registration.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, BaseDataInstCollDataContract>> _SubtypeFactories;

        protected BaseDataInstCollDataContract()
        {

            // Instances made through this constructor carry the base collection URN as their type
            // value. The JSON constructor below assigns nothing itself and leaves everything to
            // base(json).
            this.__TypeValue = "urn:pelmedex.com:ipa:baseDataInstColl";
        }

        protected BaseDataInstCollDataContract(IDictionary<string, object> json) :
        base(json)
        {
        }

        static BaseDataInstCollDataContract()
        {
            // Runs once before the first use of any static member, so the built-in entries exist
            // before any ConvertFromJson or RegisterSubtype call. A later RegisterSubtype with one
            // of these URNs replaces the built-in factory.
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BaseDataInstCollDataContract>>();
            _SubtypeFactories["urn:pelmedex.com:ipa:booleanDataInstColl"] = (json)
            =>
                {
                    return BooleanDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:complexDataInstColl"] = (json)
            =>
                {
                    return ComplexDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:currencyDataInstColl"] = (json)
            =>
                {
                    return CurrencyDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:dateDataInstColl"] = (json)
            =>
                {
                    return DateDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:dateTimeDataInstColl"] = (json)
            =>
                {
                    return DateTimeDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:decimalDataInstColl"] = (json)
            =>
                {
                    return DecimalDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:durationDataInstColl"] = (json)
            =>
                {
                    return DurationDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:longDataInstColl"] = (json)
            =>
                {
                    return LongDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:mailboxDataInstColl"] = (json)
            =>
                {
                    return MailboxDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:skillDataInstColl"] = (json)
            =>
                {
                    return SkillDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:stringDataInstColl"] = (json)
            =>
                {
                    return StringDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:timeDataInstColl"] = (json)
            =>
                {
                    return TimeDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:uriDataInstColl"] = (json)
            =>
                {
                    return UriDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:userQueueDataInstColl"] = (json)
            =>
                {
                    return UserQueueDataInstCollDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:workgroupQueueDataInstColl"] = (json)
            =>
                {
                    return WorkgroupQueueDataInstCollDataContract.ConvertFromJson(json);
                };
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            // Adds no members of its own, so the JSON written is exactly what the parent writes.
            base.AddMembers(builder);
        }

        /// <summary>
        /// ParseObject returns a dictionary, so JSON whose top level is not an object makes it
        /// throw ArgumentException rather than return null.
        /// </summary>
        public static new BaseDataInstCollDataContract CreateFromJson(string json)
        {
            // Because the parsed dictionary goes through ConvertFromJson, text carrying a
            // registered type name yields the subtype, not this class.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Static and marked new, so it hides rather than overrides the parent's ConvertFromJson,
        /// and which table is used depends on the class named at the call site. Example: a type
        /// name of urn:pelmedex.com:ipa:dateDataInstColl goes to
        /// DateDataInstCollDataContract.ConvertFromJson, while a missing or unregistered name
        /// yields a plain BaseDataInstCollDataContract.
        /// </summary>
        public static new BaseDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, BaseDataInstCollDataContract> factory;
            // The null check must come first because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new BaseDataInstCollDataContract(json);
        }

        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseDataInstCollDataContract> factory)
        {
            // Indexer assignment rather than Add, so registering a name that already exists,
            // built-in or not, replaces its factory instead of throwing.
            _SubtypeFactories[typeName] = factory;
            // Forwards the same name and factory to the parent class, so the name is registered
            // there as well as here. Func is covariant in its result, so this factory can serve
            // where one returning the parent type is expected.
            BaseDataInstDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Fixed text that shows no field values.
            return "[BaseDataInstCollDataContract]";
        }
    }
}
