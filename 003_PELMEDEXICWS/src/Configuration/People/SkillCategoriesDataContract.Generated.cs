/*
 * Converts a JSON object holding a single "items" array to and from a list of
 * SkillCategoryDataContract objects. Parsing runs CreateFromJson, then ConvertFromJson, which
 * picks a registered subtype factory or the protected constructor. Each array element is converted
 * by SkillCategoryDataContract.ConvertFromJson. Writing runs through AddMembers, which hands the
 * builder the list together with the flag that the Items setter raises.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.People
{
	public class SkillCategoriesDataContract : DataContractBase
	{
		private const string _ItemsPropertyName = "items";
		public SkillCategoriesDataContract()
		{
		}
		protected SkillCategoriesDataContract (IDictionary<string, object> json) : base(json)
		{
			// The lambda assigns through Items rather than _Items, so any value stored while
			// parsing also raises ItemsHasValue.
			json.SetValue(_ItemsPropertyName, v => this.Items = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, SkillCategoryDataContract.ConvertFromJson)), JsonBuilderOptions.None, "SkillCategoriesDataContract");
		}
		private List<SkillCategoryDataContract> _Items;
		public List<SkillCategoryDataContract> Items
		{
			get
			{
				return _Items;
			}
			set
			{
				_Items = value;
				// Once raised, the flag stays true even if null is assigned later, and nothing in
				// this class clears it.
				_ItemsHasValue = true;
			}
		}
		private bool _ItemsHasValue;
		public bool ItemsHasValue
		{
			get
			{
				return _ItemsHasValue;
			}
		}
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		public static SkillCategoriesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		public static SkillCategoriesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, SkillCategoriesDataContract> factory;
			// A type name with no registered factory, or no type name at all, falls back to this
			// class, so unknown subtypes still parse as the base contract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new SkillCategoriesDataContract(json);
		}
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SkillCategoriesDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		private static readonly Dictionary<string, Func<IDictionary<string, object>, SkillCategoriesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SkillCategoriesDataContract>>();
		public override string ToString()
		{
			// Items that was never set prints as <not set>, while Items set to null prints as ''
			// because Convert.ToString returns an empty string for a null object.
			return String.Format("[SkillCategoriesDataContract: Items='{0}']", (_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"));
		}
	}
}
