using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    /// <summary>
    /// Pairs a full address with its identifier for editing a stored address entry; each field
    /// keeps a has-value flag so JSON output carries only fields that were set.
    /// </summary>
    public class EditableAddressDataContract : DataContractBase
    {
        /// <summary>
        /// These names are the JSON member keys used both when parsing and when building output, so
        /// renaming one breaks the round trip.
        /// </summary>
        private const string _AddressPropertyName = "address";
        private const string _AddressIdPropertyName = "addressId";

        public EditableAddressDataContract()
        {
        }

        /// <summary>
        /// Protected so construction from JSON goes through ConvertFromJson, which can first
        /// dispatch to a registered subtype factory.
        /// </summary>
        protected EditableAddressDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Assigning through the property setter marks the field as set, so a parsed address is
            // written back out even when its value is null.
            json.SetValue(_AddressPropertyName, v => Address = v, o => JsonConverters.ToObject<AddressDataContract>(o, AddressDataContract.ConvertFromJson), contractName: "EditableAddressDataContract");
            json.SetValue(_AddressIdPropertyName, v => AddressId = v, JsonConverters.ToString, contractName: "EditableAddressDataContract");
        }

        private AddressDataContract _Address;
        private bool _AddressHasValue;

        /// <summary>
        /// A complete address.
        /// </summary>
        public AddressDataContract Address
        {
            get { return _Address; }
            // Setting the property, even to null, marks it as set; there is no way to clear the
            // flag again.
            set { _Address = value; _AddressHasValue = true; }
        }

        /// <summary>
        /// Gets a value indicating whether the value for Address has been set.
        /// This value is true if, and only if, Address has been set.
        /// </summary>
        public bool AddressHasValue
        {
            get { return _AddressHasValue; }
        }

        private string _AddressId;
        private bool _AddressIdHasValue;

        /// <summary>
        /// The identifier of the address entry. This parameter must match the URI
        /// to which the PUT request is directed.
        /// </summary>
        public string AddressId
        {
            get { return _AddressId; }
            set { _AddressId = value; _AddressIdHasValue = true; }
        }

        /// <summary>
        /// Gets a value indicating whether the value for AddressId has been set.
        /// This value is true if, and only if, AddressId has been set.
        /// </summary>
        public bool AddressIdHasValue
        {
            get { return _AddressIdHasValue; }
        }

        /// <summary>
        /// Adds the members for this data contract to a <see cref="JsonBuilder"/>.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder"/> to add the members to. Must not be null.</param>
        /// <remarks>Subtypes must add their members to the provided <see cref="JsonBuilder"/>.</remarks>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members go first so subtypes and this type append theirs to the same builder in
            // a fixed order.
            base.AddMembers(builder);
            // An unset address is skipped rather than sent as null, which lets a caller
            // distinguish "not supplied" from "set to null".
            builder.AddMember<AddressDataContract>(_AddressPropertyName, _Address, _AddressHasValue, serializer: JsonBuilder.SerializeDataContract);
            builder.AddMember<string>(_AddressIdPropertyName, _AddressId, _AddressIdHasValue, serializer: JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates an instance of <see cref="EditableAddressDataContract"/> from JSON.
        /// </summary>
        /// <param name="json">The JSON to convert to an instance of<see cref="EditableAddressDataContract"/>. Must not be null or the empty string.</param>
        /// <returns>An instance of <see cref="EditableAddressDataContract"/> parsed from JSON.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="json"/> was <null>.</null></exception>
        /// <exception cref="ArgumentException"><paramref name="json"/> was the empty string.</exception>
        public static EditableAddressDataContract CreateFromJson(string json)
        {
            // Parses the string into a JSON object and reuses the dictionary path, so subtype
            // dispatch applies here too.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates an instance of <see cref="EditableAddressDataContract"/> from JSON.
        /// </summary>
        /// <param name="json">The JSON to convert to an instance of<see cref="EditableAddressDataContract"/>. Must not be null.</param>
        /// <returns>An instance of <see cref="EditableAddressDataContract"/> parsed from JSON.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="json"/> was <null>.</null></exception>
        public static EditableAddressDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name, or one with no registered factory, falls back to building this
            // base type.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EditableAddressDataContract> factory;
            if (typeName != null
                && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new EditableAddressDataContract(json);
        }

        /// <summary>
        /// Shared by all callers and not synchronized; registration is meant to finish before
        /// parsing begins.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EditableAddressDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EditableAddressDataContract>>();

        /// <summary>
        /// Registers a factory for a particular subtype.
        /// </summary>
        /// <param name="typeName">The name of the subtype. Must not be null.</param>
        /// <param name="factory">The factory for the subtype. Must not be null.</param>
        /// <exception cref="ArgumentNullException"><paramref name="typeName"/> was <null>.</null>
        /// -or-
        ///<paramref name="factory"/> was <null>.</null></exception>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EditableAddressDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory instead of
            // throwing.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Unset fields show as "<not set>" so they read differently from a field that was set
            // to null or empty.
            return string.Format("[EditableAddressDataContract: Address='{0}', AddressId='{1}']",
                _AddressHasValue ? Convert.ToString(_Address) : "<not set>",
                _AddressIdHasValue ? Convert.ToString(_AddressId) : "<not set>"
                );
        }
    }
}
