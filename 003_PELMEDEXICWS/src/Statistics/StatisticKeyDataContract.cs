using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	/// <summary>
	/// Identifies one statistic. It is a statistic identifier plus an ordered list of parameter
	/// values.
	/// </summary>
	public class StatisticKeyDataContract : DataContractBase
	{
		private const string _StatisticIdentifierPropertyName = "statisticIdentifier";
		private const string _ParameterValueItemsPropertyName = "parameterValueItems";

		private string _StatisticIdentifier;
		private bool _StatisticIdentifierHasValue;
		private List<ParameterValueItemDataContract> _ParameterValueItems;
		private bool _ParameterValueItemsHasValue;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public StatisticKeyDataContract()
		{
		}

		/// <summary>
		/// Constructor for creating from JSON.
		/// </summary>
		/// <param name="json">JSON data object</param>
		protected StatisticKeyDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each member is read on its own. A missing member leaves its HasValue flag false
			// instead of failing the whole object.
			json.SetValue(_StatisticIdentifierPropertyName, v => StatisticIdentifier = v, JsonConverters.ToString, JsonBuilderOptions.Default, "StatisticKeyDataContract");
			// Each list element goes through ParameterValueItemDataContract.ConvertFromJson, so
			// registered item subtypes are honoured. The list order is kept, because order is part
			// of the key.
			json.SetValue(_ParameterValueItemsPropertyName, v => ParameterValueItems = v, o0 => JsonConverters.ToList<ParameterValueItemDataContract>(o0, o1 => JsonConverters.ToObject<ParameterValueItemDataContract>(o1, ParameterValueItemDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "StatisticKeyDataContract");
		}

		/// <summary>
		/// The statistic identifier.
		/// </summary>
		public string StatisticIdentifier
		{
			get { return _StatisticIdentifier; }
			set
			{
				_StatisticIdentifier = value;
				// Assigning null still marks the identifier as present, so null is then written
				// rather than left out.
				_StatisticIdentifierHasValue = true;
			}
		}
		/// <summary>
		/// Returns true if StatisticIdentifier has a value yet
		/// </summary>
		public bool StatisticIdentifierHasValue
		{
			get { return _StatisticIdentifierHasValue; }
		}

		/// <summary>
		/// Values associated with the parameter to form the key. The order of the items has meaning and must be consistent.
		/// </summary>
		public List<ParameterValueItemDataContract> ParameterValueItems
		{
			get { return _ParameterValueItems; }
			set
			{
				_ParameterValueItems = value;
				// The list is stored by reference. Changing it after assignment changes what is
				// serialized.
				_ParameterValueItemsHasValue = true;
			}
		}
		/// <summary>
		/// Returns true if ParameterValueItems has a value yet
		/// </summary>
		public bool ParameterValueItemsHasValue
		{
			get { return _ParameterValueItemsHasValue; }
		}

		/// <summary>
		/// Adds properties to the JSON message.
		/// </summary>
		/// <param name="builder">JSON builder</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(_StatisticIdentifierPropertyName, _StatisticIdentifier, _StatisticIdentifierHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			// Each item is written through its own data contract serialization, keeping the same
			// order as the list.
			builder.AddMember(_ParameterValueItemsPropertyName, _ParameterValueItems, _ParameterValueItemsHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Creates the data contract from a JSON string.
		/// </summary>
		/// <param name="json">JSON string</param>
		/// <returns>Data contract</returns>
		public static StatisticKeyDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON to a data contract.
		/// </summary>
		/// <param name="json">JSON data object</param>
		/// <returns>Data contract</returns>
		public static StatisticKeyDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StatisticKeyDataContract> factory;
			// A null type name or one that was never registered falls back to constructing this
			// class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new StatisticKeyDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StatisticKeyDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, StatisticKeyDataContract>>();

		/// <summary>
		/// Registers a subtype. For is used by ConvertFromJson to create data contract objects.
		/// </summary>
		/// <param name="typeName">Value of the _type_ member</param>
		/// <param name="factory">Function that creates the data contract object</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatisticKeyDataContract> factory)
		{
			// This registers only in this class's own table; no parent table is updated. A
			// repeated name overwrites the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>String representation of this instance</returns>
		public override string ToString()
		{
			// The list is shown through Convert.ToString, which does not list the items one by
			// one.
			return string.Format("[StatisticKeyDataContract: StatisticIdentifier='{0}', ParameterValueItems='{1}']", _StatisticIdentifierHasValue ? Convert.ToString(_StatisticIdentifier) : "<not set>", _ParameterValueItemsHasValue ? Convert.ToString(_ParameterValueItems) : "<not set>");
		}
	}
}
