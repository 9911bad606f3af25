using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
	/// <summary>
	/// Generated class for type urn:pelmedex.com:ipa:decimalPropValSing.
	/// </summary>
	public class DecimalPropValSingDataContract : BasePropValSingDataContract, ISpgValForStringSing {

		///<summary>The JSON name of the Val member.</summary>
		private const string _ValPropertyName = "val";


		/// <summary>
		/// The decimal value is held as a string, so precision and format stay as sent and no
		/// parsing happens here.
		/// </summary>
		private string _Val;
		/// <summary>
		/// Lets an explicit null Val be told apart from a Val that is absent.
		/// </summary>
		private bool _ValHasValue;

		/// <summary>Constructs a DecimalPropValSingDataContract.</summary>
		public DecimalPropValSingDataContract() {
			{
				// Only the parameterless constructor sets the URN; instances built from JSON take
				// theirs from the base.
				__TypeValue = "urn:pelmedex.com:ipa:decimalPropValSing";

			}
		}

		/// <summary>Constructs a DecimalPropValSingDataContract from a JSON dictionary.</summary>
		/// <param name="json">The JSON object to convert from.</param>
		protected DecimalPropValSingDataContract(
				IDictionary<string, object> json) : base(json) {
			// The setter runs only when the member is present, which is what raises ValHasValue.
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.None, "DecimalPropValSingDataContract");
		}
		/// <summary>String of the Val member.</summary>
		/// <remarks>The field type is nullable.</remarks> 
		public string Val {
			get { return _Val; }
			// Setting null still counts as set, so a null val is then serialized.
			set {
				_Val = value;
				_ValHasValue = true;
			}
		}
		/// <summary>String of the Val member.
		/// <remarks>The field type is nullable.</remarks> 
		/// </summary>
		public bool ValHasValue { get { return _ValHasValue; } }

		/// <summary>Adds the members of the current object instance to a JSON builder.</summary>
		/// <param name="builder">JSON Builder.</param>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// Sent only when set, following the HasValue flag passed here.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Static registry without locking; fill it before any concurrent deserialization.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, DecimalPropValSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DecimalPropValSingDataContract>>();

		/// <summary>Converts given JSON string to an instance of this type.</summary>
		/// <param name="json">JSON string.</param>
		/// <returns>The created object.</returns>
		public static DecimalPropValSingDataContract CreateFromJson(string json) {
			// ParseObject throws ArgumentException when the JSON root is not an object.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		/// <summary>Converts the given JSON object to an instance of this type.</summary>
		/// <param name="json">JSON object.</param>
		/// <returns>The created object.</returns>
		public static new DecimalPropValSingDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DecimalPropValSingDataContract> factory;
			// An unknown or missing type name falls back to this class instead of throwing.
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) ? factory(json) : new DecimalPropValSingDataContract(json);
		}
		/// <summary>Registers a subtype factory for JSON deserialization.</summary>
		/// <param name="typeName">The name of the subtype.</param>
		/// <param name="factory">The factory for instances of the subtype.</param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DecimalPropValSingDataContract> factory) {
			// Re-registering a name overwrites its factory.
			_SubtypeFactories[typeName] = factory;
			// Propagates to the base registry so polymorphic reads via the base resolve here.
			BasePropValSingDataContract.RegisterSubtype(typeName, factory);
		}
		/// <summary>Returns a string that represents the current object.</summary>
		/// <returns>String representation.</returns>
		public override string ToString() {
			return $@"[DecimalPropValSingDataContract: Val='{(_ValHasValue ? Convert.ToString(_Val) : "<not set>")}']";
		}
	}
}
