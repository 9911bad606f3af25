/*
 * Holds four lists of skill settings (actual, effective and inherited values, plus the sources
 * they are inherited from) and moves them between JSON dictionaries and objects. Reading runs
 * CreateFromJson, then JsonParser.ParseObject, then ConvertFromJson. ConvertFromJson either uses a
 * registered subtype factory or falls back to the protected dictionary constructor, which routes
 * each key through a property setter. Each list is paired with a HasValue flag that its setter
 * raises, and both AddMembers and ToString read that flag. The subtype factory table is static
 * state shared by every caller.
 */
namespace PELMEDEX.ICWS.Configuration {
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Security;
    
    
    public class SkillSettingsPropertiesDataContract : DataContractBase {
        
        private const string _ActualValuePropertyName = "actualValue";
        
        private const string _EffectiveValuePropertyName = "effectiveValue";
        
        private const string _InheritedValuePropertyName = "inheritedValue";
        
        private const string _InheritedFromPropertyName = "inheritedFrom";
        
        #region Private Members
        
        #region Fields
        /// <summary>
        /// Each list field is paired with a flag that only its property setter turns on. Nothing in
        /// this class clears a flag, so once a member is set, even to null, it stays marked as set.
        /// </summary>
        private List<SkillSettingDataContract> _ActualValue;
        private bool _ActualValueHasValue;
        
        private List<SkillSettingDataContract> _EffectiveValue;
        private bool _EffectiveValueHasValue;
        
        private List<SkillSettingDataContract> _InheritedValue;
        private bool _InheritedValueHasValue;
        
        private List<InheritedSkillSettingDataContract> _InheritedFrom;
        private bool _InheritedFromHasValue;
        #endregion
        
        #endregion
        
        #region Public Members
        
        #region Constructors
        /// <summary>
        /// Leaves every flag false, so a fresh instance reports all four members as unset and
        /// ToString prints &lt;not set&gt; for each.
        /// </summary>
        public SkillSettingsPropertiesDataContract() {
        }
        #endregion
        
        #region Constructors
        /// <summary>
        /// Called by ConvertFromJson and open to subtype factories. The base constructor reads the
        /// same dictionary first, and then the four keys are read here.
        /// </summary>
        protected SkillSettingsPropertiesDataContract(IDictionary<string, object> json) : 
                base(json) {
            // When SetValue applies this key, each element is converted through
            // SkillSettingDataContract.ConvertFromJson, so subtypes registered on that class are
            // used inside the list. The list then lands through the ActualValue setter, which
            // raises its flag. The next three keys follow the same pattern, with InheritedFrom
            // using InheritedSkillSettingDataContract for its elements.
            json.SetValue(_ActualValuePropertyName, (List<SkillSettingDataContract> v) => ActualValue = v, (object o0) => JsonConverters.ToList(o0, (object o1) => JsonConverters.ToObject(o1, SkillSettingDataContract.ConvertFromJson)), JsonBuilderOptions.ReadOnly, "SkillSettingsPropertiesDataContract");
            json.SetValue(_EffectiveValuePropertyName, (List<SkillSettingDataContract> v) => EffectiveValue = v, (object o0) => JsonConverters.ToList(o0, (object o1) => JsonConverters.ToObject(o1, SkillSettingDataContract.ConvertFromJson)), JsonBuilderOptions.ReadOnly, "SkillSettingsPropertiesDataContract");
            json.SetValue(_InheritedValuePropertyName, (List<SkillSettingDataContract> v) => InheritedValue = v, (object o0) => JsonConverters.ToList(o0, (object o1) => JsonConverters.ToObject(o1, SkillSettingDataContract.ConvertFromJson)), JsonBuilderOptions.ReadOnly, "SkillSettingsPropertiesDataContract");
            json.SetValue(_InheritedFromPropertyName, (List<InheritedSkillSettingDataContract> v) => InheritedFrom = v, (object o0) => JsonConverters.ToList(o0, (object o1) => JsonConverters.ToObject(o1, InheritedSkillSettingDataContract.ConvertFromJson)), JsonBuilderOptions.ReadOnly, "SkillSettingsPropertiesDataContract");
        }
        #endregion
        
        #region Instance Methods
        
        /// <summary>
        /// Assigning any value, null included, sets _ActualValueHasValue to true. The getter
        /// returns the stored list itself, so editing it through the getter never touches the flag.
        /// </summary>
        public List<SkillSettingDataContract> ActualValue {
            get {
                return this._ActualValue;
            }
            set {
                this._ActualValue = value;
                this._ActualValueHasValue = true;
            }
        }
        
