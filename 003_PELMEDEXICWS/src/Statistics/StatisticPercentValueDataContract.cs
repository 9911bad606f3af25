using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	/// <summary>
	/// Percent statistic value stored as a double. The type tag is set only by the default
	/// constructor.
	/// </summary>
	public class StatisticPercentValueDataContract : StatisticValueDataContract
	{
		private const string _ValuePropertyName = "value";

		private double _Value;
		private bool _ValueHasValue;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public StatisticPercentValueDataContract()
		{
			__TypeValue = "urn:pelmedex.com:statistics:statisticPercentValue";
		}

		/// <summary>
		/// Constructor for creating from JSON.
		/// </summary>
		/// <param name="json">JSON data object</param>
		protected StatisticPercentValueDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// A missing or unconvertible "value" leaves ValueHasValue false.
			json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToDouble, JsonBuilderOptions.Default, "StatisticPercentValueDataContract");
		}

		/// <summary>
		/// The value.
		/// </summary>
		public double Value
		{
			get { return _Value; }
			set
			{
				_Value = value;
				// Assigning 0.0 still counts as present, which keeps a real zero percent apart
				// from an absent one.
				_ValueHasValue = true;
			}
		}
		/// <summary>
		/// Returns true if Value has a value yet
		/// </summary>
		public bool ValueHasValue
		{
			get { return _ValueHasValue; }
		}

		/// <summary>
		/// Adds properties to the JSON message.
		/// </summary>
		/// <param name="builder">JSON builder</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			// When unset, "value" is left out of the JSON instead of being written as 0.
			builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDouble);
		}

		/// <summary>
		/// Creates the data contract from a JSON string.
		/// </summary>
		/// <param name="json">JSON string</param>
		/// <returns>Data contract</returns>
		public static StatisticPercentValueDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON to a data contract.
		/// </summary>
		/// <param name="json">JSON data object</param>
		/// <returns>Data contract</returns>
		public static StatisticPercentValueDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StatisticPercentValueDataContract> factory;
			// A null or unregistered type name falls back to this class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new StatisticPercentValueDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StatisticPercentValueDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, StatisticPercentValueDataContract>>();

		/// <summary>
		/// Registers a subtype. For is used by ConvertFromJson to create data contract objects.
		/// </summary>
		/// <param name="typeName">Value of the _type_ member</param>
		/// <param name="factory">Function that creates the data contract object</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatisticPercentValueDataContract> factory)
		{
			// The last registration for a type name wins.
			_SubtypeFactories[typeName] = factory;
			// It is mirrored into the base value table, so polymorphic parsing through
			// StatisticValueDataContract finds this subtype.
			StatisticValueDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>String representation of this instance</returns>
		public override string ToString()
		{
			return string.Format("[StatisticPercentValueDataContract: Value='{0}']", _ValueHasValue ? Convert.ToString(_Value) : "<not set>");
		}
	}
}
