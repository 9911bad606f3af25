/*
 * Carries a single string under the JSON key "val" between this object and the service's JSON
 * dictionaries. ConvertFromJson chooses a subtype factory registered for the type name, if one
 * exists, or else the protected constructor. That constructor reads base members before Val.
 * AddMembers writes base members and then "val", handing the builder a flag that tells whether Val
 * was ever assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class PropDefInitialValuesItemDecimalSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForStringSing
	{
		private const string _ValPropertyName = "val";
		private string _Val;
		private bool _ValHasValue;
		
		public PropDefInitialValuesItemDecimalSingDataContract()
		{
			// Set the type value in the constructor rather than as a variable intiailizer 
			// to avoid issues with subclass construction order
			this.__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemDecimalSing";
		}
		
		protected PropDefInitialValuesItemDecimalSingDataContract(IDictionary<string, Object> json) : base(json)
		{
			// The setter lambda, not a field write, is used so that reading "val" also raises the
			// has-value flag.
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.NoTypeInfo, "PropDefInitialValuesItemDecimalSingDataContract");
		}
		
		public string Val
		{
			get
			{
				return _Val;
			}
			
			set
			{
				_Val = value;
				// Assigning null raises the flag as well, so null is recorded as a deliberate
				// value.
				_ValHasValue = true;
			}
		}
            		
		public bool ValHasValue
		{
			get
			{
				return _ValHasValue;
			}
		}
		
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.NoTypeInfo, JsonBuilder.SerializeString);
		}
		
		public static PropDefInitialValuesItemDecimalSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static PropDefInitialValuesItemDecimalSingDataContract ConvertFromJson(IDictionary<string, Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, Object>, PropDefInitialValuesItemDecimalSingDataContract> subtypeFactory;
				// An absent or unregistered type name leads to constructing this class itself.
				if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				{
					return subtypeFactory(json);
				}
			}
			return new PropDefInitialValuesItemDecimalSingDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemDecimalSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemDecimalSingDataContract>>();
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, PropDefInitialValuesItemDecimalSingDataContract> factory)
		{
			// A repeated name replaces the stored factory. Func's covariant result lets the base
			// registry keep the same delegate.
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override String ToString()
		{
			// Until Val is set this prints <not set>. A null Val prints as '' because
			// concatenation turns the null from Convert.ToString into empty text.
			return "[PropDefInitialValuesItemDecimalSingDataContract: Val='" + (this.ValHasValue ? Convert.ToString(this.Val) : "<not set>") + "']";
		}
	}
}
