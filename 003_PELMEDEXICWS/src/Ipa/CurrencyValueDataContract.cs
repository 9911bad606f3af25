using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa
{
/// <summary>
	///  The representation of the individual elements of a value for a given currency

 /// type. The exact format is as described by the Ecma-357 XrmlCurrency type.
	/// </summary>
    public class CurrencyValueDataContract : DataContractBase
    {
       /// <summary>
       /// These names are the JSON keys for the amount and the code and must stay in step with the
       /// service.
       /// </summary>
       private const string _AmountPropertyName = "amount";
       private const string _CodePropertyName = "code";
    
        /// <summary>
        /// Amount is kept as a string, so no numeric parsing or rounding happens in this class.
        /// </summary>
        private String _Amount;
        private bool _AmountHasValue;
        private String _Code;
        private bool _CodeHasValue;
    
		/// <summary>
		/// Factories for subtypes keyed by their JSON type name; starts empty.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, CurrencyValueDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CurrencyValueDataContract>>();
    
        /// <summary>
        /// Unlike the other classes, no type name is set here, so this value is written without one
        /// of its own.
        /// </summary>
        public CurrencyValueDataContract()
        {
            
        }
        protected CurrencyValueDataContract(IDictionary<string, object> json)
            : base(json)
        {

            // Both members are read as strings and only assigned when present, leaving the
            // matching HasValue flag false otherwise.
            json.SetValue(_AmountPropertyName, (String v) => { this.Amount = v; }, JsonConverters.ToString, JsonBuilderOptions.Readonly, "CurrencyValueDataContract");
            json.SetValue(_CodePropertyName, (String v) => { this.Code = v; }, JsonConverters.ToString, JsonBuilderOptions.Readonly, "CurrencyValueDataContract");
            }
        

        /// <summary>
		/// Gets or sets Amount
		///  The numeric value of the translated form of the monetary unit.
		///
		/// A separating character, iso4217 specifies a minor units digit count
		/// for each of the currency types.
		/// Groups of the often seen 'thousands' / million / 123,456,789.12 example 
		/// should be considered syntactic sugar to assist the user and
		/// invalid as a raw entry.
		///
		/// Autodetection of the format bounds and legal characters for a given 
		/// currency is assumed; GUI validation should be left up to the client implementor
		/// according to the various nuances of each localization.
		/// </summary>
        
        
        public String Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                _Amount = value;
                // Marks Amount as set even when the new value is null, so null is then written
                // rather than omitted.
                _AmountHasValue = true;
                
            }
        }
        /// <summary>
		/// Gets a value that indicates if Amount has been set on this instance.
		/// </summary>
        
        public bool AmountHasValue { get { return _AmountHasValue; } }

        /// <summary>
		/// Gets or sets Code
		///  The standard 3-character symbol replacement for the current unit of money.
		/// A set of predefined types are currently: "USD" | "SEK" | "NOK" | "EUR" | "EEK" | "CAD" | "JPY" | "CHF" | "GBP"
		/// these may not be representative of the entire possible set.
		/// The locale setting may need to be queried prior to certain user input validation exercises.
		/// </summary>
        
        
        public String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                _Code = value;
                _CodeHasValue = true;
                
            }
        }
        /// <summary>
		/// Gets a value that indicates if Code has been set on this instance.
		/// </summary>
        
        public bool CodeHasValue { get { return _CodeHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each member is written only when its HasValue flag is true.
            builder.AddMember(_AmountPropertyName, _Amount, _AmountHasValue, JsonBuilderOptions.Readonly, JsonBuilder.SerializeString);
            builder.AddMember(_CodePropertyName, _Code, _CodeHasValue, JsonBuilderOptions.Readonly, JsonBuilder.SerializeString);
            
        }

        public static CurrencyValueDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static CurrencyValueDataContract ConvertFromJson(IDictionary<string,object> json)
        {
			var typeValue = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, CurrencyValueDataContract> factory;
            // With no type name or no matching factory, a plain CurrencyValueDataContract is
            // built.
            if(typeValue != null && _SubtypeFactories.TryGetValue(typeValue, out factory))
        		return factory(json);

			return new CurrencyValueDataContract(json);
        }

  
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, CurrencyValueDataContract> factory)
        {
            // Only the local map is updated here; this class has no base-class registry to forward
            // to.
            _SubtypeFactories[typeName] = factory;
        }

	
		public override string ToString()
		{
  		    return String.Format("[CurrencyValueDataContract: Amount='{0}', Code='{1}']",
				_AmountHasValue ? Convert.ToString(_Amount) : "<not set>", 
				_CodeHasValue ? Convert.ToString(_Code) : "<not set>");

        }
	}

}
