/*
 * Holds optional validation limits for date-time data and moves them to and from a JSON
 * dictionary. The limits are value bounds, item-count bounds, an allowed-value list and whether an
 * unset value is allowed. Each member pairs a backing field with a presence flag that only its
 * setter raises, so an assigned null differs from a member never touched. The protected
 * constructor reads members through those setters, and AddMembers writes them back after the base
 * members. ConvertFromJson picks a registered subtype factory by type name, or falls back to this
 * class.
 */
namespace PELMEDEX.ICWS.Ipa
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	public class DateTimeDataValidationRulesDataContract : BaseDataValidationRulesDataContract, IMpgMinValMaxVal, ISpgMinVal, ISpgMaxVal, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems, IMpgLimitToListAllowNotSet, ISpgLimitToList, ISpgAllowNotSet
	{
		/// <summary>
		/// Each constant names the JSON member for both the reading constructor and AddMembers, so
		/// one edit changes both directions.
		/// </summary>
		const string _MinValPropertyName = "minVal";
		/// <summary>
		/// The bounds stay as the strings the JSON converter produced, and this class never parses
		/// them as dates.
		/// </summary>
		string _MinVal;
		bool _MinValHasValue;

		const string _MaxValPropertyName = "maxVal";
		string _MaxVal;
		bool _MaxValHasValue;

		const string _MinItemsPropertyName = "minItems";
		int? _MinItems;
		bool _MinItemsHasValue;

		const string _MaxItemsPropertyName = "maxItems";
		int? _MaxItems;
		bool _MaxItemsHasValue;

		const string _LimitToListPropertyName = "limitToList";
		List<string> _LimitToList;
		bool _LimitToListHasValue;

		const string _AllowNotSetPropertyName = "allowNotSet";
		bool? _AllowNotSet;
		bool _AllowNotSetHasValue;

		public DateTimeDataValidationRulesDataContract()
		{
			// The public constructor stamps this contract's type URN, and the JSON constructor
			// does not set it here.
			__TypeValue = "urn:pelmedex.com:ipa:dateTimeDataValidationRules";
		}

		protected DateTimeDataValidationRulesDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each lambda assigns through the property rather than the field, so any value
			// SetValue passes in also raises the matching presence flag.
			json.SetValue(_MinValPropertyName, v => MinVal = v, JsonConverters.ToString, JsonBuilderOptions.Default, "DateTimeDataValidationRulesDataContract");
			json.SetValue(_MaxValPropertyName, v => MaxVal = v, JsonConverters.ToString, JsonBuilderOptions.Default, "DateTimeDataValidationRulesDataContract");
			json.SetValue(_MinItemsPropertyName, v => MinItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Default, "DateTimeDataValidationRulesDataContract");
			json.SetValue(_MaxItemsPropertyName, v => MaxItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Default, "DateTimeDataValidationRulesDataContract");
			// The allowed-value list is converted element by element with the string converter.
			json.SetValue(_LimitToListPropertyName, v => LimitToList = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Default, "DateTimeDataValidationRulesDataContract");
			json.SetValue(_AllowNotSetPropertyName, v => AllowNotSet = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Default, "DateTimeDataValidationRulesDataContract");
		}

		public string MinVal
		{
			get
			{
				return _MinVal;
			}
			set
			{
				// Assigning any value, null included, marks the member present, and no shown code
				// clears the flag again.
				_MinVal = value; _MinValHasValue = true;
			}
		}

		public bool MinValHasValue { get { return _MinValHasValue; } }

		public string MaxVal
		{
			get
			{
				return _MaxVal;
			}
			set
			{
				_MaxVal = value; _MaxValHasValue = true;
			}
		}

		public bool MaxValHasValue { get { return _MaxValHasValue; } }

		public int? MinItems
		{
			get
			{
				return _MinItems;
			}
			set
			{
				_MinItems = value; _MinItemsHasValue = true;
			}
		}

		public bool MinItemsHasValue { get { return _MinItemsHasValue; } }

		public int? MaxItems
		{
			get
			{
				return _MaxItems;
			}
			set
			{
				_MaxItems = value; _MaxItemsHasValue = true;
			}
		}

		public bool MaxItemsHasValue { get { return _MaxItemsHasValue; } }

		public List<string> LimitToList
		{
			get
			{
				return _LimitToList;
			}
			set
			{
				_LimitToList = value; _LimitToListHasValue = true;
			}
		}

		public bool LimitToListHasValue { get { return _LimitToListHasValue; } }

		public bool? AllowNotSet
		{
			get
			{
				return _AllowNotSet;
			}
			set
			{
				_AllowNotSet = value; _AllowNotSetHasValue = true;
			}
		}

		public bool AllowNotSetHasValue { get { return _AllowNotSetHasValue; } }

		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members are written first, then this class's six members in the order
			// listed.
			base.AddMembers(builder);
			// The presence flag is passed along with each value, so the builder learns whether the
			// member was ever assigned, not only whether it is null.
			builder.AddMember(_MinValPropertyName, _MinVal, _MinValHasValue, JsonBuilderOptions.Default, x => JsonBuilder.SerializeString(x));
			builder.AddMember(_MaxValPropertyName, _MaxVal, _MaxValHasValue, JsonBuilderOptions.Default, x => JsonBuilder.SerializeString(x));
			builder.AddMember(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.Default, x => JsonBuilder.SerializeInt(x));
			builder.AddMember(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.Default, x => JsonBuilder.SerializeInt(x));
			builder.AddMember(_LimitToListPropertyName, _LimitToList, _LimitToListHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, x => JsonBuilder.SerializeString(x)));
			builder.AddMember(_AllowNotSetPropertyName, _AllowNotSet, _AllowNotSetHasValue, JsonBuilderOptions.Default, x => JsonBuilder.SerializeBoolean(x));
		}

		public static DateTimeDataValidationRulesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A type name registered through RegisterSubtype returns that factory's object, while a
		/// missing or unregistered name builds this class. The new modifier hides the base version,
		/// so callers typed against the base get the base dispatch instead.
		/// </summary>
		public static new DateTimeDataValidationRulesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, DateTimeDataValidationRulesDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
					return factory(json);
			}
			return new DateTimeDataValidationRulesDataContract(json);
		}

		/// <summary>
		/// The registry is static and shared process-wide, so one registration is seen by every
		/// later ConvertFromJson call.
		/// </summary>
		static readonly Dictionary<string, Func<IDictionary<string, object>, DateTimeDataValidationRulesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DateTimeDataValidationRulesDataContract>>();

		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DateTimeDataValidationRulesDataContract> factory)
		{
			// The indexer overwrites, so registering the same name twice keeps only the latest
			// factory.
			_SubtypeFactories[typeName] = factory;
			// The same factory is also recorded in the base class registry.
			BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// An unassigned member prints as <not set>. An assigned null prints as empty quotes,
			// because Convert.ToString gives empty or null there and string.Format renders both as
			// nothing.
			return string.Format("[DateTimeDataValidationRulesDataContract: MinVal='{0}', MaxVal='{1}', MinItems='{2}', MaxItems='{3}', LimitToList='{4}', AllowNotSet='{5}']", (_MinValHasValue ? Convert.ToString(_MinVal) : "<not set>"), (_MaxValHasValue ? Convert.ToString(_MaxVal) : "<not set>"), (_MinItemsHasValue ? Convert.ToString(_MinItems) : "<not set>"), (_MaxItemsHasValue ? Convert.ToString(_MaxItems) : "<not set>"), (_LimitToListHasValue ? Convert.ToString(_LimitToList) : "<not set>"), (_AllowNotSetHasValue ? Convert.ToString(_AllowNotSet) : "<not set>"));
		}
	}
}
