/*
 * Carries minItems and maxItems limits for boolean data validation and converts them to and from
 * JSON. Each limit is a nullable int paired with a flag that turns true on any assignment, so the
 * JSON constructor, which assigns through the properties, and the builder calls in AddMembers both
 * see whether a limit was given. ConvertFromJson consults this class's own subtype table by the
 * JSON type name and otherwise constructs this class; RegisterSubtype fills that table and passes
 * the factory to the base class too.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class BooleanDataValidationRulesDataContract : BaseDataValidationRulesDataContract, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems
	{
		private const string _MinItemsPropertyName = "minItems";
		private const string _MaxItemsPropertyName = "maxItems";
		private int? _MinItems;
		private bool _MinItemsHasValue;
		private int? _MaxItems;
		private bool _MaxItemsHasValue;

		public BooleanDataValidationRulesDataContract()
			: base()
		{
			__TypeValue = "urn:pelmedex.com:ipa:booleanDataValidationRules";
		}

		protected BooleanDataValidationRulesDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Both limits are read with ToNullableInt32 and go through the property setters so
			// their flags are set; the two are read independently and this class does not compare
			// them.
			json.SetValue(_MinItemsPropertyName, v => MinItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.IgnoreNull, "BooleanDataValidationRulesDataContract");
			json.SetValue(_MaxItemsPropertyName, v => MaxItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.IgnoreNull, "BooleanDataValidationRulesDataContract");
		}

		public int? MinItems
		{
			get { return _MinItems; }
			set { _MinItems = value; _MinItemsHasValue = true; }
		}
		public bool MinItemsHasValue
		{
			get { return _MinItemsHasValue; }
		}
		public int? MaxItems
		{
			get { return _MaxItems; }
			set { _MaxItems = value; _MaxItemsHasValue = true; }
		}
		public bool MaxItemsHasValue
		{
			get { return _MaxItemsHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Base members are added first; each limit passes its own HasValue flag, so the
			// builder receives whether that limit was ever assigned, separately from whether it is
			// null.
			builder.AddMember(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.IgnoreNull, JsonBuilder.SerializeInt);
			builder.AddMember(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.IgnoreNull, JsonBuilder.SerializeInt);
		}

		public new static BooleanDataValidationRulesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static BooleanDataValidationRulesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, BooleanDataValidationRulesDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new BooleanDataValidationRulesDataContract(json);
		}

		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BooleanDataValidationRulesDataContract> factory)
		{
			// Indexer assignment means registering the same type name twice keeps the later
			// factory.
			_SubtypeFactories[typeName] = factory;
			BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return string.Format("[BooleanDataValidationRulesDataContract: MinItems='{0}', MaxItems='{1}']", _MinItemsHasValue ? Convert.ToString(_MinItems) : "<not set>", _MaxItemsHasValue ? Convert.ToString(_MaxItems) : "<not set>");
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, BooleanDataValidationRulesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BooleanDataValidationRulesDataContract>>();
	}
}
