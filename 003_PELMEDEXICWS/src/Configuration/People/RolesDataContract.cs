/*
 * Holds an optional list of roles under the JSON member "items", and records whether that list was
 * ever assigned separately from its value. Reading goes from CreateFromJson, which parses the
 * text, to ConvertFromJson. ConvertFromJson hands the dictionary to a registered subtype factory
 * when the type name matches one, and otherwise uses the protected constructor. Writing goes
 * through AddMembers, which emits the base class members first. The Items setter and the has-value
 * flag are the shared state that both directions use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    #pragma warning disable 1591

    /// <summary>Data contract for Roles.</summary>
    public class RolesDataContract : DataContractBase
    {
        private const string _ItemsPropertyName = "items";

        private List<RoleDataContract> _Items;
        /// <summary>
        /// Set by the Items setter and never cleared, so it tells "never assigned" apart from
        /// "assigned null".
        /// </summary>
        private bool _ItemsHasValue;

        /// <summary>Default constructor.</summary>
        public RolesDataContract() {}

        protected RolesDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Any assignment made here goes through the Items setter, which also raises the
            // has-value flag; each element is built with RoleDataContract.ConvertFromJson, so role
            // subtype registrations apply per element.
            DictionaryExtensions.SetValue<List<RoleDataContract>>(
                json, _ItemsPropertyName, v => Items = v,
                o0 => JsonConverters.ToList<RoleDataContract>(o0, o1 => JsonConverters.ToObject<RoleDataContract>(o1, RoleDataContract.ConvertFromJson)), JsonBuilderOptions.None, nameof(RolesDataContract));
        }

        /// <summary>Items.</summary>
        public List<RoleDataContract> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;
                // Assigning null still marks the member as set.
                _ItemsHasValue = true;
            }
        }

        /// <summary>Determines if Items has a value.</summary>
        public bool ItemsHasValue { get { return _ItemsHasValue; } }
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // The has-value flag is passed along with the list so the builder can treat an unset
            // member differently from a null one.
            builder.AddMember<List<RoleDataContract>>(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, delegate(List<RoleDataContract> list0) { return JsonBuilder.SerializeList<RoleDataContract>(list0, JsonBuilder.SerializeDataContract); });
        }

        public static RolesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static RolesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, RolesDataContract> factory;
            // The null check matters because Dictionary.TryGetValue throws on a null key.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            // Used when the JSON has no type name or the name has no registered factory.
            return new RolesDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, RolesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RolesDataContract>>();
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RolesDataContract> factory)
        {
            // The indexer overwrites any earlier factory for the same name, so the last
            // registration wins; the table is static and shared across the process.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Convert.ToString on a List yields its type name rather than its elements, so this
            // shows only whether Items is set.
            return String.Format("[RolesDataContract: Items='{0}']", (_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"));
        }
    }
}
