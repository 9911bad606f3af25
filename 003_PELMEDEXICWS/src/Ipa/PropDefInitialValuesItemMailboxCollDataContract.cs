using System.Linq;
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
	/// <summary>
	/// Represents an ICWS value defining DataContract, PropDefInitialValuesItemMailboxCollDataContract.
	/// </summary>
	public class PropDefInitialValuesItemMailboxCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForMailboxColl {
		//Encapsulated Members
		private const string _ValsPropertyName = "vals";


		/// <summary>
		/// The list reference is held as given, so later changes to the caller's list show up when
		/// this instance is serialized.
		/// </summary>
		private List<MailboxValueDataContract> _Vals;
		/// <summary>
		/// Separates never assigned from explicitly assigned null, so a null set on purpose is
		/// still written out.
		/// </summary>
		private bool _ValsHasValue = false;


		//Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PropDefInitialValuesItemMailboxCollDataContract"/>
		/// class.
		/// </summary>
		public PropDefInitialValuesItemMailboxCollDataContract() {
			// The type name is set only by this constructor, so an instance built from JSON relies
			// on the base constructor for its type.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemMailboxColl";
		}

		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="PropDefInitialValuesItemMailboxCollDataContract"/> class.
		/// </summary>
		protected PropDefInitialValuesItemMailboxCollDataContract(IDictionary<string, object> json)
			: base(json) {
			// Each list element goes through MailboxValueDataContract.ConvertFromJson, so
			// registered mailbox subtypes are restored per element.
			json.SetValue(_ValsPropertyName, v => Vals = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, MailboxValueDataContract.ConvertFromJson)), JsonBuilderOptions.ExplicitlySetObject, "PropDefInitialValuesItemMailboxCollDataContract");
		}


		//Properties
		/// <summary>
		/// Gets or sets Vals. Null is not advised (in C#) but will be keep as null.
		/// </summary>
		public List<MailboxValueDataContract> Vals {
			get { return _Vals; }
			set {
				// Assigning null still marks the value as set and causes it to be serialized.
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
			// Base members are written first, and vals is only emitted when the flag is set, even
			// if the list is null.
			builder.AddMember(_ValsPropertyName, _Vals, _ValsHasValue, JsonBuilderOptions.ExplicitlySetObject, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Creates a new instance of the PropDefInitialValuesItemMailboxCollDataContract class from
		/// a JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
		/// <returns>A PropDefInitialValuesItemMailboxCollDataContract instance.</returns>
		public static PropDefInitialValuesItemMailboxCollDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON dictionary to an instance of the PropDefInitialValuesItemMailboxCollDataContract
		/// class.
		/// </summary>
		/// <param name="json">The JSON dictionary.</param>
		/// <returns>A PropDefInitialValuesItemMailboxCollDataContract instance.</returns>
		public static PropDefInitialValuesItemMailboxCollDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			// A type name with no registered factory falls back to this class rather than failing.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);

			// The protected constructor is used here, so subclasses reach JSON only through a
			// registered factory.
			return new PropDefInitialValuesItemMailboxCollDataContract(json);
		}

		/// <summary>
		/// This registry is shared by all callers and has no locking, so registration is best done
		/// before deserializing starts.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemMailboxCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemMailboxCollDataContract>>();
		/// <summary>
		/// Registers PropDefInitialValuesItemMailboxCollDataContract as a given polymorphism, for automated deserialization 
		/// when sub-classes are returned.
		/// </summary>
		/// <param name="typeName">The name of the implied type, i.e. one of the Counter members of the abstract Type Enum.</param>
		/// <param name="factory">The function that transforms the JSON dictionary into an instance of the deserialized type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemMailboxCollDataContract> factory) {
			// Registering the same name again replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
			// Also registered on the collection base so deserializing through the base yields the
			// same subtype.
			BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string that represents the object.</returns>
		public override string ToString() {
			// Convert.ToString on a list prints its type name, not its elements.
			return String.Format(
				"[PropDefInitialValuesItemMailboxCollDataContract: Vals='{0}']", 
				_ValsHasValue ? Convert.ToString(_Vals) : "<not set>"
			);
		}
	}
}
