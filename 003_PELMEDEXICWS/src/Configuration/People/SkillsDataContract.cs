/*
 * Wraps a list of SkillDataContract objects under the JSON key "items", parsed and written the
 * same way as the other contracts. ConvertFromJson uses a subtype factory registered for the type
 * name when one exists, otherwise the protected constructor. That constructor converts each
 * element through SkillDataContract.ConvertFromJson and stores the list via Items, which raises
 * ItemsHasValue. AddMembers and ToString both depend on that flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People {
	public class SkillsDataContract : DataContractBase {
		#region Constructors

		public SkillsDataContract() {
		}

		protected SkillsDataContract(IDictionary<string, Object> json)
			: base(json) {
			// This member uses JsonBuilderOptions.None, as AddMembers does, while the other skill
			// contracts shown use JsonBuilderOptions.Default.
			json.SetValue<List<SkillDataContract>>(_ItemsPropertyName, v => Items = v, j0 => j0.ToList(j1 => j1.ToObject(SkillDataContract.ConvertFromJson)), JsonBuilderOptions.None, "SkillsDataContract");
		}

		public static SkillsDataContract CreateFromJson(String json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static SkillsDataContract ConvertFromJson(IDictionary<String, Object> json) {
			var typeName = json.GetTypeNameOrNull();
			// A null type name skips the lookup, both because TryGetValue rejects null keys and so
			// that plain JSON builds this class directly.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);

			return new SkillsDataContract(json);
		}

		public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, SkillsDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		#endregion

		#region Public Properties

		public List<SkillDataContract> Items {
			get { return _Items; }
			// Assigning null still counts as set, so AddMembers is told the value exists, and
			// ToString prints an empty string for it instead of "<not set>".
			set { _Items = value; _ItemsHasValue = true; }
		}

		public bool ItemsHasValue {
			get { return _ItemsHasValue; }
		}

		#endregion

		#region Protected Methods

		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		#endregion

		#region Private Properties

		private const String _ItemsPropertyName = "items";

		private List<SkillDataContract> _Items;
		private Boolean _ItemsHasValue;

		private static readonly Dictionary<string, Func<IDictionary<string, object>, SkillsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SkillsDataContract>>();

		#endregion

		#region Public Methods

		override public string ToString() {
			return String.Format("[SkillsDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}

		#endregion
	}
}
