/*
 * Carries one skill-category update message as JSON: lists of added and changed
 * SkillCategoryDataContract objects and a list of removed strings. Parsing runs CreateFromJson,
 * then ConvertFromJson. ConvertFromJson either hands the dictionary to a factory registered under
 * its type name or runs the protected constructor, which fills each list through its property
 * setter. Each setter also raises a matching HasValue flag. AddMembers passes that flag to the
 * JsonBuilder together with the value, and ToString uses it to print "<not set>". The subtype
 * registry is static, so a RegisterSubtype call affects every later conversion of this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Configuration.People {
	public class SkillCategoriesMessageDataContract : MultipleSubscriptionMessageDataContract {
		#region Constructors

		public SkillCategoriesMessageDataContract() {
			// Only the parameterless constructor assigns this type URN; the JSON constructor does
			// not assign __TypeValue here.
			__TypeValue = "urn:pelmedex.com:configuration.people:skillCategoriesMessage";
		}

		protected SkillCategoriesMessageDataContract(IDictionary<string, Object> json)
			: base(json) {
			// Each item goes through SkillCategoryDataContract.ConvertFromJson, so an item whose
			// type name matches a factory registered on that class comes back as that subtype.
			json.SetValue<List<SkillCategoryDataContract>>(_AddedPropertyName, v => Added = v, j0 => j0.ToList(j1 => j1.ToObject(SkillCategoryDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "SkillCategoriesMessageDataContract");
			json.SetValue<List<SkillCategoryDataContract>>(_ChangedPropertyName, v => Changed = v, j0 => j0.ToList(j1 => j1.ToObject(SkillCategoryDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "SkillCategoriesMessageDataContract");
			// Removed entries are kept as plain strings, not as contract objects.
			json.SetValue<List<string>>(_RemovedPropertyName, v => Removed = v, j0 => j0.ToList(JsonConverters.ToString), JsonBuilderOptions.Default, "SkillCategoriesMessageDataContract");
		}

		public static SkillCategoriesMessageDataContract CreateFromJson(String json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static SkillCategoriesMessageDataContract ConvertFromJson(IDictionary<String, Object> json) {
			var typeName = json.GetTypeNameOrNull();
			// The null check comes first because Dictionary.TryGetValue throws on a null key; an
			// unknown name falls through to the base constructor.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);

			return new SkillCategoriesMessageDataContract(json);
		}

		public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, SkillCategoriesMessageDataContract> factory) {
			// The indexer overwrites, so registering the same type name twice keeps only the later
			// factory.
			_SubtypeFactories[typeName] = factory;
			// The same factory also goes into the MultipleSubscriptionMessageDataContract
			// registry, so one call registers it in both places.
			MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

		#endregion

		#region Public Properties

		public List<SkillCategoryDataContract> Added {
			get { return _Added; }
			// The flag turns true even when null is assigned and nothing here resets it, so an
			// explicit null stays distinguishable from never set.
			set { _Added = value; _AddedHasValue = true; }
		}

		public bool AddedHasValue {
			get { return _AddedHasValue; }
		}

		public List<SkillCategoryDataContract> Changed {
			get { return _Changed; }
			set { _Changed = value; _ChangedHasValue = true; }
		}

		public bool ChangedHasValue {
			get { return _ChangedHasValue; }
		}

		public List<String> Removed {
			get { return _Removed; }
			set { _Removed = value; _RemovedHasValue = true; }
		}

		public bool RemovedHasValue {
			get { return _RemovedHasValue; }
		}

		#endregion

		#region Protected Methods

		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// The HasValue flag travels with the value so the builder can tell an assigned list,
			// even a null one, from one never set; base members are added before these three.
			builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		#endregion

		#region Private Properties

		private const String _AddedPropertyName = "added";
		private const String _ChangedPropertyName = "changed";
		private const String _RemovedPropertyName = "removed";

		private List<SkillCategoryDataContract> _Added;
		private Boolean _AddedHasValue;
		private List<SkillCategoryDataContract> _Changed;
		private Boolean _ChangedHasValue;
		private List<String> _Removed;
		private Boolean _RemovedHasValue;

		private static readonly Dictionary<string, Func<IDictionary<string, object>, SkillCategoriesMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SkillCategoriesMessageDataContract>>();

		#endregion

		#region Public Methods

		override public string ToString() {
			// Unset fields print "<not set>", a set null prints an empty string via
			// Convert.ToString, and a set list prints its List type name rather than its items.
			return String.Format("[SkillCategoriesMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>");
		}

		#endregion
	}
}
