using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Single-valued form of a user-queue property value. It holds one value together with a flag
    /// that records whether that value was assigned.
    /// </summary>
    public class UserQueuePropValSingDataContract : BasePropValSingDataContract, ISpgValForUserQueueSing
    {
        private const string _ValPropertyName = "val";
        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserQueuePropValSingDataContract" /> class.
        /// </summary>
        public UserQueuePropValSingDataContract() : base() 
        {
            __TypeValue = "urn:pelmedex.com:ipa:userQueuePropValSing";
        }
        
        
        /// <summary>
        /// Initializes a new instance of the "UserQueuePropValSingDataContract" class from the provided JSON.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        protected UserQueuePropValSingDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The value goes through UserQueueValueDataContract.ConvertFromJson, so a registered
            // value subtype is produced when the type name matches.
            json.SetValue(_ValPropertyName, (v) => Val = v, (o0) => JsonConverters.ToObject<UserQueueValueDataContract>(o0, UserQueueValueDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "UserQueuePropValSingDataContract");
        }

        
        #region Val property
    
        /// <summary>
        /// The val property.
        /// 
        /// This value is optional.
        /// To determine if this value has been set, you may call the ValHasValue property.
        /// </summary>
        public UserQueueValueDataContract Val 
        {
            get { return _Val; }
            set
            {
                // Assigning null marks Val as set, and the flag is never cleared.
                _Val = value;
                _ValHasValue = true;
            }
        }
    
        /// <summary>
        /// Determines if the Val property has a value.
        /// </summary>
        public bool ValHasValue 
        {
            get { return _ValHasValue; }
        }
    
        /// <summary>
        /// The backing field for the Val property.
        /// </summary>
        private UserQueueValueDataContract _Val;
        
        private bool _ValHasValue;
        #endregion
        
        /// <exclude />
        protected override void AddMembers(JsonBuilder builder)
        {
            // The inherited members come before val.
            base.AddMembers(builder);
            builder.AddMember<UserQueueValueDataContract>(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
        }
        
        
        /// <summary>
        /// Creates an "UserQueuePropValSingDataContract" instance from the provided JSON.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        /// <returns>An instance of the "UserQueuePropValSingDataContract" class containing the JSON data.</returns>
        public static UserQueuePropValSingDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Converts JSON data to a `UserQueuePropValSingDataContract` instance.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>An instance of the `UserQueuePropValSingDataContract` class containing the JSON data.</returns>
        public static UserQueuePropValSingDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UserQueuePropValSingDataContract> factory;
            // An unknown or missing type name falls back to this class.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            
            return new UserQueuePropValSingDataContract(json);
        }
        
        /// <summary>
        /// Register a subtype for the base type 'BasePropValSingDataContract'.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserQueuePropValSingDataContract> factory)
        {
            // Re-registering a type name replaces its factory. The factory is also registered with
            // the base type, so parsing through the base type's ConvertFromJson creates this
            // subtype.
            _SubtypeFactories[typeName] = factory;
            BasePropValSingDataContract.RegisterSubtype(typeName, factory);
        }
        
        #region ToString() method
        /// <summary>
        /// Returns a string that represents the data contract.
        /// </summary>
        /// <returns>A string that represents the data contract.</returns>
        public override string ToString()
        {
            // A Val set to null prints as an empty string, and an unset Val prints as "<not set>".
            return string.Format("[UserQueuePropValSingDataContract: Val='{0}']", 
                _ValHasValue ? Convert.ToString(_Val) : "<not set>");
        }
        #endregion
        
        /// <summary>
        /// A static registry written without locks, so registrations should be completed before
        /// parsing runs concurrently.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, UserQueuePropValSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserQueuePropValSingDataContract>>();
    }
}
