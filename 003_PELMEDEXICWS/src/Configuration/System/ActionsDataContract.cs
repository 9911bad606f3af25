using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;





namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
	/// A data contract that represents a collection of actions.
	/// </summary>
	public class ActionsDataContract : DataContractBase
	{
		private const string _ItemsPropertyName = "items";
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ActionsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ActionsDataContract>>();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ActionsDataContract"/> class.
		/// </summary>
		public ActionsDataContract()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ActionsDataContract"/> class
		/// with values from a JSON object. Derived types should call the base constructor
		/// with the JSON object to ensure proper deserialization of the derived type.
		/// </summary>
		protected ActionsDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each list element goes through ActionDataContract.ConvertFromJson, so registered
			// action subtypes are produced per item.
			json.SetValue(_ItemsPropertyName, v => Items = v, (o0) => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ActionDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "ActionsDataContract");
		}
		
		/// <summary>
		/// Items uses Default options, unlike the message lists, which omit nulls.
		/// </summary>
		private List<ActionDataContract> _Items;
		private bool _ItemsHasValue;
		
		/// <summary>
		/// The list of actions.
		/// </summary>
		public List<ActionDataContract> Items
		{
			get
			{
				return _Items;
			}
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}
		
		/// <summary>
		/// Determines if the <see cref="Items"/> has been set to a value.
		/// </summary>
		public bool ItemsHasValue
		{
			get
			{
				return _ItemsHasValue;
			}
		}
		
		/// <summary>
		/// A hook that allows subclasses to add members from this data contract in addition
		/// to the base members from <see cref="PELMEDEX.WebServices.Core.DataContractBase.AddMembers(JsonBuilder)"/>.
		/// The default implementation adds members with values set, and calls the base implementation.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Each item is serialized as its own data contract, so subclass members of an item are
			// included.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		
		/// <summary>
		/// Creates an <see cref="ActionsDataContract"/> from a JSON string.
		/// </summary>
		public static new ActionsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates an <see cref="ActionsDataContract"/> from a JSON object.
		/// </summary>
		public static new ActionsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ActionsDataContract> factory;
			// Only this type's own registry is consulted; subtypes registered on the base class
			// are not found here.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new ActionsDataContract(json);
		}
		
		/// <summary>
		/// Registers a factory method for a specific type name.
		/// </summary>
		/// <param name="typeName">The value of the "_type" member for the wire format.</param>
		/// <param name="factory">The factory function that converts a JSON object into the C# type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ActionsDataContract> factory)
		{
			// Overwrites any factory already registered under the same type name.
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString()
		{
			// Convert.ToString on a List prints its type name, not its elements.
			return String.Format("[ActionsDataContract: Items='{0}']",
				(_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"));
		}
	}
}
