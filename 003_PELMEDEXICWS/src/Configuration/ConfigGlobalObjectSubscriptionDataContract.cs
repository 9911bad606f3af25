namespace PELMEDEX.ICWS.Configuration 
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Specifies to subscribe to CONFIG objects.
    /// </summary>
    [DebuggerDisplay("{DebuggerValue,nq}")]
    public class ConfigGlobalObjectSubscriptionDataContract : DataContractBase
    {
        /// <summary>
        /// The property list and the rights filter are sent only when their HasValue flag is set.
        /// </summary>
        private const string _PropertiesPropertyName = "properties";
        private List<string> _Properties;
        private bool _PropertiesHasValue;
        private const string _RightsFilterPropertyName = "rightsFilter";
        private string _RightsFilter;
        private bool _RightsFilterHasValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigGlobalObjectSubscriptionDataContract" /> class.
        /// </summary>
        public ConfigGlobalObjectSubscriptionDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigGlobalObjectSubscriptionDataContract" /> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected ConfigGlobalObjectSubscriptionDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each element is converted with ToString. The list is replaced as a whole instead of
            // being merged into an existing one.
            json.SetValue(_PropertiesPropertyName, v => this.Properties = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.IgnoredIfReadOnly, "ConfigGlobalObjectSubscriptionDataContract");
            json.SetValue(_RightsFilterPropertyName, v => this.RightsFilter = v, JsonConverters.ToString, JsonBuilderOptions.None, "ConfigGlobalObjectSubscriptionDataContract");
        }

        /// <summary>
        /// Gets or sets the value of <see cref="ConfigGlobalObjectSubscriptionDataContract.Properties" />.
        /// </summary>
        public List<string> Properties
        {
            get
            {
                return this._Properties;
            }

            // The caller's list is stored by reference. Later changes made through that reference
            // show up in the serialized output. Assigning null marks the property as set and is
            // serialized explicitly.
            set
            {
                this._Properties = value;
                this._PropertiesHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="ConfigGlobalObjectSubscriptionDataContract.Properties" /> has been set.
        /// </summary>
        public bool PropertiesHasValue
        {
            get
            {
                return this._PropertiesHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="ConfigGlobalObjectSubscriptionDataContract.RightsFilter" />.
        /// </summary>
        public string RightsFilter
        {
            get
            {
                return this._RightsFilter;
            }

            set
            {
                this._RightsFilter = value;
                this._RightsFilterHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="ConfigGlobalObjectSubscriptionDataContract.RightsFilter" /> has been set.
        /// </summary>
        public bool RightsFilterHasValue
        {
            get
            {
                return this._RightsFilterHasValue;
            }
        }

        /// <summary>
        /// Serializes the instance into JSON.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder" />.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each element is serialized as a JSON string, in list order.
            builder.AddMember(_PropertiesPropertyName, this._Properties, this._PropertiesHasValue, JsonBuilderOptions.IgnoredIfReadOnly, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            builder.AddMember(_RightsFilterPropertyName, this._RightsFilter, this._RightsFilterHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance from JSON.
        /// </summary>
        /// <param name="json">JSON that represents a <see cref="ConfigGlobalObjectSubscriptionDataContract" /> object.</param>
        /// <returns>A new <see cref="ConfigGlobalObjectSubscriptionDataContract" /> object.</returns>
        public static ConfigGlobalObjectSubscriptionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the given state to an object of the correct type.
        /// </summary>
        /// <param name="json">JSON that represents an unconverted object.</param>
        /// <returns>The decoded object.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "json", Justification = "Generated code")]
        public static ConfigGlobalObjectSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, ConfigGlobalObjectSubscriptionDataContract> factory;
            // Without a registered factory for the embedded type name, this base type is built.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new ConfigGlobalObjectSubscriptionDataContract(json);
        }

        /// <summary>
        /// This dictionary is shared and unsynchronized, so registrations should finish before
        /// concurrent use.
        /// </summary>
        private static readonly IDictionary<string, Func<IDictionary<string, object>, ConfigGlobalObjectSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ConfigGlobalObjectSubscriptionDataContract>>();

        /// <summary>
        /// Registers a subtype.
        /// </summary>
        /// <param name="typeName">String containing the name of the type.</param>
        /// <param name="factory">Factory function that creates a new instance.</param>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "json", Justification = "Generated code")]
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ConfigGlobalObjectSubscriptionDataContract> factory)
        {
            // A later registration under the same name replaces the earlier one.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Properties prints through List.ToString, which shows the type name rather than the
            // elements.
            return string.Format("[ConfigGlobalObjectSubscriptionDataContract: Properties='{0}', RightsFilter='{1}']", (this._PropertiesHasValue ? Convert.ToString(this._Properties) : "<not set>"), (this._RightsFilterHasValue ? Convert.ToString(this._RightsFilter) : "<not set>"));
        }
    }
}
