namespace PELMEDEX.ICWS.Configuration {
    using System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    
    /// <summary>
    /// A data contract that represents the result of a time zone request.
    /// </summary>
    public class TimeZonesResultDataContract : PELMEDEX.WebServices.Core.DataContractBase {
        
        /// <summary>
        /// The JSON key is shared by the reading constructor and AddMembers, so renaming it changes
        /// both directions at once.
        /// </summary>
        private const string _TimeZonesPropertyName = "timeZones";
        
        private global::System.Collections.Generic.List<TimeZonesEntryDataContract> _TimeZones;
        
        /// <summary>
        /// Stays false until the TimeZones setter runs, so an unset list and a list set to null can
        /// be told apart.
        /// </summary>
        private bool _TimeZonesHasValue;
        
        /// <summary>
        /// Creates a new instance of the <see cref="TimeZonesResultDataContract"/> class.
        /// </summary>
        public TimeZonesResultDataContract() {
        }
        
        /// <summary>
        /// Constructs a new instance from a generic JSON object, for subclasses to
        /// be able to take advantage of conversion logic.
        /// </summary>
        protected TimeZonesResultDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json) {
            // The base constructor has already read the inherited members before this line runs.
            // Each list element goes through TimeZonesEntryDataContract.ConvertFromJson, so
            // registered entry subtypes are honoured inside the list.
            json.SetValue<global::System.Collections.Generic.List<TimeZonesEntryDataContract>>(_TimeZonesPropertyName, v => this.TimeZones = v, o0 => JsonConverters.ToList<TimeZonesEntryDataContract>(o0, o1 => JsonConverters.ToObject<TimeZonesEntryDataContract>(o1, PELMEDEX.ICWS.Configuration.TimeZonesEntryDataContract.ConvertFromJson)), JsonBuilderOptions.None, "TimeZonesResultDataContract");
        }
        
        /// <summary>
        /// Gets or sets the available time zones.
        /// </summary>
        public global::System.Collections.Generic.List<TimeZonesEntryDataContract> TimeZones {
            get {
                return this._TimeZones;
            }
            // Any assignment marks the property as set, including null, and nothing clears the
            // flag again.
            set {
                this._TimeZones = value;
                this._TimeZonesHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets whether or not the <see cref="TimeZones"/> property was set.
        /// </summary>
        public bool TimeZonesHasValue {
            get {
                return this._TimeZonesHasValue;
            }
        }
        
        /// <summary>
        /// Adds all member values to the serialization builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            // Base members are added first, so inherited keys come before this class's own keys in
            // the output.
            base.AddMembers(builder);
            // The set flag goes along with the value so the builder can tell an unset list from
            // one set to null.
            builder.AddMember<global::System.Collections.Generic.List<TimeZonesEntryDataContract>>(_TimeZonesPropertyName, this._TimeZones, this._TimeZonesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<TimeZonesEntryDataContract>(list0, JsonBuilder.SerializeDataContract));
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="TimeZonesResultDataContract"/> class from a JSON string.
        /// </summary>
        public static TimeZonesResultDataContract CreateFromJson(string json) {
            return TimeZonesResultDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="TimeZonesResultDataContract"/> class from a JSON object.
        /// </summary>
        public static TimeZonesResultDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            // A registered factory is used only when the object names a type and that name was
            // registered. Otherwise, including when the type name is missing, the base class is
            // built.
            string type = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimeZonesResultDataContract> factory;
            if (((type != null) 
                        && (_SubtypeFactories.TryGetValue(type, out factory) == true))) {
                // The factory gets the same dictionary, so a subtype constructor can chain to the
                // protected constructor and reuse its conversion.
                return factory(json);
            }
            return new TimeZonesResultDataContract(json);
        }
        
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimeZonesResultDataContract>> _SubtypeFactories = new Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimeZonesResultDataContract>>();
        
        /// <summary>
        /// This method registers a subtype with its factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimeZonesResultDataContract> factory) {
            // A later registration under the same name replaces the earlier one. A null name makes
            // the Dictionary indexer throw ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Formats an instance of the <see cref="TimeZonesResultDataContract"/> class as a string.
        /// </summary>
        public override string ToString() {
            // List<T> does not override ToString, so this shows the list's type name rather than
            // its entries.
            return string.Format("[TimeZonesResultDataContract: TimeZones=\'{0}\']", ((this._TimeZonesHasValue == true) ? global::System.Convert.ToString(this._TimeZones) : "<not set>"));
        }
    }
}
