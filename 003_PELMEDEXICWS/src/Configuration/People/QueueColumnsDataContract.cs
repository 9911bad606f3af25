/*
 * Wraps a list of queue columns under the JSON key "items". It reads and writes that list the same
 * way the single-column contract handles its fields, and offers the same CreateFromJson,
 * ConvertFromJson and RegisterSubtype path for picking a subtype by the JSON type name.
 */
namespace PELMEDEX.ICWS.Configuration.People {
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Runtime.CompilerServices;
	using PELMEDEX.WebServices.Core;

	public class QueueColumnsDataContract : DataContractBase {
		public QueueColumnsDataContract() {
		}

		protected QueueColumnsDataContract(IDictionary<string, object> json) : base(json) {
			// Each list element goes through QueueColumnDataContract.ConvertFromJson, so a column
			// subtype registered there is applied per item.
			json.SetValue(_ItemsPropertyName, v => Items = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject<QueueColumnDataContract>(o1, QueueColumnDataContract.ConvertFromJson)), JsonBuilderOptions.Standard, "QueueColumnsDataContract");
		}

		private const string _ItemsPropertyName = "items";
		private List<QueueColumnDataContract> _Items;
		private bool _ItemsHasValue;

		public List<QueueColumnDataContract> Items {
			get {
				return _Items;
			}

			// Setting Items, even to null, marks it present, and nothing clears that flag.
			set {
				_Items = value;
				_ItemsHasValue = true;
			}
		}

		public bool ItemsHasValue {
			get {
				return _ItemsHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// The base members are added first; the list is then written item by item with the
			// data contract serializer.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.Standard, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract<QueueColumnDataContract>));
		}

		public static QueueColumnsDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static QueueColumnsDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, QueueColumnsDataContract> f;

			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out f)) {
				return f(json);
			}

			return new QueueColumnsDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, QueueColumnsDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, QueueColumnsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, QueueColumnsDataContract>>();

		public override string ToString() {
			// An unset list prints as <not set>; a set list prints through Convert.ToString, which
			// shows the list's type name, not its items.
			return String.Format(
				"[QueueColumnsDataContract: Items='{0}']",
				_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"
			);
		}
	}
}
