using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Class representing the FeedbackSurveyGroupsDataContract object.
    /// </summary>
    public class FeedbackSurveyGroupsDataContract : DataContractBase
    {
        /// <summary>
        /// The name of the items member.
        /// </summary>
        private const string _ItemsPropertyName = "items";
        /// <summary>
        /// A private member that holds the items member value.
        /// </summary>
        private global::System.Collections.Generic.List<FeedbackSurveyGroupDataContract> _Items;
        /// <summary>
        /// A private variable that indicates whether the items member value has been set.
        /// </summary>
        private bool _ItemsHasValue;

        /// <summary>
        /// FeedbackSurveyGroupsDataContract default constructor.
        /// </summary>
        public FeedbackSurveyGroupsDataContract() { }

        /// <summary>
        /// FeedbackSurveyGroupsDataContract JSON constructor.
        /// </summary>
        /// <param name="json">A Dictionary containing member values.</param>
        protected FeedbackSurveyGroupsDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            global::System.Collections.Generic.IDictionary<string, object> dictionary;
            dictionary = json;

            string propertyName;
            propertyName = _ItemsPropertyName;
            // Each group is built through FeedbackSurveyGroupDataContract.ConvertFromJson, so
            // group subtypes and their survey id lists are parsed recursively.
            dictionary.SetValue<global::System.Collections.Generic.List<FeedbackSurveyGroupDataContract>>(propertyName, v => this.Items = v, o => ((global::PELMEDEX.WebServices.Core.Converter<global::System.Collections.Generic.List<FeedbackSurveyGroupDataContract>>)(o0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList<FeedbackSurveyGroupDataContract>(o0, o1 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject<FeedbackSurveyGroupDataContract>(o1, FeedbackSurveyGroupDataContract.ConvertFromJson))))(o), default(JsonBuilderOptions), nameof(FeedbackSurveyGroupsDataContract));
        }
        /// <summary>
        /// Sets or retrieves the value held by the items member. It also sets ItemsHasValue. Collection of feedback groups
        /// </summary>
        public global::System.Collections.Generic.List<FeedbackSurveyGroupDataContract> Items
        {
            get { return _Items; }
            // The flag marks presence, not non-null. An assigned null still counts as present.
            set { _Items = value; _ItemsHasValue = true; }
        }

        /// <summary>
        /// Accessor to test if items has a value.
        /// </summary>
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }
        /// <summary>
        /// Builds the JSON serialization of the current object.
        /// </summary>
        /// <param name="builder">JSON builder to which to add members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Default options are used, and the member is left out only when never assigned. Base
            // members are written first.
            builder.AddMember<global::System.Collections.Generic.List<FeedbackSurveyGroupDataContract>>(_ItemsPropertyName, _Items, _ItemsHasValue, default(JsonBuilderOptions), list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<FeedbackSurveyGroupDataContract>(list0, v => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract(v)));
        }

        /// <summary>
        /// Creates the FeedbackSurveyGroupsDataContract from a JSON representation found in a string.
        /// </summary>
        /// <param name="json">JSON representation of the FeedbackSurveyGroupsDataContract.</param>
        /// <returns>FeedbackSurveyGroupsDataContract based on the JSON serialization.</returns>
        public static FeedbackSurveyGroupsDataContract CreateFromJson(string json)
        {
            // The parsed JSON must be an object or ParseObject throws.
            return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates the FeedbackSurveyGroupsDataContract from a parsed JSON represetation in a dictionary.
        /// </summary>
        /// <remarks>
        /// This also acts as a factory for subtypes based on the Type member, if subtypes
        /// were registered.
        /// </remarks>
        /// <param name="json">Parsed JSON object serialization as a dictionary.</param>
        /// <returns>FeedbackSurveyGroupsDataContract based on the JSON serialization.</returns>
        public static FeedbackSurveyGroupsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeedbackSurveyGroupsDataContract> factory;
            // Subtype factories are checked first. Without a match, this class is built from the
            // same dictionary.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new FeedbackSurveyGroupsDataContract(json);
        }

        /// <summary>
        /// Store a factory for a subtype based on the Type member of the JSON representation of that type.
        /// </summary>
        /// <param name="typeName">Type name of the subtype to register.</param>
        /// <param name="factory">Factory used to create instances of the subtype.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeedbackSurveyGroupsDataContract> factory)
        {
            // Replaces any earlier factory for the name. Registrations are expected before
            // concurrent parsing.
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Overload of ToString.
        /// </summary>
        /// <returns>A text description of the FeedbackSurveyGroupsDataContract.</returns>
        public override string ToString()
        {
            // Never-assigned Items prints "<not set>" instead of the list text.
            return string.Format("[FeedbackSurveyGroupsDataContract: Items='{0}']", _ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
        }

        /// <summary>
        /// Dictionary used as a factory for subtypes based on the Type member
        /// of the JSON representation of the type.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeedbackSurveyGroupsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeedbackSurveyGroupsDataContract>>();
    }
}
