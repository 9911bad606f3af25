/*
 * Holds a single URI data instance whose one member, val, is kept as a plain string; nothing here
 * parses or checks it as a URI. CreateFromJson parses text, and ConvertFromJson chooses a
 * registered subtype factory by JSON type name or uses the protected constructor. That constructor
 * assigns val through the Val setter, which raises ValHasValue. AddMembers and ToString read that
 * flag to tell an unset value from one set to null.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa {
	public class UriDataInstSingDataContract : BaseDataInstSingDataContract, ISpgValForStringSing {
		private const string _ValPropertyName = "val";
		private string _Val;
		private bool _ValHasValue;
		public UriDataInstSingDataContract() {
			__TypeValue = "urn:pelmedex.com:ipa:uriDataInstSing";
		}
		protected UriDataInstSingDataContract(IDictionary<string, object> json) : base(json) {
			// The value goes through the Val setter, so whatever SetValue passes also marks
			// ValHasValue.
			json.SetValue(_ValPropertyName, v => { Val = v; }, JsonConverters.ToString, JsonBuilderOptions.OmitDefaultValue, "UriDataInstSingDataContract");
		}
		public string Val {
			get {
				return _Val;
			}
			set {
				// Val = null still counts as given: ValHasValue becomes true and ToString shows
				// Val=''.
				_Val = value;
				_ValHasValue = true;
			}
		}
		/// <summary>
		/// Return whether the loosely typed object value has been given.
		/// </summary>
		public bool ValHasValue {
			get {
				return _ValHasValue;
			}
		}
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// Base members are added first, then val is written as a string along with its flag.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.OmitDefaultValue, JsonBuilder.SerializeString);
		}
		public static new UriDataInstSingDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		public new static UriDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json) {
			string type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, UriDataInstSingDataContract> factory;
			// A null or unregistered type name falls through to this class's own constructor.
			if ((type != null) && _SubtypeFactories.TryGetValue(type, out factory)) {
				return factory(json);
			}
			return new UriDataInstSingDataContract(json);
		}
		/// <summary>
		/// Registers a subtype by type value.
		/// </summary>
		/// <param name="typeName">Type Name.</param>
		/// <param name="factory">Factory method to create instances of the type.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UriDataInstSingDataContract> factory) {
			// The indexer overwrites a duplicate name, and the factory is also registered with the
			// base class.
			_SubtypeFactories[typeName] = factory;
			BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
		}
		public override string ToString() {
			const string _UriDataInstSingDataContractFormat = "[UriDataInstSingDataContract: Val='{0}']";
			return string.Format(_UriDataInstSingDataContractFormat, _ValHasValue ? Convert.ToString(_Val) : "<not set>");
		}
		private static readonly Dictionary<string, Func<IDictionary<string, object>, UriDataInstSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UriDataInstSingDataContract>>();
	}
}
