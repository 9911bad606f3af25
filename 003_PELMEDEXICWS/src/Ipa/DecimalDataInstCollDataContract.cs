using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// Represents a collection of values stored in one data instance collection. This data instance is used for instances called "decimal".
	/// </summary>
	public class DecimalDataInstCollDataContract : BaseDataInstCollDataContract
		, ISpgItemsForStringColl
	{
		/* Members */

		private const string _ItemsPropertyName = @"items";

		private List<StringDataInstCollItemDataContract> _Items;
		private bool _ItemsHasValue;

		/* Constructors */

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public DecimalDataInstCollDataContract()
		{
			// Marks new instances with this type's name, the same key used for subtype lookup on
			// the way back in.
			__TypeValue = @"urn:pelmedex.com:ipa:decimalDataInstColl";
		}
		/// <summary>
		/// Initializes an instance of this class from JSON.
		/// </summary>
		protected DecimalDataInstCollDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each list element is converted through the item type's ConvertFromJson. Assigning
			// through the property sets ItemsHasValue.
			json.SetValue(
				_ItemsPropertyName,
				(v) => Items = v,
				o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, StringDataInstCollItemDataContract.ConvertFromJson)),
				JsonBuilderOptions.OmitIfDefault,
				"DecimalDataInstCollDataContract");
		}

		/* Properties */

		/// <summary>
		/// Gets the value of the Items property.
		/// </summary>
		public List<StringDataInstCollItemDataContract> Items
		{
			get { return _Items; }
			// Assigning null still marks Items as set.
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether the Items property has a value.
		/// </summary>
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}

		/* Methods */

		/// <summary>
		/// Adds the members of this data contract into a builder.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written before items.
			base.AddMembers(builder);

			// Each item is written as a nested data contract.
			builder.AddMember(
				_ItemsPropertyName,
				_Items,
				_ItemsHasValue,
				JsonBuilderOptions.OmitIfDefault,
				list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/* Static Methods */

		/// <summary>
		/// Creates an instance of this class from a JSON string.
		/// </summary>
		public static DecimalDataInstCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Creates an instance of this class from a JSON dictionary.
		/// </summary>
		public static DecimalDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// With no type name, or one with no registered factory, this falls back to building
			// this class.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, DecimalDataInstCollDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new DecimalDataInstCollDataContract(json);
		}

		/// <summary>
		/// Keyed by type name. A later registration under the same name replaces the earlier one.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, DecimalDataInstCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DecimalDataInstCollDataContract>>();

		/// <summary>
		/// Registers a subtype factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DecimalDataInstCollDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Also registered with the base class, so the base ConvertFromJson can dispatch to
			// this subtype.
			BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a System.String that represents this instance.
		/// </summary>
		public override string ToString()
		{
			// For a list, Convert.ToString gives the type name, not the items.
			return string.Format("[DecimalDataInstCollDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
	}
}
