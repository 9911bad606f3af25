using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class SendPageCommandParametersDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		public SendPageCommandParametersDataContract()
		{
		}
		/// <summary>
		/// Each field is assigned only through its property setter, which also raises its HasValue
		/// flag. A fresh instance therefore reports exactly the fields the conversion chose to set.
		/// </summary>
		protected SendPageCommandParametersDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
		{
			// pageInstanceId and commandType use JsonBuilderOptions.None while the other two use
			// Optional. AddMembers passes the same option per field, so changing one side alone
			// makes reading and writing disagree.
			json.SetValue(_PageInstanceIdPropertyName, v_ => PageInstanceId = v_, JsonConverters.ToString, JsonBuilderOptions.None, "SendPageCommandParametersDataContract");
			json.SetValue(_CommandTypePropertyName, v_ => CommandType = v_, JsonSerializedEnumConverters.ToPageCommandTypeDataContract, JsonBuilderOptions.None, "SendPageCommandParametersDataContract");
			json.SetValue(_CommandIdPropertyName, v_ => CommandId = v_, JsonConverters.ToString, JsonBuilderOptions.Optional, "SendPageCommandParametersDataContract");
			// changedValues is converted through
			// RuntimeDataValuesListDataContract.ConvertFromJson, so subtypes registered there are
			// honoured here too.
			json.SetValue(_ChangedValuesPropertyName, v_ => ChangedValues = v_, o0 => JsonConverters.ToObject(o0, RuntimeDataValuesListDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "SendPageCommandParametersDataContract");
		}
		private const string _PageInstanceIdPropertyName = "pageInstanceId";
		/// <summary>
		/// The setter marks the field as set even when given null. An explicit null and "never
		/// assigned" stay distinct, and both AddMember and ToString see that difference through the
		/// flag.
		/// </summary>
		public string PageInstanceId
		{ 
			get
			{
				return _PageInstanceId;
			} 
			set 
			{
				_PageInstanceId = value;
				_PageInstanceIdHasValue = true;
			}
		}
		private string _PageInstanceId;
		private bool _PageInstanceIdHasValue;
		public bool PageInstanceIdHasValue
		{
			get { return _PageInstanceIdHasValue; }
		}

		private const string _CommandTypePropertyName = "commandType";
		public PageCommandTypeDataContract CommandType
		{ 
			get
			{
				return _CommandType;
			} 
			set 
			{
				_CommandType = value;
				_CommandTypeHasValue = true;
			}
		}
		private PageCommandTypeDataContract _CommandType;
		private bool _CommandTypeHasValue;
		public bool CommandTypeHasValue
		{
			get { return _CommandTypeHasValue; }
		}

		private const string _CommandIdPropertyName = "commandId";
		public string CommandId
		{ 
			get
			{
				return _CommandId;
			} 
			set 
			{
				_CommandId = value;
				_CommandIdHasValue = true;
			}
		}
		private string _CommandId;
		private bool _CommandIdHasValue;
		public bool CommandIdHasValue
		{
			get { return _CommandIdHasValue; }
		}

		private const string _ChangedValuesPropertyName = "changedValues";
		public RuntimeDataValuesListDataContract ChangedValues
		{ 
			get
			{
				return _ChangedValues;
			} 
			set 
			{
				_ChangedValues = value;
				_ChangedValuesHasValue = true;
			}
		}
		private RuntimeDataValuesListDataContract _ChangedValues;
		private bool _ChangedValuesHasValue;
		public bool ChangedValuesHasValue
		{
			get { return _ChangedValuesHasValue; }
		}

		/// <summary>
		/// Base members are added first, so inherited fields precede this class's fields in the
		/// output. Each AddMember receives the HasValue flag, so unset fields are decided by the
		/// flag rather than by the value being null or default.
		/// </summary>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_PageInstanceIdPropertyName, _PageInstanceId, _PageInstanceIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			// CommandType is an enum. Without its flag, the default enum value would be
			// indistinguishable from an unset field.
			builder.AddMember(_CommandTypePropertyName, _CommandType, _CommandTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_CommandIdPropertyName, _CommandId, _CommandIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember(_ChangedValuesPropertyName, _ChangedValues, _ChangedValuesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
		}
		/// <summary>
		/// Creates a new instance from the specified JSON string.
		/// </summary>
		/// <param name="json">JSON string.</param>
		/// <returns>SendPageCommandParametersDataContract instance.</returns>
		public static SendPageCommandParametersDataContract CreateFromJson(string json)
		{
			// ParseObject returns a dictionary, so input whose top level is not a JSON object
			// fails in ParseObject rather than yielding an empty contract.
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Converts a dictionary to an instance of this data contract.
		/// </summary>
		/// <param name="json">IDictionary&lt;string, object&gt; from JSON.</param>
		/// <returns>SendPageCommandParametersDataContract instance.</returns>
		public static SendPageCommandParametersDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string type = json.GetTypeNameOrNull();
			if (type != null)
			{
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SendPageCommandParametersDataContract> factory;
				// A registered factory takes over construction entirely. The constructor below
				// never runs for that payload, so the factory must populate every field it needs.
				if (_SubtypeFactories.TryGetValue(type, out factory)) return factory(json);
			}
			return new SendPageCommandParametersDataContract(json);
		}
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SendPageCommandParametersDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SendPageCommandParametersDataContract>>();
		/// <summary>
		/// Registers a factory method for converting a JSON dictionary into an instance
		/// of this data contract or a data contract that derives from this one.
		/// </summary>
		/// <param name="typeName">Type name.</param>
		/// <param name="factory">Factory returning an instance of this data contract given an IDictionary&lt;string, object&gt; from JSON.</param>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SendPageCommandParametersDataContract> factory)
		{
			// The static map is shared process-wide. Dictionary gives no guarantees when writes
			// overlap reads, so registrations belong before any conversion runs.
			_SubtypeFactories[typeName] = factory;
		}		
		/// <summary>
		/// Returns a String that represents this data contract.
		/// </summary>
		/// <returns>A String that represents this data contract.</returns>
		public override string ToString()
		{
			// A field prints as "<not set>" only when its flag is false. An explicitly assigned
			// null prints as an empty string between the quotes.
			return string.Format(
				"[SendPageCommandParametersDataContract: PageInstanceId='{0}', CommandType='{1}', CommandId='{2}', ChangedValues='{3}']",
				_PageInstanceIdHasValue ? global::System.Convert.ToString(_PageInstanceId) : "<not set>",
				_CommandTypeHasValue ? global::System.Convert.ToString(_CommandType) : "<not set>",
				_CommandIdHasValue ? global::System.Convert.ToString(_CommandId) : "<not set>",
				_ChangedValuesHasValue ? global::System.Convert.ToString(_ChangedValues) : "<not set>");
		}
	}

	/// <summary>
	/// Result of sending a page command. It carries only the request id.
	/// </summary>
	public class SendPageCommandResultsDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		public SendPageCommandResultsDataContract()
		{
		}
		protected SendPageCommandResultsDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
		{
			// requestId is read with JsonBuilderOptions.None, matching the option AddMembers uses
			// when writing it.
			json.SetValue(_RequestIdPropertyName, v_ => RequestId = v_, JsonConverters.ToString, JsonBuilderOptions.None, "SendPageCommandResultsDataContract");
		}
		private const string _RequestIdPropertyName = "requestId";
		public string RequestId
		{ 
			get
			{
				return _RequestId;
			} 
			set 
			{
				_RequestId = value;
				_RequestIdHasValue = true;
			}
		}
		private string _RequestId;
		private bool _RequestIdHasValue;
		public bool RequestIdHasValue
		{
			get { return _RequestIdHasValue; }
		}

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_RequestIdPropertyName, _RequestId, _RequestIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}
		/// <summary>
		/// Creates a new instance from the specified JSON string.
		/// </summary>
		/// <param name="json">JSON string.</param>
		/// <returns>SendPageCommandResultsDataContract instance.</returns>
		public static SendPageCommandResultsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Converts a dictionary to an instance of this data contract.
		/// </summary>
		/// <param name="json">IDictionary&lt;string, object&gt; from JSON.</param>
		/// <returns>SendPageCommandResultsDataContract instance.</returns>
		public static SendPageCommandResultsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string type = json.GetTypeNameOrNull();
			if (type != null)
			{
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SendPageCommandResultsDataContract> factory;
				if (_SubtypeFactories.TryGetValue(type, out factory)) return factory(json);
			}
			return new SendPageCommandResultsDataContract(json);
		}
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SendPageCommandResultsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SendPageCommandResultsDataContract>>();
		/// <summary>
		/// Registers a factory method for converting a JSON dictionary into an instance
		/// of this data contract or a data contract that derives from this one.
		/// </summary>
		/// <param name="typeName">Type name.</param>
		/// <param name="factory">Factory returning an instance of this data contract given an IDictionary&lt;string, object&gt; from JSON.</param>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SendPageCommandResultsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}		
		/// <summary>
		/// Returns a String that represents this data contract.
		/// </summary>
		/// <returns>A String that represents this data contract.</returns>
		public override string ToString()
		{
			return string.Format(
				"[SendPageCommandResultsDataContract: RequestId='{0}']",
				_RequestIdHasValue ? global::System.Convert.ToString(_RequestId) : "<not set>");
		}
	}
	/// <summary>
	/// Collection form of skill data. The default constructor stamps the type URN, and conversion
	/// from JSON dispatches on the type name, so registered subtypes are picked over this class.
	/// </summary>
	public class SkillDataInstCollDataContract : PELMEDEX.ICWS.Ipa.BaseDataInstCollDataContract, ISpgItemsForStringColl
	{
		public SkillDataInstCollDataContract()
		{
			__TypeValue = "urn:pelmedex.com:ipa:skillDataInstColl";
		}
		protected SkillDataInstCollDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
		{
			// Items are read through StringDataInstCollItemDataContract.ConvertFromJson, so
			// per-item subtype registrations apply inside the list.
			json.SetValue(_ItemsPropertyName, v_ => Items = v_, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "SkillDataInstCollDataContract");
		}
		private const string _ItemsPropertyName = "items";
		public global::System.Collections.Generic.List<StringDataInstCollItemDataContract> Items
		{ 
			get
			{
				return _Items;
			} 
			set 
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}
		private global::System.Collections.Generic.List<StringDataInstCollItemDataContract> _Items;
		private bool _ItemsHasValue;
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Each item is written with SerializeDataContract, so each item's own AddMembers and
			// flags decide its output.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		/// <summary>
		/// Creates a new instance from the specified JSON string.
		/// </summary>
		/// <param name="json">JSON string.</param>
		/// <returns>SkillDataInstCollDataContract instance.</returns>
		public static new SkillDataInstCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Converts a dictionary to an instance of this data contract.
		/// </summary>
		/// <param name="json">IDictionary&lt;string, object&gt; from JSON.</param>
		/// <returns>SkillDataInstCollDataContract instance.</returns>
		public new static SkillDataInstCollDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// Dispatch happens only when the dictionary carries a type name with a registered
			// factory. A missing or unknown name falls back to this class, so unrecognised
			// subtypes are read as the base shape and their extra fields are dropped.
			string type = json.GetTypeNameOrNull();
			if (type != null)
			{
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillDataInstCollDataContract> factory;
				if (_SubtypeFactories.TryGetValue(type, out factory)) return factory(json);
			}
			return new SkillDataInstCollDataContract(json);
		}
		/// <summary>
		/// This hides the base registry. Each class keeps its own map, and only the forwarding in
		/// RegisterSubtype links them.
		/// </summary>
		private static new readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillDataInstCollDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillDataInstCollDataContract>>();
		/// <summary>
		/// Registers a factory method for converting a JSON dictionary into an instance
		/// of this data contract or a data contract that derives from this one.
		/// </summary>
		/// <param name="typeName">Type name.</param>
		/// <param name="factory">Factory returning an instance of this data contract given an IDictionary&lt;string, object&gt; from JSON.</param>
		public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillDataInstCollDataContract> factory)
		{
			// The indexer overwrites silently, so registering a type name twice keeps only the
			// last factory.
			_SubtypeFactories[typeName] = factory;
			// Also registering with the base lets BaseDataInstCollDataContract.ConvertFromJson
			// return this type for the same name. Without it, a payload read through the base
			// would lose the skill-specific "items" field.
			BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
		}		
		/// <summary>
		/// Returns a String that represents this data contract.
		/// </summary>
		/// <returns>A String that represents this data contract.</returns>
		public override string ToString()
		{
			return string.Format(
				"[SkillDataInstCollDataContract: Items='{0}']",
				_ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
		}
	}

	/// <summary>
	/// Single-value form of skill data. The default constructor stamps the type URN used for
	/// subtype dispatch.
	/// </summary>
	public class SkillDataInstSingDataContract : PELMEDEX.ICWS.Ipa.BaseDataInstSingDataContract, ISpgValForStringSing
	{
		public SkillDataInstSingDataContract()
		{
			__TypeValue = "urn:pelmedex.com:ipa:skillDataInstSing";
		}
		protected SkillDataInstSingDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_ValPropertyName, v_ => Val = v_, JsonConverters.ToString, JsonBuilderOptions.Optional, "SkillDataInstSingDataContract");
		}
		private const string _ValPropertyName = "val";
		/// <summary>
		/// Val may be set to null explicitly. ValHasValue then stays true, and "val" is still
		/// handed to the builder.
		/// </summary>
		public string Val
		{ 
			get
			{
				return _Val;
			} 
			set 
			{
				_Val = value;
				_ValHasValue = true;
			}
		}
		private string _Val;
		private bool _ValHasValue;
		public bool ValHasValue
		{
			get { return _ValHasValue; }
		}

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
		}
		/// <summary>
		/// Creates a new instance from the specified JSON string.
		/// </summary>
		/// <param name="json">JSON string.</param>
		/// <returns>SkillDataInstSingDataContract instance.</returns>
		public static new SkillDataInstSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Converts a dictionary to an instance of this data contract.
		/// </summary>
		/// <param name="json">IDictionary&lt;string, object&gt; from JSON.</param>
		/// <returns>SkillDataInstSingDataContract instance.</returns>
		public new static SkillDataInstSingDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string type = json.GetTypeNameOrNull();
			if (type != null)
			{
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillDataInstSingDataContract> factory;
				if (_SubtypeFactories.TryGetValue(type, out factory)) return factory(json);
			}
			return new SkillDataInstSingDataContract(json);
		}
		private static new readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillDataInstSingDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillDataInstSingDataContract>>();
		/// <summary>
		/// Registers a factory method for converting a JSON dictionary into an instance
		/// of this data contract or a data contract that derives from this one.
		/// </summary>
		/// <param name="typeName">Type name.</param>
		/// <param name="factory">Factory returning an instance of this data contract given an IDictionary&lt;string, object&gt; from JSON.</param>
		public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillDataInstSingDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Forwarding to the base registry makes a base-level conversion yield this type for
			// the same type name.
			BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
		}		
		/// <summary>
		/// Returns a String that represents this data contract.
		/// </summary>
		/// <returns>A String that represents this data contract.</returns>
		public override string ToString()
		{
			return string.Format(
				"[SkillDataInstSingDataContract: Val='{0}']",
				_ValHasValue ? global::System.Convert.ToString(_Val) : "<not set>");
		}
	}

	/// <summary>
	/// Validation rules for skill data. All four fields are optional, and each has a nullable type
	/// plus its own flag, giving three states: not set, set to null, and set to a value.
	/// </summary>
	public class SkillDataValidationRulesDataContract : PELMEDEX.ICWS.Ipa.BaseDataValidationRulesDataContract, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems, IMpgLimitToListAllowNotSet, ISpgLimitToList, ISpgAllowNotSet
	{
		public SkillDataValidationRulesDataContract()
		{
			__TypeValue = "urn:pelmedex.com:ipa:skillDataValidationRules";
		}
		protected SkillDataValidationRulesDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
		{
			// minItems and maxItems are read independently. Nothing here checks that MinItems does
			// not exceed MaxItems or that either is non-negative, so any such rule has to be
			// enforced by the caller.
			json.SetValue(_MinItemsPropertyName, v_ => MinItems = v_, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "SkillDataValidationRulesDataContract");
			json.SetValue(_MaxItemsPropertyName, v_ => MaxItems = v_, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "SkillDataValidationRulesDataContract");
			json.SetValue(_LimitToListPropertyName, v_ => LimitToList = v_, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.Optional, "SkillDataValidationRulesDataContract");
			json.SetValue(_AllowNotSetPropertyName, v_ => AllowNotSet = v_, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "SkillDataValidationRulesDataContract");
		}
		private const string _MinItemsPropertyName = "minItems";
		/// <summary>
		/// MinItems = null marks the field as set with a null value. Leaving it untouched keeps
		/// MinItemsHasValue false, and the builder receives the two cases differently.
		/// </summary>
		public global::System.Nullable<int> MinItems
		{ 
			get
			{
				return _MinItems;
			} 
			set 
			{
				_MinItems = value;
				_MinItemsHasValue = true;
			}
		}
		private global::System.Nullable<int> _MinItems;
		private bool _MinItemsHasValue;
		public bool MinItemsHasValue
		{
			get { return _MinItemsHasValue; }
		}

		private const string _MaxItemsPropertyName = "maxItems";
		public global::System.Nullable<int> MaxItems
		{ 
			get
			{
				return _MaxItems;
			} 
			set 
			{
				_MaxItems = value;
				_MaxItemsHasValue = true;
			}
		}
		private global::System.Nullable<int> _MaxItems;
		private bool _MaxItemsHasValue;
		public bool MaxItemsHasValue
		{
			get { return _MaxItemsHasValue; }
		}

		private const string _LimitToListPropertyName = "limitToList";
		/// <summary>
		/// LimitToList holds the list reference passed in, not a copy. Later changes made through
		/// that reference affect what AddMembers writes.
		/// </summary>
		public global::System.Collections.Generic.List<string> LimitToList
		{ 
			get
			{
				return _LimitToList;
			} 
			set 
			{
				_LimitToList = value;
				_LimitToListHasValue = true;
			}
		}
		private global::System.Collections.Generic.List<string> _LimitToList;
		private bool _LimitToListHasValue;
		public bool LimitToListHasValue
		{
			get { return _LimitToListHasValue; }
		}

		private const string _AllowNotSetPropertyName = "allowNotSet";
		/// <summary>
		/// AllowNotSet is a nullable bool, so false, null and unset are three different states for
		/// the builder.
		/// </summary>
		public global::System.Nullable<bool> AllowNotSet
		{ 
			get
			{
				return _AllowNotSet;
			} 
			set 
			{
				_AllowNotSet = value;
				_AllowNotSetHasValue = true;
			}
		}
		private global::System.Nullable<bool> _AllowNotSet;
		private bool _AllowNotSetHasValue;
		public bool AllowNotSetHasValue
		{
			get { return _AllowNotSetHasValue; }
		}

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember(_LimitToListPropertyName, _LimitToList, _LimitToListHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			builder.AddMember(_AllowNotSetPropertyName, _AllowNotSet, _AllowNotSetHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
		}
		/// <summary>
		/// Creates a new instance from the specified JSON string.
		/// </summary>
		/// <param name="json">JSON string.</param>
		/// <returns>SkillDataValidationRulesDataContract instance.</returns>
		public static new SkillDataValidationRulesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Converts a dictionary to an instance of this data contract.
		/// </summary>
		/// <param name="json">IDictionary&lt;string, object&gt; from JSON.</param>
		/// <returns>SkillDataValidationRulesDataContract instance.</returns>
		public new static SkillDataValidationRulesDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string type = json.GetTypeNameOrNull();
			if (type != null)
			{
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillDataValidationRulesDataContract> factory;
				if (_SubtypeFactories.TryGetValue(type, out factory)) return factory(json);
			}
			return new SkillDataValidationRulesDataContract(json);
		}
		private static new readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillDataValidationRulesDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillDataValidationRulesDataContract>>();
		/// <summary>
		/// Registers a factory method for converting a JSON dictionary into an instance
		/// of this data contract or a data contract that derives from this one.
		/// </summary>
		/// <param name="typeName">Type name.</param>
		/// <param name="factory">Factory returning an instance of this data contract given an IDictionary&lt;string, object&gt; from JSON.</param>
		public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillDataValidationRulesDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Forwarding to BaseDataValidationRulesDataContract lets payloads read as base
			// validation rules come back as this type when their type name matches.
			BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
		}		
		/// <summary>
		/// Returns a String that represents this data contract.
		/// </summary>
		/// <returns>A String that represents this data contract.</returns>
		public override string ToString()
		{
			// Convert.ToString on a List returns the type name, not the items. LimitToList, and
			// Items in the collection class, therefore show a type name here rather than their
			// contents.
			return string.Format(
				"[SkillDataValidationRulesDataContract: MinItems='{0}', MaxItems='{1}', LimitToList='{2}', AllowNotSet='{3}']",
				_MinItemsHasValue ? global::System.Convert.ToString(_MinItems) : "<not set>",
				_MaxItemsHasValue ? global::System.Convert.ToString(_MaxItems) : "<not set>",
				_LimitToListHasValue ? global::System.Convert.ToString(_LimitToList) : "<not set>",
				_AllowNotSetHasValue ? global::System.Convert.ToString(_AllowNotSet) : "<not set>");
		}
	}

}
