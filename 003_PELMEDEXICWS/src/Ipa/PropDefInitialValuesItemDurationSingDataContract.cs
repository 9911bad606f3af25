/*
 * Moves one string stored under the JSON key "val" between this object and the service's JSON
 * dictionaries. ConvertFromJson uses a factory registered for the dictionary's type name when
 * there is one, and the protected constructor otherwise. That constructor reads base members
 * first, then Val. AddMembers writes base members ahead of "val" and hands over a flag telling
 * whether Val was ever assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class PropDefInitialValuesItemDurationSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForStringSing
	{
		private const string _ValPropertyName = "val";
		private string _Val;
		private bool _ValHasValue;
		
		public PropDefInitialValuesItemDurationSingDataContract()
		{
			// Set the type value in the constructor rather than as a variable intiailizer 
			// to avoid issues with subclass construction order
			this.__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemDurationSing";
		}
		
		protected PropDefInitialValuesItemDurationSingDataContract(IDictionary<string, Object> json) : base(json)
		{
			// Assigning through Val instead of the field means a value read from the JSON also
			// raises the has-value flag.
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.NoTypeInfo, "PropDefInitialValuesItemDurationSingDataContract");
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
				// Null raises the flag too, keeping an explicit null apart from a value never set.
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
		
		public static PropDefInitialValuesItemDurationSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static PropDefInitialValuesItemDurationSingDataContract ConvertFromJson(IDictionary<string, Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, Object>, PropDefInitialValuesItemDurationSingDataContract> subtypeFactory;
				// A type name that is missing or unregistered drops through to constructing this
				// class itself.
				if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				{
					return subtypeFactory(json);
				}
			}
			return new PropDefInitialValuesItemDurationSingDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemDurationSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemDurationSingDataContract>>();
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, PropDefInitialValuesItemDurationSingDataContract> factory)
		{
			// Storing by indexer replaces any factory already held under that name. The base
			// registry accepts the same delegate because Func's result type is covariant.
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override String ToString()
		{
			// Shows <not set> while unset. A null Val shows as '' because the null string from
			// Convert.ToString concatenates as empty text.
			return "[PropDefInitialValuesItemDurationSingDataContract: Val='" + (this.ValHasValue ? Convert.ToString(this.Val) : "<not set>") + "']";
		}
	}
}
