/*
 * Six JSON data contracts for quality-management searches, questionnaires and rank groups. Each
 * holds a few properties, and each property has a flag that becomes true once its setter runs.
 * Reading goes through CreateFromJson, which parses text into a dictionary, and then
 * ConvertFromJson. ConvertFromJson either hands the dictionary to a subtype factory registered
 * under its type name or calls the protected dictionary constructor, which feeds each key through
 * a converter into the property setter. Writing goes through AddMembers, which emits the base
 * members first and then each property with its flag. Each class keeps its own static factory
 * table, filled by RegisterSubtype and read by every later ConvertFromJson call on that class.
 */
namespace PELMEDEX.ICWS.QualityManagement {
    /// <summary>
    /// Carries a single string identifier, the only member this class adds to what DataContractBase
    /// reads and writes.
    /// </summary>
    public class CreateQuestionnaireResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase {
    
        private const string _QuestionnaireIdPropertyName = "questionnaireId";
        private string _QuestionnaireId;
        /// <summary>
        /// Stays false until the setter runs. Assigning null still raises it, so a null
        /// QuestionnaireId with this flag true differs from one never assigned.
        /// </summary>
        private bool _QuestionnaireIdHasValue;
    
        /// <summary>
        /// Leaves the flag false, and AddMembers passes that false on to the builder as the
        /// has-value argument.
        /// </summary>
        public CreateQuestionnaireResponseDataContract() {
        }
        
        /// <summary>
        /// Protected, so only subclasses and this class's ConvertFromJson build from a dictionary.
        /// The base constructor consumes the json first. SetValue then receives a lambda that
        /// assigns through the public property, so each time SetValue invokes it, the has-value
        /// flag is raised too.
        /// </summary>
        protected CreateQuestionnaireResponseDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<string>(json, _QuestionnaireIdPropertyName, (v) => QuestionnaireId = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "CreateQuestionnaireResponseDataContract");
        }
        
        public string QuestionnaireId {
            get {
                return _QuestionnaireId;
            }
            // Any assignment, including null or the same value again, marks the property as set.
            set {
                _QuestionnaireId = value;
                _QuestionnaireIdHasValue = true;
            }
        }
        
        /// <summary>
        /// Read-only, and nothing in the class lowers the flag, so once raised it stays true for
        /// the life of the instance.
        /// </summary>
        public bool QuestionnaireIdHasValue {
            get {
                return _QuestionnaireIdHasValue;
            }
        }
        
        /// <summary>
        /// The base runs first, so inherited members reach the builder before questionnaireId. The
        /// flag travels with the raw field, so an assigned null and a never-assigned null reach
        /// AddMember with different arguments.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember<string>(_QuestionnaireIdPropertyName, _QuestionnaireId, _QuestionnaireIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
        }
        
        /// <summary>
        /// ParseObject throws ArgumentException if the top-level JSON value is not an object, for
        /// example an array, rather than returning null.
        /// </summary>
        public static CreateQuestionnaireResponseDataContract CreateFromJson(string json) {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// There is one table per class, shared by every instance in the process. Keys are the type
        /// names that GetTypeNameOrNull returns, and each value builds its subtype from the same
        /// dictionary the caller passed in.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateQuestionnaireResponseDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateQuestionnaireResponseDataContract>>();
        
        /// <summary>
        /// A type name that is present and registered hands the whole dictionary to that factory. A
        /// missing or unregistered name falls through to this class's own constructor. For example,
        /// if only A is registered, json naming A returns whatever A's factory builds, while json
        /// naming B, or naming nothing, yields a plain instance.
        /// </summary>
        public static CreateQuestionnaireResponseDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            if ((null != typeName)) {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateQuestionnaireResponseDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
                    return factory(json);
                }
            }
            return new CreateQuestionnaireResponseDataContract(json);
        }
        
        /// <summary>
        /// Indexer assignment lets a second registration under the same name replace the first
        /// instead of throwing. A null typeName makes Dictionary throw ArgumentNullException.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateQuestionnaireResponseDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Unassigned shows as &lt;not set&gt;. An assigned null goes through
        /// Convert.ToString(string), which returns the null unchanged, and string.Format renders it
        /// as empty, giving QuestionnaireId=''.
        /// </summary>
        public override string ToString() {
            return string.Format("[CreateQuestionnaireResponseDataContract: QuestionnaireId='{0}']", (_QuestionnaireIdHasValue? global::System.Convert.ToString(_QuestionnaireId): "<not set>"));
        }
    }
}

