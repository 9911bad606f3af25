using System.Linq;
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
	/// <summary>
	/// Represents an ICWS value defining DataContract, PropDefInitialValuesItemStringCollDataContract.
	/// </summary>
	public class PropDefInitialValuesItemStringCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForStringColl {
		//Encapsulated Members
		private const string _ValsPropertyName = "vals";


		/// <summary>
		/// The caller's list is kept by reference, not copied.
		/// </summary>
		private List<string> _Vals;
		/// <summary>
		/// Records an explicit assignment, so an explicit null is still written.
		/// </summary>
		private bool _ValsHasValue = false;


		//Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PropDefInitialValuesItemStringCollDataContract"/>
		/// class.
		/// </summary>
		public PropDefInitialValuesItemStringCollDataContract() {
			// The type name that is written out for this class.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemStringColl";
		}

		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="PropDefInitialValuesItemStringCollDataContract"/> class.
		/// </summary>
		protected PropDefInitialValuesItemStringCollDataContract(IDictionary<string, object> json)
			: base(json) {
			// Elements are read as strings.
			json.SetValue(_ValsPropertyName, v => Vals = v, o => JsonConverters.ToList(o, JsonConverters.ToString), JsonBuilderOptions.ExplicitlySetObject, "PropDefInitialValuesItemStringCollDataContract");
		}


		//Properties
		/// <summary>
		/// Gets or sets Vals. Null is not advised (in C#) but will be keep as null.
		/// </summary>
		public List<string> Vals {
			get { return _Vals; }
			set {
				// Assigning null still marks vals as set.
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
			// Base members come first, and vals is emitted only when set.
			builder.AddMember(_ValsPropertyName, _Vals, _ValsHasValue, JsonBuilderOptions.ExplicitlySetObject, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Creates a new instance of the PropDefInitialValuesItemStringCollDataContract class from
		/// a JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
		/// <returns>A PropDefInitialValuesItemStringCollDataContract instance.</returns>
		public static PropDefInitialValuesItemStringCollDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON dictionary to an instance of the PropDefInitialValuesItemStringCollDataContract
		/// class.
		/// </summary>
		/// <param name="json">The JSON dictionary.</param>
		/// <returns>A PropDefInitialValuesItemStringCollDataContract instance.</returns>
		public static PropDefInitialValuesItemStringCollDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			// An unregistered type name falls back to this class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);

			return new PropDefInitialValuesItemStringCollDataContract(json);
		}

		/// <summary>
		/// Static registry without locking; register subtypes early.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemStringCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemStringCollDataContract>>();
		/// <summary>
		/// Registers PropDefInitialValuesItemStringCollDataContract as a given polymorphism, for automated deserialization 
		/// when sub-classes are returned.
		/// </summary>
		/// <param name="typeName">The name of the implied type, i.e. one of the Counter members of the abstract Type Enum.</param>
		/// <param name="factory">The function that transforms the JSON dictionary into an instance of the deserialized type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemStringCollDataContract> factory) {
			// Registering the same name again overwrites the earlier factory.
			_SubtypeFactories[typeName] = factory;
			// Also registered with the collection base for dispatch through the base.
			BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string that represents the object.</returns>
		public override string ToString() {
			// A list prints as its type name, not its items.
			return String.Format(
				"[PropDefInitialValuesItemStringCollDataContract: Vals='{0}']", 
				_ValsHasValue ? Convert.ToString(_Vals) : "<not set>"
			);
		}
	}
}
