/*
 * Holds the parameters for playing a wav file: one optional string, file. CreateFromJson parses
 * the text, and ConvertFromJson picks a registered subtype factory by the JSON type name or falls
 * back to the protected JSON constructor. AddMembers then writes the base members followed by
 * file. FileHasValue, raised by the setter, travels with the value into AddMember and picks the
 * placeholder in ToString.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    public class PlayWavParametersDataContract : DataContractBase
    {
        public PlayWavParametersDataContract()
        {
        }

        protected PlayWavParametersDataContract(IDictionary<string, Object> json)
            : base(json)
        {
            // Reading goes through the File setter, so a parsed value also sets FileHasValue.
            json.SetValue(_FilePropertyName, v => File = v, JsonConverters.ToString, default(JsonBuilderOptions), "PlayWavParametersDataContract");
        }

        public string File
        {
            get { return _File; }
            // Null counts as a value: File = null sets FileHasValue, and ToString then prints
            // File=''.
            set
            {
                _File = value;
                _FileHasValue = true;
            }
        }
        private string _File;
        
        public bool FileHasValue
        {
            get { return _FileHasValue; }
        }
        private bool _FileHasValue;

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            
            builder.AddMember(_FilePropertyName, _File, _FileHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
        }

        public static PlayWavParametersDataContract CreateFromJson(string json)
        {
            var data = JsonParser.ParseObject(json);
            return ConvertFromJson(data);
        }

        public static PlayWavParametersDataContract ConvertFromJson(IDictionary<string, Object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, Object>, PlayWavParametersDataContract> subtypeFactory;
            // With no type name or no registered factory, a plain PlayWavParametersDataContract is
            // built.
            if (null != typeName && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new PlayWavParametersDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, PlayWavParametersDataContract> factory)
        {
            // Later registrations under the same name replace earlier ones.
            PlayWavParametersDataContract._SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "[PlayWavParametersDataContract: File='{0}']", _FileHasValue ? File : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, Object>, PlayWavParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, PlayWavParametersDataContract>>();

        /// <summary>
        /// This JSON member name is shared by the read in the constructor and the write in
        /// AddMembers.
        /// </summary>
        private const string _FilePropertyName = "file";
    }
}
