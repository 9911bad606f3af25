using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	/// <summary>
	/// Text statistic value. The type tag is set only by the default constructor.
	/// </summary>
	public class StatisticStringValueDataContract : StatisticValueDataContract
	{
		private const string _ValuePropertyName = "value";

		private string _Value;
		private bool _ValueHasValue;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public StatisticStringValueDataContract()
		{
			__TypeValue = "urn:pelmedex.com:statistics:statisticStringValue";
		}

		/// <summary>
		/// Constructor for creating from JSON.
		/// </summary>
		/// <param name="json">JSON data object</param>
		protected StatisticStringValueDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// A missing "value" leaves ValueHasValue false, which keeps it apart from an explicit
			// null or empty string.
			json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToString, JsonBuilderOptions.Default, "StatisticStringValueDataContract");
		}

		/// <summary>
		/// The value.
		/// </summary>
		public string Value
		{
			get { return _Value; }
			set
			{
				_Value = value;
				// Assigning null still marks the value as present, so a null member is then
				// written.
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

			// The member is left out only when it was never assigned.
			builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates the data contract from a JSON string.
		/// </summary>
		/// <param name="json">JSON string</param>
		/// <returns>Data contract</returns>
		public static StatisticStringValueDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON to a data contract.
		/// </summary>
		/// <param name="json">JSON data object</param>
		/// <returns>Data contract</returns>
		public static StatisticStringValueDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StatisticStringValueDataContract> factory;
			// A null or unregistered type name falls back to constructing this class.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new StatisticStringValueDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StatisticStringValueDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, StatisticStringValueDataContract>>();

		/// <summary>
		/// Registers a subtype. For is used by ConvertFromJson to create data contract objects.
		/// </summary>
		/// <param name="typeName">Value of the _type_ member</param>
		/// <param name="factory">Function that creates the data contract object</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatisticStringValueDataContract> factory)
		{
			// The last registration for a type name wins.
			_SubtypeFactories[typeName] = factory;
			// It is mirrored into the base value table for polymorphic parsing.
			StatisticValueDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>String representation of this instance</returns>
		public override string ToString()
		{
			return string.Format("[StatisticStringValueDataContract: Value='{0}']", _ValueHasValue ? Convert.ToString(_Value) : "<not set>");
		}
	}
}