        public bool ActualValueHasValue {
            get {
                return this._ActualValueHasValue;
            }
        }
        
        public List<SkillSettingDataContract> EffectiveValue {
            get {
                return this._EffectiveValue;
            }
            set {
                this._EffectiveValue = value;
                this._EffectiveValueHasValue = true;
            }
        }
        
        public bool EffectiveValueHasValue {
            get {
                return this._EffectiveValueHasValue;
            }
        }
        
        public List<SkillSettingDataContract> InheritedValue {
            get {
                return this._InheritedValue;
            }
            set {
                this._InheritedValue = value;
                this._InheritedValueHasValue = true;
            }
        }
        
        public bool InheritedValueHasValue {
            get {
                return this._InheritedValueHasValue;
            }
        }
        
        public List<InheritedSkillSettingDataContract> InheritedFrom {
            get {
                return this._InheritedFrom;
            }
            set {
                this._InheritedFrom = value;
                this._InheritedFromHasValue = true;
            }
        }
        
        public bool InheritedFromHasValue {
            get {
                return this._InheritedFromHasValue;
            }
        }
        
        /// <summary>
        /// Base members are written first, then the four lists in a fixed order. Each list is
        /// passed with its HasValue flag and the ReadOnly option, and each element goes through
        /// JsonBuilder.SerializeDataContract.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember<List<SkillSettingDataContract>>(_ActualValuePropertyName, _ActualValue, _ActualValueHasValue, JsonBuilderOptions.ReadOnly, (List<SkillSettingDataContract> list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<List<SkillSettingDataContract>>(_EffectiveValuePropertyName, _EffectiveValue, _EffectiveValueHasValue, JsonBuilderOptions.ReadOnly, (List<SkillSettingDataContract> list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<List<SkillSettingDataContract>>(_InheritedValuePropertyName, _InheritedValue, _InheritedValueHasValue, JsonBuilderOptions.ReadOnly, (List<SkillSettingDataContract> list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<List<InheritedSkillSettingDataContract>>(_InheritedFromPropertyName, _InheritedFrom, _InheritedFromHasValue, JsonBuilderOptions.ReadOnly, (List<InheritedSkillSettingDataContract> list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        #endregion
        
        #region Object Creation
        /// <summary>
        /// Parses the text into a dictionary and hands it to ConvertFromJson, so subtype dispatch
        /// applies to string input too.
        /// </summary>
        public static SkillSettingsPropertiesDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Example: if json yields the type name "X" and RegisterSubtype("X", f) ran earlier,
        /// f(json) builds the result. If no name is present, or "X" was never registered, a plain
        /// SkillSettingsPropertiesDataContract is built. The lookup uses the dictionary's default
        /// case-sensitive comparison.
        /// </summary>
        public static SkillSettingsPropertiesDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeNameOrNull = json.GetTypeNameOrNull();
            if (((typeNameOrNull != null) 
                        && _SubtypeFactories.ContainsKey(typeNameOrNull))) {
                return _SubtypeFactories[typeNameOrNull](json);
            }
            return new SkillSettingsPropertiesDataContract(json);
        }
        
        /// <summary>
        /// Starts empty, so until something registers, every conversion yields the base class.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SkillSettingsPropertiesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SkillSettingsPropertiesDataContract>>();
        
        /// <summary>
        /// A second registration under the same name replaces the earlier factory instead of
        /// failing. A null typeName throws from the dictionary indexer.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SkillSettingsPropertiesDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        #endregion
        
        #region To String
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents the current object.
        /// </returns>
        public override string ToString() {
            // A slot shows "<not set>" only while its flag is false. For a set list,
            // Convert.ToString renders a List as its type name rather than its elements, and an
            // assigned null prints as empty quotes.
            return string.Format("[SkillSettingsPropertiesDataContract: ActualValue='{0}', EffectiveValue='{1}', InheritedValue='{2}', InheritedFrom='{3}']", (_ActualValueHasValue                     ? Convert.ToString(_ActualValue)                     : "<not set>"), (_EffectiveValueHasValue                     ? Convert.ToString(_EffectiveValue)                     : "<not set>"), (_InheritedValueHasValue                     ? Convert.ToString(_InheritedValue)                     : "<not set>"), (_InheritedFromHasValue                     ? Convert.ToString(_InheritedFrom)                     : "<not set>"));
        }
        #endregion
        
        #endregion
    }
}
