/*
 * Holds a subscription request naming which alert set categories to follow, as a list whose
 * elements are converted one at a time through JsonSerializedEnumConverters in both directions.
 * ConvertFromJson picks a registered subtype factory by type name or falls back to the protected
 * dictionary constructor. AddMembers writes the list back together with its HasValue flag.
 * RegisterSubtype here fills only this class's own registry.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Alerts
{
	public class AlertCatalogSubscriptionDataContract
		: PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Leaves the list unset, so AlertSetCategoriesHasValue stays false until the property is
		/// assigned.
		/// </summary>
		public AlertCatalogSubscriptionDataContract()
		{
		}

		protected AlertCatalogSubscriptionDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			// Each element passes through ToAlertSetCategoryDataContract on its own. This member
			// uses the Default options, not the EmitNullIsSet used by the catalog-changed lists.
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<AlertSetCategoryDataContract>>(json, _AlertSetCategoriesPropertyName, v => AlertSetCategories = v, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<AlertSetCategoryDataContract>(o0, JsonSerializedEnumConverters.ToAlertSetCategoryDataContract), PELMEDEX.WebServices.Core.JsonBuilderOptions.Default, "AlertCatalogSubscriptionDataContract");
		}


		public global::System.Collections.Generic.List<AlertSetCategoryDataContract> AlertSetCategories
		{
			get { return _AlertSetCategories; }
			set { _AlertSetCategories = value; _AlertSetCategoriesHasValue = true; }
		}

		public bool AlertSetCategoriesHasValue
		{
			get { return _AlertSetCategoriesHasValue; }
		}

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Serialize is applied to each element, matching ToAlertSetCategoryDataContract on the
			// reading side.
			builder.AddMember<global::System.Collections.Generic.List<AlertSetCategoryDataContract>>(_AlertSetCategoriesPropertyName, _AlertSetCategories, _AlertSetCategoriesHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Default, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<AlertSetCategoryDataContract>(list0, JsonSerializedEnumConverters.Serialize));
		}

		public static AlertCatalogSubscriptionDataContract CreateFromJson(string json)
		{
			// Top-level JSON must be an object, or ParseObject throws.
			return AlertCatalogSubscriptionDataContract.ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		public static AlertCatalogSubscriptionDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName;
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertCatalogSubscriptionDataContract> factory;
			// For example, a dictionary with no type name, or with a type name that was never
			// registered, builds the base subscription through the dictionary constructor.
			if ((typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json)) != null && AlertCatalogSubscriptionDataContract._SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new AlertCatalogSubscriptionDataContract(json);
			}
		}

		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertCatalogSubscriptionDataContract> factory)
		{
			// Registering the same typeName again overwrites the earlier factory.
			AlertCatalogSubscriptionDataContract._SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// An unset list prints <not set>; a set list prints the list's type name through
			// Convert.ToString.
			return string.Format("[AlertCatalogSubscriptionDataContract: AlertSetCategories='{0}']", this._AlertSetCategoriesHasValue ? global::System.Convert.ToString(this._AlertSetCategories) : "<not set>");
		}

		private const string _AlertSetCategoriesPropertyName = "alertSetCategories";
		private global::System.Collections.Generic.List<AlertSetCategoryDataContract> _AlertSetCategories;
		private bool _AlertSetCategoriesHasValue;
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertCatalogSubscriptionDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertCatalogSubscriptionDataContract>>();
	}
}

#pragma warning restore 1591
