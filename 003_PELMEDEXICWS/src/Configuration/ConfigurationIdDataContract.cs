/*
 * Holds a reference to a configuration object (an id, a display name and a URI) and implements
 * IConfigurationId over those values. Each member is optional, and its setter records that it was
 * assigned. The JSON constructor assigns through those setters, and AddMembers writes the values
 * back with the recorded flags. ConvertFromJson uses the payload's type name to choose between a
 * registered subtype factory and this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration
{
    public class ConfigurationIdDataContract:DataContractBase, IConfigurationId
    {
        private const string _IdPropertyName = "id";
        private const string _DisplayNamePropertyName = "displayName";
        private const string _UriPropertyName = "uri";
        
        private string _Id;
        private bool _IdHasValue;
        private string _DisplayName;
        private bool _DisplayNameHasValue;
        /// <summary>
        /// Kept as a System.Uri rather than a string, so the JSON constructor converts it with
        /// JsonConverters.ToUri and AddMembers writes it with JsonBuilder.SerializeUri.
        /// </summary>
        private Uri _Uri;
        private bool _UriHasValue;
        
        public ConfigurationIdDataContract() : base()
        {
        }
        
        /// <summary>
        /// Id is read with JsonBuilderOptions.None, while DisplayName and Uri use
        /// DoNotChangeReferenceValues. AddMembers passes the same option per member, so a change on
        /// one side should be mirrored on the other.
        /// </summary>
        protected ConfigurationIdDataContract(IDictionary<string, object> json) : base(json)
        {
            // Assign data from json
            
            json.SetValue(_IdPropertyName, v => Id = v, JsonConverters.ToString, JsonBuilderOptions.None, "ConfigurationIdDataContract");
            
            json.SetValue(_DisplayNamePropertyName, v => DisplayName = v, JsonConverters.ToString, JsonBuilderOptions.DoNotChangeReferenceValues, "ConfigurationIdDataContract");
            
            json.SetValue(_UriPropertyName, v => Uri = v, JsonConverters.ToUri, JsonBuilderOptions.DoNotChangeReferenceValues, "ConfigurationIdDataContract");
        }
        
        /// <summary>
        /// Setting any value, null included, makes IdHasValue true, and nothing clears the flag
        /// afterwards.
        /// </summary>
        public string Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
                _IdHasValue = true;
            }
        }
        
        public bool IdHasValue
        {
            get
            {
                return _IdHasValue;
            }
        }
        
        public string DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                _DisplayName = value;
                _DisplayNameHasValue = true;
            }
        }
        
        public bool DisplayNameHasValue
        {
            get
            {
                return _DisplayNameHasValue;
            }
        }
        
        public Uri Uri
        {
            get
            {
                return _Uri;
            }
            set
            {
                _Uri = value;
                _UriHasValue = true;
            }
        }
        
        public bool UriHasValue
        {
            get
            {
                return _UriHasValue;
            }
        }
        
        /// <summary>
        /// Members are written as id, displayName, uri after the base members.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            
            builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.DoNotChangeReferenceValues, JsonBuilder.SerializeString);
            
            builder.AddMember(_UriPropertyName, _Uri, _UriHasValue, JsonBuilderOptions.DoNotChangeReferenceValues, JsonBuilder.SerializeUri);
        }
        
        public static ConfigurationIdDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Example: with nothing registered, every payload becomes a plain
        /// ConfigurationIdDataContract; after RegisterSubtype("t", f), a payload whose type name is
        /// "t" is built by f instead.
        /// </summary>
        public static ConfigurationIdDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null)
            {
                Func<IDictionary<string, object>, ConfigurationIdDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            
            return new ConfigurationIdDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, ConfigurationIdDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ConfigurationIdDataContract>>();
        
        /// <summary>
        /// The registry is static and shared; the last factory registered for a name wins.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ConfigurationIdDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// An assigned null prints as empty quotes, while an unassigned member prints &lt;not
        /// set&gt;.
        /// </summary>
        public override string ToString()
        {
            return string.Format(@"[ConfigurationIdDataContract: Id='{0}', DisplayName='{1}', Uri='{2}']", _IdHasValue ? Convert.ToString(_Id) : "<not set>", _DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>", _UriHasValue ? Convert.ToString(_Uri) : "<not set>");
        }
    }
}
