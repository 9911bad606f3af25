/*
 * Maps a JSON object's "items" array to and from a list of stage-set ACL contracts, and records
 * whether that list was ever assigned. CreateFromJson parses the text and passes the dictionary to
 * ConvertFromJson. ConvertFromJson picks a registered subtype factory by the object's type name,
 * or else falls back to the protected JSON constructor. That constructor converts each array
 * element through InteractionDialerStageSetAclDataContract.ConvertFromJson. AddMembers writes the
 * list back under the same property name and options.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
	public class InteractionDialerStageSetAclsDataContract : DataContractBase
	{
		/// <summary>
		/// Every instance and caller shares this table, which is keyed by the type name read from
		/// incoming JSON.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDialerStageSetAclsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionDialerStageSetAclsDataContract>>();
		
		//
		// items
		//
		private const string _ItemsPropertyName = "items";
		private List<InteractionDialerStageSetAclDataContract> _Items;
		/// <summary>
		/// This stays false until the Items setter runs, so a property that was never assigned can
		/// be told apart from one set to null.
		/// </summary>
		private bool _ItemsHasValue;
		
		public InteractionDialerStageSetAclsDataContract()
		{
		}
		
		protected InteractionDialerStageSetAclsDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Items
			json.SetValue(
				_ItemsPropertyName,
				v => Items = v,
				o => o.ToList(o1 => o1.ToObject(InteractionDialerStageSetAclDataContract.ConvertFromJson)),
				JsonBuilderOptions.None,
				"InteractionDialerStageSetAclsDataContract");
		}

		public List<InteractionDialerStageSetAclDataContract> Items
		{
			get { return _Items; }
			set
			{
				_Items = value;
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

		public static InteractionDialerStageSetAclsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static InteractionDialerStageSetAclsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InteractionDialerStageSetAclsDataContract> factory;
			// A null or unregistered type name builds this base type, so JSON for an unknown
			// subtype still loads its items.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new InteractionDialerStageSetAclsDataContract(json);
		}
		
		public static void RegisterSubtype(
			string typeName,
			Func<IDictionary<string, object>, InteractionDialerStageSetAclsDataContract> factory)
		{
			// The indexer replaces any factory already registered under the same name instead of
			// throwing.
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			return string.Format("[InteractionDialerStageSetAclsDataContract: Items='{0}']",
				_ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
	}
}
