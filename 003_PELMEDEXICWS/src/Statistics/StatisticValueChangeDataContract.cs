using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	/// <summary>
	/// One change notification that pairs a statistic key with its new value.
	/// </summary>
	public class StatisticValueChangeDataContract : DataContractBase
	{
		private const string _StatisticKeyPropertyName = "statisticKey";
		private const string _StatisticValuePropertyName = "statisticValue";

		private StatisticKeyDataContract _StatisticKey;
		private bool _StatisticKeyHasValue;
		private StatisticValueDataContract _StatisticValue;
		private bool _StatisticValueHasValue;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public StatisticValueChangeDataContract()
		{
		}

		/// <summary>
		/// Constructor for creating from JSON.
		/// </summary>
		/// <param name="json">JSON data object</param>
		protected StatisticValueChangeDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The key is parsed through StatisticKeyDataContract.ConvertFromJson, so registered
			// key subtypes are used.
			json.SetValue(_StatisticKeyPropertyName, v => StatisticKey = v, o0 => JsonConverters.ToObject<StatisticKeyDataContract>(o0, StatisticKeyDataContract.ConvertFromJson), JsonBuilderOptions.Default, "StatisticValueChangeDataContract");
			// The value goes through the base StatisticValueDataContract.ConvertFromJson, which
			// chooses the concrete value type from its type name. A subtype that registered itself
			// is built as that subtype.
			json.SetValue(_StatisticValuePropertyName, v => StatisticValue = v, o0 => JsonConverters.ToObject<StatisticValueDataContract>(o0, StatisticValueDataContract.ConvertFromJson), JsonBuilderOptions.Default, "StatisticValueChangeDataContract");
		}

		/// <summary>
		/// The statistic key.
		/// </summary>
		public StatisticKeyDataContract StatisticKey
		{
			get { return _StatisticKey; }
			set
			{
				_StatisticKey = value;
				// Assigning null still marks the key as present, so a null key is written rather
				// than left out.
				_StatisticKeyHasValue = true;
			}
		}
		/// <summary>
		/// Returns true if StatisticKey has a value yet
		/// </summary>
		public bool StatisticKeyHasValue
		{
			get { return _StatisticKeyHasValue; }
		}

		/// <summary>
		/// The statistic value.
		/// </summary>
		public StatisticValueDataContract StatisticValue
		{
			get { return _StatisticValue; }
			set
			{
				_StatisticValue = value;
				// Any subtype of StatisticValueDataContract can be stored here. It is written
				// through its own AddMembers override.
				_StatisticValueHasValue = true;
			}
		}
		/// <summary>
		/// Returns true if StatisticValue has a value yet
		/// </summary>
		public bool StatisticValueHasValue
		{
			get { return _StatisticValueHasValue; }
		}

		/// <summary>
		/// Adds properties to the JSON message.
		/// </summary>
		/// <param name="builder">JSON builder</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(_StatisticKeyPropertyName, _StatisticKey, _StatisticKeyHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			// Each nested contract writes its own members, including its type tag, so the value
			// can be rebuilt as the same subtype.
			builder.AddMember(_StatisticValuePropertyName, _StatisticValue, _StatisticValueHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Creates the data contract from a JSON string.
		/// </summary>
		/// <param name="json">JSON string</param>
		/// <returns>Data contract</returns>
		public static StatisticValueChangeDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON to a data contract.
		/// </summary>
		/// <param name="json">JSON data object</param>
		/// <returns>Data contract</returns>
		public static StatisticValueChangeDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StatisticValueChangeDataContract> factory;
			// A null or unregistered type name falls back to constructing this class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new StatisticValueChangeDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StatisticValueChangeDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, StatisticValueChangeDataContract>>();

		/// <summary>
		/// Registers a subtype. For is used by ConvertFromJson to create data contract objects.
		/// </summary>
		/// <param name="typeName">Value of the _type_ member</param>
		/// <param name="factory">Function that creates the data contract object</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatisticValueChangeDataContract> factory)
		{
			// This registers only in this class's own table. A repeated name overwrites the
			// earlier factory.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>String representation of this instance</returns>
		public override string ToString()
		{
			// The nested key and value are shown through their own ToString overrides.
			return string.Format("[StatisticValueChangeDataContract: StatisticKey='{0}', StatisticValue='{1}']", _StatisticKeyHasValue ? Convert.ToString(_StatisticKey) : "<not set>", _StatisticValueHasValue ? Convert.ToString(_StatisticValue) : "<not set>");
		}
	}
}
