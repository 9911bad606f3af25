using System.Linq;
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
	/// <summary>
	/// Represents an ICWS value defining DataContract, PropDefInitialValuesItemSkillCollDataContract.
	/// </summary>
	public class PropDefInitialValuesItemSkillCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForStringColl {
		//Encapsulated Members
		private const string _ValsPropertyName = "vals";


		/// <summary>
		/// The list is kept by reference, so changes made afterwards still get serialized.
		/// </summary>
		private List<string> _Vals;
		/// <summary>
		/// Tells an explicitly assigned value, including null, apart from a default one.
		/// </summary>
		private bool _ValsHasValue = false;


		//Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PropDefInitialValuesItemSkillCollDataContract"/>
		/// class.
		/// </summary>
		public PropDefInitialValuesItemSkillCollDataContract() {
			// The type name that is written out for this class.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemSkillColl";
		}

		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="PropDefInitialValuesItemSkillCollDataContract"/> class.
		/// </summary>
		protected PropDefInitialValuesItemSkillCollDataContract(IDictionary<string, object> json)
			: base(json) {
			// Each element is converted to a string.
			json.SetValue(_ValsPropertyName, v => Vals = v, o => JsonConverters.ToList(o, JsonConverters.ToString), JsonBuilderOptions.ExplicitlySetObject, "PropDefInitialValuesItemSkillCollDataContract");
		}


		//Properties
		/// <summary>
		/// Gets or sets Vals. Null is not advised (in C#) but will be keep as null.
		/// </summary>
		public List<string> Vals {
			get { return _Vals; }
			set {
				// Setting null still marks vals as set.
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
			// vals is emitted only when set, after the base members.
			builder.AddMember(_ValsPropertyName, _Vals, _ValsHasValue, JsonBuilderOptions.ExplicitlySetObject, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Creates a new instance of the PropDefInitialValuesItemSkillCollDataContract class from
		/// a JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
		/// <returns>A PropDefInitialValuesItemSkillCollDataContract instance.</returns>
		public static PropDefInitialValuesItemSkillCollDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON dictionary to an instance of the PropDefInitialValuesItemSkillCollDataContract
		/// class.
		/// </summary>
		/// <param name="json">The JSON dictionary.</param>
		/// <returns>A PropDefInitialValuesItemSkillCollDataContract instance.</returns>
		public static PropDefInitialValuesItemSkillCollDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			// A type name with no registered factory falls back to this class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);

			return new PropDefInitialValuesItemSkillCollDataContract(json);
		}

		/// <summary>
		/// Static and unsynchronised; register subtypes before parallel deserialization.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemSkillCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemSkillCollDataContract>>();
		/// <summary>
		/// Registers PropDefInitialValuesItemSkillCollDataContract as a given polymorphism, for automated deserialization 
		/// when sub-classes are returned.
		/// </summary>
		/// <param name="typeName">The name of the implied type, i.e. one of the Counter members of the abstract Type Enum.</param>
		/// <param name="factory">The function that transforms the JSON dictionary into an instance of the deserialized type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemSkillCollDataContract> factory) {
			// Re-registering a name replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
			// Mirrored into the collection base registry so polymorphic reads through the base
			// also work.
			BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string that represents the object.</returns>
		public override string ToString() {
			// A set list prints as its type name rather than its contents.
			return String.Format(
				"[PropDefInitialValuesItemSkillCollDataContract: Vals='{0}']", 
				_ValsHasValue ? Convert.ToString(_Vals) : "<not set>"
			);
		}
	}
}
