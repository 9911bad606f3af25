using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	/// <summary>
	/// Status message key value. Despite the name, the payload is a DateTime read through the
	/// shared date converter.
	/// </summary>
	public class StatisticStatusMessageKeyValueDataContract : StatisticValueDataContract
	{
		private const string _ValuePropertyName = "value";

		private DateTime _Value;
		private bool _ValueHasValue;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public StatisticStatusMessageKeyValueDataContract()
		{
			// The type tag is set only here. Objects parsed from JSON carry the tag the base
			// constructor read.
			__TypeValue = "urn:pelmedex.com:statistics:statisticStatusMessageKeyValue";
		}

		/// <summary>
		/// Constructor for creating from JSON.
		/// </summary>
		/// <param name="json">JSON data object</param>
		protected StatisticStatusMessageKeyValueDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The value is converted with JsonConverters.ToDateTime. If it is absent or cannot be
			// converted, ValueHasValue stays false.
			json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToDateTime, JsonBuilderOptions.Default, "StatisticStatusMessageKeyValueDataContract");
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
				// The default DateTime is also treated as present once assigned, so the flag, not
				// the value, tells whether it was set.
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

			// The value is written only when it is flagged as set, using the shared DateTime
			// format.
			builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDateTime);
		}

		/// <summary>
		/// Creates the data contract from a JSON string.
		/// </summary>
		/// <param name="json">JSON string</param>
		/// <returns>Data contract</returns>
		public static StatisticStatusMessageKeyValueDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON to a data contract.
		/// </summary>
		/// <param name="json">JSON data object</param>
		/// <returns>Data contract</returns>
		public static StatisticStatusMessageKeyValueDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StatisticStatusMessageKeyValueDataContract> factory;
			// A null or unregistered type name falls back to this class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new StatisticStatusMessageKeyValueDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StatisticStatusMessageKeyValueDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, StatisticStatusMessageKeyValueDataContract>>();

		/// <summary>
		/// Registers a subtype. For is used by ConvertFromJson to create data contract objects.
		/// </summary>
		/// <param name="typeName">Value of the _type_ member</param>
		/// <param name="factory">Function that creates the data contract object</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatisticStatusMessageKeyValueDataContract> factory)
		{
			// A repeated type name overwrites the earlier factory.
			_SubtypeFactories[typeName] = factory;
			// It is also registered with the base value class so that generic value parsing yields
			// this subtype.
			StatisticValueDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>String representation of this instance</returns>
		public override string ToString()
		{
			return string.Format("[StatisticStatusMessageKeyValueDataContract: Value='{0}']", _ValueHasValue ? Convert.ToString(_Value) : "<not set>");
		}
	}
}