namespace PELMEDEX.ICWS.QualityManagement {
    /// <summary>
    /// A completion message for an asynchronous search. Unlike its neighbours it derives from the
    /// messaging base, and its parameterless constructor stamps a fixed type URN.
    /// </summary>
    public class CreateSearchCompletedMessageDataContract : PELMEDEX.ICWS.Messaging.AsyncOperationCompletedMessageDataContract {
    
        private const string _MoreResultsPropertyName = "moreResults";
        private const string _ResultsPropertyName = "results";
        private bool _MoreResults;
        /// <summary>
        /// MoreResults reads false both when unset and when explicitly false, so this flag is the
        /// only way to tell those apart.
        /// </summary>
        private bool _MoreResultsHasValue;
        private global::System.Collections.Generic.List<QualitySearchResultDataContract> _Results;
        private bool _ResultsHasValue;
    
        public CreateSearchCompletedMessageDataContract() {
            // Only this constructor assigns the URN. The dictionary constructor leaves __TypeValue
            // to whatever base(json) does with the incoming data.
            __TypeValue = "urn:pelmedex.com:qualityManagement:createSearchCompletedMessage";
        }
        
        protected CreateSearchCompletedMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
            // ToBoolean converts the raw JSON value before the setter raises MoreResultsHasValue.
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<bool>(json, _MoreResultsPropertyName, (v) => MoreResults = v, PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "CreateSearchCompletedMessageDataContract");
            // Results is converted in two layers. ToList walks the array, and each element goes
            // through ToObject with QualitySearchResultDataContract.ConvertFromJson, so every
            // element is dispatched by its own type name and may come back as a registered
            // subtype. The option here is NeverOmitObject on both read and write, while
            // GetMoreSearchResultsResponseDataContract passes None for its results.
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<QualitySearchResultDataContract>>(json, _ResultsPropertyName, (v) => Results = v, (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToList<QualitySearchResultDataContract>(o0, (o1) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<QualitySearchResultDataContract>(o1, QualitySearchResultDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.NeverOmitObject, "CreateSearchCompletedMessageDataContract");
        }
        
        public bool MoreResults {
            get {
                return _MoreResults;
            }
            set {
                _MoreResults = value;
                _MoreResultsHasValue = true;
            }
        }
        
        public bool MoreResultsHasValue {
            get {
                return _MoreResultsHasValue;
            }
        }
        
        /// <summary>
        /// The getter returns the stored list itself. Adding to or removing from it changes what
        /// AddMembers later writes without touching ResultsHasValue; only assigning a list raises
        /// the flag.
        /// </summary>
        public global::System.Collections.Generic.List<QualitySearchResultDataContract> Results {
            get {
                return _Results;
            }
            set {
                _Results = value;
                _ResultsHasValue = true;
            }
        }
        
        public bool ResultsHasValue {
            get {
                return _ResultsHasValue;
            }
        }
        
        /// <summary>
        /// Base members go first, then moreResults, then results.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember<bool>(_MoreResultsPropertyName, _MoreResults, _MoreResultsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
            // SerializeList hands each list item to SerializeDataContract, with the same option
            // flag that was used when reading.
            builder.AddMember<global::System.Collections.Generic.List<QualitySearchResultDataContract>>(_ResultsPropertyName, _Results, _ResultsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NeverOmitObject, (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<QualitySearchResultDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
        }
        
        public static CreateSearchCompletedMessageDataContract CreateFromJson(string json) {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateSearchCompletedMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateSearchCompletedMessageDataContract>>();
        
        /// <summary>
        /// The dispatch rule matches the other classes here, but these factories also receive
        /// messages routed from the messaging base, because RegisterSubtype below registers them
        /// there too.
        /// </summary>
        public static CreateSearchCompletedMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            if ((null != typeName)) {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateSearchCompletedMessageDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
                    return factory(json);
                }
            }
            // The fallback also catches a dictionary carrying this class's own URN, unless that
            // URN has itself been registered as a subtype name.
            return new CreateSearchCompletedMessageDataContract(json);
        }
        
        /// <summary>
        /// The same delegate goes into two tables. Besides this class's own table, it is registered
        /// with the messaging base, so a message parsed through
        /// AsyncOperationCompletedMessageDataContract.ConvertFromJson can also reach this factory
        /// under that type name.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateSearchCompletedMessageDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
            PELMEDEX.ICWS.Messaging.AsyncOperationCompletedMessageDataContract.RegisterSubtype(typeName, factory);
        }
        
        public override string ToString() {
            // Convert.ToString on a List falls back to Object.ToString, so an assigned Results
            // shows the list's type name rather than its items. MoreResults prints as True or
            // False.
            return string.Format("[CreateSearchCompletedMessageDataContract: MoreResults='{0}', Results='{1}']", (_MoreResultsHasValue? global::System.Convert.ToString(_MoreResults): "<not set>"), (_ResultsHasValue? global::System.Convert.ToString(_Results): "<not set>"));
        }
    }
}

namespace PELMEDEX.ICWS.QualityManagement {
    /// <summary>
    /// The request body for starting a search: an optional filter object plus a result cap.
    /// </summary>
    public class CreateSearchRequestDataContract : PELMEDEX.WebServices.Core.DataContractBase {
    
