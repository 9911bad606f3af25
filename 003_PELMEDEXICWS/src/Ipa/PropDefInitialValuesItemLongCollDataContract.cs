/*
 * Converts a list of strings under the JSON key "vals" to and from the service's JSON
 * dictionaries. ConvertFromJson looks up a factory by the dictionary's type name, and otherwise
 * uses the protected constructor. That constructor lets the base read its members before filling
 * Vals. AddMembers emits base members first and then "vals", along with the flag that records
 * whether Vals was ever assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class PropDefInitialValuesItemLongCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForStringColl
	{
		private const string _ValsPropertyName = "vals";
		private List<string> _Vals;
		private bool _ValsHasValue;
		
		public PropDefInitialValuesItemLongCollDataContract()
		{
			// Set the type value in the constructor rather than as a variable intiailizer 
			// to avoid issues with subclass construction order
			this.__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemLongColl";
		}
		
		protected PropDefInitialValuesItemLongCollDataContract(IDictionary<string, Object> json) : base(json)
		{
			// The setter lambda keeps the has-value flag in step with reading, and each array
			// element is converted by JsonConverters.ToString.
			json.SetValue(_ValsPropertyName, v => Vals = v, o0 => o0.ToList(JsonConverters.ToString), JsonBuilderOptions.NoTypeInfo, "PropDefInitialValuesItemLongCollDataContract");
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
				// Any assignment raises the flag, null included, and it is never cleared here.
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
		
		public static PropDefInitialValuesItemLongCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static PropDefInitialValuesItemLongCollDataContract ConvertFromJson(IDictionary<string, Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, Object>, PropDefInitialValuesItemLongCollDataContract> subtypeFactory;
				// If no factory matches, or the type name is null, this class is constructed
				// directly.
				if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				{
					return subtypeFactory(json);
				}
			}
			return new PropDefInitialValuesItemLongCollDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemLongCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemLongCollDataContract>>();
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, PropDefInitialValuesItemLongCollDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// A repeated name overwrites the earlier factory. The base registry takes the delegate
			// through Func's covariant result.
			BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override String ToString()
		{
			// An unassigned list shows <not set>, and a null list shows ''.
			return "[PropDefInitialValuesItemLongCollDataContract: Vals='" + (this.ValsHasValue ? Convert.ToString(this.Vals) : "<not set>") + "']";
		}
	}
}
