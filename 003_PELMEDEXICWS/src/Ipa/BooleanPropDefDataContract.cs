/*
 * Defines a boolean property: an optional list of initial nullable boolean values and an optional
 * nested validation rules object, each with a flag recording whether it was assigned. JSON parsing
 * reads "initialValues" as a list converted item by item and "rules" through
 * BooleanDataValidationRulesDataContract.ConvertFromJson, so a registered rules subtype can be
 * produced for the nested object. AddMembers writes both after the base members, and
 * ConvertFromJson selects a registered subtype factory by the JSON type name before constructing
 * this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class BooleanPropDefDataContract : BasePropDefBasicSimpleDataContract, ISpgInitialValuesForBoolean
	{
		private const string _InitialValuesPropertyName = "initialValues";
		private const string _RulesPropertyName = "rules";
		private List<bool?> _InitialValues;
		private bool _InitialValuesHasValue;
		private BooleanDataValidationRulesDataContract _Rules;
		private bool _RulesHasValue;

		public BooleanPropDefDataContract()
			: base()
		{
			__TypeValue = "urn:pelmedex.com:ipa:booleanPropDef";
		}

		protected BooleanPropDefDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, o => JsonConverters.ToList(o, JsonConverters.ToNullableBoolean), JsonBuilderOptions.IgnoreNull, "BooleanPropDefDataContract");
			// The nested rules object goes through the rules class's own ConvertFromJson, so its
			// type name can select a subtype registered there.
			json.SetValue(_RulesPropertyName, v => Rules = v, o => JsonConverters.ToObject(o, BooleanDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.IgnoreNull, "BooleanPropDefDataContract");
		}

		public List<bool?> InitialValues
		{
			get { return _InitialValues; }
			// The list is stored by reference as given, and assigning null still marks it as set.
			set { _InitialValues = value; _InitialValuesHasValue = true; }
		}
		public bool InitialValuesHasValue
		{
			get { return _InitialValuesHasValue; }
		}
		public BooleanDataValidationRulesDataContract Rules
		{
			get { return _Rules; }
			set { _Rules = value; _RulesHasValue = true; }
		}
		public bool RulesHasValue
		{
			get { return _RulesHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.IgnoreNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeBoolean));
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.IgnoreNull, JsonBuilder.SerializeDataContract);
		}

		public new static BooleanPropDefDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static BooleanPropDefDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, BooleanPropDefDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new BooleanPropDefDataContract(json);
		}

		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BooleanPropDefDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// The factory is passed on to the base class's RegisterSubtype as well as kept in this
			// class's table.
			BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Convert.ToString on the list gives the list's own ToString result, which for List<T>
			// is its type name rather than its items.
			return string.Format("[BooleanPropDefDataContract: InitialValues='{0}', Rules='{1}']", _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, BooleanPropDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BooleanPropDefDataContract>>();
	}
}
