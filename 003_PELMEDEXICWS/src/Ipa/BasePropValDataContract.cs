// THIS FILE CONTAINS GENERATED CODE.
//
// This code was generated from a template.
//
// CAUTION: CHANGES TO THIS FILE WILL BE LOST
//          THE NEXT TIME THE CODE IS GENERATED

using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Represents a single value for a property of a session description.
    /// </summary>
    /// <remarks>
    /// This type is extensible via the JSON type discriminator "__type".
    /// 
    /// Known subtypes of this type are:
    /// * BooleanPropValSingDataContract
    /// * ComplexPropValSingDataContract
    /// * CurrencyPropValSingDataContract
    /// * DatePropValSingDataContract
    /// * DateTimePropValSingDataContract
    /// * DecimalPropValSingDataContract
    /// * DurationPropValSingDataContract
    /// * LongPropValSingDataContract
    /// * MailboxPropValSingDataContract
    /// * SkillPropValSingDataContract
    /// * StringPropValSingDataContract
    /// * TimePropValSingDataContract
    /// * UriPropValSingDataContract
    /// * UserQueuePropValSingDataContract
    /// * WorkgroupQueuePropValSingDataContract
    /// * BooleanPropValCollDataContract
    /// * ComplexPropValCollDataContract
    /// * CurrencyPropValCollDataContract
    /// * DatePropValCollDataContract
    /// * DateTimePropValCollDataContract
    /// * DecimalPropValCollDataContract
    /// * DurationPropValCollDataContract
    /// * LongPropValCollDataContract
    /// * MailboxPropValCollDataContract
    /// * SkillPropValCollDataContract
    /// * StringPropValCollDataContract
    /// * TimePropValCollDataContract
    /// * UriPropValCollDataContract
    /// * UserQueuePropValCollDataContract
    /// * WorkgroupQueuePropValCollDataContract
    /// </remarks>
    public class BasePropValDataContract
        : DataContractBase
        , ISpgDefIdForPropertyValue
        , ISpgName
    {

        /// <summary>
        /// The JSON property name for <see cref="DefId"/>.
        /// </summary>
        private const string _DefIdPropertyName = "defId";

        /// <summary>
        /// The JSON property name for <see cref="Name"/>.
        /// </summary>
        private const string _NamePropertyName = "name";

        /// <summary>
        /// The defId of the object property that is the meta-meta-value of the property value.
        /// </summary>
        private string _DefId;

        /// <summary>
        /// Flag indicating if the value of <see cref="DefId"/> has been set.
        /// This is a workaround for the C# compiler complaining about definite assignment.
        /// </summary>
        private bool _DefIdHasValue;

        /// <summary>
        /// The meta-value of the property.
        /// </summary>
        private string _Name;

        /// <summary>
        /// Flag indicating if the value of <see cref="Name"/> has been set.
        /// This is a workaround for the C# compiler complaining about definite assignment.
        /// </summary>
        private bool _NameHasValue;

        /// <summary>
        /// The table of delegates that will create instances of
        /// a subtype given the JSON corresponding to the subtype.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, BasePropValDataContract>> _SubtypeFactories;

        /// <summary>
        /// Initializes static members of the <see cref="BasePropValDataContract"/> class.
        /// </summary>
        static BasePropValDataContract()
        {
            // Maps each "__type" discriminator to a factory for its subtype. Keys are matched
            // exactly, so a marker that differs in any character, including case, falls through to
            // the base class. A later assignment to the same key replaces the earlier one, which
            // is how RegisterSubtype can override these defaults.
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BasePropValDataContract>>();
            // Each factory calls the subtype's own ConvertFromJson rather than its constructor, so
            // a subtype that keeps its own table can resolve a still more specific type from the
            // same marker.
            _SubtypeFactories["urn:pelmedex.com:ipa:booleanPropValSing"] = json => BooleanPropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:complexPropValSing"] = json => ComplexPropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:currencyPropValSing"] = json => CurrencyPropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:datePropValSing"] = json => DatePropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:dateTimePropValSing"] = json => DateTimePropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:decimalPropValSing"] = json => DecimalPropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:durationPropValSing"] = json => DurationPropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:longPropValSing"] = json => LongPropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:mailboxPropValSing"] = json => MailboxPropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:skillPropValSing"] = json => SkillPropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:stringPropValSing"] = json => StringPropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:timePropValSing"] = json => TimePropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:uriPropValSing"] = json => UriPropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:userQueuePropValSing"] = json => UserQueuePropValSingDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:workgroupQueuePropValSing"] = json => WorkgroupQueuePropValSingDataContract.ConvertFromJson(json);
            // Collection markers are listed here as well as in BasePropValCollDataContract, so
            // that parsing through this base type still yields the collection subtype instead of a
            // plain BasePropValDataContract.
            _SubtypeFactories["urn:pelmedex.com:ipa:booleanPropValColl"] = json => BooleanPropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:complexPropValColl"] = json => ComplexPropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:currencyPropValColl"] = json => CurrencyPropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:datePropValColl"] = json => DatePropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:dateTimePropValColl"] = json => DateTimePropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:decimalPropValColl"] = json => DecimalPropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:durationPropValColl"] = json => DurationPropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:longPropValColl"] = json => LongPropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:mailboxPropValColl"] = json => MailboxPropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:skillPropValColl"] = json => SkillPropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:stringPropValColl"] = json => StringPropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:timePropValColl"] = json => TimePropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:uriPropValColl"] = json => UriPropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:userQueuePropValColl"] = json => UserQueuePropValCollDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:workgroupQueuePropValColl"] = json => WorkgroupQueuePropValCollDataContract.ConvertFromJson(json);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BasePropValDataContract" /> class.
        /// </summary>
        protected BasePropValDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BasePropValDataContract" /> class.
        /// </summary>
        /// <remarks>
        /// JSON should be parsed by a JSON parser which returns IDictionary&lt;string, object&gt;
        /// for the object type.
        /// </remarks>
        protected BasePropValDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Both members are read with JsonBuilderOptions.Required, and
            // "BasePropValDataContract" is the type name passed along with them. Assigning through
            // the properties rather than the fields also sets the HasValue flags, so a value that
            // was read is written back out by AddMembers.
            DictionaryExtensions.SetValue<string>(json, _DefIdPropertyName, v => DefId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "BasePropValDataContract");
            DictionaryExtensions.SetValue<string>(json, _NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.Required, "BasePropValDataContract");
        }

        /// <summary>
        /// Gets or sets the defId of the object property that is the meta-meta-value of the property value.
        /// </summary>
        /// <value>The defId of the object property that is the meta-meta-value of the property value.</value>
        public string DefId
        {
            get
            {
                // Returns null both when the value was never set and when it was set to null;
                // DefIdHasValue tells the two apart.
                return _DefId;
            }

            set
            {
                _DefId = value;
                // The flag is set on every assignment, null included, and is never cleared again.
                _DefIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="DefId"/> has been set.
        /// This is a workaround for the C# compiler complaining about definite assignment.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value of <see cref="DefId"/> has been set; otherwise, <c>false</c>.
        /// </value>
        public bool DefIdHasValue
        {
            get
            {
                return _DefIdHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the meta-value of the property.
        /// </summary>
        /// <value>The meta-value of the property.</value>
        public string Name
        {
            get
            {
                // Returns null both when the value was never set and when it was set to null;
                // NameHasValue tells the two apart.
                return _Name;
            }

            set
            {
                _Name = value;
                // The flag is set on every assignment, null included, and is never cleared again.
                _NameHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="Name"/> has been set.
        /// This is a workaround for the C# compiler complaining about definite assignment.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value of <see cref="Name"/> has been set; otherwise, <c>false</c>.
        /// </value>
        public bool NameHasValue
        {
            get
            {
                return _NameHasValue;
            }
        }

        /// <summary>
        /// Allow derived types to add additional members before the object JSON is generated.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder"/> that is being populated.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are added first, then this type's members, so each level of the
            // hierarchy contributes its part in order from the root down.
            base.AddMembers(builder);
            // The HasValue flag is passed through so the builder can tell an unset member from one
            // set to null when applying JsonBuilderOptions.Required.
            builder.AddMember(_DefIdPropertyName, _DefId, _DefIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates an instance of a class that derives from BasePropValDataContract.
        /// </summary>
        /// <remarks>
        /// This overload should be called on an instance of a subtype with a property that
        /// has a declared type of BasePropValDataContract in order to prevent loss of fidelity.
        /// </remarks>
        public static BasePropValDataContract CreateFromJson(string json)
        {
            // ParseObject assumes the text parses to a JSON object; other top-level JSON makes it
            // throw ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a dictionary corresponding to a deserialized JSON object
        /// into the most-derived DataContract class that it can be converted into.
        /// </summary>
        /// <remarks>
        /// Use this method instead of the constructor in order to guarantee that
        /// the most-derived DataContract type is used.
        /// </remarks>
        public static BasePropValDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, BasePropValDataContract> factory;
            // A missing or unrecognised marker is not an error. Both cases fall back to the base
            // type, keeping only DefId and Name.
            string subtypeName = json.GetTypeNameOrNull();
            if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out factory))
            {
                // The factory's result is returned as-is, so a registered factory decides which
                // concrete type is built.
                return factory(json);
            }
            // Reached when there is no marker or it has no entry. The base constructor still
            // requires defId and name.
            return new BasePropValDataContract(json);
        }

        /// <summary>
        /// Registers a subtype-creation Func for the specified type name, allowing
        /// the type in question to be constructed and returned by ConvertFromJson.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BasePropValDataContract> factory)
        {
            // Replaces any existing entry for the same name, including the built-in ones. This
            // writes to a plain Dictionary with no locking, so it should not run while
            // ConvertFromJson is in use on other threads.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> representing the value of this instance.
        /// </summary>
        public override string ToString()
        {
            // Shows "<not set>" for an unassigned member, which keeps it distinct from a member
            // set to null. Convert.ToString turns a null string into an empty one.
            return String.Format("[BasePropValDataContract: DefId='{0}', Name='{1}']", _DefIdHasValue ? Convert.ToString(_DefId) : "<not set>", _NameHasValue ? Convert.ToString(_Name) : "<not set>");
        }

    }
}
