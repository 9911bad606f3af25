/*
 * Holds a collection of boolean data items for a property value and converts it to and from JSON.
 * The JSON constructor turns "items" into a list, building each element through
 * BooleanDataInstCollItemDataContract.ConvertFromJson, and AddMembers serializes each element as a
 * data contract after the base members. ConvertFromJson and RegisterSubtype share a static table
 * of factories keyed by JSON type name.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class BooleanPropValCollDataContract : BasePropValCollDataContract, ISpgItemsForBooleanColl
	{
		private const string _ItemsPropertyName = "items";
		private List<BooleanDataInstCollItemDataContract> _Items;
		private bool _ItemsHasValue;

		public BooleanPropValCollDataContract()
			: base()
		{
			__TypeValue = "urn:pelmedex.com:ipa:booleanPropValColl";
		}

		protected BooleanPropValCollDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each array element is converted on its own, so each item may become whichever
			// subtype its type name selects in the item class.
			json.SetValue(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList(o, item => JsonConverters.ToObject(item, BooleanDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreNull, "BooleanPropValCollDataContract");
		}

		public List<BooleanDataInstCollItemDataContract> Items
		{
			get { return _Items; }
			// Assigning null or an empty list still marks Items as set.
			set { _Items = value; _ItemsHasValue = true; }
		}
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.IgnoreNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public new static BooleanPropValCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static BooleanPropValCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, BooleanPropValCollDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new BooleanPropValCollDataContract(json);
		}

		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BooleanPropValCollDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BasePropValCollDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return string.Format("[BooleanPropValCollDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}

		/// <summary>
		/// Static and shared by all instances; a type name must be registered before parsing for
		/// ConvertFromJson to use its factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, BooleanPropValCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BooleanPropValCollDataContract>>();
	}
}
