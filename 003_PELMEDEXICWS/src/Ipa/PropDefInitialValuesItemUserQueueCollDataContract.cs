using System;
using System.Collections;
using System.Collections.Generic;
 
using PELMEDEX.WebServices.Core;
 
namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// An initial value for the user queue data type, a collection variant.
	/// </summary>
	public class PropDefInitialValuesItemUserQueueCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForUserQueueColl
	{
		/// <summary>
		/// Creates an instance with its type value set.
		/// </summary>
		public PropDefInitialValuesItemUserQueueCollDataContract()
		{
			// The user queue collection is dispatched by this name; keep it distinct from the
			// single variant so a list is never read as one value.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemUserQueueColl";
		}
		
		/// <summary>
		/// Constructor for deserialization.
		/// </summary>
		protected PropDefInitialValuesItemUserQueueCollDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each element is built through UserQueueValueDataContract.ConvertFromJson, so
			// registered subtypes of the user queue value are honored per item.
			json.SetValue(_ValsPropertyName, v => Vals = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, UserQueueValueDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "PropDefInitialValuesItemUserQueueCollDataContract");
		}
		
		/// <summary>
		/// The values.
		/// </summary>
		public List<UserQueueValueDataContract> Vals
		{
			get { return _Vals; }
			// Replacing the list sets the flag; changing the list in place afterward is also seen
			// on serialization, since the same list is kept.
			set { _Vals = value; _ValsHasValue = true; }
		}
		private const string _ValsPropertyName = "vals";
		private List<UserQueueValueDataContract> _Vals;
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
			// Elements are written as nested data contracts, so each carries its own members and
			// type marker the same way it is read back.
			builder.AddMember(_ValsPropertyName, _Vals, _ValsHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		
		/// <summary>
		/// Deserializes from a JSON string.
		/// </summary>
		public static PropDefInitialValuesItemUserQueueCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Deserializes from a JSON object.
		/// </summary>
		public static PropDefInitialValuesItemUserQueueCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PropDefInitialValuesItemUserQueueCollDataContract> factory;
			// A matching factory gets the whole dictionary, including members this class would
			// read, so the factory decides which it uses.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new PropDefInitialValuesItemUserQueueCollDataContract(json);
		}
		
		static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemUserQueueCollDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemUserQueueCollDataContract>>();
		new static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemUserQueueCollDataContract> factory)
		{
			// Both registries must hold the factory; registering only one leaves the other reader
			// returning this class instead.
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// ToString.
		/// </summary>
		public override string ToString()
		{
			// For a List this prints the type name, not the user queue entries, so it only shows
			// that the list was set.
			return string.Format("[PropDefInitialValuesItemUserQueueCollDataContract: Vals='{0}']", _ValsHasValue ? global::System.Convert.ToString(_Vals) : "<not set>");
		}
	}
}
