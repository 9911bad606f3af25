/*
 * Describes one sort key, made of a contact property and a sort direction, each kept alongside a
 * flag saying whether it was assigned. JSON text goes through CreateFromJson into ConvertFromJson,
 * which uses a registered subtype factory when the object's type name matches one and otherwise
 * the protected constructor. That constructor fills both members through their setters. AddMembers
 * emits them after the base members, and ToString marks unassigned members as '<not set>'.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
    public class ContactSortItemDataContract : DataContractBase
    {
        private const string _ContactPropertyPropertyName = "contactProperty";
        private const string _SortDirectionPropertyName = "sortDirection";
  
        /// <summary>
        /// Both members are converted in through JsonSerializedEnumConverters and written out
        /// through its Serialize method.
        /// </summary>
        private ContactPropertyDataContract _ContactProperty;
        private bool _ContactPropertyHasValue;
        private SortDirectionDataContract _SortDirection;
        private bool _SortDirectionHasValue;

        public ContactSortItemDataContract()
        {
        }

        /// <summary>
        /// Reads contactProperty before sortDirection, after the base constructor has processed the
        /// same dictionary.
        /// </summary>
        protected ContactSortItemDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_ContactPropertyPropertyName, v => ContactProperty = v, JsonSerializedEnumConverters.ToContactPropertyDataContract, JsonBuilderOptions.None, "ContactSortItemDataContract");
            json.SetValue(_SortDirectionPropertyName, v => SortDirection = v, JsonSerializedEnumConverters.ToSortDirectionDataContract, JsonBuilderOptions.None, "ContactSortItemDataContract");
        }

        public ContactPropertyDataContract ContactProperty
        {
            get { return _ContactProperty; }
            set
            {
                _ContactProperty = value;
                _ContactPropertyHasValue = true;
            }
        }
        public bool ContactPropertyHasValue
        {
            get { return _ContactPropertyHasValue; }
        }
        public SortDirectionDataContract SortDirection
        {
            get { return _SortDirection; }
            set
            {
                // Any assignment, even one equal to the current value, sets SortDirectionHasValue;
                // nothing here can mark it unset again.
                _SortDirection = value;
                _SortDirectionHasValue = true;
            }
        }
        public bool SortDirectionHasValue
        {
            get { return _SortDirectionHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Adds the base members first, then contactProperty and sortDirection, in the same
            // order the constructor reads them.
            base.AddMembers(builder);
            builder.AddMember(_ContactPropertyPropertyName, _ContactProperty, _ContactPropertyHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_SortDirectionPropertyName, _SortDirection, _SortDirectionHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
        }

        public static ContactSortItemDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ContactSortItemDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName;
            Func<IDictionary<string, object>, ContactSortItemDataContract> factory;
            // Example: an object whose type name is registered goes to that factory; one with an
            // unregistered name, or with no name, is built as ContactSortItemDataContract.
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new ContactSortItemDataContract(json);
        }
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ContactSortItemDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, ContactSortItemDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ContactSortItemDataContract> factory)
        {
            // A later registration under the same name replaces the earlier factory rather than
            // throwing.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return string.Format("[ContactSortItemDataContract: ContactProperty='{0}', SortDirection='{1}']", _ContactPropertyHasValue ? Convert.ToString(_ContactProperty) : "<not set>", _SortDirectionHasValue ? Convert.ToString(_SortDirection) : "<not set>");
        }
    }
}
