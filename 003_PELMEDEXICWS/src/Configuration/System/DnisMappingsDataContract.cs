/*
 * Reads and writes a JSON object whose only member is an optional list of routing table entries.
 * Reading goes from CreateFromJson to ConvertFromJson. That method either hands the dictionary to
 * a factory registered under its type name or runs the protected constructor. Writing goes through
 * AddMembers. The property keeps its value beside a flag that only its setter raises.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration.System
{
	public class DnisMappingsDataContract : DataContractBase
	{
		/// <summary>
		/// Shared by every instance of this class. It is keyed by the type name found in the JSON
		/// and is filled only through RegisterSubtype.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, DnisMappingsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DnisMappingsDataContract>>();
		private const string _RoutingTablePropertyName = "routingTable";
		private List<RoutingTableEntrySettingDataContract> _RoutingTable;
		private bool _RoutingTableHasValue;


		public DnisMappingsDataContract()
		{
		}


		protected DnisMappingsDataContract(IDictionary<string, object> json) : base(json)
		{
			// Runs after base(json). Each entry is built with
			// RoutingTableEntrySettingDataContract.ConvertFromJson, so that type's registered
			// subtypes are resolved entry by entry.
			json.SetValue(_RoutingTablePropertyName, v => RoutingTable = v, (o) => JsonConverters.ToList<RoutingTableEntrySettingDataContract>(o, (o1) => JsonConverters.ToObject(o1, RoutingTableEntrySettingDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "DnisMappingsDataContract");
		}


		public List<RoutingTableEntrySettingDataContract> RoutingTable
		{
			get { return _RoutingTable; }
			// Assigning null still raises the flag, so a member set to null differs from one never
			// assigned.
			set
			{
				_RoutingTable = value;
				_RoutingTableHasValue = true;
			}
		}


		public bool RoutingTableHasValue
		{
			get { return _RoutingTableHasValue; }
		}


		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Uses the same property name constant and options as the constructor, so the key
			// written here is the key read back.
			builder.AddMember(_RoutingTablePropertyName, _RoutingTable, _RoutingTableHasValue, JsonBuilderOptions.Default, (list) => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
		}


		public static DnisMappingsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}


		public static DnisMappingsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, DnisMappingsDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new DnisMappingsDataContract(json);
		}


		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DnisMappingsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}


		public override string ToString()
		{
			return string.Format("[DnisMappingsDataContract: RoutingTable='{0}']",
				_RoutingTableHasValue ? Convert.ToString(_RoutingTable) : "<not set>"
				);
		}
	}
}
