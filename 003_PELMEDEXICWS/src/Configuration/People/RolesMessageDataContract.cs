/*
 * Describes a roles change message with three members, each required in both directions: "added"
 * and "changed" hold full role objects, and "removed" holds plain strings. Each member keeps a
 * value and a has-value flag that only its setter raises. Parsing starts at CreateFromJson and
 * ConvertFromJson, which pick a registered subtype factory by type name or fall back to the
 * protected constructor. That constructor runs the base reader before reading the three members.
 * AddMembers writes the base members and then the three lists in the same order. RegisterSubtype
 * records a factory both here and in the base message class's table, so a subtype is known under
 * either type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    #pragma warning disable 1591

    /// <summary>Data contract for the RolesMessage.</summary>
    public class RolesMessageDataContract : PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract
    {
        private const string _AddedPropertyName = "added";
        private const string _ChangedPropertyName = "changed";
        private const string _RemovedPropertyName = "removed";

        /// <summary>
        /// Each list below is paired with a flag that separates "never set" from "set to null";
        /// only the property setters raise these flags.
        /// </summary>
        private List<RoleDataContract> _Added;
        private bool _AddedHasValue;
        private List<RoleDataContract> _Changed;
        private bool _ChangedHasValue;
        private List<string> _Removed;
        private bool _RemovedHasValue;

        /// <summary>Default constructor.</summary>
        public RolesMessageDataContract()
        {
            // Only the default constructor assigns this type URN; the JSON constructor leaves the
            // inherited field to base(json).
            __TypeValue = "urn:pelmedex.com:configuration.people:rolesMessage";
        }

        protected RolesMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // All three members are read with Required, unlike the optional items of the plain
            // roles contract; each assignment goes through the setter so its flag is raised.
            DictionaryExtensions.SetValue<List<RoleDataContract>>(
                json, _AddedPropertyName, v => Added = v,
                o0 => JsonConverters.ToList<RoleDataContract>(o0, o1 => JsonConverters.ToObject<RoleDataContract>(o1, RoleDataContract.ConvertFromJson)), JsonBuilderOptions.Required, nameof(RolesMessageDataContract));
            DictionaryExtensions.SetValue<List<RoleDataContract>>(
                json, _ChangedPropertyName, v => Changed = v,
                o0 => JsonConverters.ToList<RoleDataContract>(o0, o1 => JsonConverters.ToObject<RoleDataContract>(o1, RoleDataContract.ConvertFromJson)), JsonBuilderOptions.Required, nameof(RolesMessageDataContract));
            // Removed entries are converted one by one with JsonConverters.ToString rather than
            // built as role objects.
            DictionaryExtensions.SetValue<List<string>>(
                json, _RemovedPropertyName, v => Removed = v,
                o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Required, nameof(RolesMessageDataContract));
        }

        /// <summary>Added.</summary>
        public List<RoleDataContract> Added
        {
            get { return _Added; }
            set
            {
                _Added = value;
                _AddedHasValue = true;
            }
        }

        /// <summary>Determines if Added has a value.</summary>
        public bool AddedHasValue { get { return _AddedHasValue; } }

        /// <summary>Changed.</summary>
        public List<RoleDataContract> Changed
        {
            get { return _Changed; }
            set
            {
                _Changed = value;
                _ChangedHasValue = true;
            }
        }

        /// <summary>Determines if Changed has a value.</summary>
        public bool ChangedHasValue { get { return _ChangedHasValue; } }

        /// <summary>Removed.</summary>
        public List<string> Removed
        {
            get { return _Removed; }
            set
            {
                _Removed = value;
                _RemovedHasValue = true;
            }
        }

        /// <summary>Determines if Removed has a value.</summary>
        public bool RemovedHasValue { get { return _RemovedHasValue; } }
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // Required is passed together with each has-value flag; the members come out as added,
            // changed, removed, after the base members.
            builder.AddMember<List<RoleDataContract>>(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.Required, delegate(List<RoleDataContract> list0) { return JsonBuilder.SerializeList<RoleDataContract>(list0, JsonBuilder.SerializeDataContract); });
            builder.AddMember<List<RoleDataContract>>(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.Required, delegate(List<RoleDataContract> list0) { return JsonBuilder.SerializeList<RoleDataContract>(list0, JsonBuilder.SerializeDataContract); });
            builder.AddMember<List<string>>(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.Required, delegate(List<string> list0) { return JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString); });
        }

        /// <summary>
        /// Declared with new, so these static methods hide the base versions; which one runs
        /// depends on the type named at the call site.
        /// </summary>
        public static new RolesMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static new RolesMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, RolesMessageDataContract> factory;
            // A missing type name skips the lookup, since Dictionary.TryGetValue throws on a null
            // key.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            // Fallback for an absent or unregistered type name.
            return new RolesMessageDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, RolesMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RolesMessageDataContract>>();
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RolesMessageDataContract> factory)
        {
            // The indexer replaces any earlier factory under the same name.
            _SubtypeFactories[typeName] = factory;
            // Also registers the factory with the base message class, so its own subtype table
            // maps the same name.
            PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Unset members print "<not set>"; set lists print only their type name through
            // Convert.ToString.
            return String.Format("[RolesMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", (_AddedHasValue ? Convert.ToString(_Added) : "<not set>"), (_ChangedHasValue ? Convert.ToString(_Changed) : "<not set>"), (_RemovedHasValue ? Convert.ToString(_Removed) : "<not set>"));
        }
    }
}
