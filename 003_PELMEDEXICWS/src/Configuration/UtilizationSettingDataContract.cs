namespace PELMEDEX.ICWS.Configuration {
    using System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    
    /// <summary>
    /// A data contract that represents the configuration of a utilization setting.
    /// </summary>
    public class UtilizationSettingDataContract : PELMEDEX.WebServices.Core.DataContractBase {
        
        private const string _MediaTypePropertyName = "mediaType";
        
        private const string _UtilizationPropertyName = "utilization";
        
        /// <summary>
        /// The keys are used both when reading and when writing, so a rename affects both.
        /// </summary>
        private const string _MaxAssignablePropertyName = "maxAssignable";
        
        /// <summary>
        /// Until set, this holds the enum's default value, so MediaTypeHasValue is the only way to
        /// know whether a media type was given.
        /// </summary>
        private MediaTypeDataContract _MediaType;
        
        private bool _MediaTypeHasValue;
        
        /// <summary>
        /// Unset ints read as 0, the same as an explicit 0. For example, Utilization = 0 sets the
        /// flag, whereas a new instance holds 0 with the flag false.
        /// </summary>
        private int _Utilization;
        
        private bool _UtilizationHasValue;
        
        private int _MaxAssignable;
        
        private bool _MaxAssignableHasValue;
        
        /// <summary>
        /// Creates a new instance of the <see cref="UtilizationSettingDataContract"/> class.
        /// </summary>
        public UtilizationSettingDataContract() {
        }
        
        /// <summary>
        /// Constructs a new instance from a generic JSON object, for subclasses to
        /// be able to take advantage of conversion logic.
        /// </summary>
        protected UtilizationSettingDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json) {
            // The media type goes through the enum converter in JsonSerializedEnumConverters,
            // which must stay paired with JsonSerializedEnumConverters.Serialize in AddMembers.
            json.SetValue<MediaTypeDataContract>(_MediaTypePropertyName, v => this.MediaType = v, PELMEDEX.ICWS.Configuration.JsonSerializedEnumConverters.ToMediaTypeDataContract, JsonBuilderOptions.None, "UtilizationSettingDataContract");
            // Both ints are converted with JsonConverters.ToInt32, so JSON values must fit in an
            // Int32.
            json.SetValue<global::System.Int32>(_UtilizationPropertyName, v => this.Utilization = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "UtilizationSettingDataContract");
            json.SetValue<global::System.Int32>(_MaxAssignablePropertyName, v => this.MaxAssignable = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "UtilizationSettingDataContract");
        }
        
        /// <summary>
        /// Gets or sets the media type associated with the utilization setting.
        /// </summary>
        public MediaTypeDataContract MediaType {
            get {
                return this._MediaType;
            }
            set {
                this._MediaType = value;
                this._MediaTypeHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets whether or not the <see cref="MediaType"/> property was set.
        /// </summary>
        public bool MediaTypeHasValue {
            get {
                return this._MediaTypeHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the maximum utilization percentage.
        /// </summary>
        public int Utilization {
            get {
                return this._Utilization;
            }
            // No range check is made here, so any int, including a negative one, is stored and
            // marked as set.
            set {
                this._Utilization = value;
                this._UtilizationHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets whether or not the <see cref="Utilization"/> property was set.
        /// </summary>
        public bool UtilizationHasValue {
            get {
                return this._UtilizationHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the maximum assignable interactions for the media type setting.
        /// </summary>
        public int MaxAssignable {
            get {
                return this._MaxAssignable;
            }
            // Like Utilization, this setter accepts any int without checking it against anything.
            set {
                this._MaxAssignable = value;
                this._MaxAssignableHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets whether or not the <see cref="MaxAssignable"/> property was set.
        /// </summary>
        public bool MaxAssignableHasValue {
            get {
                return this._MaxAssignableHasValue;
            }
        }
        
        /// <summary>
        /// Adds all member values to the serialization builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            // Base members are written first. Each member passes its HasValue flag so the builder
            // can tell an unset 0 from an explicit 0.
            base.AddMembers(builder);
            // Serialization goes through the same enum converter family used when reading, so
            // names round-trip.
            builder.AddMember<MediaTypeDataContract>(_MediaTypePropertyName, this._MediaType, this._MediaTypeHasValue, JsonBuilderOptions.None, data0 => JsonSerializedEnumConverters.Serialize(data0));
            builder.AddMember<global::System.Int32>(_UtilizationPropertyName, this._Utilization, this._UtilizationHasValue, JsonBuilderOptions.None, data1 => JsonBuilder.SerializeInt(data1));
            builder.AddMember<global::System.Int32>(_MaxAssignablePropertyName, this._MaxAssignable, this._MaxAssignableHasValue, JsonBuilderOptions.None, data2 => JsonBuilder.SerializeInt(data2));
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="UtilizationSettingDataContract"/> class from a JSON string.
        /// </summary>
        public static UtilizationSettingDataContract CreateFromJson(string json) {
            return UtilizationSettingDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="UtilizationSettingDataContract"/> class from a JSON object.
        /// </summary>
        public static UtilizationSettingDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            // A subtype factory is used only when the type name is present and registered.
            // Otherwise this base type is built.
            string type = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UtilizationSettingDataContract> factory;
            if (((type != null) 
                        && (_SubtypeFactories.TryGetValue(type, out factory) == true))) {
                return factory(json);
            }
            return new UtilizationSettingDataContract(json);
        }
        
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UtilizationSettingDataContract>> _SubtypeFactories = new Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UtilizationSettingDataContract>>();
        
        /// <summary>
        /// This method registers a subtype with its factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UtilizationSettingDataContract> factory) {
            // A duplicate name replaces the earlier factory. A null name throws
            // ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Formats an instance of the <see cref="UtilizationSettingDataContract"/> class as a string.
        /// </summary>
        public override string ToString() {
            // Unset fields print as "<not set>" rather than their default of 0 or the first enum
            // value, so the output shows which values were actually assigned.
            return string.Format("[UtilizationSettingDataContract: MediaType=\'{0}\', Utilization=\'{1}\', MaxAssignable=\'{2}\']", ((this._MediaTypeHasValue == true) ? global::System.Convert.ToString(this._MediaType) : "<not set>"), ((this._UtilizationHasValue == true) ? global::System.Convert.ToString(this._Utilization) : "<not set>"), ((this._MaxAssignableHasValue == true) ? global::System.Convert.ToString(this._MaxAssignable) : "<not set>"));
        }
    }
}
