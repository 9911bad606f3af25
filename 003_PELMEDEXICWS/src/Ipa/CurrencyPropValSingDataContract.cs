/*
 * Holds one optional currency value under the JSON member "val", on top of whatever the base
 * property-value class reads and writes. The public constructor stamps the currency type URN.
 * ConvertFromJson first looks up a factory registered for the incoming type name and otherwise
 * runs the protected JSON constructor. AddMembers writes "val" after the base members. A separate
 * flag records whether Val was ever assigned, so an unset value can be told apart from one set to
 * null.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Ipa;
namespace PELMEDEX.ICWS.Ipa
{
/// <summary>
	///  Encapsulates a currency data value and provides the currency type descriptor
 /// for a singular currency data slot.
	/// </summary>
    public class CurrencyPropValSingDataContract : BasePropValSingDataContract, ISpgValForCurrencySing
    {
       private const string _ValPropertyName = "val";
    
        private CurrencyValueDataContract _Val;
        private bool _ValHasValue;
    
		private static readonly Dictionary<string, Func<IDictionary<string, object>, CurrencyPropValSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CurrencyPropValSingDataContract>>();
    
        public CurrencyPropValSingDataContract()
        {
            

            __TypeValue = "urn:pelmedex.com:ipa:currencyPropValSing";
        }
        protected CurrencyPropValSingDataContract(IDictionary<string, object> json)
            : base(json)
        {

            // Routes the parsed value through the Val setter rather than the field, so ValHasValue
            // becomes true whenever the setter runs. The nested object is built by
            // CurrencyValueDataContract.ConvertFromJson, which applies that class's own subtype
            // lookup.
            json.SetValue(_ValPropertyName, (CurrencyValueDataContract v) => { this.Val = v; },
                (o0) =>  JsonConverters.ToObject<CurrencyValueDataContract>(o0, CurrencyValueDataContract.ConvertFromJson), JsonBuilderOptions.Readonly, "CurrencyPropValSingDataContract");
            }
        

        /// <summary>
		/// Gets or sets Val
		///  The value of the property.
		/// </summary>
        
        
        public CurrencyValueDataContract Val
        {
            get
            {
                return _Val;
            }
            set
            {
                _Val = value;
                _ValHasValue = true;
                
            }
        }
        /// <summary>
		/// Gets a value that indicates if Val has been set on this instance.
		/// </summary>
        
        public bool ValHasValue { get { return _ValHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Passes the has-value flag alongside the value, so the builder receives whether Val
            // was ever assigned, not just whether it is null.
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Readonly, (o0) => (PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract(o0)));
            
        }

        public static CurrencyPropValSingDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static CurrencyPropValSingDataContract ConvertFromJson(IDictionary<string,object> json)
        {
			var typeValue = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, CurrencyPropValSingDataContract> factory;
            // Example: a json whose type name matches a key given to RegisterSubtype goes to that
            // factory, while a missing or unregistered type name falls through to a plain
            // instance.
            if(typeValue != null && _SubtypeFactories.TryGetValue(typeValue, out factory))
        		return factory(json);

			return new CurrencyPropValSingDataContract(json);
        }

  
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, CurrencyPropValSingDataContract> factory)
        {
            // The indexer replaces any factory already stored under the same name, and the
            // following call hands the same factory to the base class's registration, so one call
            // covers both levels.
            _SubtypeFactories[typeName] = factory;
            BasePropValSingDataContract.RegisterSubtype(typeName, factory);
        }

	
		public override string ToString()
		{
  		    // A never-assigned Val prints as <not set>, while one assigned null passes through
  		    // Convert.ToString and prints as empty quotes.
  		    return String.Format("[CurrencyPropValSingDataContract: Val='{0}']",
				_ValHasValue ? Convert.ToString(_Val) : "<not set>");

        }
	}

}
