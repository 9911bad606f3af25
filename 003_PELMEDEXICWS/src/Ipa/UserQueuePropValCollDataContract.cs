using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Multi-valued form of a user-queue property value. It holds the list of collection items, and
    /// the list is written out only once it has been assigned.
    /// </summary>
    public class UserQueuePropValCollDataContract : BasePropValCollDataContract, ISpgItemsForUserQueueColl
    {
        private const string _ItemsPropertyName = "items";
        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserQueuePropValCollDataContract" /> class.
        /// </summary>
        public UserQueuePropValCollDataContract() : base() 
        {
            __TypeValue = "urn:pelmedex.com:ipa:userQueuePropValColl";
        }
        
        
        /// <summary>
        /// Initializes a new instance of the "UserQueuePropValCollDataContract" class from the provided JSON.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        protected UserQueuePropValCollDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each item is converted with UserQueueDataInstCollItemDataContract.ConvertFromJson,
            // so a registered item subtype is honoured for each element.
            json.SetValue(_ItemsPropertyName, (v) => Items = v, (o0) => JsonConverters.ToList<UserQueueDataInstCollItemDataContract>(o0, (o1) => JsonConverters.ToObject<UserQueueDataInstCollItemDataContract>(o1, UserQueueDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "UserQueuePropValCollDataContract");
        }

        
        #region Items property
    
        /// <summary>
        /// The items property.
        /// 
        /// This value is optional.
        /// To determine if this value has been set, you may call the ItemsHasValue property.
        /// </summary>
        public List<UserQueueDataInstCollItemDataContract> Items 
        {
            get { return _Items; }
            set
            {
                // A null list still counts as set. The list is stored by reference, so later
                // changes made by the caller show up when the contract is serialized.
                _Items = value;
                _ItemsHasValue = true;
            }
        }
    
        /// <summary>
        /// Determines if the Items property has a value.
        /// </summary>
        public bool ItemsHasValue 
        {
            get { return _ItemsHasValue; }
        }
    
        /// <summary>
        /// The backing field for the Items property.
        /// </summary>
        private List<UserQueueDataInstCollItemDataContract> _Items;
        
        private bool _ItemsHasValue;
        #endregion
        
        /// <exclude />
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first.
            base.AddMembers(builder);
            builder.AddMember<List<UserQueueDataInstCollItemDataContract>>(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.Optional, (list0) => JsonBuilder.SerializeList<UserQueueDataInstCollItemDataContract>(list0, JsonBuilder.SerializeDataContract));
        }
        
        
        /// <summary>
        /// Creates an "UserQueuePropValCollDataContract" instance from the provided JSON.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        /// <returns>An instance of the "UserQueuePropValCollDataContract" class containing the JSON data.</returns>
        public static UserQueuePropValCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Converts JSON data to a `UserQueuePropValCollDataContract` instance.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>An instance of the `UserQueuePropValCollDataContract` class containing the JSON data.</returns>
        public static UserQueuePropValCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UserQueuePropValCollDataContract> factory;
            // Subtype lookup happens only when a type name is present. Otherwise, or when the name
            // is unknown, this class is built.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            
            return new UserQueuePropValCollDataContract(json);
        }
        
        /// <summary>
        /// Register a subtype for the base type 'BasePropValCollDataContract'.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserQueuePropValCollDataContract> factory)
        {
            // The last registration for a type name wins. Registering with the base type as well
            // lets the base type's ConvertFromJson dispatch to this subtype.
            _SubtypeFactories[typeName] = factory;
            BasePropValCollDataContract.RegisterSubtype(typeName, factory);
        }
        
        #region ToString() method
        /// <summary>
        /// Returns a string that represents the data contract.
        /// </summary>
        /// <returns>A string that represents the data contract.</returns>
        public override string ToString()
        {
            // The list's type name is printed, not its items.
            return string.Format("[UserQueuePropValCollDataContract: Items='{0}']", 
                _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
        #endregion
        
        /// <summary>
        /// A static registry shared by all instances with no locking.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, UserQueuePropValCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserQueuePropValCollDataContract>>();
    }
}
