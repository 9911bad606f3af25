/*
 * Declares five JSON-mapped contracts for duration data: a collection and a single instance value,
 * validation rules, a property definition, and a collection of property values. Each member has a
 * backing field and a HasValue flag that its setter raises, so a member never assigned stays
 * distinct from one assigned null. Reading runs CreateFromJson, then the parser, then
 * ConvertFromJson, which either calls a registered subtype factory or the protected dictionary
 * constructor. Writing runs through AddMembers, which adds the base class's members before this
 * class's own. A subtype is only picked if RegisterSubtype ran before the JSON is converted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	// ######  Start of generated code  ######

	/// <summary>
	/// Defines the <c>durationDataInstColl</c> data contract. <br />
	/// Contract for a collection of duration data values. Both type and validity
	/// need to be stored here since they may vary between instance data items.
	/// </summary>
	public class DurationDataInstCollDataContract : BaseDataInstCollDataContract, ISpgItemsForStringColl
	{
		/// <summary>
		/// The same key is used when reading in the constructor and when writing in AddMembers, so
		/// a change here changes both directions of the JSON mapping at once.
		/// </summary>
		private const string _ItemsPropertyName = "items";

		/// <summary>
		/// The <c>items</c> property value.
		/// </summary>
		private List<StringDataInstCollItemDataContract> _Items;
		/// <summary>
		/// Stays false until the Items setter runs, even if Items is later read as null; AddMembers
		/// and ToString rely on this flag, not on a null check.
		/// </summary>
		private bool _ItemsHasValue = false;

		#region Public Constructors

		/// <summary>
		/// Sets the type URN only on this path; the dictionary constructor does not assign
		/// __TypeValue itself and leaves that to base(json).
		/// </summary>
		public DurationDataInstCollDataContract()
		{
			__TypeValue = "urn:pelmedex.com:ipa:durationDataInstColl";
		}

		/// <summary>
		/// Protected so outside callers go through ConvertFromJson, where a registered subtype can
		/// take over; subclasses chain to it with their own dictionary.
		/// </summary>
		protected DurationDataInstCollDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each item object is built by StringDataInstCollItemDataContract.ConvertFromJson, so
			// duration items are carried as string items, and subtypes registered on that class
			// apply to every element.
			json.SetValue(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList(o, item => JsonConverters.ToObject<StringDataInstCollItemDataContract>(item, StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreEmptyCollections, typeof(DurationDataInstCollDataContract).Name);
		}

		#endregion

		#region Public Properties

		public List<StringDataInstCollItemDataContract> Items
		{
			get { return _Items; }
			// Assigning null still marks the member as set, so it is passed to the builder as a
			// set member with a null value.
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}

		/// <summary>
		/// Read-only from outside; the only way to raise the flag is to assign Items, and nothing
		/// here lowers it again.
		/// </summary>
		public bool ItemsHasValue { get { return _ItemsHasValue; } }

		#endregion

		#region Public Methods

		/// <summary>
		/// Base members are handed to the builder before this class's own members, so the base part
		/// of the contract is written first.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			// Both the value and its flag go to the builder; each list element is written as a
			// nested data contract, mirroring how the constructor reads them.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.IgnoreEmptyCollections, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Parses the text into a key/value dictionary and hands it to ConvertFromJson, so subtype
		/// dispatch applies to string input too.
		/// </summary>
		public static DurationDataInstCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static DurationDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			// A missing type name or one that is not registered falls through to this class; for
			// example, a JSON object tagged with a type name nobody registered still becomes a
			// DurationDataInstCollDataContract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, DurationDataInstCollDataContract> factory))
			{
				return factory(json);
			}

			return new DurationDataInstCollDataContract(json);
		}

		/// <summary>
		/// Takes effect only for conversions that run after the call; instances already built are
		/// not touched.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DurationDataInstCollDataContract> factory)
		{
			// The indexer replaces an existing entry, so registering the same type name twice
			// keeps the later factory without throwing.
			_SubtypeFactories[typeName] = factory;
			// Also handing the factory to the base class registry lets conversions that start from
			// the base type reach this subtype.
			BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Prints <not set> when the setter never ran; for a list, Convert.ToString gives the
			// list's type name rather than its elements.
			return string.Format("[DurationDataInstCollDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// A static initializer runs before any static member of the class is first used, so this
		/// registry exists before ConvertFromJson or RegisterSubtype can touch it, despite being
		/// declared last.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, DurationDataInstCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DurationDataInstCollDataContract>>();
		#endregion
	}

	/// <summary>
	/// Defines the <c>durationDataInstSing</c> data contract. <br />
	/// Contract for a singular duration data value.
	/// </summary>
	public class DurationDataInstSingDataContract : BaseDataInstSingDataContract, ISpgValForStringSing
	{
		private const string _ValPropertyName = "val";

		/// <summary>
		/// The <c>val</c> property value.
		/// </summary>
		private string _Val;
		/// <summary>
		/// Raised only by the Val setter; an unset Val and a Val set to null differ only through
		/// this flag.
		/// </summary>
		private bool _ValHasValue = false;

		#region Public Constructors

		public DurationDataInstSingDataContract()
		{
			__TypeValue = "urn:pelmedex.com:ipa:durationDataInstSing";
		}

		/// <summary>
		/// Base members are read first through base(json), and then val is read through the Val
		/// property, so its flag is raised by the same setter that callers use.
		/// </summary>
		protected DurationDataInstSingDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The value is converted with JsonConverters.ToString; the duration text is kept as a
			// string and is not parsed or checked here.
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.IgnoreEmptyCollections, typeof(DurationDataInstSingDataContract).Name);
		}

		#endregion

		#region Public Properties

		public string Val
		{
			get { return _Val; }
			set
			{
				_Val = value;
				_ValHasValue = true;
			}
		}

		public bool ValHasValue { get { return _ValHasValue; } }

		#endregion

		#region Public Methods

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			// The flag travels with the value, matching the single key read in the constructor.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.IgnoreEmptyCollections, JsonBuilder.SerializeString);
		}

		public static DurationDataInstSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Same dispatch as the collection contract: a registered type name picks its factory, and
		/// anything else builds this class.
		/// </summary>
		public static DurationDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, DurationDataInstSingDataContract> factory))
			{
				return factory(json);
			}

			return new DurationDataInstSingDataContract(json);
		}

		/// <summary>
		/// Registers in this class's registry and in the base class registry; a repeated type name
		/// overwrites the earlier factory in this class's dictionary.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DurationDataInstSingDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Example: after Val = null the output is Val='' because Convert.ToString of a null
			// string yields no text, while a Val never assigned prints Val='<not set>'.
			return string.Format("[DurationDataInstSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Kept separate from the other classes' registries, so a factory registered here is only
		/// found when converting to this type or through the base registry.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, DurationDataInstSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DurationDataInstSingDataContract>>();
		#endregion
	}

	/// <summary>
	/// Defines the <c>durationDataValidationRules</c> data contract. <br />
	/// Contract for data validation rules for duration properties.
	/// </summary>
	public class DurationDataValidationRulesDataContract : BaseDataValidationRulesDataContract, IMpgMinValMaxVal, ISpgMinVal, ISpgMaxVal, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems, IMpgLimitToListAllowNotSet, ISpgLimitToList, ISpgAllowNotSet
	{
		/// <summary>
		/// Six keys map one to one to the six properties below; each is used by both the
		/// constructor and AddMembers.
		/// </summary>
		private const string _MinValPropertyName = "minVal";
		private const string _MaxValPropertyName = "maxVal";
		private const string _MinItemsPropertyName = "minItems";
		private const string _MaxItemsPropertyName = "maxItems";
		private const string _LimitToListPropertyName = "limitToList";
		private const string _AllowNotSetPropertyName = "allowNotSet";

		/// <summary>
		/// The <c>minVal</c> property value.
		/// </summary>
		private string _MinVal;
		/// <summary>
		/// Each of the six flags works the same way: it is raised by its property's setter and is
		/// never cleared afterwards.
		/// </summary>
		private bool _MinValHasValue = false;
		/// <summary>
		/// The <c>maxVal</c> property value.
		/// </summary>
		private string _MaxVal;
		private bool _MaxValHasValue = false;
		/// <summary>
		/// The <c>minItems</c> property value.
		/// </summary>
		private int? _MinItems;
		private bool _MinItemsHasValue = false;
		/// <summary>
		/// The <c>maxItems</c> property value.
		/// </summary>
		private int? _MaxItems;
		private bool _MaxItemsHasValue = false;
		/// <summary>
		/// The <c>limitToList</c> property value.
		/// </summary>
		private List<string> _LimitToList;
		private bool _LimitToListHasValue = false;
		/// <summary>
		/// The <c>allowNotSet</c> property value.
		/// </summary>
		private bool? _AllowNotSet;
		private bool _AllowNotSetHasValue = false;

		#region Public Constructors

		public DurationDataValidationRulesDataContract()
		{
			__TypeValue = "urn:pelmedex.com:ipa:durationDataValidationRules";
		}

		protected DurationDataValidationRulesDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// MinVal and MaxVal are read as plain strings; nothing in this class parses them as
			// durations or compares them with each other.
			json.SetValue(_MinValPropertyName, v => MinVal = v, JsonConverters.ToString, JsonBuilderOptions.IgnoreEmptyCollections, typeof(DurationDataValidationRulesDataContract).Name);
			json.SetValue(_MaxValPropertyName, v => MaxVal = v, JsonConverters.ToString, JsonBuilderOptions.IgnoreEmptyCollections, typeof(DurationDataValidationRulesDataContract).Name);
			// Item counts are read as nullable integers, so a JSON null can be kept as a set
			// member with no number.
			json.SetValue(_MinItemsPropertyName, v => MinItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.IgnoreEmptyCollections, typeof(DurationDataValidationRulesDataContract).Name);
			json.SetValue(_MaxItemsPropertyName, v => MaxItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.IgnoreEmptyCollections, typeof(DurationDataValidationRulesDataContract).Name);
			// Each list element is converted with JsonConverters.ToString, so the allowed values
			// are kept as text, just like Val and MinVal.
			json.SetValue(_LimitToListPropertyName, v => LimitToList = v, o => JsonConverters.ToList<string>(o, JsonConverters.ToString), JsonBuilderOptions.IgnoreEmptyCollections, typeof(DurationDataValidationRulesDataContract).Name);
			json.SetValue(_AllowNotSetPropertyName, v => AllowNotSet = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IgnoreEmptyCollections, typeof(DurationDataValidationRulesDataContract).Name);
		}

		#endregion

		#region Public Properties

		public string MinVal
		{
			get { return _MinVal; }
			set
			{
				_MinVal = value;
				_MinValHasValue = true;
			}
		}

		public bool MinValHasValue { get { return _MinValHasValue; } }

		public string MaxVal
		{
			get { return _MaxVal; }
			set
			{
				_MaxVal = value;
				_MaxValHasValue = true;
			}
		}

		public bool MaxValHasValue { get { return _MaxValHasValue; } }

		/// <summary>
		/// MinItems and MaxItems are carried independently; no check here that MinItems is not
		/// greater than MaxItems.
		/// </summary>
		public int? MinItems
		{
			get { return _MinItems; }
			set
			{
				_MinItems = value;
				_MinItemsHasValue = true;
			}
		}

		public bool MinItemsHasValue { get { return _MinItemsHasValue; } }

		public int? MaxItems
		{
			get { return _MaxItems; }
			set
			{
				_MaxItems = value;
				_MaxItemsHasValue = true;
			}
		}

		public bool MaxItemsHasValue { get { return _MaxItemsHasValue; } }

		public List<string> LimitToList
		{
			get { return _LimitToList; }
			set
			{
				_LimitToList = value;
				_LimitToListHasValue = true;
			}
		}

		public bool LimitToListHasValue { get { return _LimitToListHasValue; } }

		/// <summary>
		/// Nullable so that three states exist: never set (flag false), set to null, and set to
		/// true or false.
		/// </summary>
		public bool? AllowNotSet
		{
			get { return _AllowNotSet; }
			set
			{
				_AllowNotSet = value;
				_AllowNotSetHasValue = true;
			}
		}

		public bool AllowNotSetHasValue { get { return _AllowNotSetHasValue; } }

		#endregion

		#region Public Methods

		/// <summary>
		/// Writes base members first, then the six members in the same order as their keys are
		/// declared and read in the constructor.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(_MinValPropertyName, _MinVal, _MinValHasValue, JsonBuilderOptions.IgnoreEmptyCollections, JsonBuilder.SerializeString);
			builder.AddMember(_MaxValPropertyName, _MaxVal, _MaxValHasValue, JsonBuilderOptions.IgnoreEmptyCollections, JsonBuilder.SerializeString);
			// The int serializer receives the nullable field together with its flag, so a MinItems
			// set to null is still passed as a set member.
			builder.AddMember(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.IgnoreEmptyCollections, JsonBuilder.SerializeInt);
			builder.AddMember(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.IgnoreEmptyCollections, JsonBuilder.SerializeInt);
			builder.AddMember(_LimitToListPropertyName, _LimitToList, _LimitToListHasValue, JsonBuilderOptions.IgnoreEmptyCollections, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeString));
			builder.AddMember(_AllowNotSetPropertyName, _AllowNotSet, _AllowNotSetHasValue, JsonBuilderOptions.IgnoreEmptyCollections, JsonBuilder.SerializeBoolean);
		}

		public static DurationDataValidationRulesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A registered type name selects its factory; otherwise the protected constructor reads
		/// all six keys.
		/// </summary>
		public static DurationDataValidationRulesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, DurationDataValidationRulesDataContract> factory))
			{
				return factory(json);
			}

			return new DurationDataValidationRulesDataContract(json);
		}

		/// <summary>
		/// Besides its own registry, the factory is also registered on
		/// BaseDataValidationRulesDataContract.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DurationDataValidationRulesDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Example: after MinItems = null the text shows MinItems='' because the boxed null
			// becomes an empty string, while an unassigned MaxItems shows MaxItems='<not set>'.
			return string.Format("[DurationDataValidationRulesDataContract: MinVal='{0}', MaxVal='{1}', MinItems='{2}', MaxItems='{3}', LimitToList='{4}', AllowNotSet='{5}']", _MinValHasValue ? Convert.ToString(_MinVal) : "<not set>", _MaxValHasValue ? Convert.ToString(_MaxVal) : "<not set>", _MinItemsHasValue ? Convert.ToString(_MinItems) : "<not set>", _MaxItemsHasValue ? Convert.ToString(_MaxItems) : "<not set>", _LimitToListHasValue ? Convert.ToString(_LimitToList) : "<not set>", _AllowNotSetHasValue ? Convert.ToString(_AllowNotSet) : "<not set>");
		}
		#endregion

		#region Private Methods

		private static readonly Dictionary<string, Func<IDictionary<string, object>, DurationDataValidationRulesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DurationDataValidationRulesDataContract>>();
		#endregion
	}

	/// <summary>
	/// Defines the <c>durationPropDef</c> data contract.
	/// </summary>
	public class DurationPropDefDataContract : BasePropDefBasicSimpleDataContract, ISpgInitialValues
	{
		/// <summary>
		/// Both keys are shared by the reading constructor and AddMembers.
		/// </summary>
		private const string _InitialValuesPropertyName = "initialValues";
		private const string _RulesPropertyName = "rules";

		/// <summary>
		/// The <c>initialValues</c> property value.
		/// </summary>
		private List<string> _InitialValues;
		private bool _InitialValuesHasValue = false;
		/// <summary>
		/// The <c>rules</c> property value.
		/// </summary>
		private DurationDataValidationRulesDataContract _Rules;
		private bool _RulesHasValue = false;

		#region Public Constructors

		public DurationPropDefDataContract()
		{
			__TypeValue = "urn:pelmedex.com:ipa:durationPropDef";
		}

		/// <summary>
		/// Base members are read first; then the initial values and the nested rules are read, each
		/// through its own property setter.
		/// </summary>
		protected DurationPropDefDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, o => JsonConverters.ToList<string>(o, JsonConverters.ToString), JsonBuilderOptions.IgnoreEmptyCollections, typeof(DurationPropDefDataContract).Name);
			// The nested rules object goes through
			// DurationDataValidationRulesDataContract.ConvertFromJson, so subtypes registered for
			// the rules type are honoured inside a property definition too.
			json.SetValue(_RulesPropertyName, v => Rules = v, o => JsonConverters.ToObject<DurationDataValidationRulesDataContract>(o, DurationDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.IgnoreEmptyCollections, typeof(DurationPropDefDataContract).Name);
		}

		#endregion

		#region Public Properties

		public List<string> InitialValues
		{
			get { return _InitialValues; }
			set
			{
				_InitialValues = value;
				_InitialValuesHasValue = true;
			}
		}

		public bool InitialValuesHasValue { get { return _InitialValuesHasValue; } }

		/// <summary>
		/// Holds a full rules contract; assigning it raises RulesHasValue, even when the assigned
		/// value is null.
		/// </summary>
		public DurationDataValidationRulesDataContract Rules
		{
			get { return _Rules; }
			set
			{
				_Rules = value;
				_RulesHasValue = true;
			}
		}

		public bool RulesHasValue { get { return _RulesHasValue; } }

		#endregion

		#region Public Methods

		/// <summary>
		/// Base members come first; the initial values are then written as a string list and the
		/// rules as a nested contract, mirroring the constructor.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.IgnoreEmptyCollections, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeString));
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.IgnoreEmptyCollections, JsonBuilder.SerializeDataContract);
		}

		public static DurationPropDefDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Dispatches on the type name as the other contracts do, falling back to this class's
		/// constructor.
		/// </summary>
		public static DurationPropDefDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, DurationPropDefDataContract> factory))
			{
				return factory(json);
			}

			return new DurationPropDefDataContract(json);
		}

		/// <summary>
		/// Passes the factory on to BasePropDefBasicSimpleDataContract as well as storing it here.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DurationPropDefDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Rules is printed through its own ToString override, so its six members show nested
			// in this text, each one either set or <not set>.
			return string.Format("[DurationPropDefDataContract: InitialValues='{0}', Rules='{1}']", _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
		}
		#endregion

		#region Private Methods

		private static readonly Dictionary<string, Func<IDictionary<string, object>, DurationPropDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DurationPropDefDataContract>>();
		#endregion
	}

	/// <summary>
	/// Defines the <c>durationPropValColl</c> data contract. <br />
	/// Contract for holding a collection of duration values.
	/// </summary>
	public class DurationPropValCollDataContract : BasePropValCollDataContract, ISpgItemsForStringColl
	{
		private const string _ItemsPropertyName = "items";

		/// <summary>
		/// The <c>items</c> property value.
		/// </summary>
		private List<StringDataInstCollItemDataContract> _Items;
		/// <summary>
		/// As in the other contracts, this flag separates a missing items member from an items
		/// member set to null.
		/// </summary>
		private bool _ItemsHasValue = false;

		#region Public Constructors

		/// <summary>
		/// Only this constructor assigns the durationPropValColl URN; the JSON path leaves the type
		/// to base(json).
		/// </summary>
		public DurationPropValCollDataContract()
		{
			__TypeValue = "urn:pelmedex.com:ipa:durationPropValColl";
		}

		protected DurationPropValCollDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Items are read with the same string item contract as in
			// DurationDataInstCollDataContract, so both collection kinds share one item shape.
			json.SetValue(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList(o, item => JsonConverters.ToObject<StringDataInstCollItemDataContract>(item, StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreEmptyCollections, typeof(DurationPropValCollDataContract).Name);
		}

		#endregion

		#region Public Properties

		public List<StringDataInstCollItemDataContract> Items
		{
			get { return _Items; }
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}

		public bool ItemsHasValue { get { return _ItemsHasValue; } }

		#endregion

		#region Public Methods

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			// Each element is written as a nested data contract, the inverse of the element
			// conversion in the constructor.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.IgnoreEmptyCollections, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
		}

		public static DurationPropValCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A type name registered for this class wins; any other name, or none at all, builds a
		/// plain DurationPropValCollDataContract.
		/// </summary>
		public static DurationPropValCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, DurationPropValCollDataContract> factory))
			{
				return factory(json);
			}

			return new DurationPropValCollDataContract(json);
		}

		/// <summary>
		/// Stores the factory here and in BasePropValCollDataContract's registry; registering a
		/// name twice keeps the last factory in this class's registry.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DurationPropValCollDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BasePropValCollDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// When Items was assigned, Convert.ToString prints the list's type name, not the
			// number or content of its items.
			return string.Format("[DurationPropValCollDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// This registry belongs to this class only; it is filled solely through RegisterSubtype
		/// and is read solely by ConvertFromJson.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, DurationPropValCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DurationPropValCollDataContract>>();
		#endregion
	}

	// ######  End of generated code  ######
}
