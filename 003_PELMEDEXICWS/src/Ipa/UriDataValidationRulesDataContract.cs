/*
 * Holds validation rules for URI data as two optional nullable counts, minItems and maxItems, each
 * with its own HasValue flag. Reading goes through CreateFromJson or ConvertFromJson, which picks
 * a registered subtype factory by JSON type name or uses the protected constructor. That
 * constructor converts both counts with ToNullableInt32 and assigns them through the setters, so
 * the flags are raised. AddMembers writes both counts after the base members, and ToString uses
 * the flags to show which ones were given.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa {
	public class UriDataValidationRulesDataContract : BaseDataValidationRulesDataContract, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems {
		private const string _MinItemsPropertyName = "minItems";
		private const string _MaxItemsPropertyName = "maxItems";
		/// <summary>
		/// Nullable, so null can be stored as a value, while _MinItemsHasValue records whether
		/// anything was assigned at all.
		/// </summary>
		private int? _MinItems;
		private bool _MinItemsHasValue;
		private int? _MaxItems;
		private bool _MaxItemsHasValue;
		public UriDataValidationRulesDataContract() {
			__TypeValue = "urn:pelmedex.com:ipa:uriDataValidationRules";
		}
		protected UriDataValidationRulesDataContract(IDictionary<string, object> json) : base(json) {
			// Both counts are assigned through their setters, so the HasValue flags follow
			// whatever SetValue passes.
			json.SetValue(_MinItemsPropertyName, v => { MinItems = v; }, JsonConverters.ToNullableInt32, JsonBuilderOptions.OmitDefaultValue, "UriDataValidationRulesDataContract");
			json.SetValue(_MaxItemsPropertyName, v => { MaxItems = v; }, JsonConverters.ToNullableInt32, JsonBuilderOptions.OmitDefaultValue, "UriDataValidationRulesDataContract");
		}
		public int? MinItems {
			get {
				return _MinItems;
			}
			set {
				// Values are stored as given; nothing here requires MinItems to be non-negative or
				// at most MaxItems.
				_MinItems = value;
				_MinItemsHasValue = true;
			}
		}
		/// <summary>
		/// Return whether the loosely typed object value has been given.
		/// </summary>
		public bool MinItemsHasValue {
			get {
				return _MinItemsHasValue;
			}
		}
		public int? MaxItems {
			get {
				return _MaxItems;
			}
			set {
				// Like MinItems, assigning null here still sets the HasValue flag to true.
				_MaxItems = value;
				_MaxItemsHasValue = true;
			}
		}
		/// <summary>
		/// Return whether the loosely typed object value has been given.
		/// </summary>
		public bool MaxItemsHasValue {
			get {
				return _MaxItemsHasValue;
			}
		}
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// Both counts are written with SerializeInt together with their flags, after the base
			// members.
			builder.AddMember(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.OmitDefaultValue, JsonBuilder.SerializeInt);
			builder.AddMember(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.OmitDefaultValue, JsonBuilder.SerializeInt);
		}
		public static new UriDataValidationRulesDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		public new static UriDataValidationRulesDataContract ConvertFromJson(IDictionary<string, object> json) {
			string type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, UriDataValidationRulesDataContract> factory;
			// A null or unregistered type name falls back to constructing this class.
			if ((type != null) && _SubtypeFactories.TryGetValue(type, out factory)) {
				return factory(json);
			}
			return new UriDataValidationRulesDataContract(json);
		}
		/// <summary>
		/// Registers a subtype by type value.
		/// </summary>
		/// <param name="typeName">Type Name.</param>
		/// <param name="factory">Factory method to create instances of the type.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UriDataValidationRulesDataContract> factory) {
			// Overwrites any factory stored under the same name, then forwards it to the base
			// registry.
			_SubtypeFactories[typeName] = factory;
			BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
		}
		public override string ToString() {
			const string _UriDataValidationRulesDataContractFormat = "[UriDataValidationRulesDataContract: MinItems='{0}', MaxItems='{1}']";
			// For example, with MinItems = 2 and MaxItems never set, this prints MinItems='2',
			// MaxItems='<not set>'. A count set to null prints as ''.
			return string.Format(_UriDataValidationRulesDataContractFormat, _MinItemsHasValue ? Convert.ToString(_MinItems) : "<not set>", _MaxItemsHasValue ? Convert.ToString(_MaxItems) : "<not set>");
		}
		private static readonly Dictionary<string, Func<IDictionary<string, object>, UriDataValidationRulesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UriDataValidationRulesDataContract>>();
	}
}
