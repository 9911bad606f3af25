using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary><see cref="BasePropValSingDataContract" /> containing a value of type string</summary>
	public class StringPropValSingDataContract : BasePropValSingDataContract, ISpgValForStringSing
	{
		private const string _ValPropertyName = "val";
		private string _Val;
		/// <summary>
		/// Tracks assignment separately from the value, since null is a legal value that still
		/// counts as set.
		/// </summary>
		private bool _ValHasValue;
		private static readonly Dictionary<string, Func<IDictionary<string, object>, StringPropValSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StringPropValSingDataContract>>();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="StringPropValSingDataContract"/> class.
		/// </summary>
		public StringPropValSingDataContract()
		{
				this.__TypeValue = "urn:pelmedex.com:ipa:stringPropValSing";
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="StringPropValSingDataContract"/> class from a Json dictionary.
		/// </summary>
		/// <param name="json">The Json dictionary.</param>
		protected StringPropValSingDataContract(IDictionary<string, object> json) : base(json)
		{
			// The setter only runs when "val" is present, so a missing member leaves ValHasValue
			// false.
			json.SetValue(_ValPropertyName, v => this.Val = v, JsonConverters.ToString, JsonBuilderOptions.IncludeCurrentDataContractTypeValue, "StringPropValSingDataContract");
		}

		/// <summary>String</summary>
		public string Val
		{
			get
			{
				return _Val;
			}
			set
			{
				_Val = value;
				// Assigning null still marks Val as set, which makes it serialize rather than be
				// omitted.
				_ValHasValue = true;
			}
		}
		
		/// <summary>Determines if Val has been set</summary>
		public bool ValHasValue
		{
			get
			{
				return _ValHasValue;
			}
		}
		
		/// <summary>
		/// Adds our members to the JsonBuilder members collection
		/// </summary>
		/// <param name="builder">The reference to the JsonBuilder</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Omitted from output unless Val was assigned, either by a caller or during parsing.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.IncludeCurrentDataContractTypeValue, JsonBuilder.SerializeString);
		}
		/// <summary>Parses json directly from string</summary>
		/// <param name="json">The json string to parse</param>
		public static StringPropValSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Converts a deserialzied Json dictionary into a DataContract</summary>
		/// <param name="json">The json dictionary</param>
		public static StringPropValSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StringPropValSingDataContract> typeFactory;
			// Unknown or absent type names produce a plain StringPropValSingDataContract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out typeFactory))
				  return typeFactory(json);
			return new StringPropValSingDataContract(json);
		}
		
		/// <summary>Registers subtype with the static factory</summary>
		/// <param name="typeName">The name of the type to associate</param>
		/// <param name="factory">The factory method to use for parsing the type</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StringPropValSingDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// The base registry gets the same factory so parsing via the base type picks this
			// subtype too.
			BasePropValSingDataContract.RegisterSubtype(typeName, factory);
		}
		
		/// <summary>
		/// Returns a string that represents the current <see cref="T:System.Object" />.
		/// </summary>
		/// <returns>
		/// A string that represents the current <see cref="T:System.Object" />.
		/// </returns>
		public override String ToString()
		{
			// Distinguishes "<not set>" from a set null, which prints as an empty value.
			return String.Format("[StringPropValSingDataContract: Val='{0}']", 
				_ValHasValue ? Convert.ToString(_Val) : "<not set>"
			);
		}
	}
}
