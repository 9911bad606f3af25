using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary><see cref="BaseDataInstCollDataContract" /> containing items of type string</summary>
	public class TimeDataInstCollDataContract : BaseDataInstCollDataContract, ISpgItemsForStringColl
	{
		private const string _ItemsPropertyName = "items";
		/// <summary>
		/// Items reuse the string collection item type, so time values are carried as strings.
		/// </summary>
		private List<StringDataInstCollItemDataContract> _Items;
		private bool _ItemsHasValue;
		private static readonly Dictionary<string, Func<IDictionary<string, object>, TimeDataInstCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TimeDataInstCollDataContract>>();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TimeDataInstCollDataContract"/> class.
		/// </summary>
		public TimeDataInstCollDataContract()
		{
				this.__TypeValue = "urn:pelmedex.com:ipa:timeDataInstColl";
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TimeDataInstCollDataContract"/> class from a Json dictionary.
		/// </summary>
		/// <param name="json">The Json dictionary.</param>
		protected TimeDataInstCollDataContract(IDictionary<string, object> json) : base(json)
		{
			// Absent "items" leaves ItemsHasValue false; each element goes through the item type's
			// ConvertFromJson.
			json.SetValue(_ItemsPropertyName, v => this.Items = v, o0 => o0.ToList(o1 => o1.ToObject(StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeCurrentDataContractTypeValue, "TimeDataInstCollDataContract");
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
				// A null assignment still marks the field as set and makes it serialize.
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
			// Written only when ItemsHasValue is true, after the base members.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.IncludeCurrentDataContractTypeValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		/// <summary>Parses json directly from string</summary>
		/// <param name="json">The json string to parse</param>
		public static TimeDataInstCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Converts a deserialzied Json dictionary into a DataContract</summary>
		/// <param name="json">The json dictionary</param>
		public static TimeDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, TimeDataInstCollDataContract> typeFactory;
			// A null or unregistered type name yields a plain TimeDataInstCollDataContract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out typeFactory))
				  return typeFactory(json);
			return new TimeDataInstCollDataContract(json);
		}
		
		/// <summary>Registers subtype with the static factory</summary>
		/// <param name="typeName">The name of the type to associate</param>
		/// <param name="factory">The factory method to use for parsing the type</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TimeDataInstCollDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Mirrors the registration into the base registry so base parsing finds this subtype.
			BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
		}
		
		/// <summary>
		/// Returns a string that represents the current <see cref="T:System.Object" />.
		/// </summary>
		/// <returns>
		/// A string that represents the current <see cref="T:System.Object" />.
		/// </returns>
		public override String ToString()
		{
			// Convert.ToString on the list shows its type name, not the items.
			return String.Format("[TimeDataInstCollDataContract: Items='{0}']", 
				_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"
			);
		}
	}
}
