/*
 * Carries the recording-snippet-created interaction message, which adds a single optional
 * recordingSnippetId string to the base message members. Parsing runs CreateFromJson →
 * ConvertFromJson, which picks a registered subtype factory by the JSON type name or falls back to
 * the protected JSON constructor. Serialising goes through AddMembers, which writes the base
 * members first. The value is paired with a HasValue flag that reading, writing and ToString all
 * consult.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    public class InteractionRecordingSnippetCreatedMessageDataContract : InteractionMessageBaseDataContract
    {
        public InteractionRecordingSnippetCreatedMessageDataContract()
        {
            // Only the parameterless constructor sets the type URN; the JSON constructor does not
            // assign __TypeValue itself.
            __TypeValue = "urn:pelmedex.com:interactions:interactionRecordingSnippetCreatedMessage";
        }

        protected InteractionRecordingSnippetCreatedMessageDataContract(IDictionary<string, Object> json)
            : base(json)
        {
            // The value is assigned through the property setter, which also marks
            // RecordingSnippetIdHasValue.
            json.SetValue(_RecordingSnippetIdPropertyName, v => RecordingSnippetId = v, JsonConverters.ToString, default(JsonBuilderOptions), "InteractionRecordingSnippetCreatedMessageDataContract");
        }

        public string RecordingSnippetId
        {
            get { return _RecordingSnippetId; }
            // Any assignment, including null, marks the value as present, and nothing clears the
            // flag again.
            set
            {
                _RecordingSnippetId = value;
                _RecordingSnippetIdHasValue = true;
            }
        }
        private string _RecordingSnippetId;
        
        public bool RecordingSnippetIdHasValue
        {
            get { return _RecordingSnippetIdHasValue; }
        }
        private bool _RecordingSnippetIdHasValue;

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            
            // The HasValue flag travels with the value, so the builder can tell a never-set id
            // from one set to null.
            builder.AddMember(_RecordingSnippetIdPropertyName, _RecordingSnippetId, _RecordingSnippetIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
        }

        public static InteractionRecordingSnippetCreatedMessageDataContract CreateFromJson(string json)
        {
            var data = JsonParser.ParseObject(json);
            return ConvertFromJson(data);
        }

        public static InteractionRecordingSnippetCreatedMessageDataContract ConvertFromJson(IDictionary<string, Object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, Object>, InteractionRecordingSnippetCreatedMessageDataContract> subtypeFactory;
            // A null or unregistered type name skips the factories and builds this class directly;
            // for example, a type name with no RegisterSubtype entry yields a plain
            // InteractionRecordingSnippetCreatedMessageDataContract.
            if (null != typeName && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new InteractionRecordingSnippetCreatedMessageDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, InteractionRecordingSnippetCreatedMessageDataContract> factory)
        {
            // The indexer replaces any factory already registered under the same name, and the
            // pair is also forwarded to the base class registration.
            InteractionRecordingSnippetCreatedMessageDataContract._SubtypeFactories[typeName] = factory;
            InteractionMessageBaseDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "[InteractionRecordingSnippetCreatedMessageDataContract: RecordingSnippetId='{0}']", _RecordingSnippetIdHasValue ? RecordingSnippetId : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, Object>, InteractionRecordingSnippetCreatedMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, InteractionRecordingSnippetCreatedMessageDataContract>>();

        private const string _RecordingSnippetIdPropertyName = "recordingSnippetId";
    }
}