        private const string _FiltersPropertyName = "filters";
        private const string _MaxResultsPropertyName = "maxResults";
        private QualityFiltersDataContract _Filters;
        private bool _FiltersHasValue;
        /// <summary>
        /// Defaults to 0 while unset. The setter accepts any int, including zero or negative
        /// values, and stores it as given.
        /// </summary>
        private int _MaxResults;
        private bool _MaxResultsHasValue;
    
        public CreateSearchRequestDataContract() {
        }
        
        /// <summary>
        /// Filters is read before maxResults, and each member raises its own flag independently, so
        /// a dictionary holding only one of the keys can leave the other flag false.
        /// </summary>
        protected CreateSearchRequestDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
            // Filters is a single nested object, so only ToObject applies. It dispatches through
            // QualityFiltersDataContract.ConvertFromJson and so honours any subtypes registered on
            // that class.
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<QualityFiltersDataContract>(json, _FiltersPropertyName, (v) => Filters = v, (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<QualityFiltersDataContract>(o0, QualityFiltersDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "CreateSearchRequestDataContract");
            // ToInt32 converts the JSON number. MaxResults takes NeverOmitObject while Filters
            // takes None, and the write side repeats the same pairing.
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<int>(json, _MaxResultsPropertyName, (v) => MaxResults = v, PELMEDEX.WebServices.Core.JsonConverters.ToInt32, PELMEDEX.WebServices.Core.JsonBuilderOptions.NeverOmitObject, "CreateSearchRequestDataContract");
        }
        
        public QualityFiltersDataContract Filters {
            get {
                return _Filters;
            }
            set {
                _Filters = value;
                _FiltersHasValue = true;
            }
        }
        
        public bool FiltersHasValue {
            get {
                return _FiltersHasValue;
            }
        }
        
        public int MaxResults {
            get {
                return _MaxResults;
            }
            set {
                _MaxResults = value;
                _MaxResultsHasValue = true;
            }
        }
        
        public bool MaxResultsHasValue {
            get {
                return _MaxResultsHasValue;
            }
        }
        
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            // The filter object is written through SerializeDataContract, the same serializer the
            // list members use for each of their items.
            builder.AddMember<QualityFiltersDataContract>(_FiltersPropertyName, _Filters, _FiltersHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
            builder.AddMember<int>(_MaxResultsPropertyName, _MaxResults, _MaxResultsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NeverOmitObject, PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
        }
        
        /// <summary>
        /// JsonParser.ParseObject turns the text into a dictionary before the subtype dispatch
        /// below.
        /// </summary>
        public static CreateSearchRequestDataContract CreateFromJson(string json) {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateSearchRequestDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateSearchRequestDataContract>>();
        
        public static CreateSearchRequestDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            if ((null != typeName)) {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateSearchRequestDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
                    return factory(json);
                }
            }
            return new CreateSearchRequestDataContract(json);
        }
        
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateSearchRequestDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        
        public override string ToString() {
            // Filters is rendered through whatever ToString QualityFiltersDataContract provides.
            // MaxResults goes through Convert.ToString(int), so a cap of 50 shows as
            // MaxResults='50'.
            return string.Format("[CreateSearchRequestDataContract: Filters='{0}', MaxResults='{1}']", (_FiltersHasValue? global::System.Convert.ToString(_Filters): "<not set>"), (_MaxResultsHasValue? global::System.Convert.ToString(_MaxResults): "<not set>"));
        }
    }
}

namespace PELMEDEX.ICWS.QualityManagement {
    /// <summary>
    /// A page of further search results plus a count of how many remain.
    /// </summary>
    public class GetMoreSearchResultsResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase {
    
        private const string _NumRemainingPropertyName = "numRemaining";
        private const string _ResultsPropertyName = "results";
        /// <summary>
        /// Unset and zero both read as 0, and only NumRemainingHasValue separates them.
        /// </summary>
        private int _NumRemaining;
        private bool _NumRemainingHasValue;
        private global::System.Collections.Generic.List<QualitySearchResultDataContract> _Results;
        private bool _ResultsHasValue;
    
