/*
 * Defines a boolean type: initial nullable boolean values plus a nested validation rules object,
 * each stored with a flag that becomes true on any assignment. The JSON constructor reads both
 * through their property setters, the list converted item by item and the rules through the rules
 * class's ConvertFromJson, and AddMembers writes them back after the base members. ConvertFromJson
 * chooses a factory from this class's static table by JSON type name, falling back to this class,
 * and RegisterSubtype adds to both that table and the base class's.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class BooleanTypeDefDataContract : BaseTypeDefDataContract, ISpgInitialValuesForBoolean
	{
		private const string _InitialValuesPropertyName = "initialValues";
		private const string _RulesPropertyName = "rules";
		private List<bool?> _InitialValues;
		private bool _InitialValuesHasValue;
		private BooleanDataValidationRulesDataContract _Rules;
		private bool _RulesHasValue;

		public BooleanTypeDefDataContract()
			: base()
		{
			__TypeValue = "urn:pelmedex.com:ipa:booleanTypeDef";
		}

		protected BooleanTypeDefDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each list element goes through ToNullableBoolean, so the result is a List<bool?>
			// whose element type allows null entries.
			json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, o => JsonConverters.ToList(o, JsonConverters.ToNullableBoolean), JsonBuilderOptions.IgnoreNull, "BooleanTypeDefDataContract");
			json.SetValue(_RulesPropertyName, v => Rules = v, o => JsonConverters.ToObject(o, BooleanDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.IgnoreNull, "BooleanTypeDefDataContract");
		}

		public List<bool?> InitialValues
		{
			get { return _InitialValues; }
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
			// The nested rules object is written with SerializeDataContract, and its flag, not its
			// nullness, tells the builder whether it was assigned.
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.IgnoreNull, JsonBuilder.SerializeDataContract);
		}

		public new static BooleanTypeDefDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static BooleanTypeDefDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, BooleanTypeDefDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					// A registered factory receives the whole JSON dictionary and returns its own
					// subtype instance in place of this class.
					return factory(json);
				}
			}
			return new BooleanTypeDefDataContract(json);
		}

		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BooleanTypeDefDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return string.Format("[BooleanTypeDefDataContract: InitialValues='{0}', Rules='{1}']", _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, BooleanTypeDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BooleanTypeDefDataContract>>();
	}
}
