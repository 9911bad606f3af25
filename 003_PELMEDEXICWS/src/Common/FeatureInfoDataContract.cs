namespace PELMEDEX.ICWS.Common
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Represents an individual feature that can be set.
    /// </summary>
    public class FeatureInfoDataContract : DataContractBase
    {
        /// <summary>
        /// These key names are shared by reading and writing, so they must stay identical to the
        /// server's JSON keys.
        /// </summary>
        private const string _FeatureIdPropertyName = "featureId";
        private const string _VersionPropertyName = "version";

        private string _FeatureId;
        private bool _FeatureIdHasValue;

        /// <summary>
        /// Version is an int, so 0 cannot on its own tell "unset" from "set to zero";
        /// _VersionHasValue carries that difference.
        /// </summary>
        private int _Version;
        private bool _VersionHasValue;

        /// <summary>
        /// No subtypes are registered at start, so ConvertFromJson builds a plain
        /// FeatureInfoDataContract until RegisterSubtype adds one.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, FeatureInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, FeatureInfoDataContract>>()
        {
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureInfoDataContract"/> class.
        /// </summary>
        public FeatureInfoDataContract()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureInfoDataContract"/> class.
        /// </summary>
        /// <param name="json">JSON object containing properties</param>
        protected FeatureInfoDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Both properties are optional, so a feature object without featureId or version still
            // parses and leaves the matching HasValue flag false.
            json.SetValue(_FeatureIdPropertyName, (v) => FeatureId = v, JsonConverters.ToString, JsonBuilderOptions.IsOptional, "FeatureInfoDataContract");
            json.SetValue(_VersionPropertyName, (v) => Version = v, JsonConverters.ToInt32, JsonBuilderOptions.IsOptional, "FeatureInfoDataContract");
        }

        /// <summary>
        /// The ICWS Feature ID.
        /// </summary>
        public string FeatureId
        {
            get
            {
                return _FeatureId;
            }

            set
            {
                _FeatureId = value;
                _FeatureIdHasValue = true;
            }
        }

        /// <summary>
        /// Returns if the FeatureIdHasvalue.
        /// </summary>
        /// <returns><c>true</c> if the FeatureIdHasValue; otherwise, <c>false</c>.</returns>
        public bool FeatureIdHasValue
        {
            get
            {
                return _FeatureIdHasValue;
            }
        }

        /// <summary>
        /// The specified version of this feature.
        /// </summary>
        public int Version
        {
            get
            {
                return _Version;
            }

            set
            {
                // Assigning any value, including 0, marks the version as set, so it will be
                // serialized.
                _Version = value;
                _VersionHasValue = true;
            }
        }

        /// <summary>
        /// Returns if the VersionHasvalue.
        /// </summary>
        /// <returns><c>true</c> if the VersionHasValue; otherwise, <c>false</c>.</returns>
        public bool VersionHasValue
        {
            get
            {
                return _VersionHasValue;
            }
        }

        /// <summary>
        /// Add members.
        /// </summary>
        /// <param name="builder">the builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_FeatureIdPropertyName, _FeatureId, _FeatureIdHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeString);
            // An unset version is left out of the output instead of being written as 0, because
            // the HasValue flag controls whether the member is emitted.
            builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeInt);
        }

        /// <summary>
        /// Create from the data contracts.
        /// </summary>
        /// <param name="json">the JSON.</param>
        public static FeatureInfoDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Convert the JSON in the data contracts.
        /// </summary>
        /// <param name="json">the JSON.</param>
        public static FeatureInfoDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, FeatureInfoDataContract> factory;
            // With no type name or no registered match, parsing falls back to this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new FeatureInfoDataContract(json);
        }

        /// <summary>
        /// Registers the sub type.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, FeatureInfoDataContract> factory)
        {
            // Registering the same name twice overwrites the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Data contract values.
        /// </summary>
        public override string ToString()
        {
            return String.Format("[FeatureInfoDataContract: FeatureId='{0}', Version='{1}']", _FeatureIdHasValue ? Convert.ToString(_FeatureId) : "<not set>", _VersionHasValue ? Convert.ToString(_Version) : "<not set>");
        }
    }
}
