using System;
using System.Collections;
using System.Collections.Generic;
 
using PELMEDEX.WebServices.Core;
 
namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// An initial value for the URI data type, a collection variant.
	/// </summary>
	public class PropDefInitialValuesItemUriCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForStringColl
	{
		/// <summary>
		/// Creates an instance with its type value set.
		/// </summary>
		public PropDefInitialValuesItemUriCollDataContract()
		{
			// This type value is what the subtype lookup matches, so changing it breaks
			// round-tripping with readers that dispatch on it.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemUriColl";
		}
		
		/// <summary>
		/// Constructor for deserialization.
		/// </summary>
		protected PropDefInitialValuesItemUriCollDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each list element is converted to a string; Vals is assigned only through the
			// setter, so reading it marks the list as set.
			json.SetValue(_ValsPropertyName, v => Vals = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.Default, "PropDefInitialValuesItemUriCollDataContract");
		}
		
		/// <summary>
		/// The values.
		/// </summary>
		public List<string> Vals
		{
			get { return _Vals; }
			// Assigning any list, null or empty included, sets the flag, so an empty list is
			// written as an empty array and null is still written.
			set { _Vals = value; _ValsHasValue = true; }
		}
		private const string _ValsPropertyName = "vals";
		private List<string> _Vals;
		private bool _ValsHasValue;
		
		/// <summary>
		/// An indication of whether the <see cref="Vals" /> property has been set.
		/// </summary>
		public bool ValsHasValue
		{
			get { return _ValsHasValue; }
		}
		
		/// <summary>
		/// Override to add members.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Vals is emitted only when set; the list is serialized element by element as strings,
			// keeping the original order.
			builder.AddMember(_ValsPropertyName, _Vals, _ValsHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}
		
		/// <summary>
		/// Deserializes from a JSON string.
		/// </summary>
		public static PropDefInitialValuesItemUriCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Deserializes from a JSON object.
		/// </summary>
		public static PropDefInitialValuesItemUriCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PropDefInitialValuesItemUriCollDataContract> factory;
			// Dispatch uses this class's own table; a type name registered only on the base class
			// is not found here and yields a plain instance.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new PropDefInitialValuesItemUriCollDataContract(json);
		}
		
		static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemUriCollDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemUriCollDataContract>>();
		/// <summary>
		/// Registration goes to both tables so that a reader holding either this type or the base
		/// collection type builds the subtype.
		/// </summary>
		new static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemUriCollDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// ToString.
		/// </summary>
		public override string ToString()
		{
			// Convert.ToString on a List gives the type name rather than its items, so the text
			// shows only whether the list was set.
			return string.Format("[PropDefInitialValuesItemUriCollDataContract: Vals='{0}']", _ValsHasValue ? global::System.Convert.ToString(_Vals) : "<not set>");
		}
	}
}
