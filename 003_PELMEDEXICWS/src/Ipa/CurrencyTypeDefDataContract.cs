using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Ipa;
namespace PELMEDEX.ICWS.Ipa
{
/// <summary>
	///  A currency type definition for singular and plural currency data slots.

	/// </summary>
    public class CurrencyTypeDefDataContract : BaseTypeDefDataContract, ISpgInitialValuesForCurrency
    {
       private const string _InitialValuesPropertyName = "initialValues";
       /// <summary>
       /// Both member names must match the service's JSON; they are used for reading and writing
       /// alike.
       /// </summary>
       private const string _RulesPropertyName = "rules";
    
        private List<CurrencyValueDataContract> _InitialValues;
        /// <summary>
        /// Each HasValue flag records assignment separately from the value, so null can be sent on
        /// purpose while an unset member is omitted.
        /// </summary>
        private bool _InitialValuesHasValue;
        private CurrencyDataValidationRulesDataContract _Rules;
        private bool _RulesHasValue;
    
		/// <summary>
		/// Type-name-to-factory map for subtypes; empty until RegisterSubtype is called.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, CurrencyTypeDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CurrencyTypeDefDataContract>>();
    
        public CurrencyTypeDefDataContract()
        {


            // Type name this instance reports in its JSON, used on the reading side to choose the
            // class.
            __TypeValue = "urn:pelmedex.com:ipa:currencyTypeDef";
        }
        protected CurrencyTypeDefDataContract(IDictionary<string, object> json)
            : base(json)
        {

            // Each list element is decoded through CurrencyValueDataContract.ConvertFromJson, so a
            // registered subtype of the value class is honoured per entry.
            json.SetValue(_InitialValuesPropertyName, (List<CurrencyValueDataContract> v) => { this.InitialValues = v; },
                (o0) =>  JsonConverters.ToList<CurrencyValueDataContract>(o0, (o1) => JsonConverters.ToObject<CurrencyValueDataContract>(o1, CurrencyValueDataContract.ConvertFromJson)), JsonBuilderOptions.Readonly, "CurrencyTypeDefDataContract");
            // Rules is read only if present in the JSON; otherwise RulesHasValue stays false.
            json.SetValue(_RulesPropertyName, (CurrencyDataValidationRulesDataContract v) => { this.Rules = v; },
                (o0) =>  JsonConverters.ToObject<CurrencyDataValidationRulesDataContract>(o0, CurrencyDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.Readonly, "CurrencyTypeDefDataContract");
            }
        

        /// <summary>
		/// Gets or sets InitialValues
		///  Initial currency value(s) for currency data singular or plural property.
		/// Valid only when nested within a currency data singular or plural
		/// otherwise ignored.
		/// One entry per currency when a plural is the container.
		/// Invalid if plural is the container but no entries in initialValues.
		/// </summary>
        
        
        public List<CurrencyValueDataContract> InitialValues
        {
            get
            {
                return _InitialValues;
            }
            set
            {
                _InitialValues = value;
                // Setting the property to null still counts as set, so a null list is then written
                // out.
                _InitialValuesHasValue = true;
                
            }
        }
        /// <summary>
		/// Gets a value that indicates if InitialValues has been set on this instance.
		/// </summary>
        
        public bool InitialValuesHasValue { get { return _InitialValuesHasValue; } }

        /// <summary>
		/// Gets or sets Rules
		///  The data restrictions to apply to the entire vector-valued 
		/// currency (when used as a 'plural') or the individual singular currency type.
		/// Rules may restrict the individual value(s) between a upper and lower bound
		/// or may specify legal (allowed/disallowed) user inputs for legal values.
		/// Legal values are set to meet domain or business specific restrictions.
		/// </summary>
        
        
        public CurrencyDataValidationRulesDataContract Rules
        {
            get
            {
                return _Rules;
            }
            set
            {
                _Rules = value;
                _RulesHasValue = true;
                
            }
        }
        /// <summary>
		/// Gets a value that indicates if Rules has been set on this instance.
		/// </summary>
        
        public bool RulesHasValue { get { return _RulesHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The list is written element by element; the whole member is skipped when
            // InitialValuesHasValue is false.
            builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.Readonly, (List<CurrencyValueDataContract> list0) => (PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, (o0) => (PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract(o0)))));
            builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.Readonly, (o0) => (PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract(o0)));
            
        }

        public static CurrencyTypeDefDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static CurrencyTypeDefDataContract ConvertFromJson(IDictionary<string,object> json)
        {
			var typeValue = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, CurrencyTypeDefDataContract> factory;
            // Unknown or absent type names produce a plain CurrencyTypeDefDataContract.
            if(typeValue != null && _SubtypeFactories.TryGetValue(typeValue, out factory))
        		return factory(json);

			return new CurrencyTypeDefDataContract(json);
        }

  
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, CurrencyTypeDefDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Also registers with the base type definition class so that a factory found through
            // the base class gives the same subtype.
            BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
        }

	
		public override string ToString()
		{
  		    return String.Format("[CurrencyTypeDefDataContract: InitialValues='{0}', Rules='{1}']",
				_InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", 
				_RulesHasValue ? Convert.ToString(_Rules) : "<not set>");

        }
	}

}
