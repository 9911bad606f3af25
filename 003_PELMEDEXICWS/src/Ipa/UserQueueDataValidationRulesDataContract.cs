using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Validation rules for a user-queue property. Each rule carries its own has-value flag, so a
    /// rule that was never assigned is told apart from one set to null, and only assigned rules are
    /// written back to JSON.
    /// </summary>
    public class UserQueueDataValidationRulesDataContract : BaseDataValidationRulesDataContract, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems, ISpgLimitToListForUserQueue, ISpgAllowNotSet
    {
        private const string _MinItemsPropertyName = "minItems";
        private const string _MaxItemsPropertyName = "maxItems";
        private const string _LimitToListPropertyName = "limitToList";
        private const string _AllowNotSetPropertyName = "allowNotSet";
        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserQueueDataValidationRulesDataContract" /> class.
        /// </summary>
        public UserQueueDataValidationRulesDataContract() : base() 
        {
            __TypeValue = "urn:pelmedex.com:ipa:userQueueDataValidationRules";
        }
        
        
        /// <summary>
        /// Initializes a new instance of the "UserQueueDataValidationRulesDataContract" class from the provided JSON.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        protected UserQueueDataValidationRulesDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The JSON constructor assigns through the public setters, so every key it reads also
            // sets the matching has-value flag. The last argument is the type name passed along
            // with each key read from the JSON.
            json.SetValue(_MinItemsPropertyName, (v) => MinItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "UserQueueDataValidationRulesDataContract");
            json.SetValue(_MaxItemsPropertyName, (v) => MaxItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "UserQueueDataValidationRulesDataContract");
            // Each list element is built through UserQueueValueDataContract.ConvertFromJson, so an
            // element whose type name has a registered subtype factory comes back as that subtype.
            json.SetValue(_LimitToListPropertyName, (v) => LimitToList = v, (o0) => JsonConverters.ToList<UserQueueValueDataContract>(o0, (o1) => JsonConverters.ToObject<UserQueueValueDataContract>(o1, UserQueueValueDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "UserQueueDataValidationRulesDataContract");
            json.SetValue(_AllowNotSetPropertyName, (v) => AllowNotSet = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "UserQueueDataValidationRulesDataContract");
        }

        
        #region MinItems property
    
        /// <summary>
        /// The minItems property.
        /// 
        /// This value is optional.
        /// To determine if this value has been set, you may call the MinItemsHasValue property.
        /// </summary>
        public Nullable<int> MinItems 
        {
            get { return _MinItems; }
            set
            {
                // Assigning null still marks the value as set. The flag stays true even for null,
                // so AddMembers will pass it on instead of treating minItems as absent.
                _MinItems = value;
                _MinItemsHasValue = true;
            }
        }
    
        /// <summary>
        /// Determines if the MinItems property has a value.
        /// </summary>
        public bool MinItemsHasValue 
        {
            get { return _MinItemsHasValue; }
        }
    
        /// <summary>
        /// The backing field for the MinItems property.
        /// </summary>
        private Nullable<int> _MinItems;
        
        /// <summary>
        /// Set only by the MinItems setter and never cleared, so once a value is assigned it cannot
        /// be returned to the unset state.
        /// </summary>
        private bool _MinItemsHasValue;
        #endregion
        
        #region MaxItems property
    
        /// <summary>
        /// The maxItems property.
        /// 
        /// This value is optional.
        /// To determine if this value has been set, you may call the MaxItemsHasValue property.
        /// </summary>
        public Nullable<int> MaxItems 
        {
            get { return _MaxItems; }
            set
            {
                // As with MinItems, assigning null still counts as set.
                _MaxItems = value;
                _MaxItemsHasValue = true;
            }
        }
    
        /// <summary>
        /// Determines if the MaxItems property has a value.
        /// </summary>
        public bool MaxItemsHasValue 
        {
            get { return _MaxItemsHasValue; }
        }
    
        /// <summary>
        /// The backing field for the MaxItems property.
        /// </summary>
        private Nullable<int> _MaxItems;
        
        private bool _MaxItemsHasValue;
        #endregion
        
        #region LimitToList property
    
        /// <summary>
        /// The limitToList property.
        /// 
        /// If not set, there are no constraints on the value to be set.
        /// This value is optional.
        /// To determine if this value has been set, you may call the LimitToListHasValue property.
        /// </summary>
        public List<UserQueueValueDataContract> LimitToList 
        {
            get { return _LimitToList; }
            set
            {
                // The list reference is stored as given, so changes the caller makes to the list
                // later show up in this contract and in its JSON.
                _LimitToList = value;
                _LimitToListHasValue = true;
            }
        }
    
        /// <summary>
        /// Determines if the LimitToList property has a value.
        /// </summary>
        public bool LimitToListHasValue 
        {
            get { return _LimitToListHasValue; }
        }
    
        /// <summary>
        /// The backing field for the LimitToList property.
        /// </summary>
        private List<UserQueueValueDataContract> _LimitToList;
        
        private bool _LimitToListHasValue;
        #endregion
        
        #region AllowNotSet property
    
        /// <summary>
        /// The allowNotSet property.
        /// 
        /// This value is optional.
        /// To determine if this value has been set, you may call the AllowNotSetHasValue property.
        /// </summary>
        public Nullable<bool> AllowNotSet 
        {
            get { return _AllowNotSet; }
            set
            {
                // Null counts as set, and the flag is never cleared afterwards.
                _AllowNotSet = value;
                _AllowNotSetHasValue = true;
            }
        }
    
        /// <summary>
        /// Determines if the AllowNotSet property has a value.
        /// </summary>
        public bool AllowNotSetHasValue 
        {
            get { return _AllowNotSetHasValue; }
        }
    
        /// <summary>
        /// The backing field for the AllowNotSet property.
        /// </summary>
        private Nullable<bool> _AllowNotSet;
        
        private bool _AllowNotSetHasValue;
        #endregion
        
        /// <exclude />
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are added first, so the inherited fields come ahead of this type's
            // four rules.
            base.AddMembers(builder);
            builder.AddMember<Nullable<int>>(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
            builder.AddMember<Nullable<int>>(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
            // Each list element goes through SerializeDataContract, so a registered subtype writes
            // its own members.
            builder.AddMember<List<UserQueueValueDataContract>>(_LimitToListPropertyName, _LimitToList, _LimitToListHasValue, JsonBuilderOptions.Optional, (list0) => JsonBuilder.SerializeList<UserQueueValueDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<Nullable<bool>>(_AllowNotSetPropertyName, _AllowNotSet, _AllowNotSetHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
        }
        
        
        /// <summary>
        /// Creates an "UserQueueDataValidationRulesDataContract" instance from the provided JSON.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        /// <returns>An instance of the "UserQueueDataValidationRulesDataContract" class containing the JSON data.</returns>
        public static UserQueueDataValidationRulesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Converts JSON data to a `UserQueueDataValidationRulesDataContract` instance.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>An instance of the `UserQueueDataValidationRulesDataContract` class containing the JSON data.</returns>
        public static UserQueueDataValidationRulesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UserQueueDataValidationRulesDataContract> factory;
            // A registered subtype factory takes priority. With no type name, or a name that is
            // not registered, the result is this class, built from whatever keys are present.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            
            return new UserQueueDataValidationRulesDataContract(json);
        }
        
        /// <summary>
        /// Register a subtype for the base type 'BaseDataValidationRulesDataContract'.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserQueueDataValidationRulesDataContract> factory)
        {
            // The indexer overwrites an existing entry, so registering the same type name twice
            // keeps the later factory. The factory is also registered with the base type, so
            // parsing through the base type's ConvertFromJson reaches the same subtype.
            _SubtypeFactories[typeName] = factory;
            BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
        }
        
        #region ToString() method
        /// <summary>
        /// Returns a string that represents the data contract.
        /// </summary>
        /// <returns>A string that represents the data contract.</returns>
        public override string ToString()
        {
            // An unset value prints as "<not set>", while a value set to null becomes an empty
            // string through Convert.ToString. Lists print as their type name, not as their items.
            return string.Format("[UserQueueDataValidationRulesDataContract: MinItems='{0}', MaxItems='{1}', LimitToList='{2}', AllowNotSet='{3}']", 
                _MinItemsHasValue ? Convert.ToString(_MinItems) : "<not set>", 
                _MaxItemsHasValue ? Convert.ToString(_MaxItems) : "<not set>", 
                _LimitToListHasValue ? Convert.ToString(_LimitToList) : "<not set>", 
                _AllowNotSetHasValue ? Convert.ToString(_AllowNotSet) : "<not set>");
        }
        #endregion
        
        /// <summary>
        /// Shared by every instance and written with no locking. Registration should therefore
        /// finish before parsing starts on other threads.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, UserQueueDataValidationRulesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserQueueDataValidationRulesDataContract>>();
    }
}
