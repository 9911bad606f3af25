using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// Represents a slot using the long primitive type.
	/// </summary>
	public class LongTypeDefDataContract : BaseTypeDefDataContract, ISpgInitialValues
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LongTypeDefDataContract" /> class.
		/// </summary>
		public LongTypeDefDataContract() : base()
		{
			// The type URN written with this contract; it must stay in step with the name used for
			// subtype dispatch.
			__TypeValue = "urn:pelmedex.com:ipa:longTypeDef";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LongTypeDefDataContract" /> class from a JSON object.
		/// </summary>
		/// <param name="json">The deserialized JSON object.</param>
		protected LongTypeDefDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each element is converted to a string, so the long initial values are carried as
			// text and never range checked here.
			json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, o0 => o0.ToList(JsonConverters.ToString), JsonBuilderOptions.SkipIfNull, "LongTypeDefDataContract");
			// The nested rules object goes through its own ConvertFromJson, so a registered rules
			// subtype is built when its type name matches.
			json.SetValue(_RulesPropertyName, v => Rules = v, o0 => o0.ToObject(LongdataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.SkipIfNull, "LongTypeDefDataContract");
		}

		private const string _InitialValuesPropertyName = "initialValues";
		private List<string> _InitialValues;
		private bool _InitialValuesHasValue;
		/// <summary>
		/// Gets or sets the property's value.
		/// </summary>
		public List<string> InitialValues { get { return _InitialValues; } set { _InitialValues = value; _InitialValuesHasValue = true; } }
		/// <summary>
		/// Gets a value indicating whether the InitialValues property has a value.
		/// </summary>
		public bool InitialValuesHasValue { get { return _InitialValuesHasValue; } }
		private const string _RulesPropertyName = "rules";
		private LongdataValidationRulesDataContract _Rules;
		private bool _RulesHasValue;
		/// <summary>
		/// Gets or sets the property's value.
		/// </summary>
		public LongdataValidationRulesDataContract Rules { get { return _Rules; } set { _Rules = value; _RulesHasValue = true; } }
		/// <summary>
		/// Gets a value indicating whether the Rules property has a value.
		/// </summary>
		public bool RulesHasValue { get { return _RulesHasValue; } }
		/// <inheritdoc />
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Lists are serialised element by element as strings; an empty list is still written
			// because only null is skipped.
			builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.SkipIfNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.SkipIfNull, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Creates an instance of the <see cref="LongTypeDefDataContract" /> class from a JSON string.
		/// </summary>
		/// <param name="json">The JSON string to parse.</param>
		/// <returns>An initialized <see cref="LongTypeDefDataContract" /> instance.</returns>
		public static LongTypeDefDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Static and unsynchronised; registration is expected to finish before concurrent parsing.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, LongTypeDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LongTypeDefDataContract>>();

		/// <summary>
		/// Creates an instance of the <see cref="LongTypeDefDataContract" /> class from a deserialized JSON object.
		/// </summary>
		/// <param name="json">The deserialized JSON object.</param>
		/// <returns>An initialized <see cref="LongTypeDefDataContract" /> instance.</returns>
		public new static LongTypeDefDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, LongTypeDefDataContract> factory;
			// Falls back to this class when the JSON carries no type name or one that nothing
			// registered.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new LongTypeDefDataContract(json);
		}

		/// <summary>
		/// Register a subtype factory that may be used when determining the instance type to create.
		/// </summary>
		/// <param name="typeName">The schema namespace.</param>
		/// <param name="factory">The factory delegate.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LongTypeDefDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registering with the base as well lets a base-typed parse yield this subtype.
			BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString()
		{
			return string.Format(
				"[LongTypeDefDataContract: InitialValues='{0}', Rules='{1}']",
				_InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>",
				_RulesHasValue ? Convert.ToString(_Rules) : "<not set>"
			);
		}
	}
}
