/*
 * Wraps a list of language strings under the languages key and moves it to and from JSON
 * dictionaries. It uses a backing field with a flag raised only by the setter, and a protected
 * constructor that reads the key through that setter. AddMembers writes the field and flag back
 * out. ConvertFromJson chooses a registered subtype factory by type name before falling back to
 * this class.
 */
namespace PELMEDEX.ICWS.Configuration
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	public class LicensedLanguagesResultDataContract : DataContractBase
	{
		// Property keys

		private const string _LanguagesPropertyName = "languages";

		// Subtype map

		private static readonly Dictionary<string, Func<IDictionary<string, object>, LicensedLanguagesResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LicensedLanguagesResultDataContract>>();

		// Backing fields

		private List<string> _Languages;
		private bool _LanguagesHasValue;

		// Constructors

		public LicensedLanguagesResultDataContract()
		{
		}

		protected LicensedLanguagesResultDataContract(IDictionary<string, object> json) : base(json)
		{
			// Passes JsonBuilderOptions.None rather than Optional and converts each array item
			// with JsonConverters.ToString. The assignment goes through Languages, so
			// LanguagesHasValue becomes true.
			json.SetValue(_LanguagesPropertyName, v => Languages = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.None, "LicensedLanguagesResultDataContract");
		}

		// Properties

		public List<string> Languages
		{
			get { return _Languages; }
			set
			{
				_Languages = value;
				_LanguagesHasValue = true;
			}
		}

		public bool LanguagesHasValue
		{
			get { return _LanguagesHasValue; }
		}

		// Methods

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_LanguagesPropertyName, _Languages, _LanguagesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		// Class methods

		public static LicensedLanguagesResultDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static LicensedLanguagesResultDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, LicensedLanguagesResultDataContract> factory;
			// A null type name, or one with no registered factory, falls through to constructing
			// this class directly.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new LicensedLanguagesResultDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LicensedLanguagesResultDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			return "[LicensedLanguagesResultDataContract: " +
				"Languages='" + (_LanguagesHasValue ? Convert.ToString(_Languages) : "<not set>") + "']";
		}
	}
}
