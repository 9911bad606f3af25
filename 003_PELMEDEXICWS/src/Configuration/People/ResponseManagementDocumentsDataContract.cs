/*
 * Wraps a list of response management documents in a single items member for conversion to and
 * from JSON. Each item is built through ResponseManagementDocumentDataContract.ConvertFromJson, so
 * subtype factories registered on that class decide each element's concrete type. The wrapper has
 * its own static subtype table, used when ConvertFromJson reads the outer object.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People {
	public class ResponseManagementDocumentsDataContract : PELMEDEX.WebServices.Core.DataContractBase {
		const string _ItemsPropertyName = "items";

		public ResponseManagementDocumentsDataContract() {
		}
		protected ResponseManagementDocumentsDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
			// Unlike the other contracts here, this member passes IgnoreIfCannotConvert instead of
			// ThrowIfCannotConvert. Each element is converted on its own through the document
			// class's dispatch.
			json.SetValue<global::System.Collections.Generic.List<ResponseManagementDocumentDataContract>>(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList<ResponseManagementDocumentDataContract>(o, o0 => JsonConverters.ToObject<ResponseManagementDocumentDataContract>(o0, ResponseManagementDocumentDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreIfCannotConvert, "ResponseManagementDocumentsDataContract");
		}

		global::System.Collections.Generic.List<ResponseManagementDocumentDataContract> _Items;
		/// <summary>
		/// Set by the Items setter, including when the value is null; it is never cleared.
		/// </summary>
		bool _ItemsHasValue;

		public global::System.Collections.Generic.List<ResponseManagementDocumentDataContract> Items {
			get { return _Items; }
			set { _Items = value; _ItemsHasValue = true; }
		}

		public bool ItemsHasValue { get { return _ItemsHasValue; } }

		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// Passes the same IgnoreIfCannotConvert option used when parsing, so both directions
			// handle this member the same way.
			builder.AddMember<global::System.Collections.Generic.List<ResponseManagementDocumentDataContract>>(_ItemsPropertyName,_Items,_ItemsHasValue,JsonBuilderOptions.IgnoreIfCannotConvert,list0 => JsonBuilder.SerializeList<ResponseManagementDocumentDataContract>(list0, item0 => JsonBuilder.SerializeDataContract(item0)));
		}

		public static ResponseManagementDocumentsDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Only the outer object's type name is checked here; item type names are resolved by the
		/// document class.
		/// </summary>
		public static ResponseManagementDocumentsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var subtypeFactory))
				return subtypeFactory(json);
			return new ResponseManagementDocumentsDataContract(json);
		}

		static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object> , ResponseManagementDocumentsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object> , ResponseManagementDocumentsDataContract>>();

		/// <summary>
		/// Assigning through the indexer overwrites an earlier factory registered under the same
		/// name.
		/// </summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object> , ResponseManagementDocumentsDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString() {
			return string.Format("[ResponseManagementDocumentsDataContract: Items='{0}']", _ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
		}
	}
}
