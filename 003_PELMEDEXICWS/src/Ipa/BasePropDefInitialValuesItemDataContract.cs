/*
 * Models one initial-values item that carries a required refId string, and reads such items from
 * JSON polymorphically. ConvertFromJson looks up the parsed object's type name in a static table
 * of factories. A match hands the whole dictionary to that subtype's own converter; anything else
 * builds this base class. The static constructor fills the table, and RegisterSubtype can add or
 * replace entries later. On output, AddMembers writes refId after the base members, passing a
 * has-value flag so an unassigned refId can be told apart from one assigned null.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class BasePropDefInitialValuesItemDataContract : DataContractBase, ISpgRefIdRequired
	{
		/// <summary>
		/// The one member name is used both for reading in the constructor and for writing in
		/// AddMembers, which keeps the two directions in step.
		/// </summary>
		private const string _RefIdPropertyName = "refId";
		private string _RefId;
		/// <summary>
		/// Tracks whether RefId was ever assigned, separately from its value, so assigning null
		/// still counts as set.
		/// </summary>
		private bool _RefIdHasValue;
		
		/// <summary>
		/// Keys are matched by exact string comparison against the type name read from JSON; the
		/// table is static, so every caller shares one set of entries.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, BasePropDefInitialValuesItemDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BasePropDefInitialValuesItemDataContract>>();
		
		/// <summary>
		/// Runs before the type's first use, so ConvertFromJson always sees all 30 built-in
		/// entries: fifteen "Sing" and fifteen "Coll" variants.
		/// </summary>
		static BasePropDefInitialValuesItemDataContract()
		{
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemBooleanSing"] = (json) => PropDefInitialValuesItemBooleanSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemComplexSing"] = (json) => PropDefInitialValuesItemComplexSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemCurrencySing"] = (json) => PropDefInitialValuesItemCurrencySingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDateSing"] = (json) => PropDefInitialValuesItemDateSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDateTimeSing"] = (json) => PropDefInitialValuesItemDateTimeSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDecimalSing"] = (json) => PropDefInitialValuesItemDecimalSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDurationSing"] = (json) => PropDefInitialValuesItemDurationSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemLongSing"] = (json) => PropDefInitialValuesItemLongSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemMailboxSing"] = (json) => PropDefInitialValuesItemMailboxSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemSkillSing"] = (json) => PropDefInitialValuesItemSkillSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemStringSing"] = (json) => PropDefInitialValuesItemStringSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemTimeSing"] = (json) => PropDefInitialValuesItemTimeSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemUriSing"] = (json) => PropDefInitialValuesItemUriSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemUserQueueSing"] = (json) => PropDefInitialValuesItemUserQueueSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemWorkgroupQueueSing"] = (json) => PropDefInitialValuesItemWorkgroupQueueSingDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemBooleanColl"] = (json) => PropDefInitialValuesItemBooleanCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemComplexColl"] = (json) => PropDefInitialValuesItemComplexCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemCurrencyColl"] = (json) => PropDefInitialValuesItemCurrencyCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDateColl"] = (json) => PropDefInitialValuesItemDateCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDateTimeColl"] = (json) => PropDefInitialValuesItemDateTimeCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDecimalColl"] = (json) => PropDefInitialValuesItemDecimalCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemDurationColl"] = (json) => PropDefInitialValuesItemDurationCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemLongColl"] = (json) => PropDefInitialValuesItemLongCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemMailboxColl"] = (json) => PropDefInitialValuesItemMailboxCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemSkillColl"] = (json) => PropDefInitialValuesItemSkillCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemStringColl"] = (json) => PropDefInitialValuesItemStringCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemTimeColl"] = (json) => PropDefInitialValuesItemTimeCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemUriColl"] = (json) => PropDefInitialValuesItemUriCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemUserQueueColl"] = (json) => PropDefInitialValuesItemUserQueueCollDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:ipa:propDefInitialValuesItemWorkgroupQueueColl"] = (json) => PropDefInitialValuesItemWorkgroupQueueCollDataContract.ConvertFromJson(json);
		}
		
		/// <summary>
		/// RefIdHasValue stays false here until RefId is assigned.
		/// </summary>
		protected BasePropDefInitialValuesItemDataContract() { }
		/// <summary>
		/// The base constructor consumes the shared members first; refId is then routed through the
		/// RefId setter, so the flag becomes true whenever SetValue invokes the callback.
		/// </summary>
		protected BasePropDefInitialValuesItemDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(
				_RefIdPropertyName,
				v => RefId = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"BasePropDefInitialValuesItemDataContract");
		}
		
		public string RefId
		{
			get { return _RefId; }
			// Marks the value as set on every assignment, whatever the value.
			set
			{
				_RefId = value;
				_RefIdHasValue = true;
			}
		}
		public bool RefIdHasValue
		{
			get { return _RefIdHasValue; }
		}
		
		/// <summary>
		/// Calling the base first places its members ahead of refId in the output; the flag lets
		/// the builder distinguish "never set" from "set to null".
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(
				_RefIdPropertyName,
				_RefId,
				_RefIdHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);
		}
		
		/// <summary>
		/// Parses the text into a dictionary and dispatches through ConvertFromJson, so the
		/// returned object may be a derived type.
		/// </summary>
		public static BasePropDefInitialValuesItemDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Example: a type name of "urn:pelmedex.com:ipa:propDefInitialValuesItemLongSing" finds
		/// its factory and returns a PropDefInitialValuesItemLongSingDataContract. A missing or
		/// unlisted type name yields a plain base instance.
		/// </summary>
		public static BasePropDefInitialValuesItemDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			Func<IDictionary<string, object>, BasePropDefInitialValuesItemDataContract> factory;
			string subtypeName = json.GetTypeNameOrNull();
			// The null test comes first because Dictionary.TryGetValue throws
			// ArgumentNullException on a null key.
			if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out factory))
			{
				return factory(json);
			}
			return new BasePropDefInitialValuesItemDataContract(json);
		}
		
		/// <summary>
		/// Indexer assignment replaces any existing entry, including a built-in one, and a null
		/// typeName throws ArgumentNullException.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BasePropDefInitialValuesItemDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			// "<not set>" appears only when RefId was never assigned; an assigned null prints as
			// an empty value between the quotes.
			return string.Format("[BasePropDefInitialValuesItemDataContract: RefId='{0}']", _RefIdHasValue ? Convert.ToString(_RefId) : "<not set>");
		}
	}
}
