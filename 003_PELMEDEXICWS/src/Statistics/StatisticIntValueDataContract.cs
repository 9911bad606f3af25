using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	/// <summary>
	/// Integer statistic value. The JSON type tag is set only by the default constructor, so
	/// objects parsed from JSON keep whatever the base constructor read.
	/// </summary>
	public class StatisticIntValueDataContract : StatisticValueDataContract
	{
		private const string _ValuePropertyName = "value";

		private int _Value;
		private bool _ValueHasValue;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public StatisticIntValueDataContract()
		{
			__TypeValue = "urn:pelmedex.com:statistics:statisticIntValue";
		}

		/// <summary>
		/// Constructor for creating from JSON.
		/// </summary>
		/// <param name="json">JSON data object</param>
		protected StatisticIntValueDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// If "value" is absent or cannot be converted, Value is left unset and ValueHasValue
			// stays false.
			json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToInt32, JsonBuilderOptions.Default, "StatisticIntValueDataContract");
		}

		/// <summary>
		/// The value.
		/// </summary>
		public int Value
		{
			get { return _Value; }
			set
			{
				_Value = value;
				// Any assignment marks the value as present, even 0. That keeps an explicit zero
				// apart from a value that was never given.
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

			// The member is written only when ValueHasValue is true, so an unset value is left out
			// of the JSON rather than written as 0.
			builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
		}

		/// <summary>
		/// Creates the data contract from a JSON string.
		/// </summary>
		/// <param name="json">JSON string</param>
		/// <returns>Data contract</returns>
		public static StatisticIntValueDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON to a data contract.
		/// </summary>
		/// <param name="json">JSON data object</param>
		/// <returns>Data contract</returns>
		public static StatisticIntValueDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StatisticIntValueDataContract> factory;
			// A registered type name picks a subtype factory. A null or unknown name falls back to
			// this class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new StatisticIntValueDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StatisticIntValueDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, StatisticIntValueDataContract>>();

		/// <summary>
		/// Registers a subtype. For is used by ConvertFromJson to create data contract objects.
		/// </summary>
		/// <param name="typeName">Value of the _type_ member</param>
		/// <param name="factory">Function that creates the data contract object</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatisticIntValueDataContract> factory)
		{
			// A repeated type name replaces the earlier factory rather than throwing.
			_SubtypeFactories[typeName] = factory;
			// It is also registered with the base value class, so parsing a generic statistic
			// value yields this subtype.
			StatisticValueDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>String representation of this instance</returns>
		public override string ToString()
		{
			return string.Format("[StatisticIntValueDataContract: Value='{0}']", _ValueHasValue ? Convert.ToString(_Value) : "<not set>");
		}
	}
}
