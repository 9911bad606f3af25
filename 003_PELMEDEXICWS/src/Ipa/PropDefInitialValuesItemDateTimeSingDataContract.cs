/*
 * Maps one string kept under the JSON key "val" to and from the service's JSON dictionaries.
 * ConvertFromJson picks a subtype factory registered for the dictionary's type name, or otherwise
 * calls the protected constructor. That constructor lets the base read its members first and then
 * fills Val. AddMembers writes the base members before "val" and passes along a flag telling
 * whether Val was ever assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class PropDefInitialValuesItemDateTimeSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForStringSing
	{
		private const string _ValPropertyName = "val";
		private string _Val;
		private bool _ValHasValue;
		
		public PropDefInitialValuesItemDateTimeSingDataContract()
		{
			// Set the type value in the constructor rather than as a variable intiailizer 
			// to avoid issues with subclass construction order
			this.__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemDateTimeSing";
		}
		
		protected PropDefInitialValuesItemDateTimeSingDataContract(IDictionary<string, Object> json) : base(json)
		{
			// The lambda assigns through the Val setter, so a value taken from the JSON also
			// raises the has-value flag.
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.NoTypeInfo, "PropDefInitialValuesItemDateTimeSingDataContract");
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
				// Setting null still raises the flag, which is what separates an explicit null
				// from an untouched value.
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
		
		public static PropDefInitialValuesItemDateTimeSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static PropDefInitialValuesItemDateTimeSingDataContract ConvertFromJson(IDictionary<string, Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, Object>, PropDefInitialValuesItemDateTimeSingDataContract> subtypeFactory;
				// Without a type name, or with one nobody registered, the plain class below is
				// built instead.
				if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				{
					return subtypeFactory(json);
				}
			}
			return new PropDefInitialValuesItemDateTimeSingDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemDateTimeSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemDateTimeSingDataContract>>();
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, PropDefInitialValuesItemDateTimeSingDataContract> factory)
		{
			// A second registration under the same name overwrites the first. The base class
			// registry receives the same factory, allowed by Func's covariant result.
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override String ToString()
		{
			// Unset shows <not set>. A null Val shows '' because Convert.ToString returns the null
			// string and concatenation treats it as empty.
			return "[PropDefInitialValuesItemDateTimeSingDataContract: Val='" + (this.ValHasValue ? Convert.ToString(this.Val) : "<not set>") + "']";
		}
	}
}
