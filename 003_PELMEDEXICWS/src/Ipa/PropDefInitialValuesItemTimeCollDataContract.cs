using System.Linq;
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
	/// <summary>
	/// Represents an ICWS value defining DataContract, PropDefInitialValuesItemTimeCollDataContract.
	/// </summary>
	public class PropDefInitialValuesItemTimeCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForStringColl {
		//Encapsulated Members
		private const string _ValsPropertyName = "vals";


		/// <summary>
		/// Time values are held as plain strings, without parsing or checking their format.
		/// </summary>
		private List<string> _Vals;
		/// <summary>
		/// Keeps an explicit null distinct from an unset list for serialization.
		/// </summary>
		private bool _ValsHasValue = false;


		//Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PropDefInitialValuesItemTimeCollDataContract"/>
		/// class.
		/// </summary>
		public PropDefInitialValuesItemTimeCollDataContract() {
			// The type name that is written out for this class.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemTimeColl";
		}

		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="PropDefInitialValuesItemTimeCollDataContract"/> class.
		/// </summary>
		protected PropDefInitialValuesItemTimeCollDataContract(IDictionary<string, object> json)
			: base(json) {
			// Each element is converted to a string, the same as for the string collection.
			json.SetValue(_ValsPropertyName, v => Vals = v, o => JsonConverters.ToList(o, JsonConverters.ToString), JsonBuilderOptions.ExplicitlySetObject, "PropDefInitialValuesItemTimeCollDataContract");
		}


		//Properties
		/// <summary>
		/// Gets or sets Vals. Null is not advised (in C#) but will be keep as null.
		/// </summary>
		public List<string> Vals {
			get { return _Vals; }
			set {
				// A null assignment still counts as set.
				_Vals = value;
				_ValsHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the response is explicitly specified, or using the default.
		/// Useful for determining which properties need to be serialized.
		/// </summary>
		public bool ValsHasValue {
			get { return _ValsHasValue; }
		}


		//Methods
		/// <summary>
		/// Adds the JSON members for this instance to a string builder.
		/// </summary>
		/// <param name="builder">The JSON builder.</param>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// vals is emitted only when set, and after the base members.
			builder.AddMember(_ValsPropertyName, _Vals, _ValsHasValue, JsonBuilderOptions.ExplicitlySetObject, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Creates a new instance of the PropDefInitialValuesItemTimeCollDataContract class from
		/// a JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
		/// <returns>A PropDefInitialValuesItemTimeCollDataContract instance.</returns>
		public static PropDefInitialValuesItemTimeCollDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON dictionary to an instance of the PropDefInitialValuesItemTimeCollDataContract
		/// class.
		/// </summary>
		/// <param name="json">The JSON dictionary.</param>
		/// <returns>A PropDefInitialValuesItemTimeCollDataContract instance.</returns>
		public static PropDefInitialValuesItemTimeCollDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			// An unknown type name falls back to this class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);

			return new PropDefInitialValuesItemTimeCollDataContract(json);
		}

		/// <summary>
		/// Static registry with no locking; register subtypes before deserializing.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemTimeCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemTimeCollDataContract>>();
		/// <summary>
		/// Registers PropDefInitialValuesItemTimeCollDataContract as a given polymorphism, for automated deserialization 
		/// when sub-classes are returned.
		/// </summary>
		/// <param name="typeName">The name of the implied type, i.e. one of the Counter members of the abstract Type Enum.</param>
		/// <param name="factory">The function that transforms the JSON dictionary into an instance of the deserialized type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemTimeCollDataContract> factory) {
			// Registering an existing name replaces its factory.
			_SubtypeFactories[typeName] = factory;
			// Mirrored into the collection base registry for polymorphic reads through the base.
			BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string that represents the object.</returns>
		public override string ToString() {
			// A set list prints as its type name, not its elements.
			return String.Format(
				"[PropDefInitialValuesItemTimeCollDataContract: Vals='{0}']", 
				_ValsHasValue ? Convert.ToString(_Vals) : "<not set>"
			);
		}
	}
}
