using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// Represents a data type shared by the entire platform. Once defined, all dates encountered 
	/// (static attributes, dynamic attributes, and parameters) conform to the rules of the data type.
	/// </summary>
	public class DateTypeDefDataContract : BaseTypeDefDataContract
		, ISpgInitialValues
	{
		/* Members */

		private const string _InitialValuesPropertyName = @"initialValues";

		private List<string> _InitialValues;
		private bool _InitialValuesHasValue;

		private const string _RulesPropertyName = @"rules";

		private DateDataValidationRulesDataContract _Rules;
		private bool _RulesHasValue;

		/* Constructors */

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public DateTypeDefDataContract()
		{
			// Marks new instances with this type's name, the same key ConvertFromJson uses to pick
			// a registered subtype factory.
			__TypeValue = @"urn:pelmedex.com:ipa:dateTypeDef";
		}
		/// <summary>
		/// Initializes an instance of this class from JSON.
		/// </summary>
		protected DateTypeDefDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Assigns through the property, so InitialValuesHasValue is set along with the value.
			json.SetValue(
				_InitialValuesPropertyName,
				(v) => InitialValues = v,
				o0 => JsonConverters.ToList(o0, JsonConverters.ToString),
				JsonBuilderOptions.OmitIfDefault,
				"DateTypeDefDataContract");
			// Nested rules go through the rules type's ConvertFromJson, so registered subtypes of
			// the rules are built as well.
			json.SetValue(
				_RulesPropertyName,
				(v) => Rules = v,
				o0 => JsonConverters.ToObject(o0, DateDataValidationRulesDataContract.ConvertFromJson),
				JsonBuilderOptions.OmitIfDefault,
				"DateTypeDefDataContract");
		}

		/* Properties */

		/// <summary>
		/// Gets the value of the InitialValues property.
		/// "Initial values" for a type definition are values a static simple attribute will initialize to 
		/// when created.
		/// </summary>
		public List<string> InitialValues
		{
			get { return _InitialValues; }
			// Any assignment, null included, counts as set and is passed on to AddMember.
			set
			{
				_InitialValues = value;
				_InitialValuesHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether the InitialValues property has a value.
		/// </summary>
		public bool InitialValuesHasValue
		{
			// Separates "never assigned" from "assigned null".
			get { return _InitialValuesHasValue; }
		}

		/// <summary>
		/// Gets the value of the Rules property.
		/// Rules can be used to constrain a type definition or to control how user interfaces might collect 
		/// the values for a type.
		/// </summary>
		public DateDataValidationRulesDataContract Rules
		{
			get { return _Rules; }
			// As with InitialValues, assigning null still marks Rules as set.
			set
			{
				_Rules = value;
				_RulesHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether the Rules property has a value.
		/// </summary>
		public bool RulesHasValue
		{
			get { return _RulesHasValue; }
		}

		/* Methods */

		/// <summary>
		/// Adds the members of this data contract into a builder.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written first, so they come before initialValues and rules in the
			// output.
			base.AddMembers(builder);

			// The HasValue flag goes along with the value, so a member that was never assigned can
			// be told apart from one that was assigned.
			builder.AddMember(
				_InitialValuesPropertyName,
				_InitialValues,
				_InitialValuesHasValue,
				JsonBuilderOptions.OmitIfDefault,
				list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			builder.AddMember(
				_RulesPropertyName,
				_Rules,
				_RulesHasValue,
				JsonBuilderOptions.OmitIfDefault,
				JsonBuilder.SerializeDataContract<DateDataValidationRulesDataContract>);
		}

		/* Static Methods */

		/// <summary>
		/// Creates an instance of this class from a JSON string.
		/// </summary>
		public static DateTypeDefDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Creates an instance of this class from a JSON dictionary.
		/// </summary>
		public static DateTypeDefDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// With no type name, or one with no registered factory, this falls back to building
			// this class itself.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, DateTypeDefDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					// The result may be a registered subtype instead of this class.
					return factory(json);
				}
			}
			return new DateTypeDefDataContract(json);
		}

		/// <summary>
		/// Keyed by type name. A later registration under the same name replaces the earlier one.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, DateTypeDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DateTypeDefDataContract>>();

		/// <summary>
		/// Registers a subtype factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DateTypeDefDataContract> factory)
		{
			// The indexer overwrites a duplicate name instead of throwing.
			_SubtypeFactories[typeName] = factory;
			// Also registered with the base class, so the base ConvertFromJson can reach this
			// subtype.
			BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a System.String that represents this instance.
		/// </summary>
		public override string ToString()
		{
			// "<not set>" marks a field that was never assigned. For a list, Convert.ToString
			// gives the type name, not the items.
			return string.Format("[DateTypeDefDataContract: InitialValues='{0}', Rules='{1}']", _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
		}
	}
}
