/*
 * Holds one interaction processor table record (a configuration id, created and last-modified
 * dates, custom attributes and notes) and converts it to and from JSON dictionaries. Each value
 * has a flag that its setter turns on, so a member that was never assigned can be told apart from
 * one assigned null. Reading goes through ConvertFromJson, which picks a registered subtype
 * factory or falls back to the protected constructor. That constructor fills each property through
 * its setter. Writing goes through AddMembers, which sends each value and its flag to the builder.
 * Both directions use the same key constants and the same Strict option.
 */
namespace PELMEDEX.ICWS.Configuration.System {
    
    
    
    public class InteractionProcessorTableDataContract : PELMEDEX.WebServices.Core.DataContractBase, IStandardProperties {
        /// <summary>
        /// Each value field is paired with a HasValue flag. Only the property setter writes the
        /// pair, and no member ever resets a flag to false.
        /// </summary>
        private PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract _ConfigurationId;

        private bool _ConfigurationIdHasValue;

        private global::System.Nullable<global::System.DateTime> _CreatedDate;

        private bool _CreatedDateHasValue;

        private global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract> _CustomAttributes;

        private bool _CustomAttributesHasValue;

        private global::System.Nullable<global::System.DateTime> _LastModifiedDate;

        private bool _LastModifiedDateHasValue;

        private string _Notes;

        private bool _NotesHasValue;

        /// <summary>
        /// The constructor reads these keys and AddMembers writes them, so renaming a constant
        /// changes the JSON key in both directions at once.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";

        private const string _CreatedDatePropertyName = "createdDate";

        private const string _CustomAttributesPropertyName = "customAttributes";

        private const string _LastModifiedDatePropertyName = "lastModifiedDate";

        private const string _NotesPropertyName = "notes";

        /// <summary>
        /// The registry is static, so it is shared by every caller in the process. It maps a type
        /// name found in incoming JSON to a factory that builds a more specific instance.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract>>();

        /// <summary>
        /// After this constructor every HasValue flag is false, so ToString reports every member as
        /// "&lt;not set&gt;" until a setter runs.
        /// </summary>
        public InteractionProcessorTableDataContract() {
        }

        /// <summary>
        /// This constructor is protected so that subtype factories can chain to it through
        /// base(json). The base class consumes the dictionary first, and then each member is
        /// offered to SetValue together with its key, its setter, its converter, the Strict option
        /// and this class name.
        /// </summary>
        protected InteractionProcessorTableDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json) {
            // The nested id object is converted through
            // ConfigurationIdDataContract.ConvertFromJson, so any subtype registered on that type
            // can be picked here.
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>(json, _ConfigurationIdPropertyName, ((global::System.Action<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>)(v => {
                    this.ConfigurationId = v;
                })), ((PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>)(o => {
                    return PELMEDEX.WebServices.Core.JsonConverters.ToObject<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>(o, PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract.ConvertFromJson);
                })), PELMEDEX.WebServices.Core.JsonBuilderOptions.Strict, "InteractionProcessorTableDataContract");
            // The setter is the assignment target, so whenever SetValue assigns a date,
            // CreatedDateHasValue also becomes true.
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Nullable<global::System.DateTime>>(json, _CreatedDatePropertyName, ((global::System.Action<global::System.Nullable<global::System.DateTime>>)(v => {
                    this.CreatedDate = v;
                })), ((PELMEDEX.WebServices.Core.Converter<global::System.Nullable<global::System.DateTime>>)(PELMEDEX.WebServices.Core.JsonConverters.ToNullableDateTime)), PELMEDEX.WebServices.Core.JsonBuilderOptions.Strict, "InteractionProcessorTableDataContract");
            // The list is built element by element. Each entry passes through
            // CustomAttributeDataContract.ConvertFromJson and so gets that type's own subtype
            // dispatch.
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>>(json, _CustomAttributesPropertyName, ((global::System.Action<global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>>)(v => {
                    this.CustomAttributes = v;
                })), ((PELMEDEX.WebServices.Core.Converter<global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>>)(o => {
                    return PELMEDEX.WebServices.Core.JsonConverters.ToList<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>(o, ((PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>)(o_0 => {
                        return PELMEDEX.WebServices.Core.JsonConverters.ToObject<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>(o_0, PELMEDEX.ICWS.Configuration.CustomAttributeDataContract.ConvertFromJson);
                    })));
                })), PELMEDEX.WebServices.Core.JsonBuilderOptions.Strict, "InteractionProcessorTableDataContract");
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Nullable<global::System.DateTime>>(json, _LastModifiedDatePropertyName, ((global::System.Action<global::System.Nullable<global::System.DateTime>>)(v => {
                    this.LastModifiedDate = v;
                })), ((PELMEDEX.WebServices.Core.Converter<global::System.Nullable<global::System.DateTime>>)(PELMEDEX.WebServices.Core.JsonConverters.ToNullableDateTime)), PELMEDEX.WebServices.Core.JsonBuilderOptions.Strict, "InteractionProcessorTableDataContract");
            // Notes uses the plain string converter, and the setter lambda flags NotesHasValue in
            // the same way as the other members.
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<string>(json, _NotesPropertyName, ((global::System.Action<string>)(v => {
                    this.Notes = v;
                })), ((PELMEDEX.WebServices.Core.Converter<string>)(PELMEDEX.WebServices.Core.JsonConverters.ToString)), PELMEDEX.WebServices.Core.JsonBuilderOptions.Strict, "InteractionProcessorTableDataContract");
        }

        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract ConfigurationId {
            get {
                return this._ConfigurationId;
            }
            // Assigning null still sets the flag. For example, Notes = null leaves NotesHasValue
            // true, and ToString then shows Notes='' rather than "<not set>".
            set {
                this._ConfigurationId = value;
                this._ConfigurationIdHasValue = true;
            }
        }

