/*
 * Holds a list of statistic parameter groups and moves it between JSON text, parsed dictionaries
 * and objects. CreateFromJson parses text and hands the dictionary to ConvertFromJson, which
 * either calls a registered subtype factory or runs the protected constructor. That constructor
 * fills Items by converting each element through
 * StatisticParameterGroupDataContract.ConvertFromJson, and AddMembers writes each element back as
 * a data contract. Items and ItemsHasValue share state, and ToString prints "<not set>" until
 * Items has been assigned.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People {
	/// <summary>
	/// List data structure for StatisticParameterGroupDataContract.
	/// </summary>
	public class StatisticParameterGroupsDataContract : PELMEDEX.WebServices.Core.DataContractBase {
		private const string _ItemsPropertyName = "items";

		public StatisticParameterGroupsDataContract() {
		}

		protected StatisticParameterGroupsDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
			// Options are None here, not the CollectionsOnlyIfPopulated used by the single-group
			// contract. Any assignment made by SetValue goes through the Items setter, so
			// ItemsHasValue becomes true as well.
			json.SetValue(_ItemsPropertyName, (v) => { Items = v; }, (v0) => PELMEDEX.WebServices.Core.JsonConverters.ToList(v0, (v1) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<StatisticParameterGroupDataContract>(v1, StatisticParameterGroupDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "StatisticParameterGroupsDataContract");
		}

		/// <summary>
		/// List of items.
		/// </summary>
		public global::System.Collections.Generic.List<StatisticParameterGroupDataContract> Items {
			get {
				return _Items;
			}
			set {
				_Items = value;
				// Every assignment, null included, marks the property as set, and no member resets
				// the flag.
				_ItemsHasValue = true;
			}
		}
		private global::System.Collections.Generic.List<StatisticParameterGroupDataContract> _Items;
		private bool _ItemsHasValue;

		/// <summary>
		/// Indicates whether or not Items has been set. This is useful for PATCH requests where only a single property needs to be changed.
		/// </summary>
		public bool ItemsHasValue {
			get {
				return _ItemsHasValue;
			}
		}

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
			base.AddMembers(builder);
			// Passes the same None option and the has-value flag, so reading and writing treat the
			// items member alike.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
		}

		public static StatisticParameterGroupsDataContract CreateFromJson(string json) {
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		public static StatisticParameterGroupsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			string typeName;
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticParameterGroupsDataContract> factory;
			// A null type name skips the lookup, and an unregistered name falls back to the base
			// type.
			if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new StatisticParameterGroupsDataContract(json);
		}

		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticParameterGroupsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticParameterGroupsDataContract>>();

		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticParameterGroupsDataContract> factory) {
			// Indexer assignment means registering a name twice replaces the earlier factory
			// instead of throwing.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString() {
			return string.Format("[StatisticParameterGroupsDataContract: Items='{0}']", _ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
		}
	}

}
