using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Class representing the FeedbackSurveyDataContract object.
    /// </summary>
    public class FeedbackSurveyDataContract : DataContractBase
    {
        /// <summary>
        /// The name of the configurationId member.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        /// <summary>
        /// A private member that holds the configurationId member value.
        /// </summary>
        private ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// A private variable that indicates whether the configurationId member value has been set.
        /// </summary>
        private bool _ConfigurationIdHasValue;

        /// <summary>
        /// FeedbackSurveyDataContract default constructor.
        /// </summary>
        public FeedbackSurveyDataContract() { }

        /// <summary>
        /// FeedbackSurveyDataContract JSON constructor.
        /// </summary>
        /// <param name="json">A Dictionary containing member values.</param>
        protected FeedbackSurveyDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            global::System.Collections.Generic.IDictionary<string, object> dictionary;
            dictionary = json;

            string propertyName;
            propertyName = _ConfigurationIdPropertyName;
            // AddNullOnDefault here mirrors the option used in AddMembers, so a null id is read
            // and written as an explicit JSON null.
            dictionary.SetValue<ConfigurationIdDataContract>(propertyName, v => this.ConfigurationId = v, o => ((global::PELMEDEX.WebServices.Core.Converter<ConfigurationIdDataContract>)(o0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson)))(o), JsonBuilderOptions.AddNullOnDefault, nameof(FeedbackSurveyDataContract));
        }
        /// <summary>
        /// Sets or retrieves the value held by the configurationId member. It also sets ConfigurationIdHasValue.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            // The flag stays true even for null, so clearing the value does not make the member
            // absent.
            set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
        }

        /// <summary>
        /// Accessor to test if configurationId has a value.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }
        /// <summary>
        /// Builds the JSON serialization of the current object.
        /// </summary>
        /// <param name="builder">JSON builder to which to add members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Base members come first. This member is omitted only when never assigned.
            builder.AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.AddNullOnDefault, v => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract(v));
        }

        /// <summary>
        /// Creates the FeedbackSurveyDataContract from a JSON representation found in a string.
        /// </summary>
        /// <param name="json">JSON representation of the FeedbackSurveyDataContract.</param>
        /// <returns>FeedbackSurveyDataContract based on the JSON serialization.</returns>
        public static FeedbackSurveyDataContract CreateFromJson(string json)
        {
            // Requires a top-level JSON object. Other shapes fail in ParseObject.
            return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates the FeedbackSurveyDataContract from a parsed JSON represetation in a dictionary.
        /// </summary>
        /// <remarks>
        /// This also acts as a factory for subtypes based on the Type member, if subtypes
        /// were registered.
        /// </remarks>
        /// <param name="json">Parsed JSON object serialization as a dictionary.</param>
        /// <returns>FeedbackSurveyDataContract based on the JSON serialization.</returns>
        public static FeedbackSurveyDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeedbackSurveyDataContract> factory;
            // Without a registered factory for the Type member, a plain FeedbackSurveyDataContract
            // is returned.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new FeedbackSurveyDataContract(json);
        }

        /// <summary>
        /// Store a factory for a subtype based on the Type member of the JSON representation of that type.
        /// </summary>
        /// <param name="typeName">Type name of the subtype to register.</param>
        /// <param name="factory">Factory used to create instances of the subtype.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeedbackSurveyDataContract> factory)
        {
            // Re-registering a name replaces the factory. Register before parsing begins on other
            // threads.
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Overload of ToString.
        /// </summary>
        /// <returns>A text description of the FeedbackSurveyDataContract.</returns>
        public override string ToString()
        {
            // Distinguishes never-assigned from assigned null.
            return string.Format("[FeedbackSurveyDataContract: ConfigurationId='{0}']", _ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>");
        }

        /// <summary>
        /// Dictionary used as a factory for subtypes based on the Type member
        /// of the JSON representation of the type.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeedbackSurveyDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeedbackSurveyDataContract>>();
    }
}
