namespace PELMEDEX.ICWS.Ipa
{
	using PELMEDEX.WebServices.Core;

	using global::System;
	using global::System.Collections.Generic;

	/// <summary>
	/// Matches the DurationPropValSingDataContract defined in basedt.schema.json.
	/// </summary>
	/// <remarks>
	/// This is generated code used to create the ICWS .Net library. Do not edit this code directly.
	/// </remarks>
	public class DurationPropValSingDataContract : BasePropValSingDataContract, ISpgValForStringSing
	{
		private const string _ValPropertyName = "val";
		private string _Val;
		private bool _ValHasValue;

		/// <summary>
		/// ISO-8601 compliant time span specifying number of seconds, minutes, etc. (e.g. "PT30S" = 30 seconds, "PT15M" = 15 minutes, "PT1H" = 1 hour, "P1D" = 1 day, "P1DT1H30M15S" = 1 day, 1 hour, 30 minutes and 15 seconds.)
		/// </summary>
		public string Val
		{
			get { return _Val; }
			set { _Val = value; _ValHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the Val property has been set.
		/// </summary>
		public bool ValHasValue
		{
			get { return _ValHasValue; }
		}

		/// <summary>
		/// Adds members of this data contract to the JsonBuilder for serialization.
		/// </summary>
		/// <param name="builder">
		/// <see cref="JsonBuilder" /> to which members will be added.
		/// </param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Normal, value => JsonBuilder.SerializeString(value));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DurationPropValSingDataContract" /> class.
		/// </summary>
		public DurationPropValSingDataContract()
		{
			__TypeValue = @"urn:pelmedex.com:ipa:durationPropValSing";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DurationPropValSingDataContract" /> class
		/// using a parsed JSON object.
		/// </summary>
		/// <param name="json">
		/// A parsed <see cref="IDictionary{String,Object}" /> JSON object representing the serialized
		/// form of an instance of this class.
		/// </param>
		protected DurationPropValSingDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_ValPropertyName, val => Val = val, JsonConverters.ToString, JsonBuilderOptions.Normal, "DurationPropValSingDataContract");
		}

		/// <summary>
		/// Creates an instance of <see cref="DurationPropValSingDataContract" /> from a JSON string.
		/// </summary>
		/// <param name="json">
		/// A string containing the serialized object, which must be in JSON format.
		/// </param>
		/// <returns>
		/// A <see cref="DurationPropValSingDataContract" /> constructed from the string.
		/// </returns>
		public static new DurationPropValSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Constructs an instance of <see cref="DurationPropValSingDataContract" /> class
		/// from a parsed JSON object.
		/// </summary>
		/// <param name="json">
		/// A parsed <see cref="IDictionary{String,Object}" /> JSON object representing the serialized
		/// <see cref="DurationPropValSingDataContract" />.
		/// </param>
		/// <returns>
		/// A <see cref="DurationPropValSingDataContract" />.
		/// </returns>
		public static new DurationPropValSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DurationPropValSingDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new DurationPropValSingDataContract(json);
			}
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, DurationPropValSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DurationPropValSingDataContract>>();

		/// <summary>
		/// Registers a factory to construct instances of a subtype of this data contract.
		/// </summary>
		/// <param name="typeName">
		/// The string value of the __type member indicating the subtype.
		/// </param>
		/// <param name="factory">
		/// A delegate that takes a parsed <see cref="IDictionary{String,Object}" /> JSON object and returns an instance
		/// of the subtype corresponding to the type name.
		/// </param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DurationPropValSingDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BasePropValSingDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string that represents the current DurationPropValSingDataContract.
		/// </summary>
		/// <returns>
		/// Returns a string representation of the value of the current DurationPropValSingDataContract.
		/// </returns>
		public override string ToString()
		{
			return string.Format("[DurationPropValSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
		}
	}
}

#pragma warning restore 1591
