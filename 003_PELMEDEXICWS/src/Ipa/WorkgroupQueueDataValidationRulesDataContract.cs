using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using Json = PELMEDEX.WebServices.Core.JsonConverters;

namespace PELMEDEX.ICWS.Ipa
{
	// @cond PELMEDEX-ICWS-NonCustomerDocumented
	/// <summary>
	/// Validation rules for workgroup queue data.
	/// </summary>
	// @endcond
	public class WorkgroupQueueDataValidationRulesDataContract : BaseDataValidationRulesDataContract, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems, IMpgLimitToListAllowNotSet, ISpgLimitToList, ISpgAllowNotSet
	{
		// @cond PELMEDEX-ICWS-NonCustomerDocumented
		// Property metadata
		private const string _MinItemsPropertyName = "minItems";
		private const string _MaxItemsPropertyName = "maxItems";
		private const string _LimitToListPropertyName = "limitToList";
		private const string _AllowNotSetPropertyName = "allowNotSet";
		// Property variables
		private int? _MinItems;
		/// <summary>
		/// Nullable values plus flags give three states per field: unset (omitted), null (written
		/// as null), or a value.
		/// </summary>
		private bool _MinItemsHasValue = false;
		private int? _MaxItems;
		private bool _MaxItemsHasValue = false;
		private List<string> _LimitToList;
		private bool _LimitToListHasValue = false;
		private bool? _AllowNotSet;
		private bool _AllowNotSetHasValue = false;
		// @endcond
		
		/// <summary>
		/// Parameterless constructor.
		/// Constructs an empty data contract.
		/// </summary>
		public WorkgroupQueueDataValidationRulesDataContract()
		{
			// The discriminator is assigned only for instances built in code. Parsed instances
			// take theirs through the base constructor.
			__TypeValue = "urn:pelmedex.com:ipa:workgroupQueueDataValidationRules";
		}

		// @cond PELMEDEX-ICWS-Internal
		// "Dictionary" constructor for deserialization
		protected WorkgroupQueueDataValidationRulesDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// MinItems
			json.SetValue(_MinItemsPropertyName, v => MinItems = v, value => Json.ToNullableInt32(value),
				JsonBuilderOptions.AllowNull, "WorkgroupQueueDataValidationRulesDataContract");
			// MaxItems
			json.SetValue(_MaxItemsPropertyName, v => MaxItems = v, value => Json.ToNullableInt32(value),
				JsonBuilderOptions.AllowNull, "WorkgroupQueueDataValidationRulesDataContract");
			// LimitToList
			json.SetValue(_LimitToListPropertyName, v => LimitToList = v, value =>
				Json.ToList(value, b => Json.ToString(b)),
				JsonBuilderOptions.AllowNull, "WorkgroupQueueDataValidationRulesDataContract");
			// AllowNotSet
			json.SetValue(_AllowNotSetPropertyName, v => AllowNotSet = v, value => Json.ToNullableBoolean(value),
				JsonBuilderOptions.AllowNull, "WorkgroupQueueDataValidationRulesDataContract");
		}
		// @endcond

		/// <summary>
		/// Gets or sets the minimum number of items.
		/// </summary>
		public int? MinItems
		{
			get { return _MinItems; }
			set
			{
				_MinItems = value;
				// Values are stored as given. This class performs no range check and no MinItems
				// <= MaxItems check.
				_MinItemsHasValue = true;
			}
		}

		/// <summary>
		/// Determines if the MinItems property has been set.
		/// </summary>
		public bool MinItemsHasValue
		{
			get { return _MinItemsHasValue; }
		}

		/// <summary>
		/// Gets or sets the maximum number of items.
		/// </summary>
		public int? MaxItems
		{
			get { return _MaxItems; }
			set
			{
				_MaxItems = value;
				// MaxItems is tracked independently of MinItems. Setting one does not touch the
				// other or its flag.
				_MaxItemsHasValue = true;
			}
		}

		/// <summary>
		/// Determines if the MaxItems property has been set.
		/// </summary>
		public bool MaxItemsHasValue
		{
			get { return _MaxItemsHasValue; }
		}

