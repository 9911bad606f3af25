/*
 * Carries one date-time property value held as a plain string under the JSON member val. It uses
 * the same type-name dispatch and static subtype registry as its sibling contracts.
 */
namespace PELMEDEX.ICWS.Ipa
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	public class DateTimePropValSingDataContract : BasePropValSingDataContract, ISpgValForStringSing
	{
		const string _ValPropertyName = "val";
		string _Val;
		bool _ValHasValue;

		public DateTimePropValSingDataContract()
		{
			__TypeValue = "urn:pelmedex.com:ipa:dateTimePropValSing";
		}

		protected DateTimePropValSingDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The value stays the string the converter produced, and this class does no date
			// parsing.
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.Default, "DateTimePropValSingDataContract");
		}

		public string Val
		{
			get
			{
				return _Val;
			}
			set
			{
				// Any assignment, including null, marks the value present, which AddMembers passes
				// along with it.
				_Val = value; _ValHasValue = true;
			}
		}

		public bool ValHasValue { get { return _ValHasValue; } }

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Default, x => JsonBuilder.SerializeString(x));
		}

		public static DateTimePropValSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new DateTimePropValSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, DateTimePropValSingDataContract> factory;
				// A registered subtype name wins, and otherwise this class is built directly.
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
					return factory(json);
			}
			return new DateTimePropValSingDataContract(json);
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, DateTimePropValSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DateTimePropValSingDataContract>>();

		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DateTimePropValSingDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// The factory is also recorded in the base single-value registry.
			BasePropValSingDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// An assigned null prints as empty quotes, which keeps it distinct from <not set>.
			return string.Format("[DateTimePropValSingDataContract: Val='{0}']", (_ValHasValue ? Convert.ToString(_Val) : "<not set>"));
		}
	}
}
