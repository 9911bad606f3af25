/*
 * Moves a list of strings stored under the JSON key "vals" between this object and the service's
 * JSON dictionaries. ConvertFromJson either calls a factory registered for the dictionary's type
 * name or uses the protected constructor. That constructor has the base read its members before
 * Vals is filled. AddMembers writes base members ahead of "vals" and passes along the flag
 * recording whether Vals was ever assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class PropDefInitialValuesItemDurationCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForStringColl
	{
		private const string _ValsPropertyName = "vals";
		private List<string> _Vals;
		private bool _ValsHasValue;
		
		public PropDefInitialValuesItemDurationCollDataContract()
		{
			// Set the type value in the constructor rather than as a variable intiailizer 
			// to avoid issues with subclass construction order
			this.__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemDurationColl";
		}
		
		protected PropDefInitialValuesItemDurationCollDataContract(IDictionary<string, Object> json) : base(json)
		{
			// Going through the Vals setter raises the has-value flag, and JsonConverters.ToString
			// is applied to each element of the array.
			json.SetValue(_ValsPropertyName, v => Vals = v, o0 => o0.ToList(JsonConverters.ToString), JsonBuilderOptions.NoTypeInfo, "PropDefInitialValuesItemDurationCollDataContract");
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
				// The flag goes up for null too, so a null list is still reported as set.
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
		
		public static PropDefInitialValuesItemDurationCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static PropDefInitialValuesItemDurationCollDataContract ConvertFromJson(IDictionary<string, Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, Object>, PropDefInitialValuesItemDurationCollDataContract> subtypeFactory;
				// With no type name, or with one that was never registered, the code continues to
				// build this class directly.
				if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				{
					return subtypeFactory(json);
				}
			}
			return new PropDefInitialValuesItemDurationCollDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemDurationCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemDurationCollDataContract>>();
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, PropDefInitialValuesItemDurationCollDataContract> factory)
		{
			// A later registration under the same name wins. The base registry receives the same
			// delegate, which Func's covariant result type permits.
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override String ToString()
		{
			// <not set> appears until Vals is assigned; a null list appears as ''.
			return "[PropDefInitialValuesItemDurationCollDataContract: Vals='" + (this.ValsHasValue ? Convert.ToString(this.Vals) : "<not set>") + "']";
		}
	}
}
