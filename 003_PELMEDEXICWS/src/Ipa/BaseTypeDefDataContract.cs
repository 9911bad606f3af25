/*
 * Holds the identifier of a property type definition and converts it to and from JSON, choosing
 * the concrete definition class by the object's type name. The json constructor reads the "defId"
 * member through the DefId setter, and AddMembers writes it back after the base members, passing
 * the DefIdHasValue flag along with the value. ConvertFromJson dispatches through a static table
 * of 15 preset type-definition factories, or builds this class when no entry matches, and
 * CreateFromJson parses a string first. RegisterSubtype adds or replaces entries in that table.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Represents the base property type definition metadata.
    /// </summary>
    public class BaseTypeDefDataContract : DataContractBase, ISpgDefIdForTypeDef
    {
        #region Constructors (2)

        /// <summary>
        /// Leaves DefId unset, so DefIdHasValue stays false until the property setter runs; unlike
        /// the other contracts here, no type URN is assigned.
        /// </summary>
        protected BaseTypeDefDataContract()
        {

        }

        protected BaseTypeDefDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            Action<string> converted = null;
            // The value is routed through the DefId setter rather than the field, so DefIdHasValue
            // becomes true whenever SetValue supplies a value; reading uses
            // JsonBuilderOptions.None, the same options AddMembers uses when writing "defId".
            DictionaryExtensions.SetValue(json, _DefIdPropertyName, converted = (string v) => this.DefId = v, JsonConverters.ToString, JsonBuilderOptions.None, "BaseTypeDefDataContract");
        }
        #endregion

        #region Methods (5)

        // Protected Methods (1) 

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            // The base members are added before "defId", so the parent's data is written first.
            base.AddMembers(builder);
            // Both the value and DefIdHasValue are passed, because a null DefId alone cannot show
            // whether it was ever assigned.
            builder.AddMember<string>(_DefIdPropertyName, this._DefId, this._DefIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        // Public Methods (4) 

        public static BaseTypeDefDataContract CreateFromJson(string json)
        {
            return BaseTypeDefDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// For example, type name "urn:pelmedex.com:ipa:dateTypeDef" goes to
        /// DateTypeDefDataContract.ConvertFromJson, while a dictionary with no or an unknown type
        /// name becomes a BaseTypeDefDataContract built from the same dictionary.
        /// </summary>
        public static BaseTypeDefDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<global::System.Collections.Generic.IDictionary<string, object>, BaseTypeDefDataContract> factory;
            // The null check is needed because Dictionary.TryGetValue throws on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new BaseTypeDefDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, BaseTypeDefDataContract> factory)
        {
            // Registers only in this class's own table and forwards to no parent; the indexer
            // overwrites any earlier factory for the same name.
            BaseTypeDefDataContract._SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // For DefId "x1" this gives "[BaseTypeDefDataContract: DefId='x1']"; an unset value
            // gives "DefId='<not set>'", and a value set to null gives "DefId=''" because
            // string.Format prints a null argument as empty.
            return string.Format("[BaseTypeDefDataContract: DefId='{0}']",
                                 this._DefIdHasValue ? Convert.ToString(this._DefId) : "<not set>"
            );
        }
        #endregion

        #region Properties (2)

        /// <summary>
        /// Gets or sets the ID of the property type definition.
        /// </summary>
        public string DefId
        {
            get
            {
                return this._DefId;
            }
            set
            {
                // Any assignment, null included, marks DefId as set, and nothing in this class
                // sets the flag back to false.
                this._DefId = value;
                this._DefIdHasValue = true;
            }
        }
        public bool DefIdHasValue
        {
            get
            {
                return this._DefIdHasValue;
            }
        }
        #endregion

        #region Fields (4)

        private const string _DefIdPropertyName = "defId";
        private string _DefId = default(string);
        private bool _DefIdHasValue = false;
        /// <summary>
        /// Preloaded with 15 type names, each forwarding to that type-definition class's own
        /// ConvertFromJson so it can dispatch further.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, BaseTypeDefDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, BaseTypeDefDataContract>>{
        { "urn:pelmedex.com:ipa:booleanTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return BooleanTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:complexTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return ComplexTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:currencyTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return CurrencyTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:dateTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return DateTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:dateTimeTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return DateTimeTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:decimalTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return DecimalTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:durationTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return DurationTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:longTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return LongTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:mailboxTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return MailboxTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:skillTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return SkillTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:stringTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return StringTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:timeTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return TimeTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:uriTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return UriTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:userQueueTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return UserQueueTypeDefDataContract.ConvertFromJson(json); } },
        { "urn:pelmedex.com:ipa:workgroupQueueTypeDef", delegate(global::System.Collections.Generic.IDictionary<string, object> json) { return WorkgroupQueueTypeDefDataContract.ConvertFromJson(json); } },
    };
        #endregion
    }
}
