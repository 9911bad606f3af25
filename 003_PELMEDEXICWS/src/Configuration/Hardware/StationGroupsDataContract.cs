using System;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	/// <summary>
	/// Represents a collection of station group configuration objects
	/// </summary>
	public class StationGroupsDataContract: DataContractBase
	{
		/// <summary>
		/// Member name used both when reading from and writing to JSON, so changing it breaks
		/// compatibility with the server in both directions.
		/// </summary>
		private const string _ItemsPropertyName = "items";
		private List<StationGroupDataContract> _Items;
		private bool _ItemsHasValue;

		/// <summary>
		/// Default constructor used when building a new object to be sent to the server
		/// </summary>
		public StationGroupsDataContract()
		{
		}

		/// <summary>
		/// Protected constructor used by factory methods
		/// </summary>
		/// <param name="json"></param>
		protected StationGroupsDataContract(IDictionary<string, object> json): base(json)
		{

			// Items is assigned through the property setter, which also raises ItemsHasValue. That
			// lets a parsed object write the same member back out.
			json.SetValue<List<StationGroupDataContract>>(_ItemsPropertyName, v => { Items = v; }, o0 => JsonConverters.ToList<StationGroupDataContract>(o0, o1 => JsonConverters.ToObject(o1, StationGroupDataContract.ConvertFromJson)), JsonBuilderOptions.None, "StationGroupsDataContract");
		}
		/// <summary>
		/// Gets or sets Items.
		/// </summary>
		public List<StationGroupDataContract> Items
		{
			get
			{
				return _Items;
			}
			set
			{
				// Assigning null still counts as set. The HasValue flag records that an assignment
				// happened, not that the value is non-null.
				_Items = value;
				_ItemsHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether Items is set.
		/// </summary>
		public bool ItemsHasValue
		{
			get
			{
				return _ItemsHasValue;
			}
		}

		/// <summary>
		/// Method invoked to add members from this data contract to the JSON object builder passed in
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The flag decides whether the member is written. An object built with the default
			// constructor and never given Items leaves "items" out of its output.
			builder.AddMember<List<StationGroupDataContract>>(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Create an object from a JSON string
		/// </summary>
		/// <param name="json">The string with the JSON formatted data</param>
		/// <returns>The new data contract object based on the JSON</returns>
		public static StationGroupsDataContract CreateFromJson(string json)
		{
			return StationGroupsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Returns an object created from a JSON object
		/// </summary>
		/// <param name="json">Dictionary containing the JSON object members</param>
		/// <returns></returns>
		public static StationGroupsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StationGroupsDataContract> factory;
			// A type name with no registered factory falls back to this base class instead of
			// failing.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new StationGroupsDataContract(json);
			}
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, StationGroupsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StationGroupsDataContract>>();
		/// <summary>
		/// Add a subtype factory
		/// </summary>
		/// <param name="typeName">The subtype name</param>
		/// <param name="factory">The subtype factory</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StationGroupsDataContract> factory)
		{
			// Re-registering a name replaces the earlier factory. The dictionary has no locking,
			// so registration should finish before parsing begins on other threads.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns string that represents the current object
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// "<not set>" is printed only when the property was never assigned. A list is printed
			// by Convert.ToString, so it shows the list type name and not its contents.
			return String.Format("[StationGroupsDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
	}
}
