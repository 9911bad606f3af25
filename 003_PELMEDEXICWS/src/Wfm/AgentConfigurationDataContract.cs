/*
 * Holds an agent configuration record that is read from and written to JSON dictionaries, keeping
 * a value and an assigned flag for each property. Text enters through CreateFromJson, which parses
 * it and hands the dictionary to ConvertFromJson; that picks a registered subtype factory by type
 * name or falls back to the protected constructor. The constructor routes each JSON member through
 * a converter into the matching property setter, and the setter is the only code that raises a
 * flag. Serialization runs AddMembers, which emits the base members first and then each value
 * together with its flag. Subtype factories live in one static dictionary shared by every instance
 * and are also registered with the base class.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Wfm
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Linq;

	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// Each property pairs a backing field with a HasValue flag. Nothing in this class clears a
	/// flag, so once a setter runs, even with null or 0, the member counts as set for the rest of
	/// the object's life.
	/// </summary>
	public class AgentConfigurationDataContract : VersionedObjectDataContract
	{
	// Private member variables
		private const string _StartDayOfWeekPropertyName = @"startDayOfWeek";
		private DayOfWeekDataContract _StartDayOfWeek;
		/// <summary>
		/// Flags start false, so a new object reports every member as unset until a setter or the
		/// JSON constructor assigns it.
		/// </summary>
		private bool _StartDayOfWeekHasValue = false;

		private const string _FullTimeEquivalentDayMinutesPropertyName = @"fullTimeEquivalentDayMinutes";
		/// <summary>
		/// A plain int field defaults to 0, so only the flag can tell a sent 0 from a member that
		/// was never given. ToString prints '0' in the first case and '&lt;not set&gt;' in the
		/// second.
		/// </summary>
		private int _FullTimeEquivalentDayMinutes;
		private bool _FullTimeEquivalentDayMinutesHasValue = false;

		private const string _FullTimeEquivalentWeekMinutesPropertyName = @"fullTimeEquivalentWeekMinutes";
		private int _FullTimeEquivalentWeekMinutes;
		private bool _FullTimeEquivalentWeekMinutesHasValue = false;

		private const string _MinPartialDayTimeOffMinutesPropertyName = @"minPartialDayTimeOffMinutes";
		/// <summary>
		/// Nullable fields have three states: unset (flag false), explicitly null (flag true, value
		/// null) and a number (flag true).
		/// </summary>
		private int? _MinPartialDayTimeOffMinutes;
		private bool _MinPartialDayTimeOffMinutesHasValue = false;

		private const string _MaxPartialDayTimeOffMinutesPropertyName = @"maxPartialDayTimeOffMinutes";
		private int? _MaxPartialDayTimeOffMinutes;
		private bool _MaxPartialDayTimeOffMinutesHasValue = false;

		private const string _MinFullDayTimeOffMinutesPropertyName = @"minFullDayTimeOffMinutes";
		private int? _MinFullDayTimeOffMinutes;
		private bool _MinFullDayTimeOffMinutesHasValue = false;

		private const string _MaxFullDayTimeOffMinutesPropertyName = @"maxFullDayTimeOffMinutes";
		private int? _MaxFullDayTimeOffMinutes;
		private bool _MaxFullDayTimeOffMinutesHasValue = false;

		private const string _EnableShiftTradingPropertyName = @"enableShiftTrading";
		private bool? _EnableShiftTrading;
		private bool _EnableShiftTradingHasValue = false;

		private const string _MinHoursForTradesToBeEffectivePropertyName = @"minHoursForTradesToBeEffective";
		private int? _MinHoursForTradesToBeEffective;
		private bool _MinHoursForTradesToBeEffectiveHasValue = false;

		private const string _MinTradedLengthHoursPropertyName = @"minTradedLengthHours";
		private int? _MinTradedLengthHours;
		private bool _MinTradedLengthHoursHasValue = false;

		private const string _MinContiguousHoursInScheduleAfterTradePropertyName = @"minContiguousHoursInScheduleAfterTrade";
		private int? _MinContiguousHoursInScheduleAfterTrade;
		private bool _MinContiguousHoursInScheduleAfterTradeHasValue = false;

		private const string _ActivityTypeTradeWarningsPropertyName = @"activityTypeTradeWarnings";
		/// <summary>
		/// The getter returns the stored list instance itself. Adding items to it changes this
		/// object without touching the flag, and it returns null until a setter has run.
		/// </summary>
		private List<ActivityTypeWarningsForShiftTradeDataContract> _ActivityTypeTradeWarnings;
		private bool _ActivityTypeTradeWarningsHasValue = false;

		private const string _ActivityTypeIDsThatCannotBeTradedPropertyName = @"activityTypeIDsThatCannotBeTraded";
		private List<string> _ActivityTypeIDsThatCannotBeTraded;
		private bool _ActivityTypeIDsThatCannotBeTradedHasValue = false;

		/// <summary>
		/// Maps a type name to a factory for a derived contract. Because the field is static, one
		/// registration affects every later ConvertFromJson call in the process.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AgentConfigurationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AgentConfigurationDataContract>>();

		/// <summary>
		/// Reads a JSON array into a list. Each element is built by JsonConverters.ToObject, using
		/// the element type's own ConvertFromJson.
		/// </summary>
		private static readonly Converter<List<ActivityTypeWarningsForShiftTradeDataContract>> ToList_ActivityTypeWarningsForShiftTradeDataContract = new Converter<List<ActivityTypeWarningsForShiftTradeDataContract>>(json => JsonConverters.ToList<ActivityTypeWarningsForShiftTradeDataContract>(json, n => JsonConverters.ToObject<ActivityTypeWarningsForShiftTradeDataContract>(n, ActivityTypeWarningsForShiftTradeDataContract.ConvertFromJson)));
		/// <summary>
		/// Reads a JSON array of strings element by element with JsonConverters.ToString.
		/// </summary>
		private static readonly Converter<List<string>> ToList_String = new Converter<List<string>>(json => JsonConverters.ToList<string>(json, JsonConverters.ToString));

	// Constructor
		public AgentConfigurationDataContract() : base()
		{
		// Only the parameterless constructor assigns the type URN here. Objects built from JSON
		// get whatever base(json) sets.
		__TypeValue = @"urn:pelmedex.com:wfm:agentConfiguration";

		}

	// Constructor for inherited classes
		protected AgentConfigurationDataContract(IDictionary<string, object> json)
		: base(json)
		{
			// Each SetValue call writes through the property setter lambda rather than the field,
			// so any member that gets applied also raises its flag. The last argument names this
			// class for the helper's use.
			json.SetValue<DayOfWeekDataContract>(_StartDayOfWeekPropertyName, v => StartDayOfWeek = v, JsonSerializedEnumConverters.ToDayOfWeekDataContract, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
			json.SetValue<int>(_FullTimeEquivalentDayMinutesPropertyName, v => FullTimeEquivalentDayMinutes = v, JsonConverters.ToInt32, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
			json.SetValue<int>(_FullTimeEquivalentWeekMinutesPropertyName, v => FullTimeEquivalentWeekMinutes = v, JsonConverters.ToInt32, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
			// Nullable members use ToNullableInt32, which keeps an explicit JSON null distinct
			// from a missing member.
			json.SetValue<int?>(_MinPartialDayTimeOffMinutesPropertyName, v => MinPartialDayTimeOffMinutes = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
			json.SetValue<int?>(_MaxPartialDayTimeOffMinutesPropertyName, v => MaxPartialDayTimeOffMinutes = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
			json.SetValue<int?>(_MinFullDayTimeOffMinutesPropertyName, v => MinFullDayTimeOffMinutes = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
			json.SetValue<int?>(_MaxFullDayTimeOffMinutesPropertyName, v => MaxFullDayTimeOffMinutes = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
			json.SetValue<bool?>(_EnableShiftTradingPropertyName, v => EnableShiftTrading = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
			json.SetValue<int?>(_MinHoursForTradesToBeEffectivePropertyName, v => MinHoursForTradesToBeEffective = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
			json.SetValue<int?>(_MinTradedLengthHoursPropertyName, v => MinTradedLengthHours = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
			json.SetValue<int?>(_MinContiguousHoursInScheduleAfterTradePropertyName, v => MinContiguousHoursInScheduleAfterTrade = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
			// The list members use the static converters declared above, so element parsing for
			// the list is defined in one place.
			json.SetValue<List<ActivityTypeWarningsForShiftTradeDataContract>>(_ActivityTypeTradeWarningsPropertyName, v => ActivityTypeTradeWarnings = v, ToList_ActivityTypeWarningsForShiftTradeDataContract, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
			json.SetValue<List<string>>(_ActivityTypeIDsThatCannotBeTradedPropertyName, v => ActivityTypeIDsThatCannotBeTraded = v, ToList_String, JsonBuilderOptions.Optional, "AgentConfigurationDataContract");
		}

		/// <summary>
		/// The same getter/setter pattern repeats for every property below: reads return the field,
		/// and writes store the value and set the flag.
		/// </summary>
		public DayOfWeekDataContract StartDayOfWeek
		{
			get
			{
				return _StartDayOfWeek;
			}

			set
			{
				_StartDayOfWeek = value;
				// The flag is raised even when value equals the current value or the enum default,
				// so assigning the default still counts as set.
				_StartDayOfWeekHasValue = true;
			}
		}

		public bool StartDayOfWeekHasValue
		{
			get
			{
				return _StartDayOfWeekHasValue;
			}
		}

		public int FullTimeEquivalentDayMinutes
		{
			get
			{
				return _FullTimeEquivalentDayMinutes;
			}

			set
			{
				_FullTimeEquivalentDayMinutes = value;
				_FullTimeEquivalentDayMinutesHasValue = true;
			}
		}

		public bool FullTimeEquivalentDayMinutesHasValue
		{
			get
			{
				return _FullTimeEquivalentDayMinutesHasValue;
			}
		}

		public int FullTimeEquivalentWeekMinutes
		{
			get
			{
				return _FullTimeEquivalentWeekMinutes;
			}

			set
			{
				_FullTimeEquivalentWeekMinutes = value;
				_FullTimeEquivalentWeekMinutesHasValue = true;
			}
		}

		public bool FullTimeEquivalentWeekMinutesHasValue
		{
			get
			{
				return _FullTimeEquivalentWeekMinutesHasValue;
			}
		}

		public int? MinPartialDayTimeOffMinutes
		{
			get
			{
				return _MinPartialDayTimeOffMinutes;
			}

			set
			{
				_MinPartialDayTimeOffMinutes = value;
				_MinPartialDayTimeOffMinutesHasValue = true;
			}
		}

		public bool MinPartialDayTimeOffMinutesHasValue
		{
			get
			{
				return _MinPartialDayTimeOffMinutesHasValue;
			}
		}

		public int? MaxPartialDayTimeOffMinutes
		{
			get
			{
				return _MaxPartialDayTimeOffMinutes;
			}

			set
			{
				_MaxPartialDayTimeOffMinutes = value;
				_MaxPartialDayTimeOffMinutesHasValue = true;
			}
		}

		public bool MaxPartialDayTimeOffMinutesHasValue
		{
			get
			{
				return _MaxPartialDayTimeOffMinutesHasValue;
			}
		}

		public int? MinFullDayTimeOffMinutes
		{
			get
			{
				return _MinFullDayTimeOffMinutes;
			}

			set
			{
				_MinFullDayTimeOffMinutes = value;
				_MinFullDayTimeOffMinutesHasValue = true;
			}
		}

		public bool MinFullDayTimeOffMinutesHasValue
		{
			get
			{
				return _MinFullDayTimeOffMinutesHasValue;
			}
		}

		public int? MaxFullDayTimeOffMinutes
		{
			get
			{
				return _MaxFullDayTimeOffMinutes;
			}

			set
			{
				_MaxFullDayTimeOffMinutes = value;
				_MaxFullDayTimeOffMinutesHasValue = true;
			}
		}

		public bool MaxFullDayTimeOffMinutesHasValue
		{
			get
			{
				return _MaxFullDayTimeOffMinutesHasValue;
			}
		}

		/// <summary>
		/// bool? allows EnableShiftTrading to be explicitly null while still marked as set, which
		/// differs from never being assigned.
		/// </summary>
		public bool? EnableShiftTrading
		{
			get
			{
				return _EnableShiftTrading;
			}

			set
			{
				_EnableShiftTrading = value;
				_EnableShiftTradingHasValue = true;
			}
		}

		public bool EnableShiftTradingHasValue
		{
			get
			{
				return _EnableShiftTradingHasValue;
			}
		}

		public int? MinHoursForTradesToBeEffective
		{
			get
			{
				return _MinHoursForTradesToBeEffective;
			}

			set
			{
				_MinHoursForTradesToBeEffective = value;
				_MinHoursForTradesToBeEffectiveHasValue = true;
			}
		}

		public bool MinHoursForTradesToBeEffectiveHasValue
		{
			get
			{
				return _MinHoursForTradesToBeEffectiveHasValue;
			}
		}

		public int? MinTradedLengthHours
		{
			get
			{
				return _MinTradedLengthHours;
			}

			set
			{
				_MinTradedLengthHours = value;
				_MinTradedLengthHoursHasValue = true;
			}
		}

		public bool MinTradedLengthHoursHasValue
		{
			get
			{
				return _MinTradedLengthHoursHasValue;
			}
		}

		public int? MinContiguousHoursInScheduleAfterTrade
		{
			get
			{
				return _MinContiguousHoursInScheduleAfterTrade;
			}

			set
			{
				_MinContiguousHoursInScheduleAfterTrade = value;
				_MinContiguousHoursInScheduleAfterTradeHasValue = true;
			}
		}

		public bool MinContiguousHoursInScheduleAfterTradeHasValue
		{
			get
			{
				return _MinContiguousHoursInScheduleAfterTradeHasValue;
			}
		}

		/// <summary>
		/// Assigning null here marks the list as set with no value. This differs from leaving it
		/// unassigned, where the flag stays false.
		/// </summary>
		public List<ActivityTypeWarningsForShiftTradeDataContract> ActivityTypeTradeWarnings
		{
			get
			{
				return _ActivityTypeTradeWarnings;
			}

			set
			{
				_ActivityTypeTradeWarnings = value;
				_ActivityTypeTradeWarningsHasValue = true;
			}
		}

		public bool ActivityTypeTradeWarningsHasValue
		{
			get
			{
				return _ActivityTypeTradeWarningsHasValue;
			}
		}

		public List<string> ActivityTypeIDsThatCannotBeTraded
		{
			get
			{
				return _ActivityTypeIDsThatCannotBeTraded;
			}

			set
			{
				_ActivityTypeIDsThatCannotBeTraded = value;
				_ActivityTypeIDsThatCannotBeTradedHasValue = true;
			}
		}

		public bool ActivityTypeIDsThatCannotBeTradedHasValue
		{
			get
			{
				return _ActivityTypeIDsThatCannotBeTradedHasValue;
			}
		}

		/// <summary>
		/// Calls base.AddMembers first so inherited members come before these. The remaining
		/// members follow the order of the field declarations.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The start day is an enum-like contract, so it is serialized with
			// JsonSerializedEnumConverters.Serialize rather than an int or string writer.
			builder.AddMember(_StartDayOfWeekPropertyName, _StartDayOfWeek, _StartDayOfWeekHasValue, JsonBuilderOptions.Optional, JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_FullTimeEquivalentDayMinutesPropertyName, _FullTimeEquivalentDayMinutes, _FullTimeEquivalentDayMinutesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember(_FullTimeEquivalentWeekMinutesPropertyName, _FullTimeEquivalentWeekMinutes, _FullTimeEquivalentWeekMinutesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			// Nullable ints share JsonBuilder.SerializeInt with the plain ints. The flag argument,
			// not the value, records whether the member was assigned.
			builder.AddMember(_MinPartialDayTimeOffMinutesPropertyName, _MinPartialDayTimeOffMinutes, _MinPartialDayTimeOffMinutesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember(_MaxPartialDayTimeOffMinutesPropertyName, _MaxPartialDayTimeOffMinutes, _MaxPartialDayTimeOffMinutesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember(_MinFullDayTimeOffMinutesPropertyName, _MinFullDayTimeOffMinutes, _MinFullDayTimeOffMinutesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember(_MaxFullDayTimeOffMinutesPropertyName, _MaxFullDayTimeOffMinutes, _MaxFullDayTimeOffMinutesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember(_EnableShiftTradingPropertyName, _EnableShiftTrading, _EnableShiftTradingHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
			builder.AddMember(_MinHoursForTradesToBeEffectivePropertyName, _MinHoursForTradesToBeEffective, _MinHoursForTradesToBeEffectiveHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember(_MinTradedLengthHoursPropertyName, _MinTradedLengthHours, _MinTradedLengthHoursHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember(_MinContiguousHoursInScheduleAfterTradePropertyName, _MinContiguousHoursInScheduleAfterTrade, _MinContiguousHoursInScheduleAfterTradeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			// Each warning element is written with SerializeDataContract, so every element writes
			// its own members.
			builder.AddMember(_ActivityTypeTradeWarningsPropertyName, _ActivityTypeTradeWarnings, _ActivityTypeTradeWarningsHasValue, JsonBuilderOptions.Optional, values => JsonBuilder.SerializeList(values, JsonBuilder.SerializeDataContract));
			// The string list is written element by element with SerializeString.
			builder.AddMember(_ActivityTypeIDsThatCannotBeTradedPropertyName, _ActivityTypeIDsThatCannotBeTraded, _ActivityTypeIDsThatCannotBeTradedHasValue, JsonBuilderOptions.Optional, values => JsonBuilder.SerializeList(values, JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Parses raw JSON text into a dictionary, then takes the same dispatch path as
		/// ConvertFromJson. `new` hides the base class's static method of the same name.
		/// </summary>
		public static new AgentConfigurationDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static AgentConfigurationDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A missing type name yields null. That null case, or a name with no registered
			// factory, skips the lookup and falls through to the base constructor below.
			string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
			Func<IDictionary<string, object>, AgentConfigurationDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				// The registered factory builds the derived object. The dictionary is passed on
				// unchanged.
				return factory(json);
			}

			// For example, a dictionary with no type name, or with a name nobody registered,
			// always produces a plain AgentConfigurationDataContract.
			return new AgentConfigurationDataContract(json);
		}

		/// <summary>
		/// Indexer assignment means registering the same typeName twice replaces the earlier
		/// factory rather than throwing.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AgentConfigurationDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// The same factory is also registered with VersionedObjectDataContract. The Func of
			// this type is passed where the base expects its own factory type.
			VersionedObjectDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Builds a one-line summary with one slot per member. Unset members show '&lt;not
		/// set&gt;'. A member set to null goes through Convert.ToString on a null reference and
		/// shows as an empty string, for example MinTradedLengthHours=''.
		/// </summary>
		public override string ToString()
		{
			 // Lists go through Convert.ToString, which calls List<T>.ToString. That prints the
			 // list's type name, not its contents, so two lists with different items look the same
			 // here.
			 return string.Format("[AgentConfigurationDataContract: StartDayOfWeek='{0}', FullTimeEquivalentDayMinutes='{1}', FullTimeEquivalentWeekMinutes='{2}', MinPartialDayTimeOffMinutes='{3}', MaxPartialDayTimeOffMinutes='{4}', MinFullDayTimeOffMinutes='{5}', MaxFullDayTimeOffMinutes='{6}', EnableShiftTrading='{7}', MinHoursForTradesToBeEffective='{8}', MinTradedLengthHours='{9}', MinContiguousHoursInScheduleAfterTrade='{10}', ActivityTypeTradeWarnings='{11}', ActivityTypeIDsThatCannotBeTraded='{12}']", _StartDayOfWeekHasValue ? Convert.ToString(_StartDayOfWeek) : @"<not set>", _FullTimeEquivalentDayMinutesHasValue ? Convert.ToString(_FullTimeEquivalentDayMinutes) : @"<not set>", _FullTimeEquivalentWeekMinutesHasValue ? Convert.ToString(_FullTimeEquivalentWeekMinutes) : @"<not set>", _MinPartialDayTimeOffMinutesHasValue ? Convert.ToString(_MinPartialDayTimeOffMinutes) : @"<not set>", _MaxPartialDayTimeOffMinutesHasValue ? Convert.ToString(_MaxPartialDayTimeOffMinutes) : @"<not set>", _MinFullDayTimeOffMinutesHasValue ? Convert.ToString(_MinFullDayTimeOffMinutes) : @"<not set>", _MaxFullDayTimeOffMinutesHasValue ? Convert.ToString(_MaxFullDayTimeOffMinutes) : @"<not set>", _EnableShiftTradingHasValue ? Convert.ToString(_EnableShiftTrading) : @"<not set>", _MinHoursForTradesToBeEffectiveHasValue ? Convert.ToString(_MinHoursForTradesToBeEffective) : @"<not set>", _MinTradedLengthHoursHasValue ? Convert.ToString(_MinTradedLengthHours) : @"<not set>", _MinContiguousHoursInScheduleAfterTradeHasValue ? Convert.ToString(_MinContiguousHoursInScheduleAfterTrade) : @"<not set>", _ActivityTypeTradeWarningsHasValue ? Convert.ToString(_ActivityTypeTradeWarnings) : @"<not set>", _ActivityTypeIDsThatCannotBeTradedHasValue ? Convert.ToString(_ActivityTypeIDsThatCannotBeTraded) : @"<not set>");
		}
	}
}
#pragma warning restore 1591