        /// <summary>
        /// This flag reports whether the setter has ever run, not whether the value is non-null.
        /// </summary>
        public bool ConfigurationIdHasValue {
            get {
                return this._ConfigurationIdHasValue;
            }
        }

        public global::System.Nullable<global::System.DateTime> CreatedDate {
            get {
                return this._CreatedDate;
            }
            set {
                this._CreatedDate = value;
                this._CreatedDateHasValue = true;
            }
        }

        public bool CreatedDateHasValue {
            get {
                return this._CreatedDateHasValue;
            }
        }

        public global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract> CustomAttributes {
            get {
                return this._CustomAttributes;
            }
            set {
                this._CustomAttributes = value;
                this._CustomAttributesHasValue = true;
            }
        }

        public bool CustomAttributesHasValue {
            get {
                return this._CustomAttributesHasValue;
            }
        }

        public global::System.Nullable<global::System.DateTime> LastModifiedDate {
            get {
                return this._LastModifiedDate;
            }
            set {
                this._LastModifiedDate = value;
                this._LastModifiedDateHasValue = true;
            }
        }

        public bool LastModifiedDateHasValue {
            get {
                return this._LastModifiedDateHasValue;
            }
        }

        public string Notes {
            get {
                return this._Notes;
            }
            set {
                this._Notes = value;
                this._NotesHasValue = true;
            }
        }

        public bool NotesHasValue {
            get {
                return this._NotesHasValue;
            }
        }

        /// <summary>
        /// Base members are added first, then each member in turn. Each value is passed with its
        /// flag, so the builder receives both "never set" and "set to null" as distinct inputs.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>(_ConfigurationIdPropertyName, this._ConfigurationId, this._ConfigurationIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Strict, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>);
            builder.AddMember<global::System.Nullable<global::System.DateTime>>(_CreatedDatePropertyName, this._CreatedDate, this._CreatedDateHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Strict, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
            // The list is serialized by SerializeList, which applies SerializeDataContract to each
            // CustomAttributeDataContract element.
            builder.AddMember<global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>>(_CustomAttributesPropertyName, this._CustomAttributes, this._CustomAttributesHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Strict, ((global::System.Func<global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>, string>)(list0 => {
                        return PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>);
                    })));
            builder.AddMember<global::System.Nullable<global::System.DateTime>>(_LastModifiedDatePropertyName, this._LastModifiedDate, this._LastModifiedDateHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Strict, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
            builder.AddMember<string>(_NotesPropertyName, this._Notes, this._NotesHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Strict, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
        }

        /// <summary>
        /// The text is parsed into a dictionary and passed to ConvertFromJson, so string input gets
        /// the same subtype dispatch as dictionary input.
        /// </summary>
        public static PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract CreateFromJson(string json) {
            return PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract.ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Chooses the concrete type. If the dictionary yields a type name and a factory is
        /// registered under it, that factory builds the result. An unregistered name or a null name
        /// falls through to a plain InteractionProcessorTableDataContract.
        /// </summary>
        public static PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract> theFunc;
            // A null name skips the lookup entirely, because Dictionary.TryGetValue would throw
            // ArgumentNullException on a null key.
            if ((typeName != null)) {
                if (PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract._SubtypeFactories.TryGetValue(typeName, out theFunc)) {
                    return theFunc(json);
                }
            }
            return new PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract(json);
        }

        /// <summary>
        /// The indexer assignment replaces any factory already registered under the same name. A
        /// null typeName throws ArgumentNullException. The change affects every later
        /// ConvertFromJson call in the process.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract> factory) {
            PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract._SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Unset members print "&lt;not set&gt;". Set members go through Convert.ToString, so a
        /// null value prints as empty quotes and a List prints its type name rather than its
        /// contents.
        /// </summary>
        public override string ToString() {
            return string.Format("[InteractionProcessorTableDataContract: ConfigurationId=\'{0}\', CreatedDate=\'{1}\', CustomAttributes=\'{2}\', LastModifiedDate=\'{3}\', Notes=\'{4}\']", 
                    ((this._ConfigurationIdHasValue ? global::System.Convert.ToString(this._ConfigurationId) : "<not set>")), 
                    ((this._CreatedDateHasValue ? global::System.Convert.ToString(this._CreatedDate) : "<not set>")), 
                    ((this._CustomAttributesHasValue ? global::System.Convert.ToString(this._CustomAttributes) : "<not set>")), 
                    ((this._LastModifiedDateHasValue ? global::System.Convert.ToString(this._LastModifiedDate) : "<not set>")), 
                    ((this._NotesHasValue ? global::System.Convert.ToString(this._Notes) : "<not set>")));
        }
    }
}
