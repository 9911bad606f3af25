/*
 * Wraps a list of initialization functions under the single key "items", reading and writing it
 * with the same HasValue-flag pattern as the contracts it contains. Each element is built through
 * InitializationFunctionDataContract.ConvertFromJson, so that type's registered subtypes apply per
 * item. On output, each element is written back as a data contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
	public class InitializationFunctionsDataContract
		: DataContractBase
	{
		private const string _ItemsPropertyName = "items";

		public InitializationFunctionsDataContract()
			: base()
		{ }

		/// <summary>
		/// Assigns through Items, so a delivered list also raises ItemsHasValue.
		/// </summary>
		protected InitializationFunctionsDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(
				_ItemsPropertyName,
				v => Items = v,
				o1 => JsonConverters.ToList(o1, o2 => JsonConverters.ToObject(o2, InitializationFunctionDataContract.ConvertFromJson)),
				JsonBuilderOptions.None,
				"InitializationFunctionsDataContract");
		}

		/// <summary>
		/// The setter stores the given list reference, so later edits to that list appear here.
		/// </summary>
		private List<InitializationFunctionDataContract> _Items;
		private bool _ItemsHasValue;

		public List<InitializationFunctionDataContract> Items
		{
			get { return _Items; }

			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}

		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}

		/// <summary>
		/// Passes ItemsHasValue with the list. An Items explicitly set to null still goes in with
		/// its flag true.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(
				_ItemsPropertyName,
				_Items,
				_ItemsHasValue,
				JsonBuilderOptions.None,
				list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public static InitializationFunctionsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Falls back to this class when the type name is absent or has no registered factory.
		/// </summary>
		public static InitializationFunctionsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, InitializationFunctionsDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new InitializationFunctionsDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, InitializationFunctionsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InitializationFunctionsDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InitializationFunctionsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
	
		/// <summary>
		/// A set list prints as its type name rather than its elements.
		/// </summary>
		public override string ToString()
		{
			return string.Format(
				"[InitializationFunctionsDataContract: "+
					"Items='{0}']", 				_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"
			);
		}
	}
}
