using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary><see cref="BaseDataInstSingDataContract" /> containing a value of type string</summary>
	public class TimeDataInstSingDataContract : BaseDataInstSingDataContract, ISpgValForStringSing
	{
		private const string _ValPropertyName = "val";
		/// <summary>
		/// Time value kept as a string; no time parsing or format check is done here.
		/// </summary>
		private string _Val;
		private bool _ValHasValue;
		private static readonly Dictionary<string, Func<IDictionary<string, object>, TimeDataInstSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TimeDataInstSingDataContract>>();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TimeDataInstSingDataContract"/> class.
		/// </summary>
		public TimeDataInstSingDataContract()
		{
				this.__TypeValue = "urn:pelmedex.com:ipa:timeDataInstSing";
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TimeDataInstSingDataContract"/> class from a Json dictionary.
		/// </summary>
		/// <param name="json">The Json dictionary.</param>
		protected TimeDataInstSingDataContract(IDictionary<string, object> json) : base(json)
		{
			// Runs the setter only when "val" is present, so ValHasValue stays false otherwise.
			json.SetValue(_ValPropertyName, v => this.Val = v, JsonConverters.ToString, JsonBuilderOptions.IncludeCurrentDataContractTypeValue, "TimeDataInstSingDataContract");
		}

		/// <summary>String</summary>
		public string Val
		{
			get
			{
				return _Val;
			}
			set
			{
				_Val = value;
				// Null counts as set, so an explicit null is still serialized.
				_ValHasValue = true;
			}
		}
		
		/// <summary>Determines if Val has been set</summary>
		public bool ValHasValue
		{
			get
			{
				return _ValHasValue;
			}
		}
		
		/// <summary>
		/// Adds our members to the JsonBuilder members collection
		/// </summary>
		/// <param name="builder">The reference to the JsonBuilder</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Skipped in output unless Val was assigned.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.IncludeCurrentDataContractTypeValue, JsonBuilder.SerializeString);
		}
		/// <summary>Parses json directly from string</summary>
		/// <param name="json">The json string to parse</param>
		public static TimeDataInstSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Converts a deserialzied Json dictionary into a DataContract</summary>
		/// <param name="json">The json dictionary</param>
		public static TimeDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, TimeDataInstSingDataContract> typeFactory;
			// Falls back to this class for an absent or unregistered type name.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out typeFactory))
				  return typeFactory(json);
			return new TimeDataInstSingDataContract(json);
		}
		
		/// <summary>Registers subtype with the static factory</summary>
		/// <param name="typeName">The name of the type to associate</param>
		/// <param name="factory">The factory method to use for parsing the type</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TimeDataInstSingDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Keeps the base registry in step so base parsing reaches the same factory.
			BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
		}
		
		/// <summary>
		/// Returns a string that represents the current <see cref="T:System.Object" />.
		/// </summary>
		/// <returns>
		/// A string that represents the current <see cref="T:System.Object" />.
		/// </returns>
		public override String ToString()
		{
			return String.Format("[TimeDataInstSingDataContract: Val='{0}']", 
				_ValHasValue ? Convert.ToString(_Val) : "<not set>"
			);
		}
	}
}
