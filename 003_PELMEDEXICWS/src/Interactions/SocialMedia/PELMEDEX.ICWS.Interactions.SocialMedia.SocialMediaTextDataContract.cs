/*
 * Wraps a single JSON string member, text, with a flag that records whether it was ever assigned.
 * Input is converted by CreateFromJson or ConvertFromJson, which dispatch to a registered subtype
 * factory by type name or fall back to the protected constructor. Output runs through AddMembers
 * after the base members.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.SocialMedia
{
    
    public class SocialMediaTextDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        private const string _TextPropertyName = "text";
        private string _Text;
        /// <summary>
        /// TextHasValue is raised only by the Text setter, so an empty or null text that was
        /// explicitly assigned still counts as set.
        /// </summary>
        private bool _TextHasValue;

        /// <summary>
        /// This static table is shared process-wide, and entries persist for the life of the
        /// application domain.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SocialMediaTextDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SocialMediaTextDataContract>>();

        public SocialMediaTextDataContract()
        {
        }

        protected SocialMediaTextDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // The lambda assigns through the property so that reading JSON also marks the member
            // as set.
            json.SetValue<string>(_TextPropertyName, v => this.Text = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "SocialMediaTextDataContract");
        }

        public string Text
        {
            get { return _Text; }
            set { _Text = value; _TextHasValue = true; }
        }

        public bool TextHasValue
        {
            get { return _TextHasValue; }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            // Calling the base first keeps base members ahead of text in the output.
            base.AddMembers(builder);
            builder.AddMember(_TextPropertyName, _Text, _TextHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
        }

        public static SocialMediaTextDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static SocialMediaTextDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SocialMediaTextDataContract> factory;

            // An unknown or absent type name falls through to a plain SocialMediaTextDataContract.
            if ((typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)))
                return factory(json);

            return new SocialMediaTextDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SocialMediaTextDataContract> factory)
        {
            // A duplicate name overwrites the earlier factory, and a null name throws
            // ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // An unassigned Text prints as <not set>, while an assigned null prints as ''.
            return string.Format("[SocialMediaTextDataContract: Text='{0}']", _TextHasValue ? global::System.Convert.ToString(_Text) : "<not set>");
        }
    }
}
