/*
 * Wraps a JSON object whose only member, items, is a list of line groups. ConvertFromJson picks a
 * registered subtype factory by type name or uses the protected constructor. The constructor
 * converts each list element through LineGroupDataContract.ConvertFromJson, and AddMembers writes
 * the list back element by element after the base members.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	public class LineGroupsDataContract : DataContractBase
	{
		private const string _ItemsPropertyName = "items";
		
		private List<LineGroupDataContract> _Items;
		private bool _ItemsHasValue;
		
		public LineGroupsDataContract()
		{
		}
		
		protected LineGroupsDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Unlike the members of a single line group, items passes NoOptions rather than
			// IncludeNullValues, both here when reading and in AddMembers when writing.
			json.SetValue(_ItemsPropertyName, v => Items = v, o0 => JsonConverters.ToList<LineGroupDataContract>(o0, o1 => JsonConverters.ToObject<LineGroupDataContract>(o1, LineGroupDataContract.ConvertFromJson)), JsonBuilderOptions.NoOptions, "LineGroupsDataContract");
		}
		
		public List<LineGroupDataContract> Items
		{
			get
			{
				return _Items;
			}
			// Assigning the list, even to null, sets ItemsHasValue, and nothing here resets it.
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}
		
		public bool ItemsHasValue
		{
			get
			{
				return _ItemsHasValue;
			}
		}
		
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.NoOptions, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		
		public static LineGroupsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static LineGroupsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			
			if (typeName != null)
			{
				Func<IDictionary<string, object>, LineGroupsDataContract> factory;
				
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new LineGroupsDataContract(json);
		}
		
		/// <summary>
		/// The same rules hold as in the line group registry: a repeated type name overwrites the
		/// earlier factory, and only names registered before parsing take effect.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LineGroupsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			return string.Format("[LineGroupsDataContract: Items='{0}']",
				_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"
			);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, LineGroupsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LineGroupsDataContract>>();
	}
}
