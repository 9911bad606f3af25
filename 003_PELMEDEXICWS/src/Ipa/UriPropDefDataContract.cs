/*
 * Holds a URI property definition with two optional members: initial values as plain strings and
 * nested URI validation rules. CreateFromJson parses text, and ConvertFromJson chooses a
 * registered subtype factory by JSON type name or uses the protected constructor. That constructor
 * assigns each member through its setter, raising the matching HasValue flag. AddMembers and
 * ToString read those flags, so a member set to null is still treated as given. RegisterSubtype
 * records factories in this class's static registry and in the base class's.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa {
	public class UriPropDefDataContract : BasePropDefBasicSimpleDataContract, ISpgInitialValues {
		private const string _InitialValuesPropertyName = "initialValues";
		private const string _RulesPropertyName = "rules";
		/// <summary>
		/// Null both when never set and when set to null; _InitialValuesHasValue separates the two.
		/// </summary>
		private List<string> _InitialValues;
		private bool _InitialValuesHasValue;
		private UriDataValidationRulesDataContract _Rules;
		private bool _RulesHasValue;
		public UriPropDefDataContract() {
			__TypeValue = "urn:pelmedex.com:ipa:uriPropDef";
		}
		protected UriPropDefDataContract(IDictionary<string, object> json) : base(json) {
			// Setters are used instead of fields so that the flags are raised. Rules are parsed by
			// UriDataValidationRulesDataContract.ConvertFromJson, so registered rules subtypes
			// apply.
			json.SetValue(_InitialValuesPropertyName, v => { InitialValues = v; }, o => o.ToList(JsonConverters.ToString), JsonBuilderOptions.OmitDefaultValue, "UriPropDefDataContract");
			json.SetValue(_RulesPropertyName, v => { Rules = v; }, o => o.ToObject(UriDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.OmitDefaultValue, "UriPropDefDataContract");
		}
		public List<string> InitialValues {
			get {
				return _InitialValues;
			}
			set {
				// InitialValues = null still sets InitialValuesHasValue to true.
				_InitialValues = value;
				_InitialValuesHasValue = true;
			}
		}
		/// <summary>
		/// Return whether the loosely typed object value has been given.
		/// </summary>
		public bool InitialValuesHasValue {
			get {
				return _InitialValuesHasValue;
			}
		}
		public UriDataValidationRulesDataContract Rules {
			get {
				return _Rules;
			}
			set {
				_Rules = value;
				_RulesHasValue = true;
			}
		}
		/// <summary>
		/// Return whether the loosely typed object value has been given.
		/// </summary>
		public bool RulesHasValue {
			get {
				return _RulesHasValue;
			}
		}
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// Base members go first; initial values are written as a list of strings and rules as
			// a nested data contract.
			builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.OmitDefaultValue, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeString));
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.OmitDefaultValue, JsonBuilder.SerializeDataContract);
		}
		public static new UriPropDefDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		public new static UriPropDefDataContract ConvertFromJson(IDictionary<string, object> json) {
			string type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, UriPropDefDataContract> factory;
			// A null or unregistered type name falls through to constructing this class.
			if ((type != null) && _SubtypeFactories.TryGetValue(type, out factory)) {
				return factory(json);
			}
			return new UriPropDefDataContract(json);
		}
		/// <summary>
		/// Registers a subtype by type value.
		/// </summary>
		/// <param name="typeName">Type Name.</param>
		/// <param name="factory">Factory method to create instances of the type.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UriPropDefDataContract> factory) {
			// A duplicate name replaces the earlier factory; the factory is also forwarded to the
			// base class.
			_SubtypeFactories[typeName] = factory;
			BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
		}
		public override string ToString() {
			const string _UriPropDefDataContractFormat = "[UriPropDefDataContract: InitialValues='{0}', Rules='{1}']";
			// Shows <not set> for members never assigned and an empty string for members assigned
			// null.
			return string.Format(_UriPropDefDataContractFormat, _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
		}
		private static readonly Dictionary<string, Func<IDictionary<string, object>, UriPropDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UriPropDefDataContract>>();
	}
}
