using System.Linq;
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
	/// <summary>
	/// Represents an ICWS value defining DataContract, PropDefInitialValuesItemStringSingDataContract.
	/// </summary>
	public class PropDefInitialValuesItemStringSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForStringSing {
		//Encapsulated Members
		private const string _ValPropertyName = "val";


		/// <summary>
		/// The flag below distinguishes an explicit null from an unset value.
		/// </summary>
		private string _Val;
		/// <summary>
		/// Controls whether val is serialized at all.
		/// </summary>
		private bool _ValHasValue = false;


		//Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PropDefInitialValuesItemStringSingDataContract"/>
		/// class.
		/// </summary>
		public PropDefInitialValuesItemStringSingDataContract() {
			// The type name that is written out for this class.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemStringSing";
		}

		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="PropDefInitialValuesItemStringSingDataContract"/> class.
		/// </summary>
		protected PropDefInitialValuesItemStringSingDataContract(IDictionary<string, object> json)
			: base(json) {
			// The value is read via JsonConverters.ToString.
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.ExplicitlySetObject, "PropDefInitialValuesItemStringSingDataContract");
		}


		//Properties
		/// <summary>
		/// Gets or sets Val. Null is not advised (in C#) but will be keep as null.
		/// </summary>
		public string Val {
			get { return _Val; }
			set {
				// Setting null still marks the value as set.
				_Val = value;
				_ValHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the response is explicitly specified, or using the default.
		/// Useful for determining which properties need to be serialized.
		/// </summary>
		public bool ValHasValue {
			get { return _ValHasValue; }
		}


		//Methods
		/// <summary>
		/// Adds the JSON members for this instance to a string builder.
		/// </summary>
		/// <param name="builder">The JSON builder.</param>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// val is written only when assigned, after the base members.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.ExplicitlySetObject, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates a new instance of the PropDefInitialValuesItemStringSingDataContract class from
		/// a JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
		/// <returns>A PropDefInitialValuesItemStringSingDataContract instance.</returns>
		public static PropDefInitialValuesItemStringSingDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON dictionary to an instance of the PropDefInitialValuesItemStringSingDataContract
		/// class.
		/// </summary>
		/// <param name="json">The JSON dictionary.</param>
		/// <returns>A PropDefInitialValuesItemStringSingDataContract instance.</returns>
		public static PropDefInitialValuesItemStringSingDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			// A missing or unregistered type name gives this class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);

			return new PropDefInitialValuesItemStringSingDataContract(json);
		}

		/// <summary>
		/// Unsynchronised static map; fill it before concurrent reads.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemStringSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemStringSingDataContract>>();
		/// <summary>
		/// Registers PropDefInitialValuesItemStringSingDataContract as a given polymorphism, for automated deserialization 
		/// when sub-classes are returned.
		/// </summary>
		/// <param name="typeName">The name of the implied type, i.e. one of the Counter members of the abstract Type Enum.</param>
		/// <param name="factory">The function that transforms the JSON dictionary into an instance of the deserialized type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemStringSingDataContract> factory) {
			// The last registration for a name wins.
			_SubtypeFactories[typeName] = factory;
			// Also registered on the single-value base registry.
			BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string that represents the object.</returns>
		public override string ToString() {
			// "<not set>" marks an unassigned value; an explicit null prints as empty.
			return String.Format(
				"[PropDefInitialValuesItemStringSingDataContract: Val='{0}']", 
				_ValHasValue ? Convert.ToString(_Val) : "<not set>"
			);
		}
	}
}
