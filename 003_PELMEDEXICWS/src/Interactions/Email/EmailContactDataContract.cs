/*
 * Holds an email contact's name and address as a JSON data contract that records, per member,
 * whether it was assigned. It follows the same path as the certificate contract: parsing, dispatch
 * through a static per-type subtype registry, flag-tracking setters, and writing through
 * JsonBuilder. Name is the only member marked nullable.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
    public class EmailContactDataContract
        :    DataContractBase
    {
        #region Constants

        private const string _NamePropertyName = "name";
        private const string _AddressPropertyName = "address";

        #endregion

        #region Fields

        private string _Name;
        private bool _NameHasValue;
        private string _Address;
        private bool _AddressHasValue;

        #endregion

        #region Constructors

        public EmailContactDataContract()
        {
        }

        /// <summary>
        /// Base members are read first. Both members are assigned through their properties, so the
        /// HasValue flags follow whatever SetValue delivers.
        /// </summary>
        protected EmailContactDataContract(IDictionary<string, object> json)
            :    base(json)
        {
            // Name carries JsonBuilderOptions.Nullable here and again in AddMembers, while Address
            // carries it on neither side. Change the option in both places together to keep
            // reading and writing consistent.
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.Nullable, contractName: "EmailContactDataContract");
            json.SetValue(_AddressPropertyName, v => Address = v, JsonConverters.ToString, contractName: "EmailContactDataContract");
        }

        #endregion

        #region Public Properties

        public string Name
        {
            get
            {
                return _Name;
            }
            // Setting Name to null still raises _NameHasValue, which keeps an explicit null
            // distinct from a member that was never assigned.
            set
            {
                _Name = value;
                _NameHasValue = true;
            }
        }
        public bool NameHasValue
        {
            get
            {
                return _NameHasValue;
            }
        }
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
                _AddressHasValue = true;
            }
        }
        public bool AddressHasValue
        {
            get
            {
                return _AddressHasValue;
            }
        }

        #endregion

        #region Overrides

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<string>(_NamePropertyName, _Name, _NameHasValue, serializer: JsonBuilder.SerializeString, options: JsonBuilderOptions.Nullable);
            builder.AddMember<string>(_AddressPropertyName, _Address, _AddressHasValue, serializer: JsonBuilder.SerializeString);
        }

        #endregion

        #region Factory

        public static EmailContactDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static EmailContactDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EmailContactDataContract> factory;
            // Falls back to the protected constructor when no type name is present or none is
            // registered under it.
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) ? factory(json) : new EmailContactDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailContactDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailContactDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailContactDataContract> factory)
        {
            // A repeated type name overwrites the earlier factory. This registry is separate from
            // the certificate contract's, since each class declares its own static dictionary.
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            // An unassigned member shows as <not set>, while an assigned null Name shows as empty
            // quotes.
            return string.Format("[EmailContactDataContract: Name='{0}', Address='{1}']", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _AddressHasValue ? Convert.ToString(_Address) : "<not set>");
        }

        #endregion
    }
}
