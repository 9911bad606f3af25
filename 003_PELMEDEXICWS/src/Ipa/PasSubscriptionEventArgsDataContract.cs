using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;



namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Args that are returned when the PAS run state subscription changes.
    /// </summary>
    public class PasSubscriptionEventArgsDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
    {
        #region ************ Private Fields ************

        /// <summary>
        /// Key for the run state member in both reading and writing.
        /// </summary>
        private const string _RunStatePropertyName = "runState";

        #endregion


        #region ************ Private Static Fields ************

        /// <summary>
        /// Factories for derived event records, kept here in addition to the registry on the
        /// message base class.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PasSubscriptionEventArgsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PasSubscriptionEventArgsDataContract>>();

        #endregion


        #region ************ Private Members ************

        /// <summary>
        /// The run state is read and written through the enum converters for the run state type,
        /// not as a plain number.
        /// </summary>
        private PELMEDEX.ICWS.Ipa.PasRunStateDataContract _RunState;

        private bool _RunStateHasValue;

        #endregion


        #region ************ Constructors ************

        /// <summary>
        /// Initializes a new instance of the PasSubscriptionEventArgsDataContract class
        /// </summary>
        public PasSubscriptionEventArgsDataContract()
        {
            // Only the parameterless constructor stamps this type value, so a new record created
            // in code carries its message type when written; a record built from JSON gets its
            // type value from the base constructor instead.
            __TypeValue = "urn:pelmedex.com:ipa:pasSubscriptionEventArgs";
        }

        /// <summary>
        /// Initializes a new instance of the PasSubscriptionEventArgsDataContract class
        /// </summary>
        /// <param name="json">A JSON blob that contains the data</param>
        protected PasSubscriptionEventArgsDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            (json).SetValue(_RunStatePropertyName, value => RunState = value, PELMEDEX.ICWS.Ipa.JsonSerializedEnumConverters.ToPasRunStateDataContract, JsonBuilderOptions.IncludeWhenNull, "PasSubscriptionEventArgsDataContract");
        }

        #endregion


        #region ************ Public Properties ************

        /// <summary>
        /// Setting the run state marks it as set, even when the converter produced a default value.
        /// </summary>
        public PELMEDEX.ICWS.Ipa.PasRunStateDataContract RunState
        {
            get { return _RunState; }
            set
            {
                _RunState = value;
                _RunStateHasValue = true;
            }
        }

        public bool RunStateHasValue
        {
            get { return _RunStateHasValue; }
        }

        #endregion


        #region ************ Protected Methods ************

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Serialize turns the run state back into its JSON form; base message members are
            // written first.
            builder.AddMember(_RunStatePropertyName, _RunState, _RunStateHasValue, JsonBuilderOptions.IncludeWhenNull, PELMEDEX.ICWS.Ipa.JsonSerializedEnumConverters.Serialize);
        }

        #endregion


        #region ************ Public Static Methods ************

        /// <summary>
        /// Creates a PasSubscriptionEventArgsDataContract object from a JSON blob
        /// </summary>
        /// <param name="json">The JSON blob that represents a JSON object</param>
        /// <returns>The data contract object</returns>
        public static new PasSubscriptionEventArgsDataContract CreateFromJson(string json)
        {
            // The parsed JSON must be an object, or ParseObject throws.
            return PasSubscriptionEventArgsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to a PasSubscriptionEventArgsDataContract object
        /// </summary>
        /// <param name="json">The JSON dictionary that contains the data</param>
        /// <returns>The data contract object</returns>
        public static new PasSubscriptionEventArgsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Only factories registered on this class are checked here; an unmatched type name
            // yields the base event record.
            Func<IDictionary<string, object>, PasSubscriptionEventArgsDataContract> factory;
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new PasSubscriptionEventArgsDataContract(json);
        }

        /// <summary>
        /// Registers a factory for subtypes of PasSubscriptionEventArgsDataContract.
        /// </summary>
        /// <param name="typeName">The __type of PasSubscriptionEventArgsDataContract that this factory will return</param>
        /// <param name="factory">
        /// The factory that will create a PasSubscriptionEventArgsDataContract object given a JSON blob
        /// </param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PasSubscriptionEventArgsDataContract> factory)
        {
            // Stored in both registries so the factory is found whether the JSON is read as this
            // event type or as a general message.
            _SubtypeFactories[typeName] = factory;
            // The factory is passed to the base registry as-is, which works because a factory
            // returning this type also returns a message.
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }

        #endregion


        #region ************ Object.ToString() Override ************

        /// <summary>
        /// Overrides Object.ToString
        /// </summary>
        /// <returns>A string that includes all properties on the object and their values</returns>
        public override string ToString()
        {
            // An unset run state prints as "<not set>".
            return string.Format("[PasSubscriptionEventArgsDataContract: RunState='{0}']", ((_RunStateHasValue ? Convert.ToString(_RunState) : "<not set>")));
        }

        #endregion

    }
}
