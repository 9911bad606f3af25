/*
 * Maps a list of strings kept under the JSON key "vals" to and from the service's JSON
 * dictionaries. ConvertFromJson builds the object through a subtype factory registered for the
 * dictionary's type name, or else through the protected constructor. That constructor lets the
 * base read its own members before it fills Vals. AddMembers writes the base members first, then
 * "vals" together with a flag that records whether Vals was ever assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class PropDefInitialValuesItemDateTimeCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForStringColl
	{
		private const string _ValsPropertyName = "vals";
		private List<string> _Vals;
		private bool _ValsHasValue;
		
		public PropDefInitialValuesItemDateTimeCollDataContract()
		{
			// Set the type value in the constructor rather than as a variable intiailizer 
			// to avoid issues with subclass construction order
			this.__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemDateTimeColl";
		}
		
		protected PropDefInitialValuesItemDateTimeCollDataContract(IDictionary<string, Object> json) : base(json)
		{
			// Assigning through the Vals setter rather than the field raises the has-value flag,
			// and each element of the JSON array passes through JsonConverters.ToString.
			json.SetValue(_ValsPropertyName, v => Vals = v, o0 => o0.ToList(JsonConverters.ToString), JsonBuilderOptions.NoTypeInfo, "PropDefInitialValuesItemDateTimeCollDataContract");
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
				// The flag is raised even for a null list, so null counts as set and stays
				// distinct from never assigned.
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
		
		public static PropDefInitialValuesItemDateTimeCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static PropDefInitialValuesItemDateTimeCollDataContract ConvertFromJson(IDictionary<string, Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, Object>, PropDefInitialValuesItemDateTimeCollDataContract> subtypeFactory;
				// A type name that is null or not registered falls through to building this class
				// directly.
				if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				{
					return subtypeFactory(json);
				}
			}
			return new PropDefInitialValuesItemDateTimeCollDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemDateTimeCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, PropDefInitialValuesItemDateTimeCollDataContract>>();
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, PropDefInitialValuesItemDateTimeCollDataContract> factory)
		{
			// The indexer replaces any earlier factory of that name. Because Func is covariant in
			// its result type, the base registry can take the same delegate.
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override String ToString()
		{
			// An unset list prints as <not set>, and a list set to null prints as ''.
			return "[PropDefInitialValuesItemDateTimeCollDataContract: Vals='" + (this.ValsHasValue ? Convert.ToString(this.Vals) : "<not set>") + "']";
		}
	}
}
