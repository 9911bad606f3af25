/*
 * Represents one call list ACL entry, whose only member is a configuration id, and converts it to
 * and from JSON. ConvertFromJson chooses how to build an instance from the JSON's type name: a
 * factory registered through RegisterSubtype handles a matching name, and everything else builds
 * this class. The protected JSON constructor fills ConfigurationId, and AddMembers writes it back
 * with its has-value flag.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
    public class InteractionDialerCallListAclDataContract : DataContractBase
    {
        /// <summary>
        /// Shared by all instances and keyed by type name. A later RegisterSubtype call for the
        /// same name replaces the earlier factory.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDialerCallListAclDataContract>> _SubtypeFactories =
                new Dictionary<string, Func<IDictionary<string, object>, InteractionDialerCallListAclDataContract>>();

        public InteractionDialerCallListAclDataContract()
        {
        }

        protected InteractionDialerCallListAclDataContract(IDictionary<string, object> json)
            : base(json)
        {
            const string configurationIdPropertyName = _ConfigurationIdPropertyName;

            // The setter lambda assigns through the ConfigurationId property, so a value read here
            // also sets the has-value flag.
            json.SetValue(
                configurationIdPropertyName,
                v => ConfigurationId = v,
                o0 => o0.ToObject(ConfigurationIdDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "InteractionDialerCallListAclDataContract");
        }

        #region Members

        /// <summary>
        /// Gets or sets the ConfigurationId contained in this instance.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            // Any assignment marks the member as set, including an assignment of null.
            set
            {
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }

        private const string _ConfigurationIdPropertyName = "configurationId";
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue = false;

        /// <summary>
        /// Gets whether an explicit value has been assigned to the ConfigurationId variable.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }

        #endregion

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            const string configurationIdPropertyName = _ConfigurationIdPropertyName;

            // The has-value flag is passed with the value, so a member never assigned is told
            // apart from one assigned null.
            builder.AddMember(
                configurationIdPropertyName,
                _ConfigurationId,
                _ConfigurationIdHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
        }

        #region Serialization methods

        /// <summary>
        /// Create a new InteractionDialerCallListAclDataContract from a JSON string.
        /// </summary>
        public static InteractionDialerCallListAclDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static InteractionDialerCallListAclDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InteractionDialerCallListAclDataContract> factory;
            // The null check comes first because Dictionary.TryGetValue throws on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new InteractionDialerCallListAclDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionDialerCallListAclDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        public override string ToString()
        {
            // An unset member prints "<not set>". A member set to null prints an empty string,
            // since Convert.ToString turns null into empty.
            return string.Format(
                "[InteractionDialerCallListAclDataContract: ConfigurationId='{0}']",
                _ConfigurationIdHasValue
                    ? Convert.ToString(_ConfigurationId)
                    : "<not set>");
        }
    }
}
