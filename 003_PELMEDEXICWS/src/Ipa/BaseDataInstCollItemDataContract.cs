/*
 * Builds collection item contracts from parsed JSON and writes them back, carrying one optional id
 * member. Parsing stores id through the Id setter, which also records that a value was seen.
 * AddMembers writes id together with that flag, and ToString shows the value or <not set>.
 * ConvertFromJson picks a subtype factory from a static table keyed by type URN, with six built-in
 * entries, and falls back to this class when no entry matches.
 */
namespace PELMEDEX.ICWS.Ipa
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;

    public class BaseDataInstCollItemDataContract : PELMEDEX.WebServices.Core.DataContractBase, ISpgIdForDataInstCollItem
    {
        static readonly Dictionary<string, Func<IDictionary<string, object>, BaseDataInstCollItemDataContract>> _SubtypeFactories;

        const string _IdPropertyName = "id";
        string _Id;
        /// <summary>
        /// Records whether Id was ever assigned, separately from its value, so an Id set to null
        /// differs from one never set. Only the setter turns it true, and nothing here turns it
        /// back.
        /// </summary>
        bool _IdHasValue;

        protected BaseDataInstCollItemDataContract()
        {
        }

        protected BaseDataInstCollItemDataContract(IDictionary<string, object> json) :
        base(json)
        {
            json.SetValue(_IdPropertyName, (v)
             =>
                {
                    // Assigns through the property rather than the field, so a value read from
                    // JSON also marks IdHasValue.
                    Id = v;
                }, JsonConverters.ToString, JsonBuilderOptions.None, "BaseDataInstCollItemDataContract");
        }

        public string Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                _IdHasValue = true;
            }
        }

        public bool IdHasValue
        {
            get { return _IdHasValue; }
        }

        static BaseDataInstCollItemDataContract()
        {
            // Only six item subtypes are registered here. Any other type name yields a plain
            // BaseDataInstCollItemDataContract unless it is added through RegisterSubtype.
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BaseDataInstCollItemDataContract>>();
            _SubtypeFactories["urn:pelmedex.com:ipa:stringDataInstCollItem"] = (json)
            =>
                {
                    return StringDataInstCollItemDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:booleanDataInstCollItem"] = (json)
            =>
                {
                    return BooleanDataInstCollItemDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:complexDataInstCollItem"] = (json)
            =>
                {
                    return ComplexDataInstCollItemDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:currencyDataInstCollItem"] = (json)
            =>
                {
                    return CurrencyDataInstCollItemDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:mailboxDataInstCollItem"] = (json)
            =>
                {
                    return MailboxDataInstCollItemDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:userQueueDataInstCollItem"] = (json)
            =>
                {
                    return UserQueueDataInstCollItemDataContract.ConvertFromJson(json);
                };
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);

            // Passes the has-value flag alongside the value, so the builder receives an unset Id
            // and one set to null as different inputs.
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// A non-object top-level value makes ParseObject throw ArgumentException.
        /// </summary>
        public static BaseDataInstCollItemDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static BaseDataInstCollItemDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, BaseDataInstCollItemDataContract> factory;
            // Checks for null before TryGetValue, which throws on a null key. A missing or
            // unregistered name returns this class built from the same dictionary.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new BaseDataInstCollItemDataContract(json);
        }

        /// <summary>
        /// Unlike the collection and single-value bases, this registration is not forwarded to any
        /// parent. Indexer assignment replaces an existing entry for the same name.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseDataInstCollItemDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Example: Id "abc" prints Id='abc', and an Id never set prints Id='<not set>'. An Id
            // set to null prints Id='' because the null argument formats as empty.
            return string.Format("[BaseDataInstCollItemDataContract: Id='{0}']", _IdHasValue ? Convert.ToString(_Id) : "<not set>");
        }
    }
}
