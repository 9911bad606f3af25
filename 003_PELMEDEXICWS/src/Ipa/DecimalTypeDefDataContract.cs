using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
	/// <summary>
	/// Generated class for type urn:pelmedex.com:ipa:decimalTypeDef.
	/// </summary>
	public class DecimalTypeDefDataContract : BaseTypeDefDataContract, ISpgInitialValues {

		///<summary>The JSON name of the InitialValues member.</summary>
		private const string _InitialValuesPropertyName = "initialValues";
		///<summary>The JSON name of the Rules member.</summary>
		private const string _RulesPropertyName = "rules";


		/// <summary>
		/// Initial values are kept as strings, the same representation as a single val.
		/// </summary>
		private List<string> _InitialValues;
		private bool _InitialValuesHasValue;
		/// <summary>
		/// Rules uses the decimal-specific rules contract, so any min, max and decimal-place limits
		/// travel with the type definition.
		/// </summary>
		private DecimaldataValidationRulesDataContract _Rules;
		private bool _RulesHasValue;

		/// <summary>Constructs a DecimalTypeDefDataContract.</summary>
		public DecimalTypeDefDataContract() {
			{
				// Set only when constructed directly; the JSON path relies on the base
				// constructor.
				__TypeValue = "urn:pelmedex.com:ipa:decimalTypeDef";

			}
		}

		/// <summary>Constructs a DecimalTypeDefDataContract from a JSON dictionary.</summary>
		/// <param name="json">The JSON object to convert from.</param>
		protected DecimalTypeDefDataContract(
				IDictionary<string, object> json) : base(json) {
			// Each list element is converted with the string converter, so numbers stay in text
			// form.
			json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, o => o.ToList(JsonConverters.ToString), JsonBuilderOptions.None, "DecimalTypeDefDataContract");
			// Rules are read through the rules contract's ConvertFromJson, so a registered rules
			// subtype is honoured.
			json.SetValue(_RulesPropertyName, v => Rules = v, o => o.ToObject(DecimaldataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.None, "DecimalTypeDefDataContract");
		}
		/// <summary>JSON List of Strings of the InitialValues member.</summary>
		/// <remarks>The field type is not nullable.</remarks> 
		public List<string> InitialValues {
			get { return _InitialValues; }
			// Any assignment, including null, marks InitialValues as set.
			set {
				_InitialValues = value;
				_InitialValuesHasValue = true;
			}
		}
		/// <summary>JSON List of Strings of the InitialValues member.
		/// <remarks>The field type is not nullable.</remarks> 
		/// </summary>
		public bool InitialValuesHasValue { get { return _InitialValuesHasValue; } }
		/// <summary>JSON object type DataValidationRules of the Rules member.</summary>
		/// <remarks>The field type is not nullable.</remarks> 
		public DecimaldataValidationRulesDataContract Rules {
			get { return _Rules; }
			// Assigning null still marks Rules as set and gets it emitted.
			set {
				_Rules = value;
				_RulesHasValue = true;
			}
		}
		/// <summary>JSON object type DataValidationRules of the Rules member.
		/// <remarks>The field type is not nullable.</remarks> 
		/// </summary>
		public bool RulesHasValue { get { return _RulesHasValue; } }

		/// <summary>Adds the members of the current object instance to a JSON builder.</summary>
		/// <param name="builder">JSON Builder.</param>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// Emitted only when set; an empty list and an unset one are not the same.
			builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.None, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeString));
			// Rules are serialized as a nested data contract.
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Shared static registry that is not thread-safe for concurrent writes.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, DecimalTypeDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DecimalTypeDefDataContract>>();

		/// <summary>Converts given JSON string to an instance of this type.</summary>
		/// <param name="json">JSON string.</param>
		/// <returns>The created object.</returns>
		public static DecimalTypeDefDataContract CreateFromJson(string json) {
			// Fails with an ArgumentException from ParseObject if the root JSON is not an object.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		/// <summary>Converts the given JSON object to an instance of this type.</summary>
		/// <param name="json">JSON object.</param>
		/// <returns>The created object.</returns>
		public static new DecimalTypeDefDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DecimalTypeDefDataContract> factory;
			// Falls back to this class when the type name is absent or unregistered.
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) ? factory(json) : new DecimalTypeDefDataContract(json);
		}
		/// <summary>Registers a subtype factory for JSON deserialization.</summary>
		/// <param name="typeName">The name of the subtype.</param>
		/// <param name="factory">The factory for instances of the subtype.</param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DecimalTypeDefDataContract> factory) {
			// Last registration for a name wins.
			_SubtypeFactories[typeName] = factory;
			// Mirrors the entry into the base type-definition registry.
			BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
		}
		/// <summary>Returns a string that represents the current object.</summary>
		/// <returns>String representation.</returns>
		public override string ToString() {
			return $@"[DecimalTypeDefDataContract: InitialValues='{(_InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>")}', Rules='{(_RulesHasValue ? Convert.ToString(_Rules) : "<not set>")}']";
		}
	}
}
