/*
 * Describes a date-time property definition: a list of initial values as strings plus an optional
 * nested rules object. It reads and writes JSON in the same pattern as the rules contract. Reading
 * nests, since the rules member is built through
 * DateTimeDataValidationRulesDataContract.ConvertFromJson. As a result, a rules object that
 * carries a registered subtype name comes back as that subtype.
 */
namespace PELMEDEX.ICWS.Ipa
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	public class DateTimePropDefDataContract : BasePropDefBasicSimpleDataContract, ISpgInitialValues
	{
		const string _InitialValuesPropertyName = "initialValues";
		List<string> _InitialValues;
		bool _InitialValuesHasValue;

		const string _RulesPropertyName = "rules";
		DateTimeDataValidationRulesDataContract _Rules;
		bool _RulesHasValue;

		public DateTimePropDefDataContract()
		{
			__TypeValue = "urn:pelmedex.com:ipa:dateTimePropDef";
		}

		protected DateTimePropDefDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The initial values are converted one by one with the string converter, with no date
			// parsing.
			json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Default, "DateTimePropDefDataContract");
			// The rules class's own dispatcher converts the nested rules object, so a subtype
			// registered there is chosen here without further setup.
			json.SetValue(_RulesPropertyName, v => Rules = v, o0 => JsonConverters.ToObject<DateTimeDataValidationRulesDataContract>(o0, DateTimeDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.Default, "DateTimePropDefDataContract");
		}

		public List<string> InitialValues
		{
			get
			{
				return _InitialValues;
			}
			set
			{
				_InitialValues = value; _InitialValuesHasValue = true;
			}
		}

		public bool InitialValuesHasValue { get { return _InitialValuesHasValue; } }

		public DateTimeDataValidationRulesDataContract Rules
		{
			get
			{
				return _Rules;
			}
			set
			{
				// Setting Rules to null still raises the presence flag, which AddMembers then
				// passes along with the null.
				_Rules = value; _RulesHasValue = true;
			}
		}

		public bool RulesHasValue { get { return _RulesHasValue; } }

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, x => JsonBuilder.SerializeString(x)));
			// Rules is written through SerializeDataContract as a nested object rather than a
			// plain value.
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.Default, x => JsonBuilder.SerializeDataContract(x));
		}

		public static DateTimePropDefDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new DateTimePropDefDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, DateTimePropDefDataContract> factory;
				// A registered subtype name wins, and any other name, or no name at all, builds
				// this class.
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
					return factory(json);
			}
			return new DateTimePropDefDataContract(json);
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, DateTimePropDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DateTimePropDefDataContract>>();

		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DateTimePropDefDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// The factory is also recorded in the base property-definition registry, and a
			// repeated name overwrites the earlier factory here.
			BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Rules prints through its own ToString, so its bracketed member list appears inside
			// this one.
			return string.Format("[DateTimePropDefDataContract: InitialValues='{0}', Rules='{1}']", (_InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>"), (_RulesHasValue ? Convert.ToString(_Rules) : "<not set>"));
		}
	}
}
