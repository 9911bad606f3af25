/*
 * Maps a JSON object's "items" array to and from a list of InteractionDialerZoneSetAclDataContract
 * entries, and tracks whether the list was assigned. CreateFromJson parses text into a dictionary
 * for ConvertFromJson. ConvertFromJson uses a subtype factory registered for the object's type
 * name, or else the protected constructor. The constructor builds the list by running each element
 * through the element type's ConvertFromJson. AddMembers serializes the list with each element
 * passed to JsonBuilder.SerializeDataContract.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
	public class InteractionDialerZoneSetAclsDataContract : DataContractBase
	{
		/// <summary>
		/// This table is static, so a RegisterSubtype call affects conversions everywhere in the
		/// process.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDialerZoneSetAclsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionDialerZoneSetAclsDataContract>>();
		
		//
		// items
		//
		private const string _ItemsPropertyName = "items";
		private List<InteractionDialerZoneSetAclDataContract> _Items;
		private bool _ItemsHasValue;
		
		public InteractionDialerZoneSetAclsDataContract()
		{
		}
		
		protected InteractionDialerZoneSetAclsDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Items
			json.SetValue(
				_ItemsPropertyName,
				v => Items = v,
				o => o.ToList(o1 => o1.ToObject(InteractionDialerZoneSetAclDataContract.ConvertFromJson)),
				JsonBuilderOptions.None,
				"InteractionDialerZoneSetAclsDataContract");
		}

		public List<InteractionDialerZoneSetAclDataContract> Items
		{
			get { return _Items; }
			set
			{
				_Items = value;
				// The flag stays true even if Items is later replaced with null.
				_ItemsHasValue = true;
			}
		}
		public bool ItemsHasValue { get { return _ItemsHasValue; } }

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			//
			// Items
			//
			builder.AddMember(
				_ItemsPropertyName,
				_Items,
				_ItemsHasValue,
				JsonBuilderOptions.None,
				list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public static InteractionDialerZoneSetAclsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static InteractionDialerZoneSetAclsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InteractionDialerZoneSetAclsDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new InteractionDialerZoneSetAclsDataContract(json);
		}
		
		public static void RegisterSubtype(
			string typeName,
			Func<IDictionary<string, object>, InteractionDialerZoneSetAclsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			// For a set list, Convert.ToString gives the List type's own ToString result, which is
			// its type name and not its elements.
			return string.Format("[InteractionDialerZoneSetAclsDataContract: Items='{0}']",
				_ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
	}
}
