using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Class representing the FeedbackSurveyGroupDataContract object.
    /// </summary>
    public class FeedbackSurveyGroupDataContract : DataContractBase
    {
        /// <summary>
        /// The name of the surveys member.
        /// </summary>
        private const string _SurveysPropertyName = "surveys";
        /// <summary>
        /// A private member that holds the surveys member value.
        /// </summary>
        private global::System.Collections.Generic.List<ConfigurationIdDataContract> _Surveys;
        /// <summary>
        /// A private variable that indicates whether the surveys member value has been set.
        /// </summary>
        private bool _SurveysHasValue;

        /// <summary>
        /// FeedbackSurveyGroupDataContract default constructor.
        /// </summary>
        public FeedbackSurveyGroupDataContract() { }

        /// <summary>
        /// FeedbackSurveyGroupDataContract JSON constructor.
        /// </summary>
        /// <param name="json">A Dictionary containing member values.</param>
        protected FeedbackSurveyGroupDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            global::System.Collections.Generic.IDictionary<string, object> dictionary;
            dictionary = json;

            string propertyName;
            propertyName = _SurveysPropertyName;
            // Surveys holds only configuration ids, each parsed through
            // ConfigurationIdDataContract.ConvertFromJson, not full survey records.
            // AddNullOnDefault is used on read to match the write side.
            dictionary.SetValue<global::System.Collections.Generic.List<ConfigurationIdDataContract>>(propertyName, v => this.Surveys = v, o => ((global::PELMEDEX.WebServices.Core.Converter<global::System.Collections.Generic.List<ConfigurationIdDataContract>>)(o0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList<ConfigurationIdDataContract>(o0, o1 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject<ConfigurationIdDataContract>(o1, ConfigurationIdDataContract.ConvertFromJson))))(o), JsonBuilderOptions.AddNullOnDefault, nameof(FeedbackSurveyGroupDataContract));
        }
        /// <summary>
        /// Sets or retrieves the value held by the surveys member. It also sets SurveysHasValue. The list of feedback survey config ids
        /// </summary>
        public global::System.Collections.Generic.List<ConfigurationIdDataContract> Surveys
        {
            get { return _Surveys; }
            // A null list still counts as set, and with AddNullOnDefault it is written as an
            // explicit null.
            set { _Surveys = value; _SurveysHasValue = true; }
        }

        /// <summary>
        /// Accessor to test if surveys has a value.
        /// </summary>
        public bool SurveysHasValue
        {
            get { return _SurveysHasValue; }
        }
        /// <summary>
        /// Builds the JSON serialization of the current object.
        /// </summary>
        /// <param name="builder">JSON builder to which to add members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // This list uses AddNullOnDefault, while the "items" lists in the collection contracts
            // use default options. Keep the read and write options the same when changing either
            // one.
            builder.AddMember<global::System.Collections.Generic.List<ConfigurationIdDataContract>>(_SurveysPropertyName, _Surveys, _SurveysHasValue, JsonBuilderOptions.AddNullOnDefault, list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, v => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract(v)));
        }

        /// <summary>
        /// Creates the FeedbackSurveyGroupDataContract from a JSON representation found in a string.
        /// </summary>
        /// <param name="json">JSON representation of the FeedbackSurveyGroupDataContract.</param>
        /// <returns>FeedbackSurveyGroupDataContract based on the JSON serialization.</returns>
        public static FeedbackSurveyGroupDataContract CreateFromJson(string json)
        {
            // Throws on a top-level JSON value that is not an object.
            return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates the FeedbackSurveyGroupDataContract from a parsed JSON represetation in a dictionary.
        /// </summary>
        /// <remarks>
        /// This also acts as a factory for subtypes based on the Type member, if subtypes
        /// were registered.
        /// </remarks>
        /// <param name="json">Parsed JSON object serialization as a dictionary.</param>
        /// <returns>FeedbackSurveyGroupDataContract based on the JSON serialization.</returns>
        public static FeedbackSurveyGroupDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeedbackSurveyGroupDataContract> factory;
            // Falls back to constructing this class when the type name is absent or unregistered.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new FeedbackSurveyGroupDataContract(json);
        }

        /// <summary>
        /// Store a factory for a subtype based on the Type member of the JSON representation of that type.
        /// </summary>
        /// <param name="typeName">Type name of the subtype to register.</param>
        /// <param name="factory">Factory used to create instances of the subtype.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeedbackSurveyGroupDataContract> factory)
        {
            // Overwrites any existing factory for the name. The registry is not thread-safe.
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Overload of ToString.
        /// </summary>
        /// <returns>A text description of the FeedbackSurveyGroupDataContract.</returns>
        public override string ToString()
        {
            // "<not set>" appears only when Surveys was never assigned.
            return string.Format("[FeedbackSurveyGroupDataContract: Surveys='{0}']", _SurveysHasValue ? global::System.Convert.ToString(_Surveys) : "<not set>");
        }

        /// <summary>
        /// Dictionary used as a factory for subtypes based on the Type member
        /// of the JSON representation of the type.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeedbackSurveyGroupDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeedbackSurveyGroupDataContract>>();
    }
}
