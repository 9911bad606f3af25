/*
 * Holds an individual together with that individual's address and contact lists as a data contract
 * that can be read from JSON and written back. Reading goes from CreateFromJson to
 * ConvertFromJson, which picks either a registered subtype factory or the protected JSON
 * constructor. That constructor assigns each member through its public property, so the matching
 * HasValue flag is raised. AddMembers writes the same three names back out, passing each flag
 * alongside its value, and ToString reports any unflagged member as <not set>.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    public class IndividualEntryDataContract : DataContractBase
    {

        /// <summary>
        /// JSON member names shared by the reading constructor and AddMembers, so changing one
        /// renames the key both when parsing and when writing.
        /// </summary>
        private const string _IndividualPropertyName = "individual";
        private const string _IndividualAddressesPropertyName = "individualAddresses";
        private const string _IndividualContactPropertyName = "individualContact";

        /// <summary>
        /// Static registry shared by every instance, keyed by the name GetTypeNameOrNull returns;
        /// RegisterSubtype fills it and only ConvertFromJson reads it.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, IndividualEntryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, IndividualEntryDataContract>>();


        /// <summary>
        /// Each value field is paired with a flag recording whether it was ever assigned, so a
        /// member set to null can be told apart from one never touched.
        /// </summary>
        private IndividualDataContract _Individual;
        private bool _IndividualHasValue;
        private List<AddressDataContract> _IndividualAddresses;
        private bool _IndividualAddressesHasValue;
        private List<ContactDataContract> _IndividualContact;
        private bool _IndividualContactHasValue;


        /// <summary>
        /// Leaves every member unset: all three HasValue flags start false.
        /// </summary>
        public IndividualEntryDataContract()
        {
        }


        protected IndividualEntryDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each lambda assigns through the public property rather than the field, so the
            // HasValue flag is set too; the address and contact converters map every list element
            // through that element type's own ConvertFromJson.
            json.SetValue(_IndividualPropertyName, v => { Individual = v; }, o => JsonConverters.ToObject(o, IndividualDataContract.ConvertFromJson), JsonBuilderOptions.Required, "IndividualEntryDataContract");
            json.SetValue(_IndividualAddressesPropertyName, v => { IndividualAddresses = v; }, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, AddressDataContract.ConvertFromJson)), JsonBuilderOptions.Required, "IndividualEntryDataContract");
            json.SetValue(_IndividualContactPropertyName, v => { IndividualContact = v; }, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, ContactDataContract.ConvertFromJson)), JsonBuilderOptions.Required, "IndividualEntryDataContract");
        }


        public IndividualDataContract Individual
        {
            get
            {
                return _Individual;
            }
            set
            {
                // The flag goes true on any assignment, including null, and nothing in this class
                // clears it again.
                _Individual = value;
                _IndividualHasValue = true;
            }
        }


        public bool IndividualHasValue
        {
            get
            {
                return _IndividualHasValue;
            }
        }


        public List<AddressDataContract> IndividualAddresses
        {
            get
            {
                return _IndividualAddresses;
            }
            set
            {
                _IndividualAddresses = value;
                _IndividualAddressesHasValue = true;
            }
        }


        public bool IndividualAddressesHasValue
        {
            get
            {
                return _IndividualAddressesHasValue;
            }
        }


        public List<ContactDataContract> IndividualContact
        {
            get
            {
                return _IndividualContact;
            }
            set
            {
                _IndividualContact = value;
                _IndividualContactHasValue = true;
            }
        }


        public bool IndividualContactHasValue
        {
            get
            {
                return _IndividualContactHasValue;
            }
        }


        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first, then the three here in fixed order; each flag tells
            // the builder whether its value was set.
            base.AddMembers(builder);
            builder.AddMember(_IndividualPropertyName, _Individual, _IndividualHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDataContract);
            builder.AddMember(_IndividualAddressesPropertyName, _IndividualAddresses, _IndividualAddressesHasValue, JsonBuilderOptions.Required, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_IndividualContactPropertyName, _IndividualContact, _IndividualContactHasValue, JsonBuilderOptions.Required, list1 => JsonBuilder.SerializeList(list1, JsonBuilder.SerializeDataContract));
        }


        public static IndividualEntryDataContract CreateFromJson(string json)
        {
            // Parses the text to a dictionary, then hands it to ConvertFromJson so subtype
            // dispatch also applies to raw strings.
            return IndividualEntryDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }


        public static IndividualEntryDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, IndividualEntryDataContract> factory;
            // Example: after RegisterSubtype("X", f), a JSON object whose type name is "X" returns
            // f(json); a null or unregistered name falls through to this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new IndividualEntryDataContract(json);
        }


        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IndividualEntryDataContract> factory)
        {
            // Uses indexer assignment, so registering the same name twice replaces the earlier
            // factory instead of throwing.
            _SubtypeFactories[typeName] = factory;
        }


        public override string ToString()
        {
            // Convert.ToString yields an empty string for a member set to null, so '' and '<not
            // set>' mean different things; lists print their type name, not their items.
            return string.Format(
                "[IndividualEntryDataContract: Individual='{0}', IndividualAddresses='{1}', IndividualContact='{2}']",
                this._IndividualHasValue ? Convert.ToString(this._Individual) : "<not set>",
                this._IndividualAddressesHasValue ? Convert.ToString(this._IndividualAddresses) : "<not set>",
                this._IndividualContactHasValue ? Convert.ToString(this._IndividualContact) : "<not set>");
        }
    }
}
