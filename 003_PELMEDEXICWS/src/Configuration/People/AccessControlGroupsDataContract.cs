using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	/// <summary>
	/// Holds a list of access control groups; the list serializes under the "items" key only after
	/// Items has been assigned, even when assigned null.
	/// </summary>
	public class AccessControlGroupsDataContract : DataContractBase
	{
		private const string _ItemsPropertyName = "items";

		/// <summary>
		/// Keyed by JSON type name; a later registration under the same name replaces the earlier
		/// factory, and the map has no locking.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AccessControlGroupsDataContract>> _SubtypeFactories =
			 new Dictionary<string, Func<IDictionary<string, object>, AccessControlGroupsDataContract>>();

		private List<AccessControlGroupDataContract> _Items;
		private bool _ItemsHasValue;

		public AccessControlGroupsDataContract()
		{
			
		}

		protected AccessControlGroupsDataContract(IDictionary<string, object> json) : base(json)
		{
			// Runs after the base constructor, so base fields are filled first; the setter marks
			// Items as set only when SetValue invokes it.
			json.SetValue(_ItemsPropertyName, v => Items = v, o => o.ToList(item => item.ToObject(AccessControlGroupDataContract.ConvertFromJson)), JsonBuilderOptions.None, "AccessControlGroupsDataContract");
		}

		/// <summary>
		/// Gets <see cref="Items" /> if <see cref="ItemsHasValue" /> is true; otherwise <c>null</c>
		/// </summary>
		public List<AccessControlGroupDataContract> Items
		{
			get { return _Items; }
			set { _Items = value; _ItemsHasValue = true; }
		}
		/// <summary>
		/// Indicates if <see cref="Items" /> has been set.
		/// </summary>
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}
		
		/// <summary>
		/// The AddMembers method allows base and derived classes to cooperate in adding dynamic properties to the
		/// outbound JSON builder. Derived custom classes that extend data contracts should always call the base
		/// class method first, ensuring that base members are added first.
		/// </summary>
		/// <param name="builder"></param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			// A null list that was explicitly assigned still counts as set, so it differs from a
			// list that was never touched.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
		}

		public static AccessControlGroupsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Falls back to this class when the JSON has no type name or the name has no registered
		/// factory.
		/// </summary>
		public static AccessControlGroupsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AccessControlGroupsDataContract> factory;
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) ?
				factory(json) :
				new AccessControlGroupsDataContract(json);
		}
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AccessControlGroupsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			return string.Format("[AccessControlGroupsDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
	}
}
