/*
 * Holds a keyword's settings as a JSON-backed data contract with nine optional members, each
 * paired with a flag recording whether it was ever assigned. The protected constructor reads
 * members out of an already parsed JSON dictionary, and its setter delegates go through the public
 * properties, so every value it assigns also raises that member's flag. AddMembers writes the
 * members back through a JsonBuilder, handing each one its flag along with IfChanged.
 * CreateFromJson parses text and passes the dictionary to ConvertFromJson, which either picks a
 * registered subtype factory by the dictionary's type name or builds this class. ToString prints
 * "<not set>" for any member whose flag is still false.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionAnalyzer
{
	public class KeywordDataContract: PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// JSON member names shared by the constructor, when reading, and AddMembers, when writing,
		/// so changing one string renames the member in both directions at once.
		/// </summary>
		private const string _AgentScorePropertyName = "agentScore";
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CustomerScorePropertyName = "customerScore";
		private const string _LanguagePropertyName = "language";
		private const string _MinimumConfidenceThresholdPropertyName = "minimumConfidenceThreshold";
		private const string _UserAntiPronunciationsPropertyName = "userAntiPronunciations";
		private const string _UserAntiWordsPropertyName = "userAntiWords";
		private const string _UserPronunciationsPropertyName = "userPronunciations";
		private const string _UserWordsPropertyName = "userWords";
		
		/// <summary>
		/// Static registry shared by every instance, keyed by the type name that ConvertFromJson
		/// reads from the JSON; a factory must be registered before ConvertFromJson meets that type
		/// name, or the plain KeywordDataContract is built instead.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, KeywordDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, KeywordDataContract>>();
		
		/// <summary>
		/// Each member is a value plus a HasValue flag, which separates "never assigned" from
		/// "assigned null": a new object has null with the flag false, while AgentScore = null
		/// leaves null with the flag true.
		/// </summary>
		private global::System.Nullable<int> _AgentScore;
		private bool _AgentScoreHasValue;
		
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;
		
		private global::System.Nullable<int> _CustomerScore;
		private bool _CustomerScoreHasValue;
		
		private string _Language;
		private bool _LanguageHasValue;
		
		private global::System.Nullable<float> _MinimumConfidenceThreshold;
		private bool _MinimumConfidenceThresholdHasValue;
		
		private global::System.Collections.Generic.List<string> _UserAntiPronunciations;
		private bool _UserAntiPronunciationsHasValue;
		
		private global::System.Collections.Generic.List<string> _UserAntiWords;
		private bool _UserAntiWordsHasValue;
		
		private global::System.Collections.Generic.List<string> _UserPronunciations;
		private bool _UserPronunciationsHasValue;
		
		private global::System.Collections.Generic.List<string> _UserWords;
		private bool _UserWordsHasValue;
		
		
		/// <summary>
		/// Leaves every flag false, so AddMembers and ToString treat every member as unset until a
		/// property is assigned.
		/// </summary>
		public KeywordDataContract()
			: base()
		{
		}
		
		/// <summary>
		/// The base constructor runs first on the same dictionary; then each SetValue call gets the
		/// member name, a setter delegate, a converter from the raw JSON value, IfChanged, and
		/// "KeywordDataContract" as a label.
		/// </summary>
		protected KeywordDataContract(global::System.Collections.Generic.IDictionary<string, object> json): base(json)
		{
			json.SetValue<global::System.Nullable<int>>(_AgentScorePropertyName, delegate(global::System.Nullable<int> v) { this.AgentScore = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToNullableInt32, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, "KeywordDataContract");
			// The nested contract is converted by JsonConverters.ToObject, which is given
			// ConfigurationIdDataContract.ConvertFromJson as the converter for the inner
			// dictionary.
			json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, delegate(ConfigurationIdDataContract v) { this.ConfigurationId = v; }, (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, "KeywordDataContract");
			json.SetValue<global::System.Nullable<int>>(_CustomerScorePropertyName, delegate(global::System.Nullable<int> v) { this.CustomerScore = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToNullableInt32, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, "KeywordDataContract");
			json.SetValue<string>(_LanguagePropertyName, delegate(string v) { this.Language = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, "KeywordDataContract");
			json.SetValue<global::System.Nullable<float>>(_MinimumConfidenceThresholdPropertyName, delegate(global::System.Nullable<float> v) { this.MinimumConfidenceThreshold = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToNullableSingle, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, "KeywordDataContract");
			// String lists are converted element by element, with JsonConverters.ToList applying
			// JsonConverters.ToString to each item; the next three members use the same pattern.
			json.SetValue<global::System.Collections.Generic.List<string>>(_UserAntiPronunciationsPropertyName, delegate(global::System.Collections.Generic.List<string> v) { this.UserAntiPronunciations = v; }, (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, "KeywordDataContract");
			json.SetValue<global::System.Collections.Generic.List<string>>(_UserAntiWordsPropertyName, delegate(global::System.Collections.Generic.List<string> v) { this.UserAntiWords = v; }, (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, "KeywordDataContract");
			json.SetValue<global::System.Collections.Generic.List<string>>(_UserPronunciationsPropertyName, delegate(global::System.Collections.Generic.List<string> v) { this.UserPronunciations = v; }, (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, "KeywordDataContract");
			json.SetValue<global::System.Collections.Generic.List<string>>(_UserWordsPropertyName, delegate(global::System.Collections.Generic.List<string> v) { this.UserWords = v; }, (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, "KeywordDataContract");
		}
		

		public global::System.Nullable<int> AgentScore
		{
			get { return _AgentScore; }
			// Any assignment sets the flag, even of null or of the value already held, and no
			// member offers a way to set the flag back to false.
			set
			{
				_AgentScore = value;
				_AgentScoreHasValue = true;
			}
		}
		
		/// <summary>
		/// True after any assignment, including null, so callers wanting a real value must also
		/// check AgentScore itself.
		/// </summary>
		public bool AgentScoreHasValue
		{
			get { return _AgentScoreHasValue; }
		}
		
		/// <summary>
		/// Holds a reference to a nested contract; assigning it raises the flag, but changes made
		/// inside the nested object later do not touch this flag.
		/// </summary>
		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			set
			{
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}
		
		public bool ConfigurationIdHasValue
		{
			get { return _ConfigurationIdHasValue; }
		}
		
		public global::System.Nullable<int> CustomerScore
		{
			get { return _CustomerScore; }
			set
			{
				_CustomerScore = value;
				_CustomerScoreHasValue = true;
			}
		}
		
		public bool CustomerScoreHasValue
		{
			get { return _CustomerScoreHasValue; }
		}
		
		public string Language
		{
			get { return _Language; }
			set
			{
				_Language = value;
				_LanguageHasValue = true;
			}
		}
		
		public bool LanguageHasValue
		{
			get { return _LanguageHasValue; }
		}
		
		/// <summary>
		/// Stored as a nullable float and written with SerializeFloat, unlike the two scores, which
		/// are nullable ints.
		/// </summary>
		public global::System.Nullable<float> MinimumConfidenceThreshold
		{
			get { return _MinimumConfidenceThreshold; }
			set
			{
				_MinimumConfidenceThreshold = value;
				_MinimumConfidenceThresholdHasValue = true;
			}
		}
		
		public bool MinimumConfidenceThresholdHasValue
		{
			get { return _MinimumConfidenceThresholdHasValue; }
		}
		
		/// <summary>
		/// The getter returns the stored list itself, so changing its contents in place alters what
		/// AddMembers writes without touching the flag; only assigning a list raises it.
		/// </summary>
		public global::System.Collections.Generic.List<string> UserAntiPronunciations
		{
			get { return _UserAntiPronunciations; }
			set
			{
				_UserAntiPronunciations = value;
				_UserAntiPronunciationsHasValue = true;
			}
		}
		
		public bool UserAntiPronunciationsHasValue
		{
			get { return _UserAntiPronunciationsHasValue; }
		}
		
		public global::System.Collections.Generic.List<string> UserAntiWords
		{
			get { return _UserAntiWords; }
			set
			{
				_UserAntiWords = value;
				_UserAntiWordsHasValue = true;
			}
		}
		
		public bool UserAntiWordsHasValue
		{
			get { return _UserAntiWordsHasValue; }
		}
		
		public global::System.Collections.Generic.List<string> UserPronunciations
		{
			get { return _UserPronunciations; }
			set
			{
				_UserPronunciations = value;
				_UserPronunciationsHasValue = true;
			}
		}
		
		public bool UserPronunciationsHasValue
		{
			get { return _UserPronunciationsHasValue; }
		}
		
		public global::System.Collections.Generic.List<string> UserWords
		{
			get { return _UserWords; }
			set
			{
				_UserWords = value;
				_UserWordsHasValue = true;
			}
		}
		
		public bool UserWordsHasValue
		{
			get { return _UserWordsHasValue; }
		}
		

		/// <summary>
		/// Base members are written first, then these nine in a fixed order, each from its field
		/// and flag rather than its property. For example, an object where only Language = "en" was
		/// assigned passes true for the language flag and false for the other eight, and all nine
		/// go to AddMember with IfChanged.
		/// </summary>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<global::System.Nullable<int>>(_AgentScorePropertyName, _AgentScore, _AgentScoreHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
			// The nested contract is written by JsonBuilder.SerializeDataContract.
			builder.AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			builder.AddMember<global::System.Nullable<int>>(_CustomerScorePropertyName, _CustomerScore, _CustomerScoreHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
			builder.AddMember<string>(_LanguagePropertyName, _Language, _LanguageHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<global::System.Nullable<float>>(_MinimumConfidenceThresholdPropertyName, _MinimumConfidenceThreshold, _MinimumConfidenceThresholdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, PELMEDEX.WebServices.Core.JsonBuilder.SerializeFloat);
			// Lists are written by SerializeList with SerializeString for each element; the next
			// three members repeat this.
			builder.AddMember<global::System.Collections.Generic.List<string>>(_UserAntiPronunciationsPropertyName, _UserAntiPronunciations, _UserAntiPronunciationsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, delegate(global::System.Collections.Generic.List<string> list0) { return PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString); });
			builder.AddMember<global::System.Collections.Generic.List<string>>(_UserAntiWordsPropertyName, _UserAntiWords, _UserAntiWordsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, delegate(global::System.Collections.Generic.List<string> list0) { return PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString); });
			builder.AddMember<global::System.Collections.Generic.List<string>>(_UserPronunciationsPropertyName, _UserPronunciations, _UserPronunciationsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, delegate(global::System.Collections.Generic.List<string> list0) { return PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString); });
			builder.AddMember<global::System.Collections.Generic.List<string>>(_UserWordsPropertyName, _UserWords, _UserWordsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IfChanged, delegate(global::System.Collections.Generic.List<string> list0) { return PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString); });
		}
		
		/// <summary>
		/// Parses the text into a dictionary with JsonParser.ParseObject and then applies the same
		/// subtype dispatch as ConvertFromJson.
		/// </summary>
		public static KeywordDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json)); 
		}
		
		/// <summary>
		/// Dispatch by type name: if the JSON names "X" and "X" was registered, that factory builds
		/// the result; if it names an unregistered "Y" or no type name at all, a plain
		/// KeywordDataContract is built from the dictionary.
		/// </summary>
		public static KeywordDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, KeywordDataContract> factory;
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new KeywordDataContract(json);
		}
		
		/// <summary>
		/// Assigns through the indexer, so registering the same type name again replaces the
		/// earlier factory instead of throwing.
		/// </summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, KeywordDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Uses the flags, not null checks: an unassigned member prints "&lt;not set&gt;", a member
		/// assigned null prints as an empty string, and each list prints its type name via
		/// List.ToString rather than its items.
		/// </summary>
		public override string ToString()
		{
			return string.Format(@"[KeywordDataContract: AgentScore='{0}', ConfigurationId='{1}', CustomerScore='{2}', Language='{3}', MinimumConfidenceThreshold='{4}', UserAntiPronunciations='{5}', UserAntiWords='{6}', UserPronunciations='{7}', UserWords='{8}']", 
				_AgentScoreHasValue ? global::System.Convert.ToString(_AgentScore) : "<not set>", 
				_ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>", 
				_CustomerScoreHasValue ? global::System.Convert.ToString(_CustomerScore) : "<not set>", 
				_LanguageHasValue ? global::System.Convert.ToString(_Language) : "<not set>", 
				_MinimumConfidenceThresholdHasValue ? global::System.Convert.ToString(_MinimumConfidenceThreshold) : "<not set>", 
				_UserAntiPronunciationsHasValue ? global::System.Convert.ToString(_UserAntiPronunciations) : "<not set>", 
				_UserAntiWordsHasValue ? global::System.Convert.ToString(_UserAntiWords) : "<not set>", 
				_UserPronunciationsHasValue ? global::System.Convert.ToString(_UserPronunciations) : "<not set>", 
				_UserWordsHasValue ? global::System.Convert.ToString(_UserWords) : "<not set>");
		}
	}
}
