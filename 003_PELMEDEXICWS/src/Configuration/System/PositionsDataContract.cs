#pragma warning disable 108, 162
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

#endregion Using directives

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// Data contract for Positions.
	/// </summary>
	public partial class PositionsDataContract
		: DataContractBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PositionsDataContract"/> class.
		/// </summary>
		public PositionsDataContract()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PositionsDataContract"/> class.
		/// </summary>
		protected PositionsDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The member is applied only through SetValue, so the setter also sets ItemsHasValue;
			// that flag decides whether AddMembers writes "items" back.
			json.SetValue<List<PositionDataContract>>(_ItemsPropertyName
				, v => Items = v
				, value => value.ToList(item => item.ToObject(PositionDataContract.ConvertFromJson))
				, JsonBuilderOptions.None
				, "PositionsDataContract");
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the Items.
		/// </summary>
		public List<PositionDataContract> Items
		{
			get { return _Items; }
			set
			{
				// Assigning null still counts as set, so a null list is told apart from a list
				// never assigned.
				_Items = value;
				_ItemsHasValue = true;
			}
		}
		/// <summary>
		/// Gets a value indicating if the Items has been set.
		/// </summary>
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}

		#endregion Properties

		#region JSON

		/// <summary>
		/// Adds the json members.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Base members are written first, then "items" only when ItemsHasValue is true;
			// JsonBuilderOptions.None differs from the Always used by the other records.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Creates an instance of this object from the specified JSON.
		/// </summary>
		public static PositionsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of this object from the specified JSON.
		/// </summary>
		public static PositionsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PositionsDataContract> factory;
			// A registered factory for the JSON type name wins; with no type name or no match this
			// class itself is built.
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)
				? factory(json)
				: new PositionsDataContract(json);
		}

		/// <summary>
		/// Registers a subtype.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PositionsDataContract> factory)
		{
			// Registering the same type name again replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, PositionsDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, PositionsDataContract>>();

		#endregion JSON

		#region Other overrides

		/// <summary>
		/// Gets a string representation of this object.
		/// </summary>
		public override string ToString()
		{
			// An unset list prints "<not set>", which keeps it apart from a list set to null.
			return string.Format("[PositionsDataContract: "
				+ "Items='{0}'"
				+ "]"
				, (this._ItemsHasValue ? Convert.ToString(Items) : "<not set>"));
		}

		#endregion Other overrides

		#region Private instance fields

		// Property names.
		private const string _ItemsPropertyName = "items";

		private List<PositionDataContract> _Items;
		private bool _ItemsHasValue;

		#endregion Private instance fields
	}
}
