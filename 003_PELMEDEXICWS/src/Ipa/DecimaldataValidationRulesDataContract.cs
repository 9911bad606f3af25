using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
	/// <summary>
	/// Generated class for type urn:pelmedex.com:ipa:decimaldataValidationRules.
	/// </summary>
	public class DecimaldataValidationRulesDataContract : BaseDataValidationRulesDataContract, IMpgMinValMaxVal, ISpgMinVal, ISpgMaxVal, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems, IMpgLimitToListAllowNotSet, ISpgLimitToList, ISpgAllowNotSet, ISpgDecPlaces {

		///<summary>The JSON name of the MinVal member.</summary>
		private const string _MinValPropertyName = "minVal";
		///<summary>The JSON name of the MaxVal member.</summary>
		private const string _MaxValPropertyName = "maxVal";
		///<summary>The JSON name of the MinItems member.</summary>
		private const string _MinItemsPropertyName = "minItems";
		///<summary>The JSON name of the MaxItems member.</summary>
		private const string _MaxItemsPropertyName = "maxItems";
		///<summary>The JSON name of the LimitToList member.</summary>
		private const string _LimitToListPropertyName = "limitToList";
		///<summary>The JSON name of the AllowNotSet member.</summary>
		private const string _AllowNotSetPropertyName = "allowNotSet";
		///<summary>The JSON name of the DecPlaces member.</summary>
		private const string _DecPlacesPropertyName = "decPlaces";


		/// <summary>
		/// The bounds are strings, so no numeric check is made here, including none that MinVal is
		/// at most MaxVal.
		/// </summary>
		private string _MinVal;
		private bool _MinValHasValue;
		private string _MaxVal;
		private bool _MaxValHasValue;
		/// <summary>
		/// The item counts are nullable ints; nothing here checks that they are non-negative or
		/// that MinItems is at most MaxItems.
		/// </summary>
		private int? _MinItems;
		private bool _MinItemsHasValue;
		private int? _MaxItems;
		private bool _MaxItemsHasValue;
		/// <summary>
		/// An allowed-value list kept as strings, matched against values in text form.
		/// </summary>
		private List<string> _LimitToList;
		private bool _LimitToListHasValue;
		/// <summary>
		/// Nullable, so true, false and null are three separate states apart from unset.
		/// </summary>
		private bool? _AllowNotSet;
		private bool _AllowNotSetHasValue;
		/// <summary>
		/// The number of decimal places; no range is enforced here.
		/// </summary>
		private int? _DecPlaces;
		private bool _DecPlacesHasValue;

		/// <summary>Constructs a DecimaldataValidationRulesDataContract.</summary>
		public DecimaldataValidationRulesDataContract() {
			{
				// Set only by the parameterless constructor.
				__TypeValue = "urn:pelmedex.com:ipa:decimaldataValidationRules";

			}
		}

		/// <summary>Constructs a DecimaldataValidationRulesDataContract from a JSON dictionary.</summary>
		/// <param name="json">The JSON object to convert from.</param>
		protected DecimaldataValidationRulesDataContract(
				IDictionary<string, object> json) : base(json) {
			// Each member below is assigned only when present in the JSON, so the HasValue flags
			// reflect exactly which rules were sent.
			json.SetValue(_MinValPropertyName, v => MinVal = v, JsonConverters.ToString, JsonBuilderOptions.None, "DecimaldataValidationRulesDataContract");
			json.SetValue(_MaxValPropertyName, v => MaxVal = v, JsonConverters.ToString, JsonBuilderOptions.None, "DecimaldataValidationRulesDataContract");
			// Read as a nullable Int32, so a JSON null gives a set member with a null value.
			json.SetValue(_MinItemsPropertyName, v => MinItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.None, "DecimaldataValidationRulesDataContract");
			json.SetValue(_MaxItemsPropertyName, v => MaxItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.None, "DecimaldataValidationRulesDataContract");
			// Elements go through the string converter, keeping the allowed values as text.
			json.SetValue(_LimitToListPropertyName, v => LimitToList = v, o => o.ToList(JsonConverters.ToString), JsonBuilderOptions.None, "DecimaldataValidationRulesDataContract");
			json.SetValue(_AllowNotSetPropertyName, v => AllowNotSet = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.None, "DecimaldataValidationRulesDataContract");
			json.SetValue(_DecPlacesPropertyName, v => DecPlaces = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.None, "DecimaldataValidationRulesDataContract");
		}
		/// <summary>String of the MinVal member.</summary>
		/// <remarks>The field type is nullable.</remarks> 
		public string MinVal {
			get { return _MinVal; }
			// Any assignment, null included, marks the rule as set.
			set {
				_MinVal = value;
				_MinValHasValue = true;
			}
		}
		/// <summary>String of the MinVal member.
		/// <remarks>The field type is nullable.</remarks> 
		/// </summary>
		public bool MinValHasValue { get { return _MinValHasValue; } }
		/// <summary>String of the MaxVal member.</summary>
		/// <remarks>The field type is nullable.</remarks> 
		public string MaxVal {
			get { return _MaxVal; }
			set {
				_MaxVal = value;
				_MaxValHasValue = true;
			}
		}
		/// <summary>String of the MaxVal member.
		/// <remarks>The field type is nullable.</remarks> 
		/// </summary>
		public bool MaxValHasValue { get { return _MaxValHasValue; } }
		/// <summary>JSON Number of MinItems member.</summary>
		/// <remarks>The field type is nullable.</remarks> 
		public int? MinItems {
			get { return _MinItems; }
			// Setting null still marks MinItems as present.
			set {
				_MinItems = value;
				_MinItemsHasValue = true;
			}
		}
		/// <summary>JSON Number of MinItems member.
		/// <remarks>The field type is nullable.</remarks> 
		/// </summary>
		public bool MinItemsHasValue { get { return _MinItemsHasValue; } }
		/// <summary>JSON Number of MaxItems member.</summary>
		/// <remarks>The field type is nullable.</remarks> 
		public int? MaxItems {
			get { return _MaxItems; }
			set {
				_MaxItems = value;
				_MaxItemsHasValue = true;
			}
		}
		/// <summary>JSON Number of MaxItems member.
		/// <remarks>The field type is nullable.</remarks> 
		/// </summary>
		public bool MaxItemsHasValue { get { return _MaxItemsHasValue; } }
		/// <summary>JSON List of Strings of the LimitToList member.</summary>
		/// <remarks>The field type is not nullable.</remarks> 
		public List<string> LimitToList {
			get { return _LimitToList; }
			// Assigning a null list counts as set and it is serialized.
			set {
				_LimitToList = value;
				_LimitToListHasValue = true;
			}
		}
		/// <summary>JSON List of Strings of the LimitToList member.
		/// <remarks>The field type is not nullable.</remarks> 
		/// </summary>
		public bool LimitToListHasValue { get { return _LimitToListHasValue; } }
		/// <summary>JSON Boolean of the AllowNotSet member.</summary>
		/// <remarks>The field type is nullable.</remarks> 
		public bool? AllowNotSet {
			get { return _AllowNotSet; }
			// Even a null assignment sets AllowNotSetHasValue.
			set {
				_AllowNotSet = value;
				_AllowNotSetHasValue = true;
			}
		}
		/// <summary>JSON Boolean of the AllowNotSet member.
		/// <remarks>The field type is nullable.</remarks> 
		/// </summary>
		public bool AllowNotSetHasValue { get { return _AllowNotSetHasValue; } }
		/// <summary>JSON Number of DecPlaces member.</summary>
		/// <remarks>The field type is nullable.</remarks> 
		public int? DecPlaces {
			get { return _DecPlaces; }
			// Null assignment still counts as set.
			set {
				_DecPlaces = value;
				_DecPlacesHasValue = true;
			}
		}
		/// <summary>JSON Number of DecPlaces member.
		/// <remarks>The field type is nullable.</remarks> 
		/// </summary>
		public bool DecPlacesHasValue { get { return _DecPlacesHasValue; } }

		/// <summary>Adds the members of the current object instance to a JSON builder.</summary>
		/// <param name="builder">JSON Builder.</param>
		protected override void AddMembers(JsonBuilder builder) {
			// Base members come first, then each rule in declaration order.
			base.AddMembers(builder);
			// Each rule is written only when its HasValue flag is true; an unset rule is kept
			// apart from a set null.
			builder.AddMember(_MinValPropertyName, _MinVal, _MinValHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_MaxValPropertyName, _MaxVal, _MaxValHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
			builder.AddMember(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
			builder.AddMember(_LimitToListPropertyName, _LimitToList, _LimitToListHasValue, JsonBuilderOptions.None, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeString));
			builder.AddMember(_AllowNotSetPropertyName, _AllowNotSet, _AllowNotSetHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember(_DecPlacesPropertyName, _DecPlaces, _DecPlacesHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
		}

		/// <summary>
		/// A static, unlocked registry; register subtypes before concurrent use.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, DecimaldataValidationRulesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DecimaldataValidationRulesDataContract>>();

		/// <summary>Converts given JSON string to an instance of this type.</summary>
		/// <param name="json">JSON string.</param>
		/// <returns>The created object.</returns>
		public static DecimaldataValidationRulesDataContract CreateFromJson(string json) {
			// ParseObject fails when the JSON root is not an object.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		/// <summary>Converts the given JSON object to an instance of this type.</summary>
		/// <param name="json">JSON object.</param>
		/// <returns>The created object.</returns>
		public static new DecimaldataValidationRulesDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DecimaldataValidationRulesDataContract> factory;
			// Falls back to this class for a missing or unregistered type name.
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) ? factory(json) : new DecimaldataValidationRulesDataContract(json);
		}
		/// <summary>Registers a subtype factory for JSON deserialization.</summary>
		/// <param name="typeName">The name of the subtype.</param>
		/// <param name="factory">The factory for instances of the subtype.</param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DecimaldataValidationRulesDataContract> factory) {
			// Re-registration overwrites silently.
			_SubtypeFactories[typeName] = factory;
			// Also registers in the base rules registry so that reads through the base type
			// resolve here.
			BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
		}
		/// <summary>Returns a string that represents the current object.</summary>
		/// <returns>String representation.</returns>
		public override string ToString() {
			// Unset rules print as not set; a set null prints as empty.
			return $@"[DecimaldataValidationRulesDataContract: MinVal='{(_MinValHasValue ? Convert.ToString(_MinVal) : "<not set>")}', MaxVal='{(_MaxValHasValue ? Convert.ToString(_MaxVal) : "<not set>")}', MinItems='{(_MinItemsHasValue ? Convert.ToString(_MinItems) : "<not set>")}', MaxItems='{(_MaxItemsHasValue ? Convert.ToString(_MaxItems) : "<not set>")}', LimitToList='{(_LimitToListHasValue ? Convert.ToString(_LimitToList) : "<not set>")}', AllowNotSet='{(_AllowNotSetHasValue ? Convert.ToString(_AllowNotSet) : "<not set>")}', DecPlaces='{(_DecPlacesHasValue ? Convert.ToString(_DecPlaces) : "<not set>")}']";
		}
	}
}
