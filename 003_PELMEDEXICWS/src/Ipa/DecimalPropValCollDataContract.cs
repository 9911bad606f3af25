using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
	/// <summary>
	/// Generated class for type urn:pelmedex.com:ipa:decimalPropValColl.
	/// </summary>
	public class DecimalPropValCollDataContract : BasePropValCollDataContract, ISpgItemsForStringColl {

		///<summary>The JSON name of the Items member.</summary>
		private const string _ItemsPropertyName = "items";


		/// <summary>
		/// Items is a list of string-data collection items, not decimals; the decimal type lives
		/// only in the type URN set by the constructor.
		/// </summary>
		private List<StringDataInstCollItemDataContract> _Items;
		/// <summary>
		/// Tracks whether Items was ever assigned, so an explicit null can be told apart from an
		/// absent member when serializing.
		/// </summary>
		private bool _ItemsHasValue;

		/// <summary>Constructs a DecimalPropValCollDataContract.</summary>
		public DecimalPropValCollDataContract() {
			{
				// The type URN is set only by this parameterless constructor; the JSON constructor
				// leaves it to the base to read from the input.
				__TypeValue = "urn:pelmedex.com:ipa:decimalPropValColl";

			}
		}

		/// <summary>Constructs a DecimalPropValCollDataContract from a JSON dictionary.</summary>
		/// <param name="json">The JSON object to convert from.</param>
		protected DecimalPropValCollDataContract(
				IDictionary<string, object> json) : base(json) {
			// Assigns through the Items setter, so ItemsHasValue turns true only when the JSON
			// supplies the member; each element goes through the item contract's own subtype
			// dispatch.
			json.SetValue(_ItemsPropertyName, v => Items = v, o => o.ToList(o0 => o0.ToObject(StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.None, "DecimalPropValCollDataContract");
		}
		/// <summary>JSON List of the Items member.</summary>
		/// <remarks>The field type is not nullable.</remarks> 
		public List<StringDataInstCollItemDataContract> Items {
			get { return _Items; }
			// Any assignment, null included, marks the member as set, and it is then written out
			// by AddMembers.
			set {
				_Items = value;
				_ItemsHasValue = true;
			}
		}
		/// <summary>JSON List of the Items member.
		/// <remarks>The field type is not nullable.</remarks> 
		/// </summary>
		public bool ItemsHasValue { get { return _ItemsHasValue; } }

		/// <summary>Adds the members of the current object instance to a JSON builder.</summary>
		/// <param name="builder">JSON Builder.</param>
		protected override void AddMembers(JsonBuilder builder) {
			// Base members are written first so the inherited fields precede items in the output.
			base.AddMembers(builder);
			// Members whose HasValue flag is false are passed with that flag, so an unset list is
			// kept apart from a set one.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Static and shared by all threads; registration is a plain dictionary write with no
		/// locking, so register subtypes before deserializing concurrently.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, DecimalPropValCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DecimalPropValCollDataContract>>();

		/// <summary>Converts given JSON string to an instance of this type.</summary>
		/// <param name="json">JSON string.</param>
		/// <returns>The created object.</returns>
		public static DecimalPropValCollDataContract CreateFromJson(string json) {
			// ParseObject throws if the JSON text is not an object, for example a bare array.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		/// <summary>Converts the given JSON object to an instance of this type.</summary>
		/// <param name="json">JSON object.</param>
		/// <returns>The created object.</returns>
		public static new DecimalPropValCollDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DecimalPropValCollDataContract> factory;
			// Without a type name, or with one nobody registered, the input is built as this type
			// itself rather than failing.
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) ? factory(json) : new DecimalPropValCollDataContract(json);
		}
		/// <summary>Registers a subtype factory for JSON deserialization.</summary>
		/// <param name="typeName">The name of the subtype.</param>
		/// <param name="factory">The factory for instances of the subtype.</param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DecimalPropValCollDataContract> factory) {
			// A later registration of the same name replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
			// Also registers with the base so that deserializing through the base type can yield
			// this subtype.
			BasePropValCollDataContract.RegisterSubtype(typeName, factory);
		}
		/// <summary>Returns a string that represents the current object.</summary>
		/// <returns>String representation.</returns>
		public override string ToString() {
			// An unset member prints as not set, while a set null prints as empty.
			return $@"[DecimalPropValCollDataContract: Items='{(_ItemsHasValue ? Convert.ToString(_Items) : "<not set>")}']";
		}
	}
}
