using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>A <see cref="BaseTypeDefDataContract" /> for strings</summary>
	public class StringTypeDefDataContract : BaseTypeDefDataContract, ISpgInitialValues
	{
		private const string _InitialValuesPropertyName = "initialValues";
		private List<string> _InitialValues;
		private bool _InitialValuesHasValue;
		private const string _RulesPropertyName = "rules";
		private StringDataValidationRulesDataContract _Rules;
		private bool _RulesHasValue;
		/// <summary>
		/// Separate from the base registry; RegisterSubtype keeps both in step.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, StringTypeDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StringTypeDefDataContract>>();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="StringTypeDefDataContract"/> class.
		/// </summary>
		public StringTypeDefDataContract()
		{
				this.__TypeValue = "urn:pelmedex.com:ipa:stringTypeDef";
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="StringTypeDefDataContract"/> class from a Json dictionary.
		/// </summary>
		/// <param name="json">The Json dictionary.</param>
		protected StringTypeDefDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each present member is parsed independently; an absent one leaves its has-value flag
			// false, so a partial definition keeps only the fields it carried.
			json.SetValue(_InitialValuesPropertyName, v => this.InitialValues = v, v0 => v0.ToList(JsonConverters.ToString), JsonBuilderOptions.IncludeCurrentDataContractTypeValue, "StringTypeDefDataContract");
			// Rules are parsed through the rules type's ConvertFromJson, so a registered rules
			// subtype is chosen from its own type name.
			json.SetValue(_RulesPropertyName, v => this.Rules = v, v0 => v0.ToObject(StringDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.IncludeCurrentDataContractTypeValue, "StringTypeDefDataContract");
		}

		/// <summary><![CDATA[List<String>]]></summary>
		public List<string> InitialValues
		{
			get
			{
				return _InitialValues;
			}
			set
			{
				_InitialValues = value;
				// Setting null still counts as set, so the member is written even without a list.
				_InitialValuesHasValue = true;
			}
		}
		
		/// <summary>Determines if InitialValues has been set</summary>
		public bool InitialValuesHasValue
		{
			get
			{
				return _InitialValuesHasValue;
			}
		}
		/// <summary>StringDataValidationRules</summary>
		public StringDataValidationRulesDataContract Rules
		{
			get
			{
				return _Rules;
			}
			set
			{
				_Rules = value;
				// As with InitialValues, a null assignment still marks Rules as set.
				_RulesHasValue = true;
			}
		}
		
		/// <summary>Determines if Rules has been set</summary>
		public bool RulesHasValue
		{
			get
			{
				return _RulesHasValue;
			}
		}
		
		/// <summary>
		/// Adds our members to the JsonBuilder members collection
		/// </summary>
		/// <param name="builder">The reference to the JsonBuilder</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Members go out in this order after the base members; each is skipped unless its flag
			// is set.
			builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.IncludeCurrentDataContractTypeValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.IncludeCurrentDataContractTypeValue, JsonBuilder.SerializeDataContract);
		}
		/// <summary>Parses json directly from string</summary>
		/// <param name="json">The json string to parse</param>
		public static StringTypeDefDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Converts a deserialzied Json dictionary into a DataContract</summary>
		/// <param name="json">The json dictionary</param>
		public static StringTypeDefDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StringTypeDefDataContract> typeFactory;
			// Falls back to this class when the type name is null or has no registered factory.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out typeFactory))
				  return typeFactory(json);
			return new StringTypeDefDataContract(json);
		}
		
		/// <summary>Registers subtype with the static factory</summary>
		/// <param name="typeName">The name of the type to associate</param>
		/// <param name="factory">The factory method to use for parsing the type</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StringTypeDefDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registration is mirrored in the base so base-level parsing can create this subtype.
			BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
		}
		
		/// <summary>
		/// Returns a string that represents the current <see cref="T:System.Object" />.
		/// </summary>
		/// <returns>
		/// A string that represents the current <see cref="T:System.Object" />.
		/// </returns>
		public override String ToString()
		{
			// The list prints as its type name, not its contents.
			return String.Format("[StringTypeDefDataContract: InitialValues='{0}', Rules='{1}']", 
				_InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>",
				_RulesHasValue ? Convert.ToString(_Rules) : "<not set>"
			);
		}
	}
}
