/*
 * Holds a time type definition with two optional members: a list of initial string values and a
 * nested set of time validation rules. Parsing goes through CreateFromJson or ConvertFromJson,
 * which picks a registered subtype factory by the JSON type name or else uses the protected JSON
 * constructor. That constructor feeds each member through its property setter. Every setter also
 * raises a matching HasValue flag, which AddMembers and ToString read, so a member set to null
 * still counts as given. RegisterSubtype fills a static registry for this class and passes the
 * same factory to the base class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa {
	public class TimeTypeDefDataContract : BaseTypeDefDataContract, ISpgInitialValues {
		private const string _InitialValuesPropertyName = "initialValues";
		private const string _RulesPropertyName = "rules";
		/// <summary>
		/// Holds null both when never set and when set to null; _InitialValuesHasValue tells the
		/// two apart.
		/// </summary>
		private List<string> _InitialValues;
		private bool _InitialValuesHasValue;
		private TimeDataValidationRulesDataContract _Rules;
		private bool _RulesHasValue;
		public TimeTypeDefDataContract() {
			__TypeValue = "urn:pelmedex.com:ipa:timeTypeDef";
		}
		protected TimeTypeDefDataContract(IDictionary<string, object> json) : base(json) {
			// Members are assigned through the public setters, not the fields, so any value
			// SetValue passes also raises the HasValue flag. Rules are read with the rules type's
			// ConvertFromJson, so a registered rules subtype is honored.
			json.SetValue(_InitialValuesPropertyName, v => { InitialValues = v; }, o => o.ToList(JsonConverters.ToString), JsonBuilderOptions.OmitDefaultValue, "TimeTypeDefDataContract");
			json.SetValue(_RulesPropertyName, v => { Rules = v; }, o => o.ToObject(TimeDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.OmitDefaultValue, "TimeTypeDefDataContract");
		}
		public List<string> InitialValues {
			get {
				return _InitialValues;
			}
			set {
				// Setting null still marks the member as given; for example InitialValues = null
				// leaves InitialValuesHasValue true.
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
		public TimeDataValidationRulesDataContract Rules {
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
			// Base members are added before this type's own, and each HasValue flag goes to the
			// builder with its value.
			builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.OmitDefaultValue, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeString));
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.OmitDefaultValue, JsonBuilder.SerializeDataContract);
		}
		public static new TimeTypeDefDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		public new static TimeTypeDefDataContract ConvertFromJson(IDictionary<string, object> json) {
			string type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, TimeTypeDefDataContract> factory;
			// A null or unregistered type name falls through to building this class itself.
			if ((type != null) && _SubtypeFactories.TryGetValue(type, out factory)) {
				return factory(json);
			}
			return new TimeTypeDefDataContract(json);
		}
		/// <summary>
		/// Registers a subtype by type value.
		/// </summary>
		/// <param name="typeName">Type Name.</param>
		/// <param name="factory">Factory method to create instances of the type.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TimeTypeDefDataContract> factory) {
			// The indexer assignment replaces any factory already stored under the same name
			// instead of throwing.
			_SubtypeFactories[typeName] = factory;
			BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
		}
		public override string ToString() {
			const string _TimeTypeDefDataContractFormat = "[TimeTypeDefDataContract: InitialValues='{0}', Rules='{1}']";
			// Unset members print as <not set>. A member set to null prints empty, because
			// Convert.ToString returns an empty string for null.
			return string.Format(_TimeTypeDefDataContractFormat, _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
		}
		private static readonly Dictionary<string, Func<IDictionary<string, object>, TimeTypeDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TimeTypeDefDataContract>>();
	}
}
