using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    public partial class BasePageAndDataMetaDataContract
        : DataContractBase
    {
        /// <summary>
        /// These JSON member names are used for both reading and writing. Changing one changes the
        /// wire format in both directions.
        /// </summary>
        private const String _PayloadTypePropertyName = "payloadType";
        private const String _FormatVersionPropertyName = "formatVersion";

		/// <summary>
		/// Maps a JSON type tag to the factory for its metadata subtype. It is filled by the static
		/// constructor and by RegisterSubtype. Matching is case-sensitive.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, BasePageAndDataMetaDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, BasePageAndDataMetaDataContract>>();

        /// <summary>
        /// Each value keeps a separate HasValue flag. This tells "never set" apart from "set to
        /// null", which a null check alone cannot do.
        /// </summary>
        private String _PayloadType;
        private Boolean _PayloadTypeHasValue;
        private String _FormatVersion;
        private Boolean _FormatVersionHasValue;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public BasePageAndDataMetaDataContract()
        {
        }

        /// <summary>
        /// JSON Constructor
        /// </summary>
        /// <param name="json"></param>
        protected BasePageAndDataMetaDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The property setter is used, not the field, so any member read from the JSON also
            // gets its HasValue flag set.
            json.SetValue<String>(_PayloadTypePropertyName, v => PayloadType = v, JsonConverters.ToString, JsonBuilderOptions.None, "BasePageAndDataMetaDataContract");
            json.SetValue<String>(_FormatVersionPropertyName, v => FormatVersion = v, JsonConverters.ToString, JsonBuilderOptions.None, "BasePageAndDataMetaDataContract");
        }

		/// <summary>
		/// PayloadType
		/// </summary>
        public String PayloadType { set { _PayloadType = value; _PayloadTypeHasValue = true; } get { return _PayloadType; } }
		/// <summary>
		/// Determines if PayloadType has had a value set either by a constructor or by setting the property directly.
		/// </summary>
        public Boolean PayloadTypeHasValue { get { return _PayloadTypeHasValue; } }
		/// <summary>
		/// FormatVersion
		/// </summary>
        public String FormatVersion { set { _FormatVersion = value; _FormatVersionHasValue = true; } get { return _FormatVersion; } }
		/// <summary>
		/// Determines if FormatVersion has had a value set either by a constructor or by setting the property directly.
		/// </summary>
        public Boolean FormatVersionHasValue { get { return _FormatVersionHasValue; } }

        #region Implementation of DataContractBase

        /// <summary>
        /// AddMembers
        /// </summary>
        /// <param name="builder"></param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first, then this class's members in declaration order. Each
            // flag is passed along so the builder can tell unset members from null ones.
            base.AddMembers(builder);
            builder.AddMember(_PayloadTypePropertyName, _PayloadType, _PayloadTypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_FormatVersionPropertyName, _FormatVersion, _FormatVersionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// CreateFromJson
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static BasePageAndDataMetaDataContract CreateFromJson(string json)
        {
            // ParseObject throws if the JSON text is not an object, for example an array or a bare
            // value.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// ConvertFromJson
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static BasePageAndDataMetaDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // With no tag, or an unregistered tag, the result is a plain instance holding only
            // payloadType and formatVersion.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, BasePageAndDataMetaDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new BasePageAndDataMetaDataContract(json);
        }

        /// <summary>
        /// Register a sub-type for data contract deserialization.
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="factory"></param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BasePageAndDataMetaDataContract> factory)
        {
			// Replaces any factory already stored under the same tag, including the built-in ones.
			_SubtypeFactories[typeName] = factory;
        }

        #endregion

        #region Implementation of ToString

        /// <summary>
        /// Returns a String that represents this instance.
        /// </summary>
        /// <returns>
        /// A String that represents this instance.
        /// </returns>
        public override String ToString()
        {
            // Unset values print as "<not set>". A value explicitly set to null prints as empty
            // quotes, so the two cases look different in logs.
            return String.Format("[BasePageAndDataMetaDataContract: PayloadType='{0}', FormatVersion='{1}']", (_PayloadTypeHasValue ? Convert.ToString(_PayloadType) : "<not set>"), (_FormatVersionHasValue ? Convert.ToString(_FormatVersion) : "<not set>"));
        }

        #endregion

        /// <summary>
        /// The static field initializer runs before this body, so the dictionary already exists
        /// when these entries are added.
        /// </summary>
        static BasePageAndDataMetaDataContract()
        {
            _SubtypeFactories["urn:pelmedex.com:ipa:runtimeDataValuesListMeta"] = json => RuntimeDataValuesListMetaDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:pageDefinitionMeta"] = json => PageDefinitionMetaDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:dataDefinitionsListMeta"] = json => DataDefinitionsListMetaDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:dataManifestListMeta"] = json => DataManifestListMetaDataContract.ConvertFromJson(json);
        }
    }
}
