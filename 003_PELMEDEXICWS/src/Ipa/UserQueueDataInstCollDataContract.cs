using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa {
    
    /// <summary>
    /// JSON record for a listed user-queue setting; "items" holds item records that each carry one
    /// user-queue value.
    /// </summary>
    public class UserQueueDataInstCollDataContract : BaseDataInstCollDataContract, ISpgItemsForUserQueueColl {
        
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, UserQueueDataInstCollDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, UserQueueDataInstCollDataContract>>();
        
        private const String _ItemsPropertyName = "items";
        
        private List<UserQueueDataInstCollItemDataContract> _Items;
        /// <summary>
        /// Kept separate so an empty or null list that was assigned is still written, unlike a
        /// never-assigned one.
        /// </summary>
        private Boolean _ItemsHasValue;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserQueueDataInstCollDataContract"/> class.
        /// </summary>
        public UserQueueDataInstCollDataContract() {
            // Default construction sets this type name so the collection serializes as its
            // concrete type.
            this.__TypeValue = "urn:pelmedex.com:ipa:userQueueDataInstColl";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserQueueDataInstCollDataContract"/> class.
        /// </summary>
        /// <param name="json">
        /// Dictionary of JSON values
        /// </param>
        /// <exception cref="System.InvalidOperationException">
        /// '__type' property is missing or not set to a valid subtype name for UserQueueDataInstCollDataContract.
        /// </exception>
        protected UserQueueDataInstCollDataContract(IDictionary<String, Object> json) : 
                base(json) {
            // Each element is converted with the item type's ConvertFromJson, so registered item
            // subtypes are honoured per element.
            DictionaryExtensions.SetValue<List<UserQueueDataInstCollItemDataContract>>(json, _ItemsPropertyName, (List<UserQueueDataInstCollItemDataContract> v) => {
                        this.Items = v;
                    }, (Object o0) => {
                        return JsonConverters.ToList<UserQueueDataInstCollItemDataContract>(o0, (Object o1) => {
                                    return JsonConverters.ToObject<UserQueueDataInstCollItemDataContract>(o1, UserQueueDataInstCollItemDataContract.ConvertFromJson);
                                });
                    }, JsonBuilderOptions.MayBeOmitted, "UserQueueDataInstCollDataContract");
        }
        
        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        public List<UserQueueDataInstCollItemDataContract> Items {
            get {
                return this._Items;
            }
            // The list is stored by reference; later edits to it show up in serialization.
            set {
                this._Items = value;
                this._ItemsHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the items have been set.
        /// </summary>
        public Boolean ItemsHasValue {
            get {
                return this._ItemsHasValue;
            }
        }
        
        /// <summary>
        /// Builds with members for the <see cref="UserQueueDataInstCollDataContract"/> class.
        /// </summary>
        /// <param name="builder">
        /// JSON string container builder.
        /// </param>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Items are serialized in list order, each as a full data contract including its own
            // type name.
            builder.AddMember<List<UserQueueDataInstCollItemDataContract>>(_ItemsPropertyName, this._Items, this._ItemsHasValue, JsonBuilderOptions.MayBeOmitted, (List<UserQueueDataInstCollItemDataContract> list0) => {
                        return JsonBuilder.SerializeList<UserQueueDataInstCollItemDataContract>(list0, (UserQueueDataInstCollItemDataContract v) => {
                                    return JsonBuilder.SerializeDataContract(v);
                                });
                    });
        }
        
        /// <summary>
        /// Creates an instance of the <see cref="UserQueueDataInstCollDataContract"/> class from a JSON string.
        /// </summary>
        /// <param name="json">
        /// JSON string
        /// </param>
        /// <returns>
        /// An instance of UserQueueDataInstCollDataContract.
        /// </returns>
        public static UserQueueDataInstCollDataContract CreateFromJson(String json) {
            Object parsedObject;
            parsedObject = JsonParser.ParseObject(json);
            return ConvertFromJson(((IDictionary<String, Object>)(parsedObject)));
        }
        
        /// <summary>
        /// Converts a dictionary of JSON values to an instance of <see cref="UserQueueDataInstCollDataContract"/>.
        /// </summary>
        /// <param name="json">
        /// Dictionary of JSON values.
        /// </param>
        /// <returns>
        /// An instance of the <see cref="UserQueueDataInstCollDataContract"/> class.
        /// </returns>
        public new static UserQueueDataInstCollDataContract ConvertFromJson(IDictionary<String, Object> json) {
            String typeName;
            Func<IDictionary<String, Object>, UserQueueDataInstCollDataContract> factory;
            typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            // No match means a plain collection instance, so an unregistered subtype name is not
            // rejected here.
            if (((typeName != null) 
                        && _SubtypeFactories.TryGetValue(typeName, out factory))) {
                return factory(json);
            }
            return new UserQueueDataInstCollDataContract(json);
        }
        
        /// <summary>
        /// Registers a subtype factory method for a subtype type name.
        /// </summary>
        /// <param name="typeName">
        /// Subtype type name.
        /// </param>
        /// <param name="factory">
        /// Subtype factory method.
        /// </param>
        public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, UserQueueDataInstCollDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
            // Forwarded to the base registry so parsing via the base collection type reaches this
            // subtype.
            BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Returns a string representation of the UserQueueDataInstCollDataContract class.
        /// </summary>
        /// <returns>
        /// The string representation for the UserQueueDataInstCollDataContract class.
        /// </returns>
        public override String ToString() {
            // Convert.ToString on the list prints its type name, not the item contents.
            return String.Format("[UserQueueDataInstCollDataContract: Items=\'{0}\']", (this._ItemsHasValue ? Convert.ToString(this._Items) : "<not set>"));
        }
    }
}
