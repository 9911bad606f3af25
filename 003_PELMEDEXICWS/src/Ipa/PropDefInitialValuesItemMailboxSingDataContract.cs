using System.Linq;
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
	/// <summary>
	/// Represents an ICWS value defining DataContract, PropDefInitialValuesItemMailboxSingDataContract.
	/// </summary>
	public class PropDefInitialValuesItemMailboxSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForMailboxSing {
		//Encapsulated Members
		private const string _ValPropertyName = "val";


		/// <summary>
		/// Holds the caller's object reference, with no copy taken.
		/// </summary>
		private MailboxValueDataContract _Val;
		/// <summary>
		/// Lets an explicit null be told apart from a value that was never set.
		/// </summary>
		private bool _ValHasValue = false;


		//Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PropDefInitialValuesItemMailboxSingDataContract"/>
		/// class.
		/// </summary>
		public PropDefInitialValuesItemMailboxSingDataContract() {
			// Sets the type name that is written with this instance.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemMailboxSing";
		}

		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="PropDefInitialValuesItemMailboxSingDataContract"/> class.
		/// </summary>
		protected PropDefInitialValuesItemMailboxSingDataContract(IDictionary<string, object> json)
			: base(json) {
			// The mailbox value is converted through its own ConvertFromJson, so registered
			// mailbox subtypes are honoured.
			json.SetValue(_ValPropertyName, v => Val = v, o => JsonConverters.ToObject(o, MailboxValueDataContract.ConvertFromJson), JsonBuilderOptions.ExplicitlySetObject, "PropDefInitialValuesItemMailboxSingDataContract");
		}


		//Properties
		/// <summary>
		/// Gets or sets Val. Null is not advised (in C#) but will be keep as null.
		/// </summary>
		public MailboxValueDataContract Val {
			get { return _Val; }
			set {
				// A null assignment still counts as set and is serialized.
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
			// The val member is written only when it has been assigned, and after the base
			// members.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.ExplicitlySetObject, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Creates a new instance of the PropDefInitialValuesItemMailboxSingDataContract class from
		/// a JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
		/// <returns>A PropDefInitialValuesItemMailboxSingDataContract instance.</returns>
		public static PropDefInitialValuesItemMailboxSingDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON dictionary to an instance of the PropDefInitialValuesItemMailboxSingDataContract
		/// class.
		/// </summary>
		/// <param name="json">The JSON dictionary.</param>
		/// <returns>A PropDefInitialValuesItemMailboxSingDataContract instance.</returns>
		public static PropDefInitialValuesItemMailboxSingDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			// An unregistered or missing type name gives an instance of this class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);

			return new PropDefInitialValuesItemMailboxSingDataContract(json);
		}

		/// <summary>
		/// Shared static registry with no locking; register subtypes before concurrent use.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemMailboxSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemMailboxSingDataContract>>();
		/// <summary>
		/// Registers PropDefInitialValuesItemMailboxSingDataContract as a given polymorphism, for automated deserialization 
		/// when sub-classes are returned.
		/// </summary>
		/// <param name="typeName">The name of the implied type, i.e. one of the Counter members of the abstract Type Enum.</param>
		/// <param name="factory">The function that transforms the JSON dictionary into an instance of the deserialized type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemMailboxSingDataContract> factory) {
			// A later registration for the same name overwrites the earlier one.
			_SubtypeFactories[typeName] = factory;
			// Also registered on the single-value base so base-level deserialization finds the
			// subtype.
			BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string that represents the object.</returns>
		public override string ToString() {
			// Unset values print as "<not set>", while an explicit null prints as empty.
			return String.Format(
				"[PropDefInitialValuesItemMailboxSingDataContract: Val='{0}']", 
				_ValHasValue ? Convert.ToString(_Val) : "<not set>"
			);
		}
	}
}
