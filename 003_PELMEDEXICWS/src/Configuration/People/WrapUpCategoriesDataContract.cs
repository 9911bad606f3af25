using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// A wrap-up code category object instance.
    /// </summary>
	public class WrapUpCategoriesDataContract : DataContractBase
	{
		/// <summary>
		/// JSON member name, used both when reading in the constructor and when writing in
		/// AddMembers, so both sides stay in step.
		/// </summary>
		private const string _ItemsPropertyName = "items";
		
		private List<WrapUpCategoryDataContract> _Items;
		/// <summary>
		/// Tracks whether Items was ever assigned, kept apart from the list itself so that
		/// assigning null still counts as set.
		/// </summary>
		private bool _ItemsHasValue;
		
		/// <summary>
		/// Creates a new <see cref="WrapUpCategoriesDataContract"/>.
		/// </summary>
		public WrapUpCategoriesDataContract()
		{
		}
		
		/// <summary>
		/// Builds the object from an already parsed JSON object. Reached through ConvertFromJson so
		/// that registered subtypes can take over.
		/// </summary>
		protected WrapUpCategoriesDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<List<WrapUpCategoryDataContract>>(_ItemsPropertyName, value => Items = value, o => o.ToList(item => item.ToObject(WrapUpCategoryDataContract.ConvertFromJson)), JsonBuilderOptions.None, "WrapUpCategoriesDataContract");
		}
		
        /// <summary>The list of configuration objects.</summary>
		public List<WrapUpCategoryDataContract> Items
		{
			get { return _Items; }
			// Any assignment marks the property as set, including null.
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}
		
		/// <summary>Determines whether <see cref="Items"/> has a value.</summary>
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}
		
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written before this type's own members.
			base.AddMembers(builder);
			
			// Receives ItemsHasValue rather than a null check, so an unset list and a list set to
			// null stay distinguishable.
			builder.AddMember(_ItemsPropertyName, Items, ItemsHasValue, JsonBuilderOptions.None, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
		}
		
		/// <summary>
		/// Creates an object instance from a JSON string.
		/// </summary>
        public static WrapUpCategoriesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>Converts the specified dictionary to a new <see cref="WrapUpCategoriesDataContract"/>.</summary>
		/// <remarks><para>This method is useful when overriding or providing custom subtype conversion logic.</para></remarks>
        public static new WrapUpCategoriesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, WrapUpCategoriesDataContract> factory;
            // With no type name, or a name with no registered factory, the base contract is built.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new WrapUpCategoriesDataContract(json);
            }
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, WrapUpCategoriesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, WrapUpCategoriesDataContract>>();
		
        /// <summary>Registers a factory of subtypes for the current data contract.</summary>
        /// <param name="typeName">The value of the 'type' member of JSON encoding.</param>
        /// <param name="factory">The factory method that constructs the appropriate jobject.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WrapUpCategoriesDataContract> factory)
        {
            // The indexer replaces an earlier factory for the same type name, so the last
            // registration wins.
            _SubtypeFactories[typeName] = factory;
        }
		
		public override string ToString()
		{
			// Uses the flag, not null, to print "<not set>".
			return string.Format("[WrapUpCategoriesDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
	}
}
