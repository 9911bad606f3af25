/*
 * Reads and writes a JSON object holding an optional list of EFaqDataContract items. Each item is
 * read through EFaqDataContract.ConvertFromJson, so items can resolve to that type's registered
 * subtypes, and each is written with SerializeDataContract. The list uses
 * JsonBuilderOptions.AlwaysIncludeInCollections both when read and when written.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration.System
{
	public class EFaqsDataContract : DataContractBase
	{
		private static readonly Dictionary<string, Func<IDictionary<string, object>, EFaqsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EFaqsDataContract>>();
		private const string _ItemsPropertyName = "items";
		private List<EFaqDataContract> _Items;
		private bool _ItemsHasValue;


		public EFaqsDataContract()
		{
		}


		protected EFaqsDataContract(IDictionary<string, object> json) : base(json)
		{
			// The options value here matches the one in AddMembers. Keep the two in step when
			// changing either.
			json.SetValue(_ItemsPropertyName, v => Items = v, (o) => JsonConverters.ToList<EFaqDataContract>(o, (o1) => JsonConverters.ToObject(o1, EFaqDataContract.ConvertFromJson)), JsonBuilderOptions.AlwaysIncludeInCollections, "EFaqsDataContract");
		}


		public List<EFaqDataContract> Items
		{
			get { return _Items; }
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}


		/// <summary>
		/// True once Items has been assigned, even if it was assigned null.
		/// </summary>
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}


		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.AlwaysIncludeInCollections, (list) => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
		}


		/// <summary>
		/// Parses the text into a dictionary first, so string input gets the same subtype dispatch
		/// as ConvertFromJson.
		/// </summary>
		public static EFaqsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}


		public static EFaqsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, EFaqsDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new EFaqsDataContract(json);
		}


		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EFaqsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}


		/// <summary>
		/// Convert.ToString on a List yields its type name, not its items.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[EFaqsDataContract: Items='{0}']",
				_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"
				);
		}
	}
}
