namespace PELMEDEX.ICWS.Configuration {
    using System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    
    /// <summary>
    /// A data contract that represents information about the result of a resource update operation.
    /// </summary>
    public class UpdateOperationResultDataContract : PELMEDEX.WebServices.Core.DataContractBase, PELMEDEX.ICWS.Configuration.IUpdateOperationResult {
        
        private const string _IdPropertyName = "id";
        
        private const string _UriPropertyName = "uri";
        
        /// <summary>
        /// These three keys are used for both reading and writing, so the two directions stay in
        /// step.
        /// </summary>
        private const string _LicenseProblemsPropertyName = "licenseProblems";
        
        private string _Id;
        
        /// <summary>
        /// Each HasValue flag starts false and is set only by its property setter, even when the
        /// value assigned is null.
        /// </summary>
        private bool _IdHasValue;
        
        private global::System.Uri _Uri;
        
        private bool _UriHasValue;
        
        private global::System.Collections.Generic.List<LicenseErrorDataContract> _LicenseProblems;
        
        private bool _LicenseProblemsHasValue;
        
        /// <summary>
        /// Creates a new instance of the <see cref="UpdateOperationResultDataContract"/> class.
        /// </summary>
        public UpdateOperationResultDataContract() {
        }
        
        /// <summary>
        /// Constructs a new instance from a generic JSON object, for subclasses to
        /// be able to take advantage of conversion logic.
        /// </summary>
        protected UpdateOperationResultDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json) {
            // Id is read with JsonBuilderOptions.None, while Uri and LicenseProblems below use
            // IgnoreIfNull. Each option is repeated in AddMembers, and changing it on one side
            // only makes reading and writing disagree.
            json.SetValue<global::System.String>(_IdPropertyName, v => this.Id = v, JsonConverters.ToString, JsonBuilderOptions.None, "UpdateOperationResultDataContract");
            json.SetValue<global::System.Uri>(_UriPropertyName, v => this.Uri = v, (object value) => JsonConverters.ToUri(value), JsonBuilderOptions.IgnoreIfNull, "UpdateOperationResultDataContract");
            // Each licence problem is converted through LicenseErrorDataContract.ConvertFromJson,
            // so registered error subtypes survive inside the list.
            json.SetValue<global::System.Collections.Generic.List<LicenseErrorDataContract>>(_LicenseProblemsPropertyName, v => this.LicenseProblems = v, o0 => JsonConverters.ToList<LicenseErrorDataContract>(o0, o1 => JsonConverters.ToObject<LicenseErrorDataContract>(o1, PELMEDEX.ICWS.Configuration.LicenseErrorDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreIfNull, "UpdateOperationResultDataContract");
        }
        
        /// <summary>
        /// Gets or sets the identifier of the operation or resource.
        /// </summary>
        public string Id {
            get {
                return this._Id;
            }
            // Setting Id to null still counts as set and can no longer be told apart from an
            // explicit null.
            set {
                this._Id = value;
                this._IdHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets whether or not the <see cref="Id"/> property was set.
        /// </summary>
        public bool IdHasValue {
            get {
                return this._IdHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the URI associated with the operation or resource.
        /// </summary>
        public global::System.Uri Uri {
            get {
                return this._Uri;
            }
            set {
                this._Uri = value;
                this._UriHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets whether or not the <see cref="Uri"/> property was set.
        /// </summary>
        public bool UriHasValue {
            get {
                return this._UriHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets a list of license problems which prevented the operation from completing.
        /// </summary>
        public global::System.Collections.Generic.List<LicenseErrorDataContract> LicenseProblems {
            get {
                return this._LicenseProblems;
            }
            set {
                this._LicenseProblems = value;
                this._LicenseProblemsHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets whether or not the <see cref="LicenseProblems"/> property was set.
        /// </summary>
        public bool LicenseProblemsHasValue {
            get {
                return this._LicenseProblemsHasValue;
            }
        }
        
        /// <summary>
        /// Adds all member values to the serialization builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            // Base members are written first. The options passed here must match those used in the
            // reading constructor.
            base.AddMembers(builder);
            builder.AddMember<global::System.String>(_IdPropertyName, this._Id, this._IdHasValue, JsonBuilderOptions.None, data0 => JsonBuilder.SerializeString(data0));
            // Uri and LicenseProblems pass IgnoreIfNull, unlike Id, matching how they are read.
            builder.AddMember<global::System.Uri>(_UriPropertyName, this._Uri, this._UriHasValue, JsonBuilderOptions.IgnoreIfNull, value0 => JsonBuilder.SerializeUri(value0));
            builder.AddMember<global::System.Collections.Generic.List<LicenseErrorDataContract>>(_LicenseProblemsPropertyName, this._LicenseProblems, this._LicenseProblemsHasValue, JsonBuilderOptions.IgnoreIfNull, list0 => JsonBuilder.SerializeList<LicenseErrorDataContract>(list0, JsonBuilder.SerializeDataContract));
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="UpdateOperationResultDataContract"/> class from a JSON string.
        /// </summary>
        public static UpdateOperationResultDataContract CreateFromJson(string json) {
            return UpdateOperationResultDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="UpdateOperationResultDataContract"/> class from a JSON object.
        /// </summary>
        public static UpdateOperationResultDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            // A registered factory wins only when a type name is present and registered. Any other
            // case falls back to constructing this class.
            string type = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UpdateOperationResultDataContract> factory;
            if (((type != null) 
                        && (_SubtypeFactories.TryGetValue(type, out factory) == true))) {
                // The factory receives the unparsed dictionary and is responsible for reading
                // every member itself.
                return factory(json);
            }
            return new UpdateOperationResultDataContract(json);
        }
        
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UpdateOperationResultDataContract>> _SubtypeFactories = new Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UpdateOperationResultDataContract>>();
        
        /// <summary>
        /// This method registers a subtype with its factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UpdateOperationResultDataContract> factory) {
            // Re-registering a name overwrites the earlier factory. A null name throws from the
            // Dictionary indexer.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Formats an instance of the <see cref="UpdateOperationResultDataContract"/> class as a string.
        /// </summary>
        public override string ToString() {
            // Convert.ToString on the List shows its type name, not the individual licence
            // problems.
            return string.Format("[UpdateOperationResultDataContract: Id=\'{0}\', Uri=\'{1}\', LicenseProblems=\'{2}\']", ((this._IdHasValue == true) ? global::System.Convert.ToString(this._Id) : "<not set>"), ((this._UriHasValue == true) ? global::System.Convert.ToString(this._Uri) : "<not set>"), ((this._LicenseProblemsHasValue == true) ? global::System.Convert.ToString(this._LicenseProblems) : "<not set>"));
        }
    }
}
