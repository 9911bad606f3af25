/*
 * Carries a configuration object subscription request and moves it between JSON and typed
 * properties. It has three optional members: a list of configuration ids, a list of property names
 * and a rights filter string. The protected dictionary constructor fills the members through the
 * public setters. AddMembers writes them back out together with their HasValue flags.
 * ConvertFromJson uses the payload's type name to pick either a registered subtype factory or this
 * class. Each HasValue flag starts false and turns true on any assignment, including null, which
 * keeps "not supplied" apart from "supplied as null".
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration
{
    public class ConfigObjectSubscriptionDataContract:DataContractBase
    {
        /// <summary>
        /// JSON member names; the same constants are used for reading in the constructor and for
        /// writing in AddMembers, so renaming one changes both directions.
        /// </summary>
        private const string _ConfigurationIdsPropertyName = "configurationIds";
        private const string _PropertiesPropertyName = "properties";
        private const string _RightsFilterPropertyName = "rightsFilter";
        
        /// <summary>
        /// Each value field is paired with a HasValue flag that only the property setter sets;
        /// assigning the field directly would leave the flag false, and AddMembers and ToString
        /// would then treat the member as unset.
        /// </summary>
        private List<string> _ConfigurationIds;
        private bool _ConfigurationIdsHasValue;
        private List<string> _Properties;
        private bool _PropertiesHasValue;
        private string _RightsFilter;
        private bool _RightsFilterHasValue;
        
        public ConfigObjectSubscriptionDataContract() : base()
        {
        }
        
        /// <summary>
        /// Reached through ConvertFromJson or a subtype's constructor, with base(json) running
        /// first. Each setter lambda goes through the public property, so whenever SetValue invokes
        /// it the matching flag becomes true. Both list members convert each element with
        /// JsonConverters.ToString.
        /// </summary>
        protected ConfigObjectSubscriptionDataContract(IDictionary<string, object> json) : base(json)
        {
            // Assign data from json
            
            json.SetValue(_ConfigurationIdsPropertyName, v => ConfigurationIds = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.None, "ConfigObjectSubscriptionDataContract");
            
            json.SetValue(_PropertiesPropertyName, v => Properties = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.None, "ConfigObjectSubscriptionDataContract");
            
            json.SetValue(_RightsFilterPropertyName, v => RightsFilter = v, JsonConverters.ToString, JsonBuilderOptions.None, "ConfigObjectSubscriptionDataContract");
        }
        
        public List<string> ConfigurationIds
        {
            get
            {
                return _ConfigurationIds;
            }
            set
            {
                _ConfigurationIds = value;
                _ConfigurationIdsHasValue = true;
            }
        }
        
        public bool ConfigurationIdsHasValue
        {
            get
            {
                return _ConfigurationIdsHasValue;
            }
        }
        
        public List<string> Properties
        {
            get
            {
                return _Properties;
            }
            set
            {
                _Properties = value;
                _PropertiesHasValue = true;
            }
        }
        
        public bool PropertiesHasValue
        {
            get
            {
                return _PropertiesHasValue;
            }
        }
        
        public string RightsFilter
        {
            get
            {
                return _RightsFilter;
            }
            set
            {
                _RightsFilter = value;
                _RightsFilterHasValue = true;
            }
        }
        
        public bool RightsFilterHasValue
        {
            get
            {
                return _RightsFilterHasValue;
            }
        }
        
        /// <summary>
        /// Base members are written first, then the three members of this class in a fixed order,
        /// each with its HasValue flag so the builder gets both the value and whether it was ever
        /// assigned.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            
            builder.AddMember(_ConfigurationIdsPropertyName, _ConfigurationIds, _ConfigurationIdsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            
            builder.AddMember(_PropertiesPropertyName, _Properties, _PropertiesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            
            builder.AddMember(_RightsFilterPropertyName, _RightsFilter, _RightsFilterHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }
        
        /// <summary>
        /// Parses the text into a dictionary and hands it to ConvertFromJson, so subtype dispatch
        /// applies to string input too.
        /// </summary>
        public static ConfigObjectSubscriptionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Example: a payload whose type name was registered as "a" is built by that factory; a
        /// payload with no type name, or with a name never registered, falls through to a plain
        /// instance of this class.
        /// </summary>
        public static ConfigObjectSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null)
            {
                Func<IDictionary<string, object>, ConfigObjectSubscriptionDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            
            return new ConfigObjectSubscriptionDataContract(json);
        }

        /// <summary>
        /// Shared by every call in the process and filled only through RegisterSubtype;
        /// registration must happen before parsing for the factory to be chosen.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ConfigObjectSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ConfigObjectSubscriptionDataContract>>();
        
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ConfigObjectSubscriptionDataContract> factory)
        {
            // Indexer assignment, so registering the same name twice replaces the earlier factory
            // instead of throwing.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Unassigned members print as &lt;not set&gt;; for the two list members the text is the
        /// list's own ToString result, not its items.
        /// </summary>
        public override string ToString()
        {
            return string.Format(@"[ConfigObjectSubscriptionDataContract: ConfigurationIds='{0}', Properties='{1}', RightsFilter='{2}']", _ConfigurationIdsHasValue ? Convert.ToString(_ConfigurationIds) : "<not set>", _PropertiesHasValue ? Convert.ToString(_Properties) : "<not set>", _RightsFilterHasValue ? Convert.ToString(_RightsFilter) : "<not set>");
        }
    }
}
