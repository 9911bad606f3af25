using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration.People {
		/// <summary>
		/// Default user settings as carried over the web service: rights, park extensions and
		/// timeouts per interaction type, connect and disconnect actions, fax format and whisper
		/// tone level. Every member tracks whether it was explicitly set, and only set members take
		/// part in JSON output.
		/// </summary>
		public class DefaultUserDataContract : DataContractBase, IStandardProperties {

			/// <summary>
			/// Maps a JSON type name to a factory for a derived contract. It starts empty and is
			/// filled only through RegisterSubtype; ConvertFromJson consults it before falling back
			/// to this class.
			/// </summary>
			private static readonly Dictionary<string, Func<IDictionary<string, Object>, DefaultUserDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, DefaultUserDataContract>>() {

			};

			/// <summary>
			/// Leaves every member unset; nothing is written by AddMembers until a property is
			/// assigned.
			/// </summary>
			public DefaultUserDataContract() {
			}

			/// <summary>
			/// Reads every known member out of a parsed JSON object. Each SetValue call is handed
			/// the property setter, so a member present in the JSON also sets its HasValue flag,
			/// while an absent member leaves the field at its default with the flag false. The
			/// trailing class name is passed along with each member, presumably so conversion
			/// failures can say which contract was being read.
			/// </summary>
			protected DefaultUserDataContract(IDictionary<String, Object> json)
				: base(json) {

				// The property order here matches AddMembers, so a contract read from JSON and
				// written back keeps its members in the same order. A new member needs a constant,
				// a field pair, a property, a line here and a line in AddMembers, or it will read
				// without being written, or the reverse.
				DictionaryExtensions.SetValue(json, _ConfigurationIdPropertyName, obj => this.ConfigurationId = obj, o => JsonConverters.ToObject<ConfigurationIdDataContract>(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _CreatedDatePropertyName, obj => this.CreatedDate = obj, JsonConverters.ToNullableDateTime, JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				// Each list element is converted on its own through the element contract's
				// ConvertFromJson, so a registered subtype of CustomAttributeDataContract is
				// honoured per element.
				DictionaryExtensions.SetValue(json, _CustomAttributesPropertyName, obj => this.CustomAttributes = obj, o => JsonConverters.ToList(o, o0 => JsonConverters.ToObject<CustomAttributeDataContract>(o0, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _LastModifiedDatePropertyName, obj => this.LastModifiedDate = obj, JsonConverters.ToNullableDateTime, JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _NotesPropertyName, obj => this.Notes = obj, JsonConverters.ToString, JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _AccessRightsPropertyName, obj => this.AccessRights = obj, o => JsonConverters.ToObject<PELMEDEX.ICWS.Configuration.People.Accessrights.AccessRightsPropertiesDataContract>(o, PELMEDEX.ICWS.Configuration.People.Accessrights.AccessRightsPropertiesDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _AdministrativeRightsPropertyName, obj => this.AdministrativeRights = obj, o => JsonConverters.ToObject<PELMEDEX.ICWS.Configuration.People.Accessrights.AdministrativeRightsPropertiesDataContract>(o, PELMEDEX.ICWS.Configuration.People.Accessrights.AdministrativeRightsPropertiesDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _InteractionDisconnectedActionPropertyName, obj => this.InteractionDisconnectedAction = obj, o => JsonConverters.ToObject<ConfigurationIdDataContract>(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _InteractionOfferingActionPropertyName, obj => this.InteractionOfferingAction = obj, o => JsonConverters.ToObject<ConfigurationIdDataContract>(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _ParkedCallExtensionPropertyName, obj => this.ParkedCallExtension = obj, o => JsonConverters.ToObject<InheritableStringPropertyDataContract>(o, InheritableStringPropertyDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _ParkedCallTimeoutPropertyName, obj => this.ParkedCallTimeout = obj, o => JsonConverters.ToObject<InheritableDurationPropertyDataContract>(o, InheritableDurationPropertyDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _ParkedChatExtensionPropertyName, obj => this.ParkedChatExtension = obj, o => JsonConverters.ToObject<InheritableStringPropertyDataContract>(o, InheritableStringPropertyDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _ParkedChatTimeoutPropertyName, obj => this.ParkedChatTimeout = obj, o => JsonConverters.ToObject<InheritableDurationPropertyDataContract>(o, InheritableDurationPropertyDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _ParkedEmailExtensionPropertyName, obj => this.ParkedEmailExtension = obj, o => JsonConverters.ToObject<InheritableStringPropertyDataContract>(o, InheritableStringPropertyDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _ParkedEmailTimeoutPropertyName, obj => this.ParkedEmailTimeout = obj, o => JsonConverters.ToObject<InheritableDurationPropertyDataContract>(o, InheritableDurationPropertyDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _ParkedGenericObjectExtensionPropertyName, obj => this.ParkedGenericObjectExtension = obj, o => JsonConverters.ToObject<InheritableStringPropertyDataContract>(o, InheritableStringPropertyDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _ParkedGenericObjectTimeoutPropertyName, obj => this.ParkedGenericObjectTimeout = obj, o => JsonConverters.ToObject<InheritableDurationPropertyDataContract>(o, InheritableDurationPropertyDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				DictionaryExtensions.SetValue(json, _SecurityRightsPropertyName, obj => this.SecurityRights = obj, o => JsonConverters.ToObject<PELMEDEX.ICWS.Configuration.People.Accessrights.SecurityRightsPropertiesDataContract>(o, PELMEDEX.ICWS.Configuration.People.Accessrights.SecurityRightsPropertiesDataContract.ConvertFromJson), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				// The fax format comes in through the shared enum converter and is held as a
				// nullable enum, so an unset format and a set one stay distinguishable by the flag
				// rather than by a sentinel enum value.
				DictionaryExtensions.SetValue(json, _WebClientFaxFormatPropertyName, obj => this.WebClientFaxFormat = obj, o => JsonConverters.ToNullable<WebClientFaxFormatDataContract>(o, JsonSerializedEnumConverters.ToWebClientFaxFormatDataContract), JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
				// Whisper tone level is read as a nullable Int32; the code puts no range on it.
				DictionaryExtensions.SetValue(json, _WhisperToneLevelPropertyName, obj => this.WhisperToneLevel = obj, JsonConverters.ToNullableInt32, JsonBuilderOptions.NotNullable, "DefaultUserDataContract");
			}

			#region Constants

			private const string _ConfigurationIdPropertyName = "configurationId";
			private const string _CreatedDatePropertyName = "createdDate";
			private const string _CustomAttributesPropertyName = "customAttributes";
			private const string _LastModifiedDatePropertyName = "lastModifiedDate";
			private const string _NotesPropertyName = "notes";
			private const string _AccessRightsPropertyName = "accessRights";
			private const string _AdministrativeRightsPropertyName = "administrativeRights";
			private const string _InteractionDisconnectedActionPropertyName = "interactionDisconnectedAction";
			private const string _InteractionOfferingActionPropertyName = "interactionOfferingAction";
			private const string _ParkedCallExtensionPropertyName = "parkedCallExtension";
			private const string _ParkedCallTimeoutPropertyName = "parkedCallTimeout";
			private const string _ParkedChatExtensionPropertyName = "parkedChatExtension";
			private const string _ParkedChatTimeoutPropertyName = "parkedChatTimeout";
			private const string _ParkedEmailExtensionPropertyName = "parkedEmailExtension";
			private const string _ParkedEmailTimeoutPropertyName = "parkedEmailTimeout";
			private const string _ParkedGenericObjectExtensionPropertyName = "parkedGenericObjectExtension";
			private const string _ParkedGenericObjectTimeoutPropertyName = "parkedGenericObjectTimeout";
			private const string _SecurityRightsPropertyName = "securityRights";
			private const string _WebClientFaxFormatPropertyName = "webClientFaxFormat";
			private const string _WhisperToneLevelPropertyName = "whisperToneLevel";

			#endregion

			#region Private fields

			/// <summary>
			/// Every member is stored as a field plus a HasValue flag. The flag turns true only
			/// through the property setter or the JSON constructor, never back to false, which is
			/// what lets partial updates send only the members a caller touched.
			/// </summary>
			private ConfigurationIdDataContract _ConfigurationId = default(ConfigurationIdDataContract);
			private bool _ConfigurationIdHasValue = false;
			private DateTime? _CreatedDate = default(DateTime?);
			private bool _CreatedDateHasValue = false;
			private List<CustomAttributeDataContract> _CustomAttributes = default(List<CustomAttributeDataContract>);
			private bool _CustomAttributesHasValue = false;
			private DateTime? _LastModifiedDate = default(DateTime?);
			private bool _LastModifiedDateHasValue = false;
			private String _Notes = default(String);
			private bool _NotesHasValue = false;
			private PELMEDEX.ICWS.Configuration.People.Accessrights.AccessRightsPropertiesDataContract _AccessRights = default(PELMEDEX.ICWS.Configuration.People.Accessrights.AccessRightsPropertiesDataContract);
			private bool _AccessRightsHasValue = false;
			private PELMEDEX.ICWS.Configuration.People.Accessrights.AdministrativeRightsPropertiesDataContract _AdministrativeRights = default(PELMEDEX.ICWS.Configuration.People.Accessrights.AdministrativeRightsPropertiesDataContract);
			private bool _AdministrativeRightsHasValue = false;
			private ConfigurationIdDataContract _InteractionDisconnectedAction = default(ConfigurationIdDataContract);
			private bool _InteractionDisconnectedActionHasValue = false;
			private ConfigurationIdDataContract _InteractionOfferingAction = default(ConfigurationIdDataContract);
			private bool _InteractionOfferingActionHasValue = false;
			private InheritableStringPropertyDataContract _ParkedCallExtension = default(InheritableStringPropertyDataContract);
			private bool _ParkedCallExtensionHasValue = false;
			private InheritableDurationPropertyDataContract _ParkedCallTimeout = default(InheritableDurationPropertyDataContract);
			private bool _ParkedCallTimeoutHasValue = false;
			private InheritableStringPropertyDataContract _ParkedChatExtension = default(InheritableStringPropertyDataContract);
			private bool _ParkedChatExtensionHasValue = false;
			private InheritableDurationPropertyDataContract _ParkedChatTimeout = default(InheritableDurationPropertyDataContract);
			private bool _ParkedChatTimeoutHasValue = false;
			private InheritableStringPropertyDataContract _ParkedEmailExtension = default(InheritableStringPropertyDataContract);
			private bool _ParkedEmailExtensionHasValue = false;
			private InheritableDurationPropertyDataContract _ParkedEmailTimeout = default(InheritableDurationPropertyDataContract);
			private bool _ParkedEmailTimeoutHasValue = false;
			private InheritableStringPropertyDataContract _ParkedGenericObjectExtension = default(InheritableStringPropertyDataContract);
			private bool _ParkedGenericObjectExtensionHasValue = false;
			private InheritableDurationPropertyDataContract _ParkedGenericObjectTimeout = default(InheritableDurationPropertyDataContract);
			private bool _ParkedGenericObjectTimeoutHasValue = false;
			private PELMEDEX.ICWS.Configuration.People.Accessrights.SecurityRightsPropertiesDataContract _SecurityRights = default(PELMEDEX.ICWS.Configuration.People.Accessrights.SecurityRightsPropertiesDataContract);
			private bool _SecurityRightsHasValue = false;
			private WebClientFaxFormatDataContract? _WebClientFaxFormat = default(WebClientFaxFormatDataContract?);
			private bool _WebClientFaxFormatHasValue = false;
			private Int32? _WhisperToneLevel = default(Int32?);
			private bool _WhisperToneLevelHasValue = false;

			#endregion



			/// <summary>
			/// JSON property name: configurationId
			/// 
			/// Configuration ID of the user
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.ConfigurationIdDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public ConfigurationIdDataContract ConfigurationId {
				get { return _ConfigurationId; }
				// Assigning null still marks the member as set, so it will be written by
				// AddMembers even though its value is null.
				set {
					_ConfigurationId = value;
					_ConfigurationIdHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if ConfigurationId has been set.
			/// </summary>
			public bool ConfigurationIdHasValue {
				get { return _ConfigurationIdHasValue; }
			}


			/// <summary>
			/// JSON property name: createdDate
			/// 
			/// The date the user was created
			/// 
			/// See: System.DateTime
			/// 
			/// Required/Optional: Optional
			/// </summary>
			public DateTime? CreatedDate {
				get { return _CreatedDate; }
				set {
					_CreatedDate = value;
					_CreatedDateHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if CreatedDate has been set.
			/// </summary>
			public bool CreatedDateHasValue {
				get { return _CreatedDateHasValue; }
			}


			/// <summary>
			/// JSON property name: customAttributes
			/// 
			/// Servers may or may not support, user defined generic attributes
			/// 
			/// See: Collection of PELMEDEX.ICWS.Configuration.People.CustomAttributeDataContract
			/// 
			/// Required/Optional: Optional
			/// </summary>
			public List<CustomAttributeDataContract> CustomAttributes {
				get { return _CustomAttributes; }
				set {
					_CustomAttributes = value;
					_CustomAttributesHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if CustomAttributes has been set.
			/// </summary>
			public bool CustomAttributesHasValue {
				get { return _CustomAttributesHasValue; }
			}


			/// <summary>
			/// JSON property name: lastModifiedDate
			/// 
			/// Last modified date for the user
			/// 
			/// See: System.DateTime
			/// 
			/// Required/Optional: Optional
			/// </summary>
			public DateTime? LastModifiedDate {
				get { return _LastModifiedDate; }
				set {
					_LastModifiedDate = value;
					_LastModifiedDateHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if LastModifiedDate has been set.
			/// </summary>
			public bool LastModifiedDateHasValue {
				get { return _LastModifiedDateHasValue; }
			}


			/// <summary>
			/// JSON property name: notes
			/// 
			/// Comments or notes concerning the user
			/// 
			/// See: System.String
			/// 
			/// Required/Optional: Required
			/// </summary>
			public String Notes {
				get { return _Notes; }
				set {
					_Notes = value;
					_NotesHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if Notes has been set.
			/// </summary>
			public bool NotesHasValue {
				get { return _NotesHasValue; }
			}


			/// <summary>
			/// JSON property name: accessRights
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.Accessrights.AccessRightsPropertiesDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public PELMEDEX.ICWS.Configuration.People.Accessrights.AccessRightsPropertiesDataContract AccessRights {
				get { return _AccessRights; }
				set {
					_AccessRights = value;
					_AccessRightsHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if AccessRights has been set.
			/// </summary>
			public bool AccessRightsHasValue {
				get { return _AccessRightsHasValue; }
			}


			/// <summary>
			/// JSON property name: administrativeRights
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.Accessrights.AdministrativeRightsPropertiesDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public PELMEDEX.ICWS.Configuration.People.Accessrights.AdministrativeRightsPropertiesDataContract AdministrativeRights {
				get { return _AdministrativeRights; }
				set {
					_AdministrativeRights = value;
					_AdministrativeRightsHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if AdministrativeRights has been set.
			/// </summary>
			public bool AdministrativeRightsHasValue {
				get { return _AdministrativeRightsHasValue; }
			}


			/// <summary>
			/// JSON property name: interactionDisconnectedAction
			/// 
			/// Configuration ID of system-defined action that is invoked when the user disconnects
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.ConfigurationIdDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public ConfigurationIdDataContract InteractionDisconnectedAction {
				get { return _InteractionDisconnectedAction; }
				set {
					_InteractionDisconnectedAction = value;
					_InteractionDisconnectedActionHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if InteractionDisconnectedAction has been set.
			/// </summary>
			public bool InteractionDisconnectedActionHasValue {
				get { return _InteractionDisconnectedActionHasValue; }
			}


			/// <summary>
			/// JSON property name: interactionOfferingAction
			/// 
			/// Configuration ID of system-defined action that is invoked when the user connects
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.ConfigurationIdDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public ConfigurationIdDataContract InteractionOfferingAction {
				get { return _InteractionOfferingAction; }
				set {
					_InteractionOfferingAction = value;
					_InteractionOfferingActionHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if InteractionOfferingAction has been set.
			/// </summary>
			public bool InteractionOfferingActionHasValue {
				get { return _InteractionOfferingActionHasValue; }
			}


			/// <summary>
			/// JSON property name: parkedCallExtension
			/// 
			/// The extension to park calls to
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.InheritableStringPropertyDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public InheritableStringPropertyDataContract ParkedCallExtension {
				get { return _ParkedCallExtension; }
				set {
					_ParkedCallExtension = value;
					_ParkedCallExtensionHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if ParkedCallExtension has been set.
			/// </summary>
			public bool ParkedCallExtensionHasValue {
				get { return _ParkedCallExtensionHasValue; }
			}


			/// <summary>
			/// JSON property name: parkedCallTimeout
			/// 
			/// The maximum amount of time that calls are allowed to remain in the park, before being signalled back to the agent (overriding any site-wide configuration)
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.InheritableDurationPropertyDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public InheritableDurationPropertyDataContract ParkedCallTimeout {
				get { return _ParkedCallTimeout; }
				set {
					_ParkedCallTimeout = value;
					_ParkedCallTimeoutHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if ParkedCallTimeout has been set.
			/// </summary>
			public bool ParkedCallTimeoutHasValue {
				get { return _ParkedCallTimeoutHasValue; }
			}


			/// <summary>
			/// JSON property name: parkedChatExtension
			/// 
			/// The extension to park chat interactions to
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.InheritableStringPropertyDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public InheritableStringPropertyDataContract ParkedChatExtension {
				get { return _ParkedChatExtension; }
				set {
					_ParkedChatExtension = value;
					_ParkedChatExtensionHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if ParkedChatExtension has been set.
			/// </summary>
			public bool ParkedChatExtensionHasValue {
				get { return _ParkedChatExtensionHasValue; }
			}


			/// <summary>
			/// JSON property name: parkedChatTimeout
			/// 
			/// The maximum amount of time that chat interactions are allowed to remain in the park, before being signalled back to the agent (overriding any site-wide configuration)
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.InheritableDurationPropertyDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public InheritableDurationPropertyDataContract ParkedChatTimeout {
				get { return _ParkedChatTimeout; }
				set {
					_ParkedChatTimeout = value;
					_ParkedChatTimeoutHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if ParkedChatTimeout has been set.
			/// </summary>
			public bool ParkedChatTimeoutHasValue {
				get { return _ParkedChatTimeoutHasValue; }
			}


			/// <summary>
			/// JSON property name: parkedEmailExtension
			/// 
			/// The extension to park emails to
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.InheritableStringPropertyDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public InheritableStringPropertyDataContract ParkedEmailExtension {
				get { return _ParkedEmailExtension; }
				set {
					_ParkedEmailExtension = value;
					_ParkedEmailExtensionHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if ParkedEmailExtension has been set.
			/// </summary>
			public bool ParkedEmailExtensionHasValue {
				get { return _ParkedEmailExtensionHasValue; }
			}


			/// <summary>
			/// JSON property name: parkedEmailTimeout
			/// 
			/// The maximum amount of time that emails are allowed to remain in the park, before being signalled back to the agent (overriding any site-wide configuration)
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.InheritableDurationPropertyDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public InheritableDurationPropertyDataContract ParkedEmailTimeout {
				get { return _ParkedEmailTimeout; }
				set {
					_ParkedEmailTimeout = value;
					_ParkedEmailTimeoutHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if ParkedEmailTimeout has been set.
			/// </summary>
			public bool ParkedEmailTimeoutHasValue {
				get { return _ParkedEmailTimeoutHasValue; }
			}


			/// <summary>
			/// JSON property name: parkedGenericObjectExtension
			/// 
			/// The extension to park generic interactions to
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.InheritableStringPropertyDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public InheritableStringPropertyDataContract ParkedGenericObjectExtension {
				get { return _ParkedGenericObjectExtension; }
				set {
					_ParkedGenericObjectExtension = value;
					_ParkedGenericObjectExtensionHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if ParkedGenericObjectExtension has been set.
			/// </summary>
			public bool ParkedGenericObjectExtensionHasValue {
				get { return _ParkedGenericObjectExtensionHasValue; }
			}


			/// <summary>
			/// JSON property name: parkedGenericObjectTimeout
			/// 
			/// The maximum amount of time that generic interactions are allowed to remain in the park, before being signalled back to the agent (overriding any site-wide configuration)
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.InheritableDurationPropertyDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public InheritableDurationPropertyDataContract ParkedGenericObjectTimeout {
				get { return _ParkedGenericObjectTimeout; }
				set {
					_ParkedGenericObjectTimeout = value;
					_ParkedGenericObjectTimeoutHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if ParkedGenericObjectTimeout has been set.
			/// </summary>
			public bool ParkedGenericObjectTimeoutHasValue {
				get { return _ParkedGenericObjectTimeoutHasValue; }
			}


			/// <summary>
			/// JSON property name: securityRights
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.Accessrights.SecurityRightsPropertiesDataContract
			/// 
			/// Required/Optional: Required
			/// </summary>
			public PELMEDEX.ICWS.Configuration.People.Accessrights.SecurityRightsPropertiesDataContract SecurityRights {
				get { return _SecurityRights; }
				set {
					_SecurityRights = value;
					_SecurityRightsHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if SecurityRights has been set.
			/// </summary>
			public bool SecurityRightsHasValue {
				get { return _SecurityRightsHasValue; }
			}


			/// <summary>
			/// JSON property name: webClientFaxFormat
			/// 
			/// See: PELMEDEX.ICWS.Configuration.People.WebClientFaxFormatDataContract
			/// 
			/// Required/Optional: Optional
			/// </summary>
			public WebClientFaxFormatDataContract? WebClientFaxFormat {
				get { return _WebClientFaxFormat; }
				set {
					_WebClientFaxFormat = value;
					_WebClientFaxFormatHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if WebClientFaxFormat has been set.
			/// </summary>
			public bool WebClientFaxFormatHasValue {
				get { return _WebClientFaxFormatHasValue; }
			}


			/// <summary>
			/// JSON property name: whisperToneLevel
			/// 
			/// The whisper tone level for a user
			/// 
			/// See: System.Int32
			/// 
			/// Required/Optional: Optional
			/// </summary>
			public Int32? WhisperToneLevel {
				get { return _WhisperToneLevel; }
				set {
					_WhisperToneLevel = value;
					_WhisperToneLevelHasValue = true;
				}
			}

			/// <summary>
			/// Returns true if WhisperToneLevel has been set.
			/// </summary>
			public bool WhisperToneLevelHasValue {
				get { return _WhisperToneLevelHasValue; }
			}



			/// <summary>
			/// Writes members in the same order the JSON constructor reads them, after whatever the
			/// base class adds. Each member's HasValue flag is passed along with its value, which
			/// lets the builder tell a never-set member apart from one set to null or default; a
			/// member that was never assigned stays unset however its field looks.
			/// </summary>
			protected override void AddMembers(JsonBuilder builder) {
				base.AddMembers(builder);

				// Nested contracts are written through SerializeDataContract, which keeps any
				// members of a subtype the field actually holds.
				builder.AddMember(_ConfigurationIdPropertyName, this._ConfigurationId, this._ConfigurationIdHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_CreatedDatePropertyName, this._CreatedDate, this._CreatedDateHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDateTime);
				// The list is serialised element by element with the same data-contract writer
				// used for single objects.
				builder.AddMember(_CustomAttributesPropertyName, this._CustomAttributes, this._CustomAttributesHasValue, JsonBuilderOptions.NotNullable, list0 => JsonBuilder.SerializeList<CustomAttributeDataContract>(list0, JsonBuilder.SerializeDataContract));
				builder.AddMember(_LastModifiedDatePropertyName, this._LastModifiedDate, this._LastModifiedDateHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDateTime);
				builder.AddMember(_NotesPropertyName, this._Notes, this._NotesHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeString);
				builder.AddMember(_AccessRightsPropertyName, this._AccessRights, this._AccessRightsHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_AdministrativeRightsPropertyName, this._AdministrativeRights, this._AdministrativeRightsHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_InteractionDisconnectedActionPropertyName, this._InteractionDisconnectedAction, this._InteractionDisconnectedActionHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_InteractionOfferingActionPropertyName, this._InteractionOfferingAction, this._InteractionOfferingActionHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_ParkedCallExtensionPropertyName, this._ParkedCallExtension, this._ParkedCallExtensionHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_ParkedCallTimeoutPropertyName, this._ParkedCallTimeout, this._ParkedCallTimeoutHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_ParkedChatExtensionPropertyName, this._ParkedChatExtension, this._ParkedChatExtensionHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_ParkedChatTimeoutPropertyName, this._ParkedChatTimeout, this._ParkedChatTimeoutHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_ParkedEmailExtensionPropertyName, this._ParkedEmailExtension, this._ParkedEmailExtensionHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_ParkedEmailTimeoutPropertyName, this._ParkedEmailTimeout, this._ParkedEmailTimeoutHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_ParkedGenericObjectExtensionPropertyName, this._ParkedGenericObjectExtension, this._ParkedGenericObjectExtensionHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_ParkedGenericObjectTimeoutPropertyName, this._ParkedGenericObjectTimeout, this._ParkedGenericObjectTimeoutHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				builder.AddMember(_SecurityRightsPropertyName, this._SecurityRights, this._SecurityRightsHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeDataContract);
				// The enum goes out through the same converter family that reads it in the
				// constructor, keeping the wire names symmetric in both directions.
				builder.AddMember(_WebClientFaxFormatPropertyName, this._WebClientFaxFormat, this._WebClientFaxFormatHasValue, JsonBuilderOptions.NotNullable, JsonSerializedEnumConverters.Serialize);
				builder.AddMember(_WhisperToneLevelPropertyName, this._WhisperToneLevel, this._WhisperToneLevelHasValue, JsonBuilderOptions.NotNullable, JsonBuilder.SerializeInt);
			}

			/// <summary>
			/// Creates a DefaultUserDataContract from a JSON string.
			/// </summary>
			public static DefaultUserDataContract CreateFromJson(string json) {
				// ParseObject only accepts an object root, so a JSON text whose top level is an
				// array or a scalar throws ArgumentException rather than producing a contract.
				return ConvertFromJson(JsonParser.ParseObject(json));
			}


			/// <summary>
			/// Converts a JSON dictionary to a DefaultUserDataContract
			///
			/// This method can be used to create a new instance of DefaultUserDataContract from the JSON object graph.
			/// </summary>
			public static DefaultUserDataContract ConvertFromJson(IDictionary<string, object> json) {
				// Looks for the type name the base library reads from the JSON object; a null
				// result means no subtype lookup is attempted.
				string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
				Func<IDictionary<string, Object>, DefaultUserDataContract> factory;
				// The factory only takes over when the JSON carries a type name that has been
				// registered; with no type name, an unknown one, or an empty registry (as declared
				// here) the base constructor below is used, so unregistered subtypes silently come
				// back as plain DefaultUserDataContract and lose their extra fields.
				if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
					return factory(json);
				}
				return new DefaultUserDataContract(json);
			}


			/// <summary>
			/// Registers a custom factory delegate for the given object type.
			///
			/// The delegate is called from ConvertFromJson when a json object with a matching __type value is found.
			/// </summary>
			public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, DefaultUserDataContract> factory) {
				// The indexer overwrites an earlier factory for the same type name instead of
				// throwing, so the last registration wins. The dictionary is static and shared by
				// every caller with no locking, so registrations should finish before any
				// concurrent ConvertFromJson calls begin.
				_SubtypeFactories[typeName] = factory;
			}


			/// <summary>
			/// Unset members print as "&lt;not set&gt;" instead of their field default, so the
			/// output separates a member never assigned from one assigned null; an assigned null
			/// prints through Convert.ToString as an empty string. Nested contracts and the list go
			/// through their own ToString, so a list shows only what List prints for itself, not
			/// its elements.
			/// </summary>
			public override string ToString() {
				return String.Format(
					"[DefaultUserDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccessRights='{5}', AdministrativeRights='{6}', InteractionDisconnectedAction='{7}', InteractionOfferingAction='{8}', ParkedCallExtension='{9}', ParkedCallTimeout='{10}', ParkedChatExtension='{11}', ParkedChatTimeout='{12}', ParkedEmailExtension='{13}', ParkedEmailTimeout='{14}', ParkedGenericObjectExtension='{15}', ParkedGenericObjectTimeout='{16}', SecurityRights='{17}', WebClientFaxFormat='{18}', WhisperToneLevel='{19}']",
					_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
					_CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>",
					_CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>",
					_LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>",
					_NotesHasValue ? Convert.ToString(_Notes) : "<not set>",
					_AccessRightsHasValue ? Convert.ToString(_AccessRights) : "<not set>",
					_AdministrativeRightsHasValue ? Convert.ToString(_AdministrativeRights) : "<not set>",
					_InteractionDisconnectedActionHasValue ? Convert.ToString(_InteractionDisconnectedAction) : "<not set>",
					_InteractionOfferingActionHasValue ? Convert.ToString(_InteractionOfferingAction) : "<not set>",
					_ParkedCallExtensionHasValue ? Convert.ToString(_ParkedCallExtension) : "<not set>",
					_ParkedCallTimeoutHasValue ? Convert.ToString(_ParkedCallTimeout) : "<not set>",
					_ParkedChatExtensionHasValue ? Convert.ToString(_ParkedChatExtension) : "<not set>",
					_ParkedChatTimeoutHasValue ? Convert.ToString(_ParkedChatTimeout) : "<not set>",
					_ParkedEmailExtensionHasValue ? Convert.ToString(_ParkedEmailExtension) : "<not set>",
					_ParkedEmailTimeoutHasValue ? Convert.ToString(_ParkedEmailTimeout) : "<not set>",
					_ParkedGenericObjectExtensionHasValue ? Convert.ToString(_ParkedGenericObjectExtension) : "<not set>",
					_ParkedGenericObjectTimeoutHasValue ? Convert.ToString(_ParkedGenericObjectTimeout) : "<not set>",
					_SecurityRightsHasValue ? Convert.ToString(_SecurityRights) : "<not set>",
					_WebClientFaxFormatHasValue ? Convert.ToString(_WebClientFaxFormat) : "<not set>",
					_WhisperToneLevelHasValue ? Convert.ToString(_WhisperToneLevel) : "<not set>");
			}
		}
}
