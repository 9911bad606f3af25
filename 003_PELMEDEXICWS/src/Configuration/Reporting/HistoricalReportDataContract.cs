/*
 * Maps a JSON object with one optional "configurationId" member to and from a typed object.
 * CreateFromJson parses text into a dictionary. ConvertFromJson then either calls a subtype
 * factory registered under the object's type name or falls back to the protected dictionary
 * constructor, which reads the member through the ConfigurationId setter. AddMembers writes the
 * member back out after the base class's members. The member's value is paired with a flag that
 * records whether it was ever assigned, which is separate from whether the value is null.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Reporting
{
    public class HistoricalReportDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// Static map from type name to factory, shared by every caller of ConvertFromJson. It
        /// starts empty, so until RegisterSubtype adds an entry every object decodes as this class.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistoricalReportDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistoricalReportDataContract>>();
        private const string _ConfigurationIdPropertyName = "configurationId";
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        public HistoricalReportDataContract()
        {
        }
        protected HistoricalReportDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // Reading goes through the public setter, so a member taken from JSON also raises its
            // flag. The nested value is decoded by ConfigurationIdDataContract.ConvertFromJson, so
            // that type's own subtype lookup applies.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.IgnoreNull, "HistoricalReportDataContract");
        }
        public ConfigurationIdDataContract ConfigurationId
        {
            get
            {
                return _ConfigurationId;
            }
            set
            {
                // Assigning null still marks the member as set. Nothing in this class clears the
                // flag once it is true.
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }
        public bool ConfigurationIdHasValue
        {
            get
            {
                return _ConfigurationIdHasValue;
            }
        }
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Base members are written first. The flag travels with the value, so an unassigned
            // member and an assigned null reach the builder as different inputs.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.IgnoreNull, JsonBuilder.SerializeDataContract);
        }
        public static HistoricalReportDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        public static HistoricalReportDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistoricalReportDataContract> ctorImpl;
            // A null type name skips the lookup, because Dictionary.TryGetValue throws on a null
            // key. A name with no registered factory also falls through to this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out ctorImpl))
            {
                return ctorImpl(json);
            }
            return new HistoricalReportDataContract(json);
        }
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistoricalReportDataContract> factory)
        {
            // Indexer assignment replaces any factory already stored under the same name instead
            // of throwing. A null name throws ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }
        public override string ToString()
        {
            // An unset member prints "<not set>". A member set to null prints an empty string,
            // because Convert.ToString returns empty for a null object.
            return string.Format("[HistoricalReportDataContract: ConfigurationId='{0}']",
                _ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>");
        }
    }
}
