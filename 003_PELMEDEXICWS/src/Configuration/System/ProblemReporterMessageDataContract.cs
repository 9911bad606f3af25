/*
 * Wraps a single problem-reporter contract in a message that can be read from and written to JSON.
 * A parsed dictionary enters through CreateFromJson or ConvertFromJson. These either hand it to a
 * registered subtype factory or build this class, whose protected constructor copies the
 * problemReporter key into the property. AddMembers writes the value back under the same key after
 * the base members. The property setter and its HasValue flag change together, so a value assigned
 * even as null still counts as set.
 */
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.System
{
    			/// <summary>
    /// A message that contains information about the problem reporter.
    /// </summary>
    public class ProblemReporterMessageDataContract : MessageDataContract
    {
        /// <summary>
        /// New instances stamp the message type URN here, while the JSON constructor leaves that to
        /// the base constructor that receives the dictionary.
        /// </summary>
        public ProblemReporterMessageDataContract()
        {
            __TypeValue = "urn:pelmedex.com:configuration.system:problemReporterMessage";
        }
				protected ProblemReporterMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // The nested object is converted by passing
            // ProblemReporterDataContract.ConvertFromJson to ToObject, rather than being read as a
            // scalar value.
            json.SetValue(
                _ProblemReporterPropertyName,
                delegate(ProblemReporterDataContract v) { ProblemReporter = v; },
                o0 => JsonConverters.ToObject<ProblemReporterDataContract>(o0, ProblemReporterDataContract.ConvertFromJson),
                contractName: "ProblemReporterMessageDataContract"
            );
        }
				/// <summary>
        /// Contains information about the problem reporter.
        /// </summary>
        public ProblemReporterDataContract ProblemReporter
        {
            get
            {
                return _ProblemReporter;
            }
            set
            {
                _ProblemReporter = value;
                _ProblemReporterHasValue = true;
            }
        }
        /// <summary>
        /// Tests whether the <c>ProblemReporter</c> property has been set
        /// </summary>
        public bool ProblemReporterHasValue { get { return _ProblemReporterHasValue; } }
        /// <summary>
        /// Base members are written first, then problemReporter. The HasValue flag goes with the
        /// value so a member that was never assigned can be told apart from one set to null.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ProblemReporterPropertyName, _ProblemReporter, _ProblemReporterHasValue, serializer: JsonBuilder.SerializeDataContract);
        }
        public static ProblemReporterMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Dispatches on the JSON type name. If the name is present and registered, the matching
        /// factory builds the object. A missing or unregistered name falls back to constructing
        /// this class directly.
        /// </summary>
        public static ProblemReporterMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ProblemReporterMessageDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ProblemReporterMessageDataContract(json);
        }
        static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ProblemReporterMessageDataContract>> _SubtypeFactories
            = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ProblemReporterMessageDataContract>>();
        /// <summary>
        /// Registering the same name twice replaces the earlier factory, because the indexer
        /// overwrites. The same factory is also passed to MessageDataContract.RegisterSubtype under
        /// the same name.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ProblemReporterMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            MessageDataContract.RegisterSubtype(typeName, factory);
        }
        public override string ToString()
        {
            return string.Format(
                "[ProblemReporterMessageDataContract: ProblemReporter='{0}']",
                _ProblemReporterHasValue ? global::System.Convert.ToString(_ProblemReporter) : "<not set>"
            );
        }
        /// <summary>
        /// This JSON key is used both when reading in the constructor and when writing in
        /// AddMembers.
        /// </summary>
        private const string _ProblemReporterPropertyName = "problemReporter";
        private ProblemReporterDataContract _ProblemReporter;
        private bool _ProblemReporterHasValue = false;
    }
}
