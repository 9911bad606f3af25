using System.Linq;
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
	/// <summary>
	/// Represents an ICWS value defining DataContract, PropDefInitialValuesItemSkillSingDataContract.
	/// </summary>
	public class PropDefInitialValuesItemSkillSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForStringSing {
		//Encapsulated Members
		private const string _ValPropertyName = "val";


		/// <summary>
		/// A null here may be unset or explicitly null; the flag below tells them apart.
		/// </summary>
		private string _Val;
		/// <summary>
		/// Decides whether val is serialized, independent of whether it is null.
		/// </summary>
		private bool _ValHasValue = false;


		//Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PropDefInitialValuesItemSkillSingDataContract"/>
		/// class.
		/// </summary>
		public PropDefInitialValuesItemSkillSingDataContract() {
			// The type name that is written out for this class.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemSkillSing";
		}

		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="PropDefInitialValuesItemSkillSingDataContract"/> class.
		/// </summary>
		protected PropDefInitialValuesItemSkillSingDataContract(IDictionary<string, object> json)
			: base(json) {
			// The raw JSON value is converted with JsonConverters.ToString before being assigned.
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.ExplicitlySetObject, "PropDefInitialValuesItemSkillSingDataContract");
		}


		//Properties
		/// <summary>
		/// Gets or sets Val. Null is not advised (in C#) but will be keep as null.
		/// </summary>
		public string Val {
			get { return _Val; }
			set {
				// A null assignment still counts as explicitly set.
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
			// Written after the base members, and only when assigned.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.ExplicitlySetObject, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates a new instance of the PropDefInitialValuesItemSkillSingDataContract class from
		/// a JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
		/// <returns>A PropDefInitialValuesItemSkillSingDataContract instance.</returns>
		public static PropDefInitialValuesItemSkillSingDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON dictionary to an instance of the PropDefInitialValuesItemSkillSingDataContract
		/// class.
		/// </summary>
		/// <param name="json">The JSON dictionary.</param>
		/// <returns>A PropDefInitialValuesItemSkillSingDataContract instance.</returns>
		public static PropDefInitialValuesItemSkillSingDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			// A missing or unknown type name yields this class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);

			return new PropDefInitialValuesItemSkillSingDataContract(json);
		}

		/// <summary>
		/// Shared across threads without locking; populate it before use.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemSkillSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemSkillSingDataContract>>();
		/// <summary>
		/// Registers PropDefInitialValuesItemSkillSingDataContract as a given polymorphism, for automated deserialization 
		/// when sub-classes are returned.
		/// </summary>
		/// <param name="typeName">The name of the implied type, i.e. one of the Counter members of the abstract Type Enum.</param>
		/// <param name="factory">The function that transforms the JSON dictionary into an instance of the deserialized type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemSkillSingDataContract> factory) {
			// A later registration for the same name wins.
			_SubtypeFactories[typeName] = factory;
			// Also registered on the single-value base so the base dispatcher finds the subtype.
			BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string that represents the object.</returns>
		public override string ToString() {
			// Distinguishes "<not set>" from an explicit null, which prints as empty.
			return String.Format(
				"[PropDefInitialValuesItemSkillSingDataContract: Val='{0}']", 
				_ValHasValue ? Convert.ToString(_Val) : "<not set>"
			);
		}
	}
}
