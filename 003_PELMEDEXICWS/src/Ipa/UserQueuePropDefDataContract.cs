using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Definition of a user-queue property. It holds the initial values and the validation rules,
    /// each with its own has-value flag, so an unassigned member is left out of the JSON.
    /// </summary>
    public class UserQueuePropDefDataContract : BasePropDefBasicSimpleDataContract, ISpgInitialValuesForUserQueue
    {
        private const string _InitialValuesPropertyName = "initialValues";
        private const string _RulesPropertyName = "rules";
        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserQueuePropDefDataContract" /> class.
        /// </summary>
        public UserQueuePropDefDataContract() : base() 
        {
            __TypeValue = "urn:pelmedex.com:ipa:userQueuePropDef";
        }
        
        
        /// <summary>
        /// Initializes a new instance of the "UserQueuePropDefDataContract" class from the provided JSON.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        protected UserQueuePropDefDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // initialValues is read before rules. Each item is built through
            // UserQueueValueDataContract.ConvertFromJson, so subtype factories apply to the items.
            json.SetValue(_InitialValuesPropertyName, (v) => InitialValues = v, (o0) => JsonConverters.ToList<UserQueueValueDataContract>(o0, (o1) => JsonConverters.ToObject<UserQueueValueDataContract>(o1, UserQueueValueDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "UserQueuePropDefDataContract");
            // The rules object goes through
            // UserQueueDataValidationRulesDataContract.ConvertFromJson, so a subtype registered
            // there is chosen by its type name.
            json.SetValue(_RulesPropertyName, (v) => Rules = v, (o0) => JsonConverters.ToObject<UserQueueDataValidationRulesDataContract>(o0, UserQueueDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "UserQueuePropDefDataContract");
        }

        
        #region InitialValues property
    
        /// <summary>
        /// The initialValues property.
        /// 
        /// A collection of initial values. This array must only contain one member if the 'cardinality' property is set to 'single'.
        /// This value is optional.
        /// To determine if this value has been set, you may call the InitialValuesHasValue property.
        /// </summary>
        public List<UserQueueValueDataContract> InitialValues 
        {
            get { return _InitialValues; }
            set
            {
                // The number of items is not checked against the cardinality here, even when
                // cardinality is 'single'. The list reference is stored without being copied.
                _InitialValues = value;
                _InitialValuesHasValue = true;
            }
        }
    
        /// <summary>
        /// Determines if the InitialValues property has a value.
        /// </summary>
        public bool InitialValuesHasValue 
        {
            get { return _InitialValuesHasValue; }
        }
    
        /// <summary>
        /// The backing field for the InitialValues property.
        /// </summary>
        private List<UserQueueValueDataContract> _InitialValues;
        
        private bool _InitialValuesHasValue;
        #endregion
        
        #region Rules property
    
        /// <summary>
        /// The rules property.
        /// 
        /// This value is optional.
        /// To determine if this value has been set, you may call the RulesHasValue property.
        /// </summary>
        public UserQueueDataValidationRulesDataContract Rules 
        {
            get { return _Rules; }
            set
            {
                // A null Rules still marks the member as set.
                _Rules = value;
                _RulesHasValue = true;
            }
        }
    
        /// <summary>
        /// Determines if the Rules property has a value.
        /// </summary>
        public bool RulesHasValue 
        {
            get { return _RulesHasValue; }
        }
    
        /// <summary>
        /// The backing field for the Rules property.
        /// </summary>
        private UserQueueDataValidationRulesDataContract _Rules;
        
        private bool _RulesHasValue;
        #endregion
        
        /// <exclude />
        protected override void AddMembers(JsonBuilder builder)
        {
            // The inherited members are written before initialValues and rules.
            base.AddMembers(builder);
            builder.AddMember<List<UserQueueValueDataContract>>(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.Optional, (list0) => JsonBuilder.SerializeList<UserQueueValueDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<UserQueueDataValidationRulesDataContract>(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
        }
        
        
        /// <summary>
        /// Creates an "UserQueuePropDefDataContract" instance from the provided JSON.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        /// <returns>An instance of the "UserQueuePropDefDataContract" class containing the JSON data.</returns>
        public static UserQueuePropDefDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Converts JSON data to a `UserQueuePropDefDataContract` instance.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>An instance of the `UserQueuePropDefDataContract` class containing the JSON data.</returns>
        public static UserQueuePropDefDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UserQueuePropDefDataContract> factory;
            // Falls back to this class when the type name is missing or has no registered factory.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            
            return new UserQueuePropDefDataContract(json);
        }
        
        /// <summary>
        /// Register a subtype for the base type 'BasePropDefBasicSimpleDataContract'.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserQueuePropDefDataContract> factory)
        {
            // A later registration under the same name replaces the earlier one. The factory is
            // also passed to the base type, so parsing through the base type's ConvertFromJson
            // creates the subtype.
            _SubtypeFactories[typeName] = factory;
            BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
        }
        
        #region ToString() method
        /// <summary>
        /// Returns a string that represents the data contract.
        /// </summary>
        /// <returns>A string that represents the data contract.</returns>
        public override string ToString()
        {
            // An unset member prints as "<not set>". A list prints as its type name, not its
            // contents.
            return string.Format("[UserQueuePropDefDataContract: InitialValues='{0}', Rules='{1}']", 
                _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", 
                _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
        }
        #endregion
        
        /// <summary>
        /// A static registry with no lock, so registrations should be done before concurrent
        /// parsing begins.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, UserQueuePropDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserQueuePropDefDataContract>>();
    }
}
