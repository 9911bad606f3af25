/*
 * Wraps a list of attribute name and value items and converts it to and from JSON under the member
 * attributesValues. Each list element is parsed by AttributeItemDataContract.ConvertFromJson and
 * written back with JsonBuilder.SerializeDataContract, so item subtypes registered on that class
 * take part in both directions. The setter raises AttributesValuesHasValue, which AddMembers and
 * ToString consult.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Recordings
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;

	using PELMEDEX.WebServices.Core;

	public class AttributeMapDataContract
		: DataContractBase
	{
		public AttributeMapDataContract()
		{
		}

		protected AttributeMapDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Only the outer list is built here; each element is handed separately to the item
			// class's ConvertFromJson through ToObject.
			json.SetValue(_AttributesValuesPropertyName, v => AttributesValues = v, o => o.ToList(o1 => o1.ToObject(AttributeItemDataContract.ConvertFromJson)), JsonBuilderOptions.None, "AttributeMapDataContract");
		}

		#region Properties
	
		/// <summary>
		///  Gets or sets list of attribute value pairs.
		/// </summary>
		public List<AttributeItemDataContract> AttributesValues
		{
			get
			{
				return _AttributesValues;
			}
			set
			{
				_AttributesValues = value;
				// Assigning a new list marks it set. Adding to the existing list through the
				// getter leaves the flag as it was, since the getter returns the same field.
				_AttributesValuesHasValue = true;
			}
		}
		public bool AttributesValuesHasValue
		{
			get
			{
				return _AttributesValuesHasValue;
			}
		}
	
		#pragma warning restore 1591
		#endregion Proeprties

		#region Methods
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_AttributesValuesPropertyName, _AttributesValues, _AttributesValuesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public static AttributeMapDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static AttributeMapDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AttributeMapDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new AttributeMapDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AttributeMapDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Convert.ToString on a List yields its type name rather than its items, so a set list
			// prints as that name.
			return string.Format("[AttributeMapDataContract: AttributesValues='{0}']", (_AttributesValuesHasValue ? Convert.ToString(_AttributesValues) : "<not set>"));
		}
		#pragma warning disable 1591
			#endregion Methods
		

		private static readonly Dictionary<string, Func<IDictionary<string, object>, AttributeMapDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, AttributeMapDataContract>>();

		private const string _AttributesValuesPropertyName = "attributesValues";
		private List<AttributeItemDataContract> _AttributesValues;
		private bool _AttributesValuesHasValue;
	}
}

#pragma warning restore 1591
