/*
 * Holds an interaction subscription request: an optional list of attribute names, read from and
 * written to the JSON member attributeNames as strings. CreateFromJson parses the text and hands
 * the dictionary to ConvertFromJson, which dispatches to a registered subtype factory by type name
 * or uses the protected JSON constructor. AddMembers writes the base members first, then the list
 * together with its HasValue flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    public class InteractionSubscriptionDataContract : DataContractBase
    {
        public InteractionSubscriptionDataContract()
        {
        }

        protected InteractionSubscriptionDataContract(IDictionary<string, Object> json)
            : base(json)
        {
            // Each array element is converted with JsonConverters.ToString, so the property
            // receives a List<String> built from the JSON array, and the setter raises
            // AttributeNamesHasValue.
            json.SetValue(_AttributeNamesPropertyName, v => AttributeNames = v, o => JsonConverters.ToList(o, JsonConverters.ToString), default(JsonBuilderOptions), "InteractionSubscriptionDataContract");
        }

        public List<String> AttributeNames
        {
            get { return _AttributeNames; }
            // The list reference is stored as given, not copied, so later changes to the caller's
            // list show up when serialising. Assigning null still marks the value present.
            set
            {
                _AttributeNames = value;
                _AttributeNamesHasValue = true;
            }
        }
        private List<String> _AttributeNames;
        
        public bool AttributeNamesHasValue
        {
            get { return _AttributeNamesHasValue; }
        }
        private bool _AttributeNamesHasValue;

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            
            // The list is written element by element as strings, mirroring the ToList/ToString
            // read in the JSON constructor.
            builder.AddMember(_AttributeNamesPropertyName, _AttributeNames, _AttributeNamesHasValue, default(JsonBuilderOptions), list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        public static InteractionSubscriptionDataContract CreateFromJson(string json)
        {
            var data = JsonParser.ParseObject(json);
            return ConvertFromJson(data);
        }

        public static InteractionSubscriptionDataContract ConvertFromJson(IDictionary<string, Object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, Object>, InteractionSubscriptionDataContract> subtypeFactory;
            // Without a matching registered factory, this class itself is constructed from the
            // dictionary.
            if (null != typeName && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new InteractionSubscriptionDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, InteractionSubscriptionDataContract> factory)
        {
            // Registration is local to this class, and a second call with the same name overwrites
            // the first.
            InteractionSubscriptionDataContract._SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "[InteractionSubscriptionDataContract: AttributeNames='{0}']", _AttributeNamesHasValue ? Convert.ToString(AttributeNames) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, Object>, InteractionSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, InteractionSubscriptionDataContract>>();

        private const string _AttributeNamesPropertyName = "attributeNames";
    }
}