		/// <summary>
		/// Gets or sets the list of values the data is limited to.
		/// </summary>
		public List<string> LimitToList
		{
			get { return _LimitToList; }
			set
			{
				_LimitToList = value;
				// Any assignment marks LimitToList as set. An empty list is written as [] and null
				// as null, so the two stay distinct in JSON.
				_LimitToListHasValue = true;
			}
		}

		/// <summary>
		/// Determines if the LimitToList property has been set.
		/// </summary>
		public bool LimitToListHasValue
		{
			get { return _LimitToListHasValue; }
		}

		/// <summary>
		/// Gets or sets whether leaving the value unset is allowed.
		/// </summary>
		public bool? AllowNotSet
		{
			get { return _AllowNotSet; }
			set
			{
				_AllowNotSet = value;
				// Null differs from false. Null is written as null, while an unset value is
				// omitted entirely.
				_AllowNotSetHasValue = true;
			}
		}

		/// <summary>
		/// Determines if the AllowNotSet property has been set.
		/// </summary>
		public bool AllowNotSetHasValue
		{
			get { return _AllowNotSetHasValue; }
		}
		
		// @cond PELMEDEX-ICWS-Internal
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members come first, then the four rule fields. Each is emitted only if its flag
			// is set, and null is allowed for all of them.
			base.AddMembers(builder);
			// MinItems
			builder.AddMember(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeInt);
			// MaxItems
			builder.AddMember(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeInt);
			// LimitToList
			builder.AddMember(_LimitToListPropertyName, _LimitToList, _LimitToListHasValue, JsonBuilderOptions.AllowNull,
				list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			// AllowNotSet
			builder.AddMember(_AllowNotSetPropertyName, _AllowNotSet, _AllowNotSetHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeBoolean);
		}
		// @endcond

		// @cond PELMEDEX-ICWS-Internal
		/// <summary>
		/// Creates a new instance of the <see cref="WorkgroupQueueDataValidationRulesDataContract"/> class from the JSON string.
		/// </summary>
		public static new WorkgroupQueueDataValidationRulesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		// Dictionary factory method
		public static new WorkgroupQueueDataValidationRulesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A registered factory for the discriminator is used first. An absent or unknown name
			// yields this class.
			var subtypeName = json.GetTypeNameOrNull();
			if (subtypeName != null)
			{
				Func<IDictionary<string, object>, WorkgroupQueueDataValidationRulesDataContract> factory;
				if (_SubtypeFactories.TryGetValue(subtypeName, out factory))
					return factory(json);
			}
			return new WorkgroupQueueDataValidationRulesDataContract(json);
		}

		/// <summary>
		/// Registers a subtype of this data contract.
		/// Allows the <see cref="WorkgroupQueueDataValidationRulesDataContract"/> type method deserializers to correctly create the proper .NET
		/// types when encountering a JSON discriminator value.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WorkgroupQueueDataValidationRulesDataContract> factory)
		{
			// Also registering with BaseDataValidationRulesDataContract makes base-typed parsing
			// produce this subtype. Re-registering a name replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
			BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// The registry is static and shared by every parse in the process.
		/// </summary>
		static readonly Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueueDataValidationRulesDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueueDataValidationRulesDataContract>>();
		// @endcond

		/// <summary>
		/// Overriding implementation of <see cref="System.Object.ToString"/> to display <see cref="WorkgroupQueueDataValidationRulesDataContract"/>
		/// property values.
		/// </summary>
		public override string ToString()
		{
			// A MinItems set to null prints as an empty string, and an unset one prints "<not
			// set>". LimitToList prints its list type name, not its entries.
			return string.Format("[WorkgroupQueueDataValidationRulesDataContract: " +
				                     "MinItems='{0}', " +
				                     "MaxItems='{1}', " +
				                     "LimitToList='{2}', " +
				                     "AllowNotSet='{3}']",
				_MinItemsHasValue ? Convert.ToString(_MinItems) : "<not set>",
				_MaxItemsHasValue ? Convert.ToString(_MaxItems) : "<not set>",
				_LimitToListHasValue ? Convert.ToString(_LimitToList) : "<not set>",
				_AllowNotSetHasValue ? Convert.ToString(_AllowNotSet) : "<not set>");
		}
	}
}
