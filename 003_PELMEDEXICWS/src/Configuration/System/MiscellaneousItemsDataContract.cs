/*
 * Holds a list of MiscellaneousItemDataContract entries under the Required key "items", with the
 * usual HasValue flag. Parsing runs CreateFromJson → ConvertFromJson, then the protected
 * constructor converts the JSON array element by element. Each element goes through
 * MiscellaneousItemDataContract.ConvertFromJson, so element subtypes registered there are
 * honoured. AddMembers writes the list back with one nested object per item.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
	public class MiscellaneousItemsDataContract : DataContractBase
	{
		public MiscellaneousItemsDataContract()
		{
		}

		protected MiscellaneousItemsDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Conversion is two-level: ToList walks the array, and the inner lambda turns each
			// element into an item. For example, a two-element array yields a List with Count 2,
			// assigned through Items so ItemsHasValue becomes true.
			json.SetValue("items", delegate(List<MiscellaneousItemDataContract> v)
			{
				Items = v;
			}, (object o) => JsonConverters.ToList<MiscellaneousItemDataContract>(o, (object o0) => JsonConverters.ToObject<MiscellaneousItemDataContract>(o0, MiscellaneousItemDataContract.ConvertFromJson)), JsonBuilderOptions.Required, "MiscellaneousItemsDataContract");
		}

		private const string _ItemsPropertyName = "items";

		public List<MiscellaneousItemDataContract> Items
		{
			get
			{
				return _Items;
			}
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}

		private List<MiscellaneousItemDataContract> _Items;

		public bool ItemsHasValue
		{
			get
			{
				return _ItemsHasValue;
			}
		}

		private bool _ItemsHasValue;

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Each element is serialized with SerializeDataContract inside SerializeList,
			// mirroring the per-element conversion in the constructor.
			builder.AddMember<List<MiscellaneousItemDataContract>>("items", _Items, _ItemsHasValue, JsonBuilderOptions.Required, (List<MiscellaneousItemDataContract> list) => JsonBuilder.SerializeList<MiscellaneousItemDataContract>(list, (MiscellaneousItemDataContract item) => JsonBuilder.SerializeDataContract<MiscellaneousItemDataContract>(item)));
		}

		public static new MiscellaneousItemsDataContract CreateFromJson(string json)
		{
			return MiscellaneousItemsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Type-name dispatch applies only to the outer object. The elements are dispatched
		/// separately, one by one, in the constructor's converter.
		/// </summary>
		public static MiscellaneousItemsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeNameOrNull = DictionaryExtensions.GetTypeNameOrNull(json);
			if (typeNameOrNull != null)
			{
				Func<IDictionary<string, object>, MiscellaneousItemsDataContract> func;
				if (MiscellaneousItemsDataContract._SubtypeFactories.TryGetValue(typeNameOrNull, out func))
				{
					return func(json);
				}
			}
			return new MiscellaneousItemsDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MiscellaneousItemsDataContract> factory)
		{
			MiscellaneousItemsDataContract._SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Convert.ToString on a List prints the list's type name rather than its elements, so
			// this output shows whether Items was set but not what it contains.
			return string.Format("[MiscellaneousItemsDataContract: Items='{0}']", (!_ItemsHasValue) ? "<not set>" : Convert.ToString(_Items));
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, MiscellaneousItemsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MiscellaneousItemsDataContract>>();
	}
}
