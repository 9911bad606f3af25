using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary><see cref="BasePropValCollDataContract" /> containing items of type string</summary>
	public class StringPropValCollDataContract : BasePropValCollDataContract, ISpgItemsForStringColl
	{
		/// <summary>
		/// JSON member name used both when parsing and when building, so renaming it changes the
		/// wire format in both directions.
		/// </summary>
		private const string _ItemsPropertyName = "items";
		private List<StringDataInstCollItemDataContract> _Items;
		private bool _ItemsHasValue;
		/// <summary>
		/// Keyed by type name from the JSON; a later registration for the same name replaces the
		/// earlier factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, StringPropValCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StringPropValCollDataContract>>();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="StringPropValCollDataContract"/> class.
		/// </summary>
		public StringPropValCollDataContract()
		{
				this.__TypeValue = "urn:pelmedex.com:ipa:stringPropValColl";
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="StringPropValCollDataContract"/> class from a Json dictionary.
		/// </summary>
		/// <param name="json">The Json dictionary.</param>
		protected StringPropValCollDataContract(IDictionary<string, object> json) : base(json)
		{
			// Only a present "items" member goes through the setter, so ItemsHasValue stays false
			// when the JSON lacks it; each element is parsed through the item type's own
			// ConvertFromJson so registered item subtypes are honoured.
			json.SetValue(_ItemsPropertyName, v => this.Items = v, o0 => o0.ToList(o1 => o1.ToObject(StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeCurrentDataContractTypeValue, "StringPropValCollDataContract");
		}

		/// <summary><![CDATA[List<StringDataInstCollItemDataContract>]]></summary>
		public List<StringDataInstCollItemDataContract> Items
		{
			get
			{
				return _Items;
			}
			set
			{
				_Items = value;
				// Any assignment, including null, marks the field as set, so a null list is still
				// written out while an untouched one is omitted.
				_ItemsHasValue = true;
			}
		}
		
		/// <summary>Determines if Items has been set</summary>
		public bool ItemsHasValue
		{
			get
			{
				return _ItemsHasValue;
			}
		}
		
		/// <summary>
		/// Adds our members to the JsonBuilder members collection
		/// </summary>
		/// <param name="builder">The reference to the JsonBuilder</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Base members are added first, then items; the has-value flag decides whether the
			// member appears at all.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.IncludeCurrentDataContractTypeValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		/// <summary>Parses json directly from string</summary>
		/// <param name="json">The json string to parse</param>
		public static StringPropValCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Converts a deserialzied Json dictionary into a DataContract</summary>
		/// <param name="json">The json dictionary</param>
		public static StringPropValCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StringPropValCollDataContract> typeFactory;
			// A missing type name or an unregistered one falls back to this class rather than
			// failing.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out typeFactory))
				  return typeFactory(json);
			return new StringPropValCollDataContract(json);
		}
		
		/// <summary>Registers subtype with the static factory</summary>
		/// <param name="typeName">The name of the type to associate</param>
		/// <param name="factory">The factory method to use for parsing the type</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StringPropValCollDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Also registering with the base lets parsing through the base type's ConvertFromJson
			// reach the same factory.
			BasePropValCollDataContract.RegisterSubtype(typeName, factory);
		}
		
		/// <summary>
		/// Returns a string that represents the current <see cref="T:System.Object" />.
		/// </summary>
		/// <returns>
		/// A string that represents the current <see cref="T:System.Object" />.
		/// </returns>
		public override String ToString()
		{
			// Convert.ToString on a list gives its type name, not its contents, so this shows only
			// whether items were set.
			return String.Format("[StringPropValCollDataContract: Items='{0}']", 
				_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"
			);
		}
	}
}
