/*
 * Holds one widget entry as a JSON-backed data contract with seven optional members, each pairing
 * a value with a flag that records whether it was ever assigned. Reading runs from CreateFromJson
 * to ConvertFromJson, which either hands the parsed dictionary to a registered subtype factory or
 * runs the protected constructor. That constructor's SetValue calls route each key through a
 * converter into the property setters. Writing goes through AddMembers, which hands each key,
 * value and flag to the builder with a matching serializer. The static subtype registry is shared
 * by every caller, so a registration only affects parsing done after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Integrations
{
    /// <summary>
    /// A Widget is an individual widget from an integration hosted widgets file.
    /// </summary>
    public class WidgetDataContract
        : DataContractBase, IStandardProperties
    {
        #region Constants

        /// <summary>
        /// These JSON key names are used by both the reading constructor and AddMembers, so
        /// changing one here changes it in both directions.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _SupervisorRightsPropertyName = "supervisorRights";
        private const string _WidgetConfigurationPropertyName = "widgetConfiguration";

        #endregion

        #region Public Constructors

        /// <summary>
        /// A Widget is an individual widget from an integration hosted widgets file.
        /// </summary>
        public WidgetDataContract()
            : base()
        {
        }

        #endregion

        #region Protected Constructors

        /// <summary>
        /// Reached through ConvertFromJson or a subclass constructor. Each SetValue call names a
        /// key, a setter lambda and a converter from the raw parsed value to the member type. The
        /// setter lambda goes through the public property, so it also raises the matching HasValue
        /// flag.
        /// </summary>
        protected WidgetDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The nested object is passed to ConfigurationIdDataContract.ConvertFromJson rather
            // than constructed directly, which leaves the choice of concrete type to that method.
            json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, v => ConfigurationId = v, v => JsonConverters.ToObject(v, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.StandardProperty, contractName: "WidgetDataContract");
            json.SetValue<DateTime?>(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.StandardProperty, contractName: "WidgetDataContract");
            // Lists are converted element by element: the outer ToList walks the array, and each
            // element goes through CustomAttributeDataContract.ConvertFromJson. This mirrors
            // SerializeList with SerializeDataContract in AddMembers.
            json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, v => CustomAttributes = v, v => JsonConverters.ToList(v, j => JsonConverters.ToObject(j, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.StandardProperty, contractName: "WidgetDataContract");
            json.SetValue<DateTime?>(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.StandardProperty, contractName: "WidgetDataContract");
            json.SetValue<string>(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.StandardProperty, contractName: "WidgetDataContract");
            json.SetValue<List<string>>(_SupervisorRightsPropertyName, v => SupervisorRights = v, v => JsonConverters.ToList(v, JsonConverters.ToString), JsonBuilderOptions.StandardProperty, contractName: "WidgetDataContract");
            json.SetValue<string>(_WidgetConfigurationPropertyName, v => WidgetConfiguration = v, JsonConverters.ToString, JsonBuilderOptions.StandardProperty, contractName: "WidgetDataContract");
        }

        #endregion

        #region Public Instance Properties

        /// <summary>
        /// ConfigurationId of the Widget.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get {
                return _ConfigurationId; }
            // Every setter raises the flag even when the value is null, so ConfigurationId = null
            // still counts as assigned. Nothing in this class lowers the flag again.
            set {
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }
        private ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// Starts false, so a freshly constructed contract reports every member as unassigned until
        /// that member's setter runs.
        /// </summary>
        private bool _ConfigurationIdHasValue = false;
        /// <summary>
        /// <b>True</b> if the <see cref="ConfigurationId"/> property or field has been assigned a value, otherwise <b>False</b>.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }
        /// <summary>
        /// The date the Widget was created.
        /// </summary>
        public DateTime? CreatedDate
        {
            get {
                return _CreatedDate; }
            set {
                _CreatedDate = value;
                _CreatedDateHasValue = true;
            }
        }
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue = false;
        /// <summary>
        /// <b>True</b> if the <see cref="CreatedDate"/> property or field has been assigned a value, otherwise <b>False</b>.
        /// </summary>
        public bool CreatedDateHasValue
        {
            get { return _CreatedDateHasValue; }
        }
        /// <summary>
        /// CustomAttributes for the Widget.
        /// </summary>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get {
                return _CustomAttributes; }
            set {
                _CustomAttributes = value;
                _CustomAttributesHasValue = true;
            }
        }
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue = false;
        /// <summary>
        /// <b>True</b> if the <see cref="CustomAttributes"/> property or field has been assigned a value, otherwise <b>False</b>.
        /// </summary>
        public bool CustomAttributesHasValue
        {
            get { return _CustomAttributesHasValue; }
        }
        /// <summary>
        /// The date the Widget was last modified.
        /// </summary>
        public DateTime? LastModifiedDate
        {
            get {
                return _LastModifiedDate; }
            set {
                _LastModifiedDate = value;
                _LastModifiedDateHasValue = true;
            }
        }
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue = false;
        /// <summary>
        /// <b>True</b> if the <see cref="LastModifiedDate"/> property or field has been assigned a value, otherwise <b>False</b>.
        /// </summary>
        public bool LastModifiedDateHasValue
        {
            get { return _LastModifiedDateHasValue; }
        }
        /// <summary>
        /// Notes on the Widget.
        /// </summary>
        public string Notes
        {
            get {
                return _Notes; }
            set {
                _Notes = value;
                _NotesHasValue = true;
            }
        }
        private string _Notes;
        private bool _NotesHasValue = false;
        /// <summary>
        /// <b>True</b> if the <see cref="Notes"/> property or field has been assigned a value, otherwise <b>False</b>.
        /// </summary>
        public bool NotesHasValue
        {
            get { return _NotesHasValue; }
        }
        /// <summary>
        /// List of rights required to access the Widget.
        /// </summary>
        public List<string> SupervisorRights
        {
            get {
                return _SupervisorRights; }
            set {
                _SupervisorRights = value;
                _SupervisorRightsHasValue = true;
            }
        }
        private List<string> _SupervisorRights;
        private bool _SupervisorRightsHasValue = false;
        /// <summary>
        /// <b>True</b> if the <see cref="SupervisorRights"/> property or field has been assigned a value, otherwise <b>False</b>.
        /// </summary>
        public bool SupervisorRightsHasValue
        {
            get { return _SupervisorRightsHasValue; }
        }
        /// <summary>
        /// Held as a plain string in both directions. It is read with JsonConverters.ToString and
        /// written with SerializeString, and its contents are not parsed here.
        /// </summary>
        public string WidgetConfiguration
        {
            get {
                return _WidgetConfiguration; }
            set {
                _WidgetConfiguration = value;
                _WidgetConfigurationHasValue = true;
            }
        }
        private string _WidgetConfiguration;
        private bool _WidgetConfigurationHasValue = false;
        /// <summary>
        /// <b>True</b> if the <see cref="WidgetConfiguration"/> property or field has been assigned a value, otherwise <b>False</b>.
        /// </summary>
        public bool WidgetConfigurationHasValue
        {
            get { return _WidgetConfigurationHasValue; }
        }

        #endregion

        #region Protected Instance Methods

        /// <summary>
        /// Writes the members in a fixed order after the base members. Each value is passed with
        /// its HasValue flag, because the value alone cannot distinguish a member that was never
        /// assigned from one assigned null.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Calling the base first adds inherited members before this type's own. A subclass
            // override should likewise call this method so these seven members are kept.
            base.AddMembers(builder);

            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.StandardProperty, serializer: JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.StandardProperty, serializer: JsonBuilder.SerializeDateTime);
            // Lists take a composed serializer: here SerializeList applies SerializeDataContract
            // to each element, and for SupervisorRights below it applies SerializeString.
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.StandardProperty, serializer: list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.StandardProperty, serializer: JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.StandardProperty, serializer: JsonBuilder.SerializeString);
            builder.AddMember(_SupervisorRightsPropertyName, _SupervisorRights, _SupervisorRightsHasValue, JsonBuilderOptions.StandardProperty, serializer: list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            builder.AddMember(_WidgetConfigurationPropertyName, _WidgetConfiguration, _WidgetConfigurationHasValue, JsonBuilderOptions.StandardProperty, serializer: JsonBuilder.SerializeString);
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Parses the text into a dictionary and delegates to ConvertFromJson, so string input gets
        /// the same subtype dispatch as an already parsed object.
        /// </summary>
        public static WidgetDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static WidgetDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WidgetDataContract> factory;
            // Falls back to a plain WidgetDataContract when the object has no type name, or has a
            // name with no registered factory. For example, with a factory registered under "A",
            // input naming "A" goes to that factory, while input naming "B" builds the base type.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            else
                return new WidgetDataContract(json);
        }

        /// <summary>
        /// Uses the indexer, so registering the same name twice silently replaces the earlier
        /// factory instead of throwing.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WidgetDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Static, so it is shared by every caller in the process; WidgetsDataContract keeps its
        /// own separate dictionary.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WidgetDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, WidgetDataContract>>();

        #endregion

        #region ToString

        public override string ToString()
        {
            // Unassigned members print as <not set>, while a member assigned null prints empty
            // because Convert.ToString yields an empty string for null. The list members print the
            // list type's name rather than their elements.
            return string.Format("[WidgetDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', SupervisorRights='{5}', WidgetConfiguration='{6}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _SupervisorRightsHasValue ? Convert.ToString(_SupervisorRights) : "<not set>", _WidgetConfigurationHasValue ? Convert.ToString(_WidgetConfiguration) : "<not set>");
        }

        #endregion
    }
}
