using System;
using System.Collections;
using System.Collections.Generic;
 
using PELMEDEX.WebServices.Core;
 
namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// An initial value for the workgroup queue data type, a collection variant.
	/// </summary>
	public class PropDefInitialValuesItemWorkgroupQueueCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForStringColl
	{
		/// <summary>
		/// Creates an instance with its type value set.
		/// </summary>
		public PropDefInitialValuesItemWorkgroupQueueCollDataContract()
		{
			// The workgroup queue collection stores plain strings, like the URI list, but its
			// distinct type name keeps the two apart when dispatching.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemWorkgroupQueueColl";
		}
		
		/// <summary>
		/// Constructor for deserialization.
		/// </summary>
		protected PropDefInitialValuesItemWorkgroupQueueCollDataContract(IDictionary<string, object> json) : base(json)
		{
			// Workgroup queues are read as strings, not as objects like user queues; each item
			// goes through the string converter.
			json.SetValue(_ValsPropertyName, v => Vals = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.Default, "PropDefInitialValuesItemWorkgroupQueueCollDataContract");
		}
		
		/// <summary>
		/// The values.
		/// </summary>
		public List<string> Vals
		{
			get { return _Vals; }
			// Any assignment, including null, sets the flag; there is no way to unset it, so build
			// a new instance to omit vals.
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
			// Written only when set, as a JSON array of strings in list order.
			builder.AddMember(_ValsPropertyName, _Vals, _ValsHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}
		
		/// <summary>
		/// Deserializes from a JSON string.
		/// </summary>
		public static PropDefInitialValuesItemWorkgroupQueueCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Deserializes from a JSON object.
		/// </summary>
		public static PropDefInitialValuesItemWorkgroupQueueCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PropDefInitialValuesItemWorkgroupQueueCollDataContract> factory;
			// Unregistered or absent type names fall back to this class without error, dropping
			// subtype-only members.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new PropDefInitialValuesItemWorkgroupQueueCollDataContract(json);
		}
		
		static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemWorkgroupQueueCollDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemWorkgroupQueueCollDataContract>>();
		/// <summary>
		/// Hides the base method; both tables are updated so either the base reader or this one
		/// dispatches to the subtype.
		/// </summary>
		new static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemWorkgroupQueueCollDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// ToString.
		/// </summary>
		public override string ToString()
		{
			// Convert.ToString on a List yields its type name, so the list's items do not appear
			// in this text.
			return string.Format("[PropDefInitialValuesItemWorkgroupQueueCollDataContract: Vals='{0}']", _ValsHasValue ? global::System.Convert.ToString(_Vals) : "<not set>");
		}
	}
}
