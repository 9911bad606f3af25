using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Class representing the FeatureLicenseDataContract object.
    /// </summary>
    public class FeatureLicenseDataContract : DataContractBase
    {
        /// <summary>
        /// The name of the configurationId member.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        /// <summary>
        /// A private member that holds the configurationId member value.
        /// </summary>
        private ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// A private variable that indicates whether the configurationId member value has been set.
        /// </summary>
        private bool _ConfigurationIdHasValue;

        /// <summary>
        /// FeatureLicenseDataContract default constructor.
        /// </summary>
        public FeatureLicenseDataContract() { }

        /// <summary>
        /// FeatureLicenseDataContract JSON constructor.
        /// </summary>
        /// <param name="json">A Dictionary containing member values.</param>
        protected FeatureLicenseDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            global::System.Collections.Generic.IDictionary<string, object> dictionary;
            dictionary = json;

            string propertyName;
            propertyName = _ConfigurationIdPropertyName;
            // Unlike the list contracts, this member uses AddNullOnDefault, and the same option is
            // passed when reading. A set but null id is therefore meant to appear as an explicit
            // JSON null.
            dictionary.SetValue<ConfigurationIdDataContract>(propertyName, v => this.ConfigurationId = v, o => ((global::PELMEDEX.WebServices.Core.Converter<ConfigurationIdDataContract>)(o0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson)))(o), JsonBuilderOptions.AddNullOnDefault, nameof(FeatureLicenseDataContract));
        }
        /// <summary>
        /// Sets or retrieves the value held by the configurationId member. It also sets ConfigurationIdHasValue.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            // Assigning null still marks the member as set, so it is written out as null rather
            // than left out.
            set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
        }

        /// <summary>
        /// Accessor to test if configurationId has a value.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }
        /// <summary>
        /// Builds the JSON serialization of the current object.
        /// </summary>
        /// <param name="builder">JSON builder to which to add members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The option must match the one used when reading, so that a null id survives a round
            // trip. Base members are written before this one.
            builder.AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.AddNullOnDefault, v => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract(v));
        }

        /// <summary>
        /// Creates the FeatureLicenseDataContract from a JSON representation found in a string.
        /// </summary>
        /// <param name="json">JSON representation of the FeatureLicenseDataContract.</param>
        /// <returns>FeatureLicenseDataContract based on the JSON serialization.</returns>
        public static FeatureLicenseDataContract CreateFromJson(string json)
        {
            // The parsed value must be a JSON object or ParseObject throws.
            return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates the FeatureLicenseDataContract from a parsed JSON represetation in a dictionary.
        /// </summary>
        /// <remarks>
        /// This also acts as a factory for subtypes based on the Type member, if subtypes
        /// were registered.
        /// </remarks>
        /// <param name="json">Parsed JSON object serialization as a dictionary.</param>
        /// <returns>FeatureLicenseDataContract based on the JSON serialization.</returns>
        public static FeatureLicenseDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeatureLicenseDataContract> factory;
            // Subtypes are chosen by the Type member. With no match, a plain
            // FeatureLicenseDataContract is built.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new FeatureLicenseDataContract(json);
        }

        /// <summary>
        /// Store a factory for a subtype based on the Type member of the JSON representation of that type.
        /// </summary>
        /// <param name="typeName">Type name of the subtype to register.</param>
        /// <param name="factory">Factory used to create instances of the subtype.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeatureLicenseDataContract> factory)
        {
            // A later registration for the same name overwrites the earlier one. There is no
            // synchronization, so register before concurrent use.
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Overload of ToString.
        /// </summary>
        /// <returns>A text description of the FeatureLicenseDataContract.</returns>
        public override string ToString()
        {
            // Shows "<not set>" only when the member was never assigned.
            return string.Format("[FeatureLicenseDataContract: ConfigurationId='{0}']", _ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>");
        }

        /// <summary>
        /// Dictionary used as a factory for subtypes based on the Type member
        /// of the JSON representation of the type.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeatureLicenseDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeatureLicenseDataContract>>();
    }
}
