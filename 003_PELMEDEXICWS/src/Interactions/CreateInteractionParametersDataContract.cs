/*
 * Types the parameter objects for creating interactions and conferences, with a base type that
 * dispatches JSON to the right derived type. CreateInteractionParametersDataContract owns a
 * type-name table, filled in its static constructor with seven URNs, so its ConvertFromJson sends
 * an object tagged with the call-parameters URN to
 * CreateCallParametersDataContract.ConvertFromJson. Derived constructors first run the base
 * dictionary constructor, which reads additionalAttributes, and then read their own keys;
 * AddMembers writes in the same base-first order. CreateCallParametersDataContract registers
 * subtypes in its own table and in the base table, while CreateConferenceParametersDataContract
 * stands alone with an empty table of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions {
    public class CreateInteractionParametersDataContract : DataContractBase {
        /// <summary>
        /// Key name shared by the constructor and AddMembers.
        /// </summary>
        private const string _AdditionalAttributesPropertyName = "additionalAttributes";
        
        /// <summary>
        /// Filled in the static constructor, which runs before any static member is first used, so
        /// the seven built-in entries exist before any ConvertFromJson or RegisterSubtype call on
        /// this class.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, CreateInteractionParametersDataContract>> _SubtypeFactories;
        static CreateInteractionParametersDataContract() {
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CreateInteractionParametersDataContract>>();
            // Each entry forwards to the derived type's own ConvertFromJson, which then consults
            // that type's table, so dispatch can pass through more than one level.
            _SubtypeFactories["urn:pelmedex.com:interactions:createCallParameters"] = json => CreateCallParametersDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions:createGenericInteractionParameters"] = json => CreateGenericInteractionParametersDataContract.ConvertFromJson(json);
            // Keys for the Callback, Chat and Email namespaces use fully qualified type names; a
            // key must match the type name read from the JSON exactly for its factory to be
            // chosen.
            _SubtypeFactories["urn:pelmedex.com:interactions.callback:createCallbackResponseCallParameters"] = json => PELMEDEX.ICWS.Interactions.Callback.CreateCallbackResponseCallParametersDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.callback:createCallbackParameters"] = json => PELMEDEX.ICWS.Interactions.Callback.CreateCallbackParametersDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.chat:createChatParameters"] = json => PELMEDEX.ICWS.Interactions.Chat.CreateChatParametersDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.email:createEmailResponseParameters"] = json => PELMEDEX.ICWS.Interactions.Email.CreateEmailResponseParametersDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.email:createEmailParameters"] = json => PELMEDEX.ICWS.Interactions.Email.CreateEmailParametersDataContract.ConvertFromJson(json);
        }
        
        /// <summary>
        /// Constructor for derived types only.
        /// </summary>
        protected CreateInteractionParametersDataContract() { }
        
        /// <summary>
        /// Reads only additionalAttributes, so a derived constructor chaining here has that key
        /// filled before it reads its own.
        /// </summary>
        protected CreateInteractionParametersDataContract(IDictionary<string, object> json) : base(json) {
            // The attribute map is converted entry by entry with JsonConverters.ToString into a
            // Dictionary<string, string>.
            DictionaryExtensions.SetValue<Dictionary<string, string>>(json, _AdditionalAttributesPropertyName, v => { this.AdditionalAttributes = v; }, o => JsonConverters.ToDictionary<string>(o, JsonConverters.ToString), JsonBuilderOptions.OMIT_IF_NULL, "CreateInteractionParametersDataContract");
        }        
        
        private Dictionary<string, string> _AdditionalAttributes;
        public Dictionary<string, string> AdditionalAttributes { 
            get { 
                return _AdditionalAttributes; 
            } 
            set {
                _AdditionalAttributes = value;
                // Assigning null still sets the has-value marker, and nothing clears it
                // afterwards.
                _AdditionalAttributesHasValue = true;
            }
        }
        
        private bool _AdditionalAttributesHasValue;
        public bool AdditionalAttributesHasValue { 
            get { 
                return _AdditionalAttributesHasValue; 
            }
        }
        
        /// <summary>
        /// This method adds the class members. It is called by the
        /// ToJson method so derived-type instances only have to call
        /// this method once to get a complete JSON representation.
        /// 
        /// This method is protected virtual so it can be overridden
        /// by derived types that have additional members to add.
        /// 
        /// To add a member properly, call this method on your "super" 
        /// instance first before you add your own members.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Each dictionary value passes through JsonBuilder.SerializeString, mirroring the
            // per-entry ToString conversion in the constructor.
            builder.AddMember<Dictionary<string, string>>(_AdditionalAttributesPropertyName, _AdditionalAttributes, _AdditionalAttributesHasValue, JsonBuilderOptions.OMIT_IF_NULL, o => JsonBuilder.SerializeDictionary<string>(o, JsonBuilder.SerializeString));
        }
        
        public static CreateInteractionParametersDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static CreateInteractionParametersDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, CreateInteractionParametersDataContract> factory;
            // For the call-parameters URN, the result is whatever
            // CreateCallParametersDataContract.ConvertFromJson returns, typed here as the base
            // class; callers cast to reach Target and the other call fields.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }

            // An untagged object or an unknown type name yields an instance of this base class
            // itself, built through the protected constructor that outside code cannot call
            // directly.
            return new CreateInteractionParametersDataContract(json);
        }
        
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateInteractionParametersDataContract> factory) {
            // Overwrites any existing entry, including one of the seven built-in URNs, so a later
            // registration replaces the default factory for that name.
            _SubtypeFactories[typeName] = factory;
        }
        
        public override string ToString() {
            return string.Format(
                "[CreateInteractionParametersDataContract: AdditionalAttributes='{0}']", 
                _AdditionalAttributesHasValue ? Convert.ToString(_AdditionalAttributes) : "<not set>" );
        }
    }
    public class CreateCallParametersDataContract : CreateInteractionParametersDataContract {
        private const string _TargetPropertyName = "target";
        private const string _WorkgroupPropertyName = "workgroup";
        private const string _CallMadeStagePropertyName = "callMadeStage";
        private const string _AccountCodeIdPropertyName = "accountCodeId";
        private const string _NotesPropertyName = "notes";
        
        public CreateCallParametersDataContract() {
            // Uses the same URN that the base class's static table maps to this type; the two
            // strings must stay identical for base-class dispatch to reach this class.
            __TypeValue = "urn:pelmedex.com:interactions:createCallParameters";
        }
        
        /// <summary>
        /// base(json) runs first, so AdditionalAttributes is filled before target, workgroup,
        /// callMadeStage, accountCodeId and notes are read.
        /// </summary>
        protected CreateCallParametersDataContract(IDictionary<string, object> json) : base(json) {
            // target is the only member here passed OMIT_NOTHING, both on read and in AddMembers;
            // the other four use OMIT_IF_NULL.
            DictionaryExtensions.SetValue<string>(json, _TargetPropertyName, v => { this.Target = v; }, o => JsonConverters.ToString(o), JsonBuilderOptions.OMIT_NOTHING, "CreateCallParametersDataContract");
            DictionaryExtensions.SetValue<string>(json, _WorkgroupPropertyName, v => { this.Workgroup = v; }, o => JsonConverters.ToString(o), JsonBuilderOptions.OMIT_IF_NULL, "CreateCallParametersDataContract");
            // The stage value is converted by JsonSerializedEnumConverters rather than
            // JsonConverters, and AddMembers uses the matching Serialize call.
            DictionaryExtensions.SetValue<CallMadeStorageTypesDataContract>(json, _CallMadeStagePropertyName, v => { this.CallMadeStage = v; }, o => JsonSerializedEnumConverters.ToCallMadeStorageTypesDataContract(o), JsonBuilderOptions.OMIT_IF_NULL, "CreateCallParametersDataContract");
            DictionaryExtensions.SetValue<string>(json, _AccountCodeIdPropertyName, v => { this.AccountCodeId = v; }, o => JsonConverters.ToString(o), JsonBuilderOptions.OMIT_IF_NULL, "CreateCallParametersDataContract");
            DictionaryExtensions.SetValue<string>(json, _NotesPropertyName, v => { this.Notes = v; }, o => JsonConverters.ToString(o), JsonBuilderOptions.OMIT_IF_NULL, "CreateCallParametersDataContract");
        }        
        
        private string _Target;
        public string Target { 
            get { 
                return _Target; 
            } 
            set {
                _Target = value;
                // Like every setter here, this marks the field present even when the value is
                // null, and the marker is never reset.
                _TargetHasValue = true;
            }
        }
        
        private bool _TargetHasValue;
        public bool TargetHasValue { 
            get { 
                return _TargetHasValue; 
            }
        }
        
        private string _Workgroup;
        public string Workgroup { 
            get { 
                return _Workgroup; 
            } 
            set {
                _Workgroup = value;
                _WorkgroupHasValue = true;
            }
        }
        
        private bool _WorkgroupHasValue;
        public bool WorkgroupHasValue { 
            get { 
                return _WorkgroupHasValue; 
            }
        }
        
        private CallMadeStorageTypesDataContract _CallMadeStage;
        public CallMadeStorageTypesDataContract CallMadeStage { 
            get { 
                return _CallMadeStage; 
            } 
            set {
                _CallMadeStage = value;
                _CallMadeStageHasValue = true;
            }
        }
        
        private bool _CallMadeStageHasValue;
        public bool CallMadeStageHasValue { 
            get { 
                return _CallMadeStageHasValue; 
            }
        }
        
        private string _AccountCodeId;
        public string AccountCodeId { 
            get { 
                return _AccountCodeId; 
            } 
            set {
                _AccountCodeId = value;
                _AccountCodeIdHasValue = true;
            }
        }
        
        private bool _AccountCodeIdHasValue;
        public bool AccountCodeIdHasValue { 
            get { 
                return _AccountCodeIdHasValue; 
            }
        }
        
        private string _Notes;
        public string Notes { 
            get { 
                return _Notes; 
            } 
            set {
                _Notes = value;
                _NotesHasValue = true;
            }
        }
        
        private bool _NotesHasValue;
        public bool NotesHasValue { 
            get { 
                return _NotesHasValue; 
            }
        }
        
        /// <summary>
        /// This method adds the class members. It is called by the
        /// ToJson method so derived-type instances only have to call
        /// this method once to get a complete JSON representation.
        /// 
        /// This method is protected virtual so it can be overridden
        /// by derived types that have additional members to add.
        /// 
        /// To add a member properly, call this method on your "super" 
        /// instance first before you add your own members.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            // Output order is the base members including additionalAttributes, then target,
            // workgroup, callMadeStage, accountCodeId and notes.
            base.AddMembers(builder);
            builder.AddMember<string>(_TargetPropertyName, _Target, _TargetHasValue, JsonBuilderOptions.OMIT_NOTHING, o => JsonBuilder.SerializeString(o));
            builder.AddMember<string>(_WorkgroupPropertyName, _Workgroup, _WorkgroupHasValue, JsonBuilderOptions.OMIT_IF_NULL, o => JsonBuilder.SerializeString(o));
            builder.AddMember<CallMadeStorageTypesDataContract>(_CallMadeStagePropertyName, _CallMadeStage, _CallMadeStageHasValue, JsonBuilderOptions.OMIT_IF_NULL, o => JsonSerializedEnumConverters.Serialize(o));
            builder.AddMember<string>(_AccountCodeIdPropertyName, _AccountCodeId, _AccountCodeIdHasValue, JsonBuilderOptions.OMIT_IF_NULL, o => JsonBuilder.SerializeString(o));
            builder.AddMember<string>(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.OMIT_IF_NULL, o => JsonBuilder.SerializeString(o));
        }
        
        /// <summary>
        /// The new modifier hides the base static method;
        /// CreateCallParametersDataContract.CreateFromJson returns this type, while the base
        /// version returns the base type even for the same text.
        /// </summary>
        public static new CreateCallParametersDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static new CreateCallParametersDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, CreateCallParametersDataContract> factory;
            // Looks only in this class's table, not the base table, so the call-parameters URN
            // itself falls through to the constructor below unless it has been registered here.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }

            // Trace for an object tagged with the call-parameters URN that arrives through the
            // base ConvertFromJson: base table hit, this method called, own table miss, then this
            // constructor, which reads additionalAttributes and then the five call keys.
            return new CreateCallParametersDataContract(json);
        }
        
        /// <summary>
        /// A private table separate from the base class's table of the same name; the base class's
        /// methods keep using their own.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, CreateCallParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CreateCallParametersDataContract>>();
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateCallParametersDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
            // Adding the factory to the base table too lets
            // CreateInteractionParametersDataContract.ConvertFromJson reach the subtype directly
            // without passing through this class's ConvertFromJson.
            CreateInteractionParametersDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Reports only the five fields declared here; AdditionalAttributes from the base class is
        /// left out, and setting only Target = "x" gives Target='x' with the other four shown as
        /// &lt;not set&gt;.
        /// </summary>
        public override string ToString() {
            return string.Format(
                "[CreateCallParametersDataContract: Target='{0}', Workgroup='{1}', CallMadeStage='{2}', AccountCodeId='{3}', Notes='{4}']", 
                _TargetHasValue ? Convert.ToString(_Target) : "<not set>", 
                _WorkgroupHasValue ? Convert.ToString(_Workgroup) : "<not set>", 
                _CallMadeStageHasValue ? Convert.ToString(_CallMadeStage) : "<not set>", 
                _AccountCodeIdHasValue ? Convert.ToString(_AccountCodeId) : "<not set>", 
                _NotesHasValue ? Convert.ToString(_Notes) : "<not set>" );
        }
    }
    /// <summary>
    /// Derives directly from DataContractBase, not from CreateInteractionParametersDataContract, so
    /// neither the base URN table nor additionalAttributes applies to it.
    /// </summary>
    public class CreateConferenceParametersDataContract : DataContractBase {
        private const string _InteractionsPropertyName = "interactions";
        
        public CreateConferenceParametersDataContract() {
        }
        
        protected CreateConferenceParametersDataContract(IDictionary<string, object> json) : base(json) {
            // The interactions array is converted element by element with JsonConverters.ToString
            // into a List<string>.
            DictionaryExtensions.SetValue<List<string>>(json, _InteractionsPropertyName, v => { this.Interactions = v; }, o => JsonConverters.ToList<string>(o, JsonConverters.ToString), JsonBuilderOptions.OMIT_NOTHING, "CreateConferenceParametersDataContract");
        }        
        
        private List<string> _Interactions;
        public List<string> Interactions { 
            get { 
                return _Interactions; 
            } 
            set {
                _Interactions = value;
                _InteractionsHasValue = true;
            }
        }
        
        private bool _InteractionsHasValue;
        public bool InteractionsHasValue { 
            get { 
                return _InteractionsHasValue; 
            }
        }
        
        /// <summary>
        /// This method adds the class members. It is called by the
        /// ToJson method so derived-type instances only have to call
        /// this method once to get a complete JSON representation.
        /// 
        /// This method is protected virtual so it can be overridden
        /// by derived types that have additional members to add.
        /// 
        /// To add a member properly, call this method on your "super" 
        /// instance first before you add your own members.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Written with OMIT_NOTHING, as on read, with each element passed through
            // SerializeString.
            builder.AddMember<List<string>>(_InteractionsPropertyName, _Interactions, _InteractionsHasValue, JsonBuilderOptions.OMIT_NOTHING, o => JsonBuilder.SerializeList<string>(o, JsonBuilder.SerializeString));
        }
        
        public static CreateConferenceParametersDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static CreateConferenceParametersDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, CreateConferenceParametersDataContract> factory;
            // With an empty table, every input builds this class unless RegisterSubtype was called
            // first for the object's type name.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }

            return new CreateConferenceParametersDataContract(json);
        }
        
        /// <summary>
        /// Starts empty, with no built-in entries; only RegisterSubtype adds to it, and it is not
        /// linked to the base class's table.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, CreateConferenceParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CreateConferenceParametersDataContract>>();
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateConferenceParametersDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Convert.ToString on a List&lt;string&gt; gives the list's type name, not its elements,
        /// so this shows only whether Interactions was set.
        /// </summary>
        public override string ToString() {
            return string.Format(
                "[CreateConferenceParametersDataContract: Interactions='{0}']", 
                _InteractionsHasValue ? Convert.ToString(_Interactions) : "<not set>" );
        }
    }
}
