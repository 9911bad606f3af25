using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// Represents the rules that values must satisfy in order to be set in a data instance.
	/// </summary>
	public class LongdataValidationRulesDataContract : BaseDataValidationRulesDataContract, IMpgMinValMaxVal, ISpgMinVal, ISpgMaxVal, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems, IMpgLimitToListAllowNotSet, ISpgLimitToList, ISpgAllowNotSet
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LongdataValidationRulesDataContract" /> class.
		/// </summary>
		public LongdataValidationRulesDataContract() : base()
		{
			// The type URN for this rules contract; subtype lookup depends on it matching the
			// registered names.
			__TypeValue = "urn:pelmedex.com:ipa:longdataValidationRules";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LongdataValidationRulesDataContract" /> class from a JSON object.
		/// </summary>
		/// <param name="json">The deserialized JSON object.</param>
		protected LongdataValidationRulesDataContract(IDictionary<string, object> json) : base(json)
		{
			// Min and max values are kept as strings, which lets the full long range travel
			// without numeric conversion in this class.
			json.SetValue(_MinValPropertyName, v => MinVal = v, JsonConverters.ToString, JsonBuilderOptions.SkipIfNull, "LongdataValidationRulesDataContract");
			json.SetValue(_MaxValPropertyName, v => MaxVal = v, JsonConverters.ToString, JsonBuilderOptions.SkipIfNull, "LongdataValidationRulesDataContract");
			// Item counts become nullable ints; an explicit JSON null sets the flag with a null
			// value only if SetValue passes nulls through.
			json.SetValue(_MinItemsPropertyName, v => MinItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.SkipIfNull, "LongdataValidationRulesDataContract");
			json.SetValue(_MaxItemsPropertyName, v => MaxItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.SkipIfNull, "LongdataValidationRulesDataContract");
			// The allowed-values list is held as strings, so comparisons against it must use the
			// same text form as the values being checked.
			json.SetValue(_LimitToListPropertyName, v => LimitToList = v, o0 => o0.ToList(JsonConverters.ToString), JsonBuilderOptions.SkipIfNull, "LongdataValidationRulesDataContract");
			json.SetValue(_AllowNotSetPropertyName, v => AllowNotSet = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.SkipIfNull, "LongdataValidationRulesDataContract");
		}

		private const string _MinValPropertyName = "minVal";
		private string _MinVal;
		/// <summary>
		/// Each rule has its own flag so a partial rule set round trips without adding defaults the
		/// server never sent.
		/// </summary>
		private bool _MinValHasValue;
		/// <summary>
		/// Gets or sets the minimum value a value of type 'xsd:long' must be.
		/// </summary>
		public string MinVal { get { return _MinVal; } set { _MinVal = value; _MinValHasValue = true; } }
		/// <summary>
		/// Gets a value indicating whether the MinVal property has a value.
		/// </summary>
		public bool MinValHasValue { get { return _MinValHasValue; } }
		private const string _MaxValPropertyName = "maxVal";
		private string _MaxVal;
		private bool _MaxValHasValue;
		/// <summary>
		/// Gets or sets the maximum value a value of type 'xsd:long' must be.
		/// </summary>
		public string MaxVal { get { return _MaxVal; } set { _MaxVal = value; _MaxValHasValue = true; } }
		/// <summary>
		/// Gets a value indicating whether the MaxVal property has a value.
		/// </summary>
		public bool MaxValHasValue { get { return _MaxValHasValue; } }
		private const string _MinItemsPropertyName = "minItems";
		private int? _MinItems;
		private bool _MinItemsHasValue;
		/// <summary>
		/// Gets or sets the minimum number of 'xsd:long' values that must be set.
		/// </summary>
		public int? MinItems { get { return _MinItems; } set { _MinItems = value; _MinItemsHasValue = true; } }
		/// <summary>
		/// Gets a value indicating whether the MinItems property has a value.
		/// </summary>
		public bool MinItemsHasValue { get { return _MinItemsHasValue; } }
		private const string _MaxItemsPropertyName = "maxItems";
		private int? _MaxItems;
		private bool _MaxItemsHasValue;
		/// <summary>
		/// Gets or sets the maximum number of 'xsd:long' values that must be set.
		/// </summary>
		public int? MaxItems { get { return _MaxItems; } set { _MaxItems = value; _MaxItemsHasValue = true; } }
		/// <summary>
		/// Gets a value indicating whether the MaxItems property has a value.
		/// </summary>
		public bool MaxItemsHasValue { get { return _MaxItemsHasValue; } }
		private const string _LimitToListPropertyName = "limitToList";
		private List<string> _LimitToList;
		private bool _LimitToListHasValue;
		/// <summary>
		/// Gets or sets the list of values that must be used.
		/// </summary>
		public List<string> LimitToList { get { return _LimitToList; } set { _LimitToList = value; _LimitToListHasValue = true; } }
		/// <summary>
		/// Gets a value indicating whether the LimitToList property has a value.
		/// </summary>
		public bool LimitToListHasValue { get { return _LimitToListHasValue; } }
		private const string _AllowNotSetPropertyName = "allowNotSet";
		/// <summary>
		/// Nullable so that "not stated" can be told apart from an explicit false.
		/// </summary>
		private bool? _AllowNotSet;
		private bool _AllowNotSetHasValue;
		/// <summary>
		/// Gets or sets whether or not the value is allowed to be unset.
		/// </summary>
		public bool? AllowNotSet { get { return _AllowNotSet; } set { _AllowNotSet = value; _AllowNotSetHasValue = true; } }
		/// <summary>
		/// Gets a value indicating whether the AllowNotSet property has a value.
		/// </summary>
		public bool AllowNotSetHasValue { get { return _AllowNotSetHasValue; } }
		/// <inheritdoc />
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Members are written in declaration order after the base members; each appears only
			// if its flag is set and the value is not null.
			builder.AddMember(_MinValPropertyName, _MinVal, _MinValHasValue, JsonBuilderOptions.SkipIfNull, JsonBuilder.SerializeString);
			builder.AddMember(_MaxValPropertyName, _MaxVal, _MaxValHasValue, JsonBuilderOptions.SkipIfNull, JsonBuilder.SerializeString);
			builder.AddMember(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.SkipIfNull, JsonBuilder.SerializeInt);
			builder.AddMember(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.SkipIfNull, JsonBuilder.SerializeInt);
			builder.AddMember(_LimitToListPropertyName, _LimitToList, _LimitToListHasValue, JsonBuilderOptions.SkipIfNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			builder.AddMember(_AllowNotSetPropertyName, _AllowNotSet, _AllowNotSetHasValue, JsonBuilderOptions.SkipIfNull, JsonBuilder.SerializeBoolean);
		}

		/// <summary>
		/// Creates an instance of the <see cref="LongdataValidationRulesDataContract" /> class from a JSON string.
		/// </summary>
		/// <param name="json">The JSON string to parse.</param>
		/// <returns>An initialized <see cref="LongdataValidationRulesDataContract" /> instance.</returns>
		public static LongdataValidationRulesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, LongdataValidationRulesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LongdataValidationRulesDataContract>>();

		/// <summary>
		/// Creates an instance of the <see cref="LongdataValidationRulesDataContract" /> class from a deserialized JSON object.
		/// </summary>
		/// <param name="json">The deserialized JSON object.</param>
		/// <returns>An initialized <see cref="LongdataValidationRulesDataContract" /> instance.</returns>
		public new static LongdataValidationRulesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, LongdataValidationRulesDataContract> factory;
			// Unregistered or missing type names produce a plain rules contract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new LongdataValidationRulesDataContract(json);
		}

		/// <summary>
		/// Register a subtype factory that may be used when determining the instance type to create.
		/// </summary>
		/// <param name="typeName">The schema namespace.</param>
		/// <param name="factory">The factory delegate.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LongdataValidationRulesDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Also registers with the base rules contract so polymorphic parsing from the base
			// finds this subtype.
			BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString()
		{
			return string.Format(
				"[LongdataValidationRulesDataContract: MinVal='{0}', MaxVal='{1}', MinItems='{2}', MaxItems='{3}', LimitToList='{4}', AllowNotSet='{5}']",
				_MinValHasValue ? Convert.ToString(_MinVal) : "<not set>",
				_MaxValHasValue ? Convert.ToString(_MaxVal) : "<not set>",
				_MinItemsHasValue ? Convert.ToString(_MinItems) : "<not set>",
				_MaxItemsHasValue ? Convert.ToString(_MaxItems) : "<not set>",
				_LimitToListHasValue ? Convert.ToString(_LimitToList) : "<not set>",
				_AllowNotSetHasValue ? Convert.ToString(_AllowNotSet) : "<not set>"
			);
		}
	}
}
