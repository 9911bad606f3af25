/*
 * Wraps a list of call list ACL entries for JSON transfer. The JSON constructor reads the "items"
 * array, converting each element with the entry type's own ConvertFromJson, and AddMembers
 * serializes the list back element by element. ConvertFromJson and RegisterSubtype resolve this
 * container type by type name in the same way the entry type does.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
    public class InteractionDialerCallListAclsDataContract : DataContractBase
    {
        /// <summary>
        /// Static and shared by every instance. Registering the same type name twice keeps only the
        /// latest factory.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDialerCallListAclsDataContract>> _SubtypeFactories =
                new Dictionary<string, Func<IDictionary<string, object>, InteractionDialerCallListAclsDataContract>>();

        public InteractionDialerCallListAclsDataContract()
        {
        }

        protected InteractionDialerCallListAclsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            const string itemsPropertyName = _ItemsPropertyName;

            // Each element goes through the entry type's factory lookup, so an element whose type
            // name has a registered factory is built by that factory.
            json.SetValue(
                itemsPropertyName,
                v => Items = v,
                o0 => o0.ToList(o1 => o1.ToObject(InteractionDialerCallListAclDataContract.ConvertFromJson)),
                JsonBuilderOptions.None,
                "InteractionDialerCallListAclsDataContract");
        }

        #region Members

        /// <summary>
        /// Gets or sets the Items contained in this instance.
        /// </summary>
        public List<InteractionDialerCallListAclDataContract> Items
        {
            get { return _Items; }
            set
            {
                // The list reference is stored as given, not copied. Assigning null still marks
                // Items as set.
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        private const string _ItemsPropertyName = "items";
        private List<InteractionDialerCallListAclDataContract> _Items;
        private bool _ItemsHasValue = false;

        /// <summary>
        /// Gets whether an explicit value has been assigned to the Items variable.
        /// </summary>
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }

        #endregion

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            const string itemsPropertyName = _ItemsPropertyName;

            // The flag travels with the list so an unassigned Items is distinguished from one
            // assigned null. Elements are written with the data contract serializer.
            builder.AddMember(
                itemsPropertyName,
                _Items,
                _ItemsHasValue,
                JsonBuilderOptions.None,
                list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        #region Serialization methods

        /// <summary>
        /// Create a new InteractionDialerCallListAclsDataContract from a JSON string.
        /// </summary>
        public static InteractionDialerCallListAclsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static InteractionDialerCallListAclsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InteractionDialerCallListAclsDataContract> factory;
            // A null type name skips the lookup, because TryGetValue throws on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new InteractionDialerCallListAclsDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionDialerCallListAclsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        public override string ToString()
        {
            // Convert.ToString on a List yields its type name, not its elements. A list set to
            // null prints as an empty string.
            return string.Format(
                "[InteractionDialerCallListAclsDataContract: Items='{0}']",
                _ItemsHasValue
                    ? Convert.ToString(_Items)
                    : "<not set>");
        }
    }
}
