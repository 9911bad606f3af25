namespace PELMEDEX.ICWS.Configuration
{
    /// <summary>
    /// A data contract for the *UtilizationSettingsProperties* type.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class UtilizationSettingsPropertiesDataContract : global::PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// These names are the JSON keys read by the constructor; AddMembers repeats the same keys
        /// as literals, so a rename must change both places or a round trip loses the field.
        /// </summary>
        private const string _ActualValuePropertyName = "actualValue";
        private const string _EffectiveValuePropertyName = "effectiveValue";
        private const string _InheritedValuePropertyName = "inheritedValue";
        private const string _InheritedFromPropertyName = "inheritedFrom";

        /// <summary>
        /// One registry per closed type, shared by every caller in the process; a plain Dictionary,
        /// so registration is expected to finish before concurrent parsing begins.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UtilizationSettingsPropertiesDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UtilizationSettingsPropertiesDataContract>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UtilizationSettingsPropertiesDataContract"/> class.
        /// </summary>
        public UtilizationSettingsPropertiesDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UtilizationSettingsPropertiesDataContract"/> class.
        /// </summary>
        /// <param name="json">The JSON representation to use to populate the object. This parameter cannot be <c>null</c>.</param>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals")]
        protected UtilizationSettingsPropertiesDataContract(
            global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // Each setter delegate is created once and handed to SetValue, which decides whether
            // to invoke it; a key absent from the JSON leaves the property untouched and its
            // HasValue flag false.
            global::System.Action<global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>> action0 = null;
            global::System.Action<global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>> action1 = null;
            global::System.Action<global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>> action2 = null;
            global::System.Action<global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.InheritedUtilizationSettingDataContract>> action3 = null;

            var jsonDictionary = json;

            // The same local is reused for every key, so each SetValue call must follow the
            // assignment of its own key name.
            string propertyName = _ActualValuePropertyName;
            if (action0 == null) action0 = v => this.ActualValue = v;
            // Each element of the array is converted through
            // UtilizationSettingDataContract.ConvertFromJson, so an element that names a
            // registered subtype becomes that subtype inside the list.
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>>(jsonDictionary, propertyName, action0, o0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>(o0, o1 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>(o1, global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract.ConvertFromJson)), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, typeof(UtilizationSettingsPropertiesDataContract).Name);

            propertyName = _EffectiveValuePropertyName;
            if (action1 == null) action1 = v => this.EffectiveValue = v;
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>>(jsonDictionary, propertyName, action1, o0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>(o0, o1 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>(o1, global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract.ConvertFromJson)), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, typeof(UtilizationSettingsPropertiesDataContract).Name);

            propertyName = _InheritedValuePropertyName;
            if (action2 == null) action2 = v => this.InheritedValue = v;
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>>(jsonDictionary, propertyName, action2, o0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>(o0, o1 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>(o1, global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract.ConvertFromJson)), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, typeof(UtilizationSettingsPropertiesDataContract).Name);

            // InheritedFrom holds a different element type from the three value lists, so its
            // converter must stay InheritedUtilizationSettingDataContract.ConvertFromJson.
            propertyName = _InheritedFromPropertyName;
            if (action3 == null) action3 = v => this.InheritedFrom = v;
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.InheritedUtilizationSettingDataContract>>(jsonDictionary, propertyName, action3, o0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList<global::PELMEDEX.ICWS.Configuration.InheritedUtilizationSettingDataContract>(o0, o1 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject<global::PELMEDEX.ICWS.Configuration.InheritedUtilizationSettingDataContract>(o1, global::PELMEDEX.ICWS.Configuration.InheritedUtilizationSettingDataContract.ConvertFromJson)), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, typeof(UtilizationSettingsPropertiesDataContract).Name);
        }
        
        /// <summary>
        /// Gets the actual value property is active actual value property setting
        /// </summary>
        public global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract> ActualValue
        {
            get
            {
                return this._ActualValue;
            }
            // Assigning any value, null included, marks the property as set; there is no way to
            // clear the flag again, so an explicit null is still emitted by AddMembers.
            set
            {
                this._ActualValue = value;
                this._ActualValueHasValue = true;
            }
        }
        /// <summary>
        /// A HasValue flag separates a property that was never supplied from one supplied as null
        /// or empty; serialization and ToString both depend on that difference.
        /// </summary>
        private bool _ActualValueHasValue = false;
        private global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract> _ActualValue;
        
        /// <summary>
        /// Gets a value indicating whether the ActualValue property has been set.
        /// </summary>
        public bool ActualValueHasValue
        {
            get
            {
                return this._ActualValueHasValue;
            }
        }
        
        /// <summary>
        /// Gets the effective value of the property inclusive of actual and inherited.
        /// </summary>
        public global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract> EffectiveValue
        {
            // The effective list is stored exactly as received; nothing here computes it from
            // ActualValue and InheritedValue, so changing those does not update it.
            get
            {
                return this._EffectiveValue;
            }
            set
            {
                this._EffectiveValue = value;
                this._EffectiveValueHasValue = true;
            }
        }
        private bool _EffectiveValueHasValue = false;
        private global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract> _EffectiveValue;
        
        /// <summary>
        /// Gets a value indicating whether the EffectiveValue property has been set.
        /// </summary>
        public bool EffectiveValueHasValue
        {
            get
            {
                return this._EffectiveValueHasValue;
            }
        }
        
        /// <summary>
        /// Gets the inherited value property is active inherited value property setting
        /// </summary>
        public global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract> InheritedValue
        {
            get
            {
                return this._InheritedValue;
            }
            set
            {
                this._InheritedValue = value;
                this._InheritedValueHasValue = true;
            }
        }
        private bool _InheritedValueHasValue = false;
        private global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract> _InheritedValue;
        
        /// <summary>
        /// Gets a value indicating whether the InheritedValue property has been set.
        /// </summary>
        public bool InheritedValueHasValue
        {
            get
            {
                return this._InheritedValueHasValue;
            }
        }
        
        /// <summary>
        /// Gets the inherited from a list of contributing inherited value sources of the effective value.
        /// </summary>
        public global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.InheritedUtilizationSettingDataContract> InheritedFrom
        {
            get
            {
                return this._InheritedFrom;
            }
            set
            {
                this._InheritedFrom = value;
                this._InheritedFromHasValue = true;
            }
        }
        private bool _InheritedFromHasValue = false;
        private global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.InheritedUtilizationSettingDataContract> _InheritedFrom;
        
        /// <summary>
        /// Gets a value indicating whether the InheritedFrom property has been set.
        /// </summary>
        public bool InheritedFromHasValue
        {
            get
            {
                return this._InheritedFromHasValue;
            }
        }
        
        /// <summary>
        /// Serializes this data contract.
        /// </summary>
        /// <param name="builder">The JSON builder to use to build the JSON object.</param>
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            // Base members are written first, so keys defined by the base class come before this
            // type's keys in the output object.
            base.AddMembers(builder);
            // The HasValue argument keeps unset properties out of the JSON altogether, which lets
            // a partial update send only the fields a caller assigned.
            builder.AddMember<global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>>(@"actualValue", this.ActualValue, this.ActualValueHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>(list0, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
            builder.AddMember<global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>>(@"effectiveValue", this.EffectiveValue, this.EffectiveValueHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>(list0, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
            builder.AddMember<global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>>(@"inheritedValue", this.InheritedValue, this.InheritedValueHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<global::PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>(list0, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
            builder.AddMember<global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.InheritedUtilizationSettingDataContract>>(@"inheritedFrom", this.InheritedFrom, this.InheritedFromHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<global::PELMEDEX.ICWS.Configuration.InheritedUtilizationSettingDataContract>(list0, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Parses the specified JSON string and returns the corresponding data contract.
        /// </summary>
        /// <param name="json">The JSON string to be parsed. This parameter cannot be <c>null</c>.</param>
        /// <returns>The corresponding data contract.</returns>
        public static UtilizationSettingsPropertiesDataContract CreateFromJson(string json)
        {
            // ParseObject requires the top-level JSON to be an object; an array or scalar at the
            // root throws ArgumentException here before any field is read.
            return global::PELMEDEX.ICWS.Configuration.UtilizationSettingsPropertiesDataContract.ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the specified JSON to the Data Contract.
        /// </summary>
        /// <param name="json">The JSON object to be converted. This parameter cannot be <c>null</c>.</param>
        /// <returns>The corresponding data contract, created by a registered subtype factory when the JSON names one.</returns>
        public static UtilizationSettingsPropertiesDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            // Dispatch happens only when the JSON carries a type name and a factory is registered
            // under exactly that name; otherwise this base type is built, so an unregistered
            // subtype silently loses its extra fields.
            var typeName = global::PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            if (typeName != null)
            {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UtilizationSettingsPropertiesDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    // The factory receives the whole dictionary and is responsible for building
                    // the subtype, normally by calling a protected constructor that chains to this
                    // one.
                    return factory(json);
                }
            }
            return new UtilizationSettingsPropertiesDataContract(json);
        }
        
        /// <summary>
        /// Registers a factory for the corresponding data contract based on a type name.
        /// </summary>
        /// <param name="typeName">The name of the type to use the specified factory to create.</param>
        /// <param name="factory">The factory method used to create <see cref="UtilizationSettingsPropertiesDataContract"/> objects.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UtilizationSettingsPropertiesDataContract> factory)
        {
            // Uses the indexer rather than Add, so registering the same name again replaces the
            // earlier factory instead of throwing.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a human-readable string representation of this data contract.
        /// </summary>
        /// <returns>Returns a human-readable string representation of this data contract.</returns>
        public override string ToString()
        {
            // A list formats as its type name through Convert.ToString, not as its elements, so
            // this text shows which properties are set rather than their contents.
            return string.Format("[UtilizationSettingsPropertiesDataContract: ActualValue='{0}', EffectiveValue='{1}', InheritedValue='{2}', InheritedFrom='{3}']", this._ActualValueHasValue ? global::System.Convert.ToString(this._ActualValue) : "<not set>", this._EffectiveValueHasValue ? global::System.Convert.ToString(this._EffectiveValue) : "<not set>", this._InheritedValueHasValue ? global::System.Convert.ToString(this._InheritedValue) : "<not set>", this._InheritedFromHasValue ? global::System.Convert.ToString(this._InheritedFrom) : "<not set>");
        }
    }
}
