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
    /// Represents a collection of values for a property of a session description.
    /// </summary>
    /// <remarks>
    /// This type is extensible via the JSON type discriminator "__type".
    /// 
    /// Known subtypes of this type are:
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
    public class BasePropValCollDataContract : BasePropValDataContract
    {

        /// <summary>
        /// The table of delegates that will create instances of
        /// a subtype given the JSON corresponding to the subtype.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, BasePropValCollDataContract>> _SubtypeFactories;

        /// <summary>
        /// Initializes static members of the <see cref="BasePropValCollDataContract"/> class.
        /// </summary>
        static BasePropValCollDataContract()
        {
            // Holds only the collection markers, so a single-value marker arriving here falls back
            // to a plain BasePropValCollDataContract rather than producing a non-collection type.
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BasePropValCollDataContract>>();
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
        /// Initializes a new instance of the <see cref="BasePropValCollDataContract" /> class.
        /// </summary>
        protected BasePropValCollDataContract()
        {
            // Gives instances created in code their discriminator for serialization. The JSON
            // constructor does not set it, so parsed instances keep whatever the base constructor
            // takes from the input.
            __TypeValue = "urn:pelmedex.com:ipa:basePropValColl";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BasePropValCollDataContract" /> class.
        /// </summary>
        /// <remarks>
        /// JSON should be parsed by a JSON parser which returns IDictionary&lt;string, object&gt;
        /// for the object type.
        /// </remarks>
        protected BasePropValCollDataContract(IDictionary<string, object> json)
            : base(json)
        {
        }

        /// <summary>
        /// Allow derived types to add additional members before the object JSON is generated.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder"/> that is being populated.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Adds nothing of its own. It is kept so that subtypes can chain through this level to
            // the base members.
            base.AddMembers(builder);
        }

        /// <summary>
        /// Creates an instance of a class that derives from BasePropValCollDataContract.
        /// </summary>
        /// <remarks>
        /// This overload should be called on an instance of a subtype with a property that
        /// has a declared type of BasePropValCollDataContract in order to prevent loss of fidelity.
        /// </remarks>
        public static new BasePropValCollDataContract CreateFromJson(string json)
        {
            // Declared with "new", so the static method that runs depends on the type named at the
            // call site. BasePropValDataContract.CreateFromJson consults the wider table of
            // markers.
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
        public static new BasePropValCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, BasePropValCollDataContract> factory;
            string subtypeName = json.GetTypeNameOrNull();
            // Only this class's table is consulted. Entries added through
            // BasePropValDataContract.RegisterSubtype alone are not seen here.
            if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out factory))
            {
                return factory(json);
            }
            // Reached when the marker is missing or unknown; the result is then the collection
            // base type, not the single-value base.
            return new BasePropValCollDataContract(json);
        }

        /// <summary>
        /// Registers a subtype-creation Func for the specified type name, allowing
        /// the type in question to be constructed and returned by ConvertFromJson.
        /// </summary>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BasePropValCollDataContract> factory)
        {
            // The factory is recorded in both tables so that parsing through either base type
            // resolves the new marker. If either line were removed, that path would silently fall
            // back to a base instance.
            _SubtypeFactories[typeName] = factory;
            // The factory is accepted here because a Func returning BasePropValCollDataContract
            // converts to one returning BasePropValDataContract through delegate covariance.
            BasePropValDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> representing the value of this instance.
        /// </summary>
        public override string ToString()
        {
            // Reports only the type name, without the DefId and Name shown by the base ToString.
            return "[BasePropValCollDataContract]";
        }

    }
}
