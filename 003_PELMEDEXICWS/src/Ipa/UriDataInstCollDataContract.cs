/*
 * Holds a URI collection instance whose only member is a list of string item contracts, each
 * converted by StringDataInstCollItemDataContract. CreateFromJson parses text, and ConvertFromJson
 * then chooses a registered subtype factory by JSON type name or uses the protected constructor.
 * That constructor assigns the parsed list through Items, which raises ItemsHasValue. AddMembers
 * writes the list after the base members, and RegisterSubtype records factories both here and in
 * the base class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa {
	public class UriDataInstCollDataContract : BaseDataInstCollDataContract, ISpgItemsForStringColl {
		private const string _ItemsPropertyName = "items";
		private List<StringDataInstCollItemDataContract> _Items;
		private bool _ItemsHasValue;
		public UriDataInstCollDataContract() {
			__TypeValue = "urn:pelmedex.com:ipa:uriDataInstColl";
		}
		protected UriDataInstCollDataContract(IDictionary<string, object> json) : base(json) {
			// Each array element is converted on its own through the item type's ConvertFromJson,
			// so item subtypes are resolved element by element.
			json.SetValue(_ItemsPropertyName, v => { Items = v; }, o => o.ToList(o1 => o1.ToObject(StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.OmitDefaultValue, "UriDataInstCollDataContract");
		}
		public List<StringDataInstCollItemDataContract> Items {
			get {
				return _Items;
			}
			set {
				// Assigning null still marks the member as given; for example Items = null leaves
				// ItemsHasValue true, and ToString prints Items=''.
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
			// Each list element is written with SerializeDataContract, after the base class has
			// added its members.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.OmitDefaultValue, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
		}
		public static new UriDataInstCollDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		public new static UriDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json) {
			string type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, UriDataInstCollDataContract> factory;
			// A null or unregistered type name falls back to constructing this class directly.
			if ((type != null) && _SubtypeFactories.TryGetValue(type, out factory)) {
				return factory(json);
			}
			return new UriDataInstCollDataContract(json);
		}
		/// <summary>
		/// Registers a subtype by type value.
		/// </summary>
		/// <param name="typeName">Type Name.</param>
		/// <param name="factory">Factory method to create instances of the type.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UriDataInstCollDataContract> factory) {
			// Replaces any earlier factory with the same name, then also hands it to the base
			// class's RegisterSubtype.
			_SubtypeFactories[typeName] = factory;
			BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
		}
		public override string ToString() {
			const string _UriDataInstCollDataContractFormat = "[UriDataInstCollDataContract: Items='{0}']";
			return string.Format(_UriDataInstCollDataContractFormat, _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
		private static readonly Dictionary<string, Func<IDictionary<string, object>, UriDataInstCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UriDataInstCollDataContract>>();
	}
}
