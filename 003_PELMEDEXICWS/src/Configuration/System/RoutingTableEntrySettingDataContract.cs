/*
 * Holds one routing table entry setting (DNIS, configuration id, destination type, description,
 * substitution type and extension) and moves it between JSON and typed properties. Parsing enters
 * through CreateFromJson, and ConvertFromJson then picks a registered subtype factory by type name
 * or falls back to the protected constructor, which reads each key in turn. AddMembers writes the
 * same six keys in the same order after the base members. Every property is paired with a HasValue
 * flag set by its setter, so ToString can show <not set> for a member that was never assigned.
 */
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.System
{
    public class RoutingTableEntrySettingDataContract : DataContractBase
    {
        public RoutingTableEntrySettingDataContract()
        {
        }
				/// <summary>
				/// Each key is read through SetValue with a converter and a setter delegate. Going
				/// through the property setters, rather than the fields, is what raises the
				/// matching HasValue flags. The order of these six reads matches the order of the
				/// writes in AddMembers.
				/// </summary>
				protected RoutingTableEntrySettingDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(
                _DnisPropertyName,
                delegate(string v) { Dnis = v; },
                JsonConverters.ToString,
                contractName: "RoutingTableEntrySettingDataContract"
            );
            // The id is a nested object, converted through
            // ConfigurationIdDataContract.ConvertFromJson rather than read as a scalar.
            json.SetValue(
                _IdPropertyName,
                delegate(ConfigurationIdDataContract v) { Id = v; },
                o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson),
                contractName: "RoutingTableEntrySettingDataContract"
            );
            // Destination type is read as a serialized enum, and JsonSerializedEnumConverters is
            // also what AddMembers uses to write it back.
            json.SetValue(
                _DestinationTypePropertyName,
                delegate(DestinationTypeDataContract v) { DestinationType = v; },
                JsonSerializedEnumConverters.ToDestinationTypeDataContract,
                contractName: "RoutingTableEntrySettingDataContract"
            );
            // From here on each read passes NullsAllowed, matching the options AddMembers uses for
            // these three keys. Dnis, id and destinationType are read without it.
            json.SetValue(
                _DescriptionPropertyName,
                delegate(string v) { Description = v; },
                JsonConverters.ToString,
                JsonBuilderOptions.NullsAllowed,
                contractName: "RoutingTableEntrySettingDataContract"
            );
            // ToNullable wraps the enum converter, so the stored type is
            // Nullable<SubstitutionTypeDataContract> and null is a valid value here, unlike
            // DestinationType, which is a plain enum.
            json.SetValue(
                _SubstitutionTypePropertyName,
                delegate(global::System.Nullable<SubstitutionTypeDataContract> v) { SubstitutionType = v; },
                o0 => JsonConverters.ToNullable<SubstitutionTypeDataContract>(o0, JsonSerializedEnumConverters.ToSubstitutionTypeDataContract),
                JsonBuilderOptions.NullsAllowed,
                contractName: "RoutingTableEntrySettingDataContract"
            );
            json.SetValue(
                _ExtensionPropertyName,
                delegate(string v) { Extension = v; },
                JsonConverters.ToString,
                JsonBuilderOptions.NullsAllowed,
                contractName: "RoutingTableEntrySettingDataContract"
            );
        }
        /// <summary>
        /// Contains the DNIS (Dialed Number Identification Service) attribute.
        /// </summary>
        /// <remarks>
        /// The DNIS of this routing setting.
        /// </remarks>
        public string Dnis
        {
            get
            {
                return _Dnis;
            }
            // Any assignment, null included, flips the flag. Nothing in this class ever clears it
            // again, so only a new instance is unset.
            set
            {
                _Dnis = value;
                _DnisHasValue = true;
            }
        }

        /// <summary>
        /// Tests whether the <c>Dnis</c> property has been set
        /// </summary>
        public bool DnisHasValue { get { return _DnisHasValue; } }

        /// <summary>
        /// Contains the configuration identifier for this routing table entry setting.
        /// </summary>
        public ConfigurationIdDataContract Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
                _IdHasValue = true;
            }
        }

        /// <summary>
        /// Tests whether the <c>Id</c> property has been set
        /// </summary>
        public bool IdHasValue { get { return _IdHasValue; } }

        /// <summary>
        /// Contains the DestinationType attribute.
        /// </summary>
        /// <remarks>
        /// The destination type of this routing setting.
        /// </remarks>
        public DestinationTypeDataContract DestinationType
        {
            get
            {
                return _DestinationType;
            }
            set
            {
                _DestinationType = value;
                _DestinationTypeHasValue = true;
            }
        }

        /// <summary>
        /// Tests whether the <c>DestinationType</c> property has been set
        /// </summary>
        public bool DestinationTypeHasValue { get { return _DestinationTypeHasValue; } }

        /// <summary>
        /// Contains the Description attribute.
        /// </summary>
        /// <remarks>
        /// The description of this routing setting.
        /// </remarks>
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
                _DescriptionHasValue = true;
            }
        }

        /// <summary>
        /// Tests whether the <c>Description</c> property has been set
        /// </summary>
        public bool DescriptionHasValue { get { return _DescriptionHasValue; } }

        /// <summary>
        /// Contains the SubstitutionType attribute.
        /// </summary>
        /// <remarks>
        /// The type of substitution applied to this entry, if this routing setting has a substitution destination type.
        /// </remarks>
        public global::System.Nullable<SubstitutionTypeDataContract> SubstitutionType
        {
            get
            {
                return _SubstitutionType;
            }
            // Assigning null still marks the member as set, so AddMembers receives a HasValue of
            // true together with a null value, which is the case NullsAllowed is passed for.
            set
            {
                _SubstitutionType = value;
                _SubstitutionTypeHasValue = true;
            }
        }

        /// <summary>
        /// Tests whether the <c>SubstitutionType</c> property has been set
        /// </summary>
        public bool SubstitutionTypeHasValue { get { return _SubstitutionTypeHasValue; } }

        /// <summary>
        /// Contains the Extension attribute.
        /// </summary>
        /// <remarks>
        /// The extension of this routing setting's destination user, if the routing setting has a queue or user destination type.
        /// </remarks>
        public string Extension
        {
            get
            {
                return _Extension;
            }
            set
            {
                _Extension = value;
                _ExtensionHasValue = true;
            }
        }

        /// <summary>
        /// Tests whether the <c>Extension</c> property has been set
        /// </summary>
        public bool ExtensionHasValue { get { return _ExtensionHasValue; } }
        /// <summary>
        /// Base members are written first. Dnis, Id and DestinationType are written without
        /// NullsAllowed, while Description, SubstitutionType and Extension pass it, mirroring how
        /// the constructor reads them. Each call also receives its HasValue flag so an unassigned
        /// member can be left out.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_DnisPropertyName, _Dnis, _DnisHasValue, serializer: JsonBuilder.SerializeString);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, serializer: JsonBuilder.SerializeDataContract);
            builder.AddMember(_DestinationTypePropertyName, _DestinationType, _DestinationTypeHasValue, serializer: JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_DescriptionPropertyName, _Description, _DescriptionHasValue, JsonBuilderOptions.NullsAllowed, JsonBuilder.SerializeString);
            builder.AddMember(_SubstitutionTypePropertyName, _SubstitutionType, _SubstitutionTypeHasValue, JsonBuilderOptions.NullsAllowed, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_ExtensionPropertyName, _Extension, _ExtensionHasValue, JsonBuilderOptions.NullsAllowed, JsonBuilder.SerializeString);
        }
        /// <summary>
        /// The top level of the JSON must be an object, because ParseObject only returns a
        /// dictionary and throws ArgumentException otherwise.
        /// </summary>
        public static RoutingTableEntrySettingDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        /// <summary>
        /// A dictionary whose type name was registered through RegisterSubtype goes to that
        /// factory. A dictionary with no type name, or with an unregistered one, is built by this
        /// class's protected constructor.
        /// </summary>
        public static RoutingTableEntrySettingDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, RoutingTableEntrySettingDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new RoutingTableEntrySettingDataContract(json);
        }
        /// <summary>
        /// Maps type names to subtype factories. The table is static, so registrations are shared
        /// by every caller in the process.
        /// </summary>
        static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, RoutingTableEntrySettingDataContract>> _SubtypeFactories
            = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, RoutingTableEntrySettingDataContract>>();
        /// <summary>
        /// A later registration for the same name replaces the earlier one, since the indexer
        /// overwrites. Only this class's own table is updated.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, RoutingTableEntrySettingDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Each member prints its value when its flag is set, or &lt;not set&gt; otherwise. The Id
        /// prints through Convert.ToString, which uses that contract's own ToString.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "[RoutingTableEntrySettingDataContract: Dnis='{0}', Id='{1}', DestinationType='{2}', Description='{3}', SubstitutionType='{4}', Extension='{5}']",
                _DnisHasValue ? global::System.Convert.ToString(_Dnis) : "<not set>",
                _IdHasValue ? global::System.Convert.ToString(_Id) : "<not set>",
                _DestinationTypeHasValue ? global::System.Convert.ToString(_DestinationType) : "<not set>",
                _DescriptionHasValue ? global::System.Convert.ToString(_Description) : "<not set>",
                _SubstitutionTypeHasValue ? global::System.Convert.ToString(_SubstitutionType) : "<not set>",
                _ExtensionHasValue ? global::System.Convert.ToString(_Extension) : "<not set>"
            );
        }
        /// <summary>
        /// These key constants are shared by the constructor and AddMembers, so changing one
        /// renames both the read and the written JSON member.
        /// </summary>
        private const string _DnisPropertyName = "dnis";
        private string _Dnis;
        private bool _DnisHasValue = false;
        private const string _IdPropertyName = "id";
        private ConfigurationIdDataContract _Id;
        private bool _IdHasValue = false;
        private const string _DestinationTypePropertyName = "destinationType";
        private DestinationTypeDataContract _DestinationType;
        private bool _DestinationTypeHasValue = false;
        private const string _DescriptionPropertyName = "description";
        private string _Description;
        private bool _DescriptionHasValue = false;
        private const string _SubstitutionTypePropertyName = "substitutionType";
        private global::System.Nullable<SubstitutionTypeDataContract> _SubstitutionType;
        private bool _SubstitutionTypeHasValue = false;
        private const string _ExtensionPropertyName = "extension";
        private string _Extension;
        private bool _ExtensionHasValue = false;
    }
}
