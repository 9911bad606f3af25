/*
 * Models a message that reports document changes as three optional lists: added and changed
 * document contracts, and removed strings. Parsing enters through CreateFromJson or
 * ConvertFromJson. These look up the JSON type name in a static table of subtype factories, and
 * fall back to the protected dictionary constructor when nothing matches. Serialization goes
 * through AddMembers. Each list has a HasValue flag that only its setter raises, so a list set to
 * null stays distinct from one never set. Subtypes must be registered before their JSON is parsed,
 * or the base type is built instead.
 */
namespace PELMEDEX.ICWS.Configuration.People {

    using PELMEDEX.WebServices.Core;
    using System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    
    
    public class ResponseManagementDocumentsMessageDataContract : PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract {
        
        private const string _AddedPropertyName = "added";
        
        private const string _ChangedPropertyName = "changed";
        
        private const string _RemovedPropertyName = "removed";
        
        /// <summary>
        /// Static table shared by every caller, keyed by type name. RegisterSubtype writes it
        /// through the indexer, so registering a name twice replaces the earlier factory.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ResponseManagementDocumentsMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ResponseManagementDocumentsMessageDataContract>>();
        
        private global::System.Collections.Generic.List<ResponseManagementDocumentDataContract> _Added;
        
        private bool _AddedHasValue;
        
        private global::System.Collections.Generic.List<ResponseManagementDocumentDataContract> _Changed;
        
        private bool _ChangedHasValue;
        
        private global::System.Collections.Generic.List<string> _Removed;
        
        private bool _RemovedHasValue;
        
        public ResponseManagementDocumentsMessageDataContract() {
            // The type URN is assigned only in the public constructor; the JSON constructor leaves
            // it to whatever base(json) does.
            this.__TypeValue = "urn:pelmedex.com:configuration.people:responseManagementDocumentsMessage";
        }
        
        /// <summary>
        /// Every key is read as Optional, and each delivered value is assigned through the public
        /// property setter. Any key that reaches its setter therefore marks the matching HasValue
        /// flag.
        /// </summary>
        protected ResponseManagementDocumentsMessageDataContract(IDictionary<string, object> json) : 
                base(json) {
            // Each element of the added list is converted by
            // ResponseManagementDocumentDataContract.ConvertFromJson. The changed list below uses
            // the same conversion, so both lists build the element objects that conversion
            // returns.
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<ResponseManagementDocumentDataContract>>(json, "added", delegate(global::System.Collections.Generic.List<ResponseManagementDocumentDataContract> v) {
                        this.Added = v;
                    }, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1, ResponseManagementDocumentDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResponseManagementDocumentsMessageDataContract");
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<ResponseManagementDocumentDataContract>>(json, "changed", delegate(global::System.Collections.Generic.List<ResponseManagementDocumentDataContract> v) {
                        this.Changed = v;
                    }, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1, ResponseManagementDocumentDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResponseManagementDocumentsMessageDataContract");
            // Removed entries are plain strings rather than document contracts, so each element
            // goes through JsonConverters.ToString instead of an object conversion.
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<string>>(json, "removed", delegate(global::System.Collections.Generic.List<string> v) {
                        this.Removed = v;
                    }, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResponseManagementDocumentsMessageDataContract");
        }
        
        public global::System.Collections.Generic.List<ResponseManagementDocumentDataContract> Added {
            get {
                return this._Added;
            }
            // The flag is raised even when value is null, and no member of this class lowers it
            // again. Once set, a property counts as set for AddMembers and ToString.
            set {
                this._Added = value;
                this._AddedHasValue = true;
            }
        }
        
        public bool AddedHasValue {
            get {
                return this._AddedHasValue;
            }
        }
        
        public global::System.Collections.Generic.List<ResponseManagementDocumentDataContract> Changed {
            get {
                return this._Changed;
            }
            set {
                this._Changed = value;
                this._ChangedHasValue = true;
            }
        }
        
        public bool ChangedHasValue {
            get {
                return this._ChangedHasValue;
            }
        }
        
        public global::System.Collections.Generic.List<string> Removed {
            get {
                return this._Removed;
            }
            set {
                this._Removed = value;
                this._RemovedHasValue = true;
            }
        }
        
        public bool RemovedHasValue {
            get {
                return this._RemovedHasValue;
            }
        }
        
        /// <summary>
        /// Base members are written first, then the three lists. Each list is passed with its
        /// HasValue flag and the Optional option, so the builder can tell an unset list from one
        /// set to null.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember("added", this._Added, this._AddedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
            builder.AddMember("changed", this._Changed, this._ChangedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
            builder.AddMember("removed", this._Removed, this._RemovedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
        }
        
        public static ResponseManagementDocumentsMessageDataContract CreateFromJson(string json) {
            // ParseObject requires the top level of the text to be a JSON object. A non-object root
            // throws ArgumentException here before any field is read.
            return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Worked case: if the JSON type name is "t" and "t" was registered, factory0 builds the
        /// subtype. If the name is null or unregistered, a plain
        /// ResponseManagementDocumentsMessageDataContract is returned.
        /// </summary>
        public static ResponseManagementDocumentsMessageDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ResponseManagementDocumentsMessageDataContract> factory0;
            if (((typeName != null) 
                        && _SubtypeFactories.TryGetValue(typeName, out factory0))) {
                return factory0(json);
            }
            return new ResponseManagementDocumentsMessageDataContract(json);
        }
        
        /// <summary>
        /// The factory goes into this class's table and is also passed to the base message class's
        /// RegisterSubtype. The base registration is accepted because the factory's return type
        /// derives from MultipleSubscriptionMessageDataContract.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ResponseManagementDocumentsMessageDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
            PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Convert.ToString of a List prints its type name rather than its items, because
        /// List&lt;T&gt; doesn't override ToString. A list that was set to null yields an empty
        /// string between the quotes. An unset list shows &lt;not set&gt;.
        /// </summary>
        public override string ToString() {
            return string.Format("[ResponseManagementDocumentsMessageDataContract: Added=\'{0}\', Changed=\'{1}\', Removed=\'{2}\']", (this._AddedHasValue ? global::System.Convert.ToString(this._Added) : "<not set>"), (this._ChangedHasValue ? global::System.Convert.ToString(this._Changed) : "<not set>"), (this._RemovedHasValue ? global::System.Convert.ToString(this._Removed) : "<not set>"));
        }
    }
}
