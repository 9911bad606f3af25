/*
 * Converts one string under the JSON key "val" to and from the service's JSON dictionaries.
 * ConvertFromJson calls a factory registered for the dictionary's type name, or else the protected
 * constructor. That constructor lets the base read its members before filling Val. AddMembers
 * writes base members first, then "val", together with the flag recording whether Val was ever
 * assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class PropDefInitialValuesItemLongSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForStringSing
	{
		private const string _ValPropertyName = "val";
		private string _Val;
		private bool _ValHasValue;
		
		public PropDefInitialValuesItemLongSingDataContract()
		{
			// Set the type value in the constructor rather than as a variable intiailizer 
			// to avoid issues with subclass construction order
			this.__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemLongSing";
		}
		
		protected PropDefInitialValuesItemLongSingDataContract(IDictionary<string, Object> json) : base(json)
		{
			// Using the Val setter means reading "val" also raises the has-value flag.
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.NoTypeInfo, "PropDefInitialValuesItemLongSingDataContract");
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
				// The flag rises for null as well, so null counts as a chosen value.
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
		
		public static PropDefInitialValuesItemLongSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static PropDefInitialValuesItemLongSingDataContract ConvertFromJson(IDictionary<string, Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, Object>, PropDefInitialValuesItemLongSingDataContract> subtypeFactory;
				// No type name, or an unregistered one, leads to building this class itself.
				if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				{
					return subtypeFactory(json);
				}
			}
			return new PropDefInitialValuesItemLongSingDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemLongSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemLongSingDataContract>>();
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, PropDefInitialValuesItemLongSingDataContract> factory)
		{
			// A second registration of a name replaces the first. Func's covariant result lets the
			// base registry hold the same delegate.
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override String ToString()
		{
			// Unset prints <not set>. A null Val prints '' because the null string from
			// Convert.ToString concatenates as empty.
			return "[PropDefInitialValuesItemLongSingDataContract: Val='" + (this.ValHasValue ? Convert.ToString(this.Val) : "<not set>") + "']";
		}
	}
}
