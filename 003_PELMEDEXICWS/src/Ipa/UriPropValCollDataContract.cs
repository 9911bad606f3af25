/*
 * Holds a collection of URI property values as a list of string item contracts, each converted by
 * StringDataInstCollItemDataContract. CreateFromJson parses text, and ConvertFromJson chooses a
 * registered subtype factory by JSON type name or uses the protected constructor. That constructor
 * assigns the list through Items, which raises ItemsHasValue. AddMembers writes the list after the
 * base members, and RegisterSubtype stores factories here and in the base class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa {
	public class UriPropValCollDataContract : BasePropValCollDataContract, ISpgItemsForStringColl {
		private const string _ItemsPropertyName = "items";
		private List<StringDataInstCollItemDataContract> _Items;
		private bool _ItemsHasValue;
		public UriPropValCollDataContract() {
			__TypeValue = "urn:pelmedex.com:ipa:uriPropValColl";
		}
		protected UriPropValCollDataContract(IDictionary<string, object> json) : base(json) {
			// Every array element is converted separately through the item type's ConvertFromJson,
			// so item subtypes resolve per element.
			json.SetValue(_ItemsPropertyName, v => { Items = v; }, o => o.ToList(o1 => o1.ToObject(StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.OmitDefaultValue, "UriPropValCollDataContract");
		}
		public List<StringDataInstCollItemDataContract> Items {
			get {
				return _Items;
			}
			set {
				// Items = null still marks the member as given, and ToString then prints Items=''.
				_Items = value;
				_ItemsHasValue = true;
			}
		}
		/// <summary>
		/// Return whether the loosely typed object value has been given.
		/// </summary>
		public bool ItemsHasValue {
			get {
				return _ItemsHasValue;
			}
		}
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// Each element is serialized as a data contract after the base members are added.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.OmitDefaultValue, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
		}
		public static new UriPropValCollDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		public new static UriPropValCollDataContract ConvertFromJson(IDictionary<string, object> json) {
			string type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, UriPropValCollDataContract> factory;
			// A null or unregistered type name falls back to this class's own constructor.
			if ((type != null) && _SubtypeFactories.TryGetValue(type, out factory)) {
				return factory(json);
			}
			return new UriPropValCollDataContract(json);
		}
		/// <summary>
		/// Registers a subtype by type value.
		/// </summary>
		/// <param name="typeName">Type Name.</param>
		/// <param name="factory">Factory method to create instances of the type.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UriPropValCollDataContract> factory) {
			// The indexer overwrites any factory already registered under the same name before
			// also registering it with the base class.
			_SubtypeFactories[typeName] = factory;
			BasePropValCollDataContract.RegisterSubtype(typeName, factory);
		}
		public override string ToString() {
			const string _UriPropValCollDataContractFormat = "[UriPropValCollDataContract: Items='{0}']";
			return string.Format(_UriPropValCollDataContractFormat, _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
		private static readonly Dictionary<string, Func<IDictionary<string, object>, UriPropValCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UriPropValCollDataContract>>();
	}
}
