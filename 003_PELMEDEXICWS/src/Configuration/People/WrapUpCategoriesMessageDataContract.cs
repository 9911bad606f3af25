using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    ///  A wrap-up categories message.
    /// </summary>
	public class WrapUpCategoriesMessageDataContract : MultipleSubscriptionMessageDataContract
	{
		/// <summary>
		/// Member names shared by the JSON constructor and AddMembers. Renaming one side alone
		/// breaks the round trip.
		/// </summary>
		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";
		
		/// <summary>
		/// Each list has its own flag, so a message can carry any subset of added, changed and
		/// removed, and an assigned null still counts as set.
		/// </summary>
		private List<WrapUpCategoryDataContract> _Added;
		private bool _AddedHasValue;
		private List<WrapUpCategoryDataContract> _Changed;
		private bool _ChangedHasValue;
		private List<string> _Removed;
		private bool _RemovedHasValue;
		
		/// <summary>
		/// Creates a new <see cref="WrapUpCategoriesMessageDataContract"/>.
		/// </summary>
		public WrapUpCategoriesMessageDataContract()
		{
			// Only the parameterless constructor sets the type value. The JSON constructor takes
			// whatever base(json) reads.
			__TypeValue = "urn:pelmedex.com:configuration.people:wrapUpCategoriesMessage";
		}
		
		/// <summary>
		/// Reads the three lists. Each list element goes through
		/// WrapUpCategoryDataContract.ConvertFromJson, so subtypes registered there apply to the
		/// entries too.
		/// </summary>
		protected WrapUpCategoriesMessageDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<List<WrapUpCategoryDataContract>>(_AddedPropertyName, value => Added = value, o => o.ToList(item => item.ToObject(WrapUpCategoryDataContract.ConvertFromJson)), JsonBuilderOptions.Array, "WrapUpCategoriesMessageDataContract");
			json.SetValue<List<WrapUpCategoryDataContract>>(_ChangedPropertyName, value => Changed = value, o => o.ToList(item => item.ToObject(WrapUpCategoryDataContract.ConvertFromJson)), JsonBuilderOptions.Array, "WrapUpCategoriesMessageDataContract");
			// Removed entries are plain ID strings, not category objects.
			json.SetValue<List<string>>(_RemovedPropertyName, value => Removed = value, o => o.ToList(JsonConverters.ToString), JsonBuilderOptions.Array, "WrapUpCategoriesMessageDataContract");
		}
		
        /// <summary>The added object IDs. The full object has been included in this update packet.</summary>
		public List<WrapUpCategoryDataContract> Added
		{
			get { return _Added; }
			// Any assignment marks the property as set, including null.
			set
			{
				_Added = value;
				_AddedHasValue = true;
			}
		}
		
		/// <summary>Determines whether <see cref="Added"/> has a value.</summary>
		public bool AddedHasValue
		{
			get { return _AddedHasValue; }
		}
		
        /// <summary>The changed object IDs. The modified properties on the object have been included in this update packet.</summary>
		public List<WrapUpCategoryDataContract> Changed
		{
			get { return _Changed; }
			set
			{
				_Changed = value;
				_ChangedHasValue = true;
			}
		}
		
		/// <summary>Determines whether <see cref="Changed"/> has a value.</summary>
		public bool ChangedHasValue
		{
			get { return _ChangedHasValue; }
		}
		
        /// <summary>The removed object IDs. The objects were removed from the results so there is no corresponding data for these new objects IDs.</summary>
		public List<string> Removed
		{
			get { return _Removed; }
			set
			{
				_Removed = value;
				_RemovedHasValue = true;
			}
		}
		
		/// <summary>Determines whether <see cref="Removed"/> has a value.</summary>
		public bool RemovedHasValue
		{
			get { return _RemovedHasValue; }
		}
		
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members, including the type value, are written before the change lists.
			base.AddMembers(builder);
			
			builder.AddMember(_AddedPropertyName, Added, AddedHasValue, JsonBuilderOptions.Array, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ChangedPropertyName, Changed, ChangedHasValue, JsonBuilderOptions.Array, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
			// Removed is written as strings, matching how the constructor reads it.
			builder.AddMember(_RemovedPropertyName, Removed, RemovedHasValue, JsonBuilderOptions.Array, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeString));
		}
		
		/// <summary>
		/// Creates an object instance from a JSON string.
		/// </summary>
        public static WrapUpCategoriesMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>Converts the specified dictionary to a new <see cref="WrapUpCategoriesMessageDataContract"/>.</summary>
		/// <remarks><para>This method is useful when overriding or providing custom subtype conversion logic.</para></remarks>
        public static new WrapUpCategoriesMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, WrapUpCategoriesMessageDataContract> factory;
            // With no type name, or a name with no registered factory, this type is built rather
            // than a subtype.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new WrapUpCategoriesMessageDataContract(json);
            }
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, WrapUpCategoriesMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, WrapUpCategoriesMessageDataContract>>();
		
        /// <summary>Registers a factory of subtypes for the current data contract.</summary>
        /// <param name="typeName">The value of the 'type' member of JSON encoding.</param>
        /// <param name="factory">The factory method that constructs the appropriate jobject.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WrapUpCategoriesMessageDataContract> factory)
        {
            // The indexer replaces an earlier factory for the same type name.
            _SubtypeFactories[typeName] = factory;
            // The factory is also registered with the base message type, so a message parsed
            // through the base ConvertFromJson with this type name is built by the same factory.
            MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }
		
		public override string ToString()
		{
			// Each list shows "<not set>" based on its flag, not on null.
			return string.Format("[WrapUpCategoriesMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>");
		}
	}
}