        public GetMoreSearchResultsResponseDataContract() {
        }
        
        protected GetMoreSearchResultsResponseDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
            // Both members here take the None option on read and on write, unlike the
            // NeverOmitObject members elsewhere.
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<int>(json, _NumRemainingPropertyName, (v) => NumRemaining = v, PELMEDEX.WebServices.Core.JsonConverters.ToInt32, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "GetMoreSearchResultsResponseDataContract");
            // This is the same two-layer element conversion as the completion message's results,
            // with each element dispatched through
            // QualitySearchResultDataContract.ConvertFromJson.
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<QualitySearchResultDataContract>>(json, _ResultsPropertyName, (v) => Results = v, (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToList<QualitySearchResultDataContract>(o0, (o1) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<QualitySearchResultDataContract>(o1, QualitySearchResultDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "GetMoreSearchResultsResponseDataContract");
        }
        
        public int NumRemaining {
            get {
                return _NumRemaining;
            }
            set {
                _NumRemaining = value;
                _NumRemainingHasValue = true;
            }
        }
        
        public bool NumRemainingHasValue {
            get {
                return _NumRemainingHasValue;
            }
        }
        
        /// <summary>
        /// As with the other list members, mutating the returned list leaves ResultsHasValue
        /// unchanged; only assignment raises it.
        /// </summary>
        public global::System.Collections.Generic.List<QualitySearchResultDataContract> Results {
            get {
                return _Results;
            }
            set {
                _Results = value;
                _ResultsHasValue = true;
            }
        }
        
        public bool ResultsHasValue {
            get {
                return _ResultsHasValue;
            }
        }
        
        /// <summary>
        /// Base members go first, then numRemaining, then results, each gated by its own flag.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember<int>(_NumRemainingPropertyName, _NumRemaining, _NumRemainingHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
            builder.AddMember<global::System.Collections.Generic.List<QualitySearchResultDataContract>>(_ResultsPropertyName, _Results, _ResultsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<QualitySearchResultDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
        }
        
        public static GetMoreSearchResultsResponseDataContract CreateFromJson(string json) {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, GetMoreSearchResultsResponseDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, GetMoreSearchResultsResponseDataContract>>();
        
        public static GetMoreSearchResultsResponseDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            if ((null != typeName)) {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, GetMoreSearchResultsResponseDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
                    return factory(json);
                }
            }
            // A dictionary whose type name is absent or unregistered falls through to a plain
            // instance of this class.
            return new GetMoreSearchResultsResponseDataContract(json);
        }
        
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, GetMoreSearchResultsResponseDataContract> factory) {
            // This registration stays local to this class's table and is not forwarded to
            // DataContractBase.
            _SubtypeFactories[typeName] = factory;
        }
        
        public override string ToString() {
            // With NumRemaining set to 3 and Results never set, the output reads NumRemaining='3',
            // Results='<not set>'.
            return string.Format("[GetMoreSearchResultsResponseDataContract: NumRemaining='{0}', Results='{1}']", (_NumRemainingHasValue? global::System.Convert.ToString(_NumRemaining): "<not set>"), (_ResultsHasValue? global::System.Convert.ToString(_Results): "<not set>"));
        }
    }
}

namespace PELMEDEX.ICWS.QualityManagement {
    /// <summary>
    /// Wraps a list of questionnaire directory contents returned as one response.
    /// </summary>
    public class GetQuestionnaireDirsResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase {
    
        private const string _DirectoriesPropertyName = "directories";
        private global::System.Collections.Generic.List<QuestionnaireDirContentsDataContract> _Directories;
        /// <summary>
        /// Raised only by the Directories setter, whether called directly or by SetValue during
        /// dictionary construction.
        /// </summary>
        private bool _DirectoriesHasValue;
    
        public GetQuestionnaireDirsResponseDataContract() {
        }
        
        protected GetQuestionnaireDirsResponseDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
            // Each directory entry is rebuilt through
            // QuestionnaireDirContentsDataContract.ConvertFromJson, so entries may come back as
            // subtypes registered there.
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<QuestionnaireDirContentsDataContract>>(json, _DirectoriesPropertyName, (v) => Directories = v, (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToList<QuestionnaireDirContentsDataContract>(o0, (o1) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<QuestionnaireDirContentsDataContract>(o1, QuestionnaireDirContentsDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.NeverOmitObject, "GetQuestionnaireDirsResponseDataContract");
        }
        
        /// <summary>
        /// The getter hands out the stored list itself, so edits to it show up in later
        /// serialization without changing DirectoriesHasValue.
        /// </summary>
        public global::System.Collections.Generic.List<QuestionnaireDirContentsDataContract> Directories {
            get {
                return _Directories;
            }
            set {
                _Directories = value;
                _DirectoriesHasValue = true;
            }
        }
        
        public bool DirectoriesHasValue {
            get {
                return _DirectoriesHasValue;
            }
        }
        
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            // The option passed here matches the one used when reading this member,
            // NeverOmitObject.
            builder.AddMember<global::System.Collections.Generic.List<QuestionnaireDirContentsDataContract>>(_DirectoriesPropertyName, _Directories, _DirectoriesHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NeverOmitObject, (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<QuestionnaireDirContentsDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
        }
        
        public static GetQuestionnaireDirsResponseDataContract CreateFromJson(string json) {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, GetQuestionnaireDirsResponseDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, GetQuestionnaireDirsResponseDataContract>>();
        
        public static GetQuestionnaireDirsResponseDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            if ((null != typeName)) {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, GetQuestionnaireDirsResponseDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
                    // The factory receives the same dictionary, so any subtype reads its members
                    // from the original parsed data.
                    return factory(json);
                }
            }
            return new GetQuestionnaireDirsResponseDataContract(json);
        }
        
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, GetQuestionnaireDirsResponseDataContract> factory) {
            // Registration here affects only this table, unlike the completion message's
            // RegisterSubtype, which also registers with its base.
            _SubtypeFactories[typeName] = factory;
        }
        
        public override string ToString() {
            // An assigned list prints as its type name, since List does not override ToString.
            return string.Format("[GetQuestionnaireDirsResponseDataContract: Directories='{0}']", (_DirectoriesHasValue? global::System.Convert.ToString(_Directories): "<not set>"));
        }
    }
}

namespace PELMEDEX.ICWS.QualityManagement {
    /// <summary>
    /// Wraps a list of rank groups returned as one response.
    /// </summary>
    public class GetRankGroupsResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase {
    
        private const string _RankGroupsPropertyName = "rankGroups";
        private global::System.Collections.Generic.List<RankGroupDataContract> _RankGroups;
        private bool _RankGroupsHasValue;

        public GetRankGroupsResponseDataContract() {
        }

        protected GetRankGroupsResponseDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
            // Each array element becomes a RankGroupDataContract through that class's
            // ConvertFromJson, which may return a registered subtype for elements carrying a
            // matching type name.
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<RankGroupDataContract>>(json, _RankGroupsPropertyName, (v) => RankGroups = v, (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToList<RankGroupDataContract>(o0, (o1) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<RankGroupDataContract>(o1, RankGroupDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.NeverOmitObject, "GetRankGroupsResponseDataContract");
        }

        /// <summary>
        /// Assigning null still raises RankGroupsHasValue, so the builder then receives a null list
        /// flagged as set.
        /// </summary>
        public global::System.Collections.Generic.List<RankGroupDataContract> RankGroups {
            get {
                return _RankGroups;
            }
            set {
                _RankGroups = value;
                _RankGroupsHasValue = true;
            }
        }

        public bool RankGroupsHasValue {
            get {
                return _RankGroupsHasValue;
            }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            // SerializeList writes each rank group through SerializeDataContract, with
            // NeverOmitObject as on the read side.
            builder.AddMember<global::System.Collections.Generic.List<RankGroupDataContract>>(_RankGroupsPropertyName, _RankGroups, _RankGroupsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NeverOmitObject, (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<RankGroupDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
        }

        public static GetRankGroupsResponseDataContract CreateFromJson(string json) {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, GetRankGroupsResponseDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, GetRankGroupsResponseDataContract>>();

        public static GetRankGroupsResponseDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            if ((null != typeName)) {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, GetRankGroupsResponseDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
                    return factory(json);
                }
            }
            // Without a type name or a registered match, a plain instance is built from the
            // dictionary.
            return new GetRankGroupsResponseDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, GetRankGroupsResponseDataContract> factory) {
            // A later registration under the same name silently replaces an earlier one.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString() {
            // Unassigned shows <not set>, an assigned null list shows as empty, and any other list
            // shows its type name.
            return string.Format("[GetRankGroupsResponseDataContract: RankGroups='{0}']", (_RankGroupsHasValue? global::System.Convert.ToString(_RankGroups): "<not set>"));
        }
    }
}
