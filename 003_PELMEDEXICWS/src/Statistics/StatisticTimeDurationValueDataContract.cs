using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	/// <summary>
	/// Duration statistic value. It is held as a DateTime, not a TimeSpan, and uses the same
	/// converter as timestamps.
	/// </summary>
	public class StatisticTimeDurationValueDataContract : StatisticValueDataContract
	{
		private const string _ValuePropertyName = "value";

		private DateTime _Value;
		private bool _ValueHasValue;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public StatisticTimeDurationValueDataContract()
		{
			// The type tag is set only by the default constructor.
			__TypeValue = "urn:pelmedex.com:statistics:statisticTimeDurationValue";
		}

		/// <summary>
		/// Constructor for creating from JSON.
		/// </summary>
		/// <param name="json">JSON data object</param>
		protected StatisticTimeDurationValueDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The value is read with the DateTime converter. An absent or unconvertible value
			// leaves ValueHasValue false.
			json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToDateTime, JsonBuilderOptions.Default, "StatisticTimeDurationValueDataContract");
		}

		/// <summary>
		/// The value.
		/// </summary>
		public DateTime Value
		{
			get { return _Value; }
			set
			{
				_Value = value;
				// The flag becomes true on any assignment, including default(DateTime).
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

			// The member is written only when it has been set.
			builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDateTime);
		}

		/// <summary>
		/// Creates the data contract from a JSON string.
		/// </summary>
		/// <param name="json">JSON string</param>
		/// <returns>Data contract</returns>
		public static StatisticTimeDurationValueDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON to a data contract.
		/// </summary>
		/// <param name="json">JSON data object</param>
		/// <returns>Data contract</returns>
		public static StatisticTimeDurationValueDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StatisticTimeDurationValueDataContract> factory;
			// A null or unregistered type name falls back to this class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new StatisticTimeDurationValueDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StatisticTimeDurationValueDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, StatisticTimeDurationValueDataContract>>();

		/// <summary>
		/// Registers a subtype. For is used by ConvertFromJson to create data contract objects.
		/// </summary>
		/// <param name="typeName">Value of the _type_ member</param>
		/// <param name="factory">Function that creates the data contract object</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatisticTimeDurationValueDataContract> factory)
		{
			// A repeated type name replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
			// It is also registered with the base value class so that generic value parsing finds
			// it.
			StatisticValueDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>String representation of this instance</returns>
		public override string ToString()
		{
			return string.Format("[StatisticTimeDurationValueDataContract: Value='{0}']", _ValueHasValue ? Convert.ToString(_Value) : "<not set>");
		}
	}
}
