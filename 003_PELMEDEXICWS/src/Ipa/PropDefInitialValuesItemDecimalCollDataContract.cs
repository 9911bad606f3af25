/*
 * Carries a list of strings under the JSON key "vals" between this object and the service's JSON
 * dictionaries. For parsing, ConvertFromJson either calls a subtype factory registered under the
 * dictionary's type name or falls back to the protected constructor. That constructor reads base
 * members before Vals. For writing, AddMembers emits base members and then "vals", together with
 * the flag that records whether Vals was ever assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class PropDefInitialValuesItemDecimalCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForStringColl
	{
		private const string _ValsPropertyName = "vals";
		private List<string> _Vals;
		private bool _ValsHasValue;
		
		public PropDefInitialValuesItemDecimalCollDataContract()
		{
			// Set the type value in the constructor rather than as a variable intiailizer 
			// to avoid issues with subclass construction order
			this.__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemDecimalColl";
		}
		
		protected PropDefInitialValuesItemDecimalCollDataContract(IDictionary<string, Object> json) : base(json)
		{
			// Routing the value through the Vals setter keeps the has-value flag in step with what
			// was read, and every array element is converted by JsonConverters.ToString.
			json.SetValue(_ValsPropertyName, v => Vals = v, o0 => o0.ToList(JsonConverters.ToString), JsonBuilderOptions.NoTypeInfo, "PropDefInitialValuesItemDecimalCollDataContract");
		}
		
		public List<string> Vals
		{
			get
			{
				return _Vals;
			}
			
			set
			{
				_Vals = value;
				// Any assignment raises the flag, including null, and nothing in this class lowers
				// it again.
				_ValsHasValue = true;
			}
		}
            		
		public bool ValsHasValue
		{
			get
			{
				return _ValsHasValue;
			}
		}
		
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<List<string>>(_ValsPropertyName, _Vals, _ValsHasValue, JsonBuilderOptions.NoTypeInfo, list0 => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));
		}
		
		public static PropDefInitialValuesItemDecimalCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static PropDefInitialValuesItemDecimalCollDataContract ConvertFromJson(IDictionary<string, Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, Object>, PropDefInitialValuesItemDecimalCollDataContract> subtypeFactory;
				// When there is no match, or no type name at all, control reaches the direct
				// construction of this class.
				if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				{
					return subtypeFactory(json);
				}
			}
			return new PropDefInitialValuesItemDecimalCollDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemDecimalCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemDecimalCollDataContract>>();
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, PropDefInitialValuesItemDecimalCollDataContract> factory)
		{
			// Indexer assignment overwrites a factory already stored under the name. The base
			// registry takes the same delegate through Func's covariant result type.
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override String ToString()
		{
			// Prints <not set> until Vals is assigned; a null list then prints as ''.
			return "[PropDefInitialValuesItemDecimalCollDataContract: Vals='" + (this.ValsHasValue ? Convert.ToString(this.Vals) : "<not set>") + "']";
		}
	}
}
