namespace PELMEDEX.ICWS.Ipa
{
	using PELMEDEX.WebServices.Core;

	using global::System;
	using global::System.Collections.Generic;

	/// <summary>
	/// Matches the DurationTypeDefDataContract defined in basedt.schema.json.
	/// </summary>
	/// <remarks>
	/// This is generated code used to create the ICWS .Net library. Do not edit this code directly.
	/// </remarks>
	public class DurationTypeDefDataContract : BaseTypeDefDataContract, ISpgInitialValues
	{
		private const string _InitialValuesPropertyName = "initialValues";
		private const string _RulesPropertyName = "rules";
		private List<string> _InitialValues;
		private bool _InitialValuesHasValue;
		private DurationDataValidationRulesDataContract _Rules;
		private bool _RulesHasValue;

		/// <summary>
		/// Gets or sets a list of values.
		/// </summary>
		public List<string> InitialValues
		{
			get { return _InitialValues; }
			set { _InitialValues = value; _InitialValuesHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the InitialValues property has been set.
		/// </summary>
		public bool InitialValuesHasValue
		{
			get { return _InitialValuesHasValue; }
		}

		/// <summary>
		/// Gets or sets a value that is a Duration.
		/// </summary>
		public DurationDataValidationRulesDataContract Rules
		{
			get { return _Rules; }
			set { _Rules = value; _RulesHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the Rules property has been set.
		/// </summary>
		public bool RulesHasValue
		{
			get { return _RulesHasValue; }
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
			builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.Normal, list => JsonBuilder.SerializeList(list, value => JsonBuilder.SerializeString(value)));
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.Normal, value => JsonBuilder.SerializeDataContract(value));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DurationTypeDefDataContract" /> class.
		/// </summary>
		public DurationTypeDefDataContract()
		{
			__TypeValue = @"urn:pelmedex.com:ipa:durationTypeDef";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DurationTypeDefDataContract" /> class
		/// using a parsed JSON object.
		/// </summary>
		/// <param name="json">
		/// A parsed <see cref="IDictionary{String,Object}" /> JSON object representing the serialized
		/// form of an instance of this class.
		/// </param>
		protected DurationTypeDefDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_InitialValuesPropertyName, val => InitialValues = val, value => JsonConverters.ToList<string>(value, val1 => JsonConverters.ToString(val1)), JsonBuilderOptions.Normal, "DurationTypeDefDataContract");
			json.SetValue(_RulesPropertyName, val => Rules = val, value => JsonConverters.ToObject<DurationDataValidationRulesDataContract>(value, DurationDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.Normal, "DurationTypeDefDataContract");
		}

		/// <summary>
		/// Creates an instance of <see cref="DurationTypeDefDataContract" /> from a JSON string.
		/// </summary>
		/// <param name="json">
		/// A string containing the serialized object, which must be in JSON format.
		/// </param>
		/// <returns>
		/// A <see cref="DurationTypeDefDataContract" /> constructed from the string.
		/// </returns>
		public static new DurationTypeDefDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Constructs an instance of <see cref="DurationTypeDefDataContract" /> class
		/// from a parsed JSON object.
		/// </summary>
		/// <param name="json">
		/// A parsed <see cref="IDictionary{String,Object}" /> JSON object representing the serialized
		/// <see cref="DurationTypeDefDataContract" />.
		/// </param>
		/// <returns>
		/// A <see cref="DurationTypeDefDataContract" />.
		/// </returns>
		public static new DurationTypeDefDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DurationTypeDefDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new DurationTypeDefDataContract(json);
			}
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, DurationTypeDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DurationTypeDefDataContract>>();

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
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DurationTypeDefDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string that represents the current DurationTypeDefDataContract.
		/// </summary>
		/// <returns>
		/// Returns a string representation of the value of the current DurationTypeDefDataContract.
		/// </returns>
		public override string ToString()
		{
			return string.Format("[DurationTypeDefDataContract: InitialValues='{0}', Rules='{1}']", _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
		}
	}
}

#pragma warning restore 1591
