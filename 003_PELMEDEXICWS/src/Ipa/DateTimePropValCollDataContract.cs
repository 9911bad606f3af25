/*
 * Carries a collection of date-time property values as a list of string-based item contracts,
 * converting it to and from JSON like its sibling contracts. Each element is built through
 * StringDataInstCollItemDataContract.ConvertFromJson. Elements can therefore come back as
 * registered subtypes of that item type. Type-name dispatch on this class works through its own
 * static registry.
 */
namespace PELMEDEX.ICWS.Ipa
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	public class DateTimePropValCollDataContract : BasePropValCollDataContract, ISpgItemsForStringColl
	{
		const string _ItemsPropertyName = "items";
		List<StringDataInstCollItemDataContract> _Items;
		bool _ItemsHasValue;

		public DateTimePropValCollDataContract()
		{
			__TypeValue = "urn:pelmedex.com:ipa:dateTimePropValColl";
		}

		protected DateTimePropValCollDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// There are two converter levels: the outer one builds the list, and the inner one
			// turns each element dictionary into an item contract.
			json.SetValue(_ItemsPropertyName, v => Items = v, o0 => JsonConverters.ToList<StringDataInstCollItemDataContract>(o0, o1 => JsonConverters.ToObject<StringDataInstCollItemDataContract>(o1, StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "DateTimePropValCollDataContract");
		}

		public List<StringDataInstCollItemDataContract> Items
		{
			get
			{
				return _Items;
			}
			set
			{
				// Assigning the list, even null, marks Items present.
				_Items = value; _ItemsHasValue = true;
			}
		}

		public bool ItemsHasValue { get { return _ItemsHasValue; } }

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Each list element is written as a nested data contract.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, x => JsonBuilder.SerializeDataContract(x)));
		}

		public static DateTimePropValCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new DateTimePropValCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, DateTimePropValCollDataContract> factory;
				// A registered name returns that factory's object, and an unknown or missing name
				// builds this class.
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
					return factory(json);
			}
			return new DateTimePropValCollDataContract(json);
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, DateTimePropValCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DateTimePropValCollDataContract>>();

		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DateTimePropValCollDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// The factory is also recorded with the base collection registry, and a repeated name
			// keeps only the latest factory.
			BasePropValCollDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Convert.ToString on the list gives the list object's own text, not the elements.
			return string.Format("[DateTimePropValCollDataContract: Items='{0}']", (_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"));
		}
	}
}
