using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// A mailbox field type definition carrying optional initial values and validation rules; each
    /// property tracks separately whether it was ever set, so an unset member is left out of the
    /// JSON rather than written as null.
    /// </summary>
    public class MailboxTypeDefDataContract : BaseTypeDefDataContract, ISpgInitialValuesForMailbox
    {
        private const string _InitialValuesPropertyName = @"initialValues";
        private const string _RulesPropertyName = @"rules";
        #pragma warning disable 1591
        /// <summary>
        /// Assigning any value, including null, marks the property as set, so it will be
        /// serialized; only a never-assigned property stays absent.
        /// </summary>
        public List<MailboxValueDataContract> InitialValues
        {
            get
            {
                return _InitialValues;
            }
            set
            {
                _InitialValues = value;
                _InitialValuesHasValue = true;
            }
        }
        public bool InitialValuesHasValue
        {
            get
            {
                return _InitialValuesHasValue;
            }
        }
        public MailboxDataValidationRulesDataContract Rules
        {
            get
            {
                return _Rules;
            }
            set
            {
                _Rules = value;
                _RulesHasValue = true;
            }
        }
        public bool RulesHasValue
        {
            get
            {
                return _RulesHasValue;
            }
        }
        #pragma warning restore 1591
        /// <summary>
        /// The default constructor.
        /// </summary>
        public MailboxTypeDefDataContract():base()
        {
            // The `__type` name this class writes, which lets a reader of the base type dispatch
            // the JSON back to this class.
            __TypeValue = @"urn:pelmedex.com:ipa:mailboxTypeDef";
        }
        /// <summary>
        /// Initializes an instance of this class from a parsed JSON dictionary.
        /// </summary>
        protected MailboxTypeDefDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // AllowEmpty lets an empty initial-values array be accepted rather than skipped; each
            // element is parsed through the element type's own ConvertFromJson, so registered
            // element subtypes are honored.
            json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, o => o.ToList(o0 => o0.ToObject(MailboxValueDataContract.ConvertFromJson)), JsonBuilderOptions.AllowEmpty, @"MailboxTypeDefDataContract");
            json.SetValue(_RulesPropertyName, v => Rules = v, o => o.ToObject(MailboxDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.AllowEmpty, @"MailboxTypeDefDataContract");
        }
        /// <summary>
        /// Add member properties to the JSON builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first, so any members the base class adds come before this
            // class's own in the output.
            base.AddMembers(builder);
            // The list is serialized element by element, and AllowEmpty keeps an empty list in the
            // output as an empty array.
            builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.AllowEmpty, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.AllowEmpty, JsonBuilder.SerializeDataContract);
        }
        /// <summary>
        /// The factory method to parse a JSON string.
        /// </summary>
        /// <param name="json">The JSON string to parse.</param>
        /// <returns>The hydrated object.</returns>
        public static MailboxTypeDefDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// The factory method to convert JSON dictionary to an object.
        /// </summary>
        /// <param name="json">The JSON dictionary to convert.</param>
        /// <returns>The hydrated object.</returns>
        public static new MailboxTypeDefDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing `__type`, or one with no registered factory, falls back to this class, so
            // unknown subtypes still parse as the plain mailbox type.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, MailboxTypeDefDataContract> factory;

            // the dictionary is not a subtype, so parse it as requested
            if (typeName == null || !_SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return new MailboxTypeDefDataContract(json);
            }

            // the dictionary is a subtype, so pass it to the registered factory method
            return factory(json);
        }
        /// <summary>
        /// Register a known subtype constructor for parsing.
        /// </summary>
        /// <param name="typeName">The known `__type` name</param>
        /// <param name="factory">The factory callback accepting a dictionary and returning a subtype.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MailboxTypeDefDataContract> factory)
        {
            // store the factory for its own future use
            _SubtypeFactories[typeName] = factory;

            // register every type's factory for our use
            BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// Output the values of the properties on this object.
        /// </summary>
        public override string ToString()
        {
            // Set-but-null values print as empty inside the quotes, unlike unset ones, which print
            // as "<not set>".
            return String.Format(@"[MailboxTypeDefDataContract: InitialValues='{0}', Rules='{1}']", _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
        }
        #region private fields
        private List<MailboxValueDataContract> _InitialValues;
        private bool _InitialValuesHasValue;
        private MailboxDataValidationRulesDataContract _Rules;
        private bool _RulesHasValue;
        /// <summary>
        /// Shared across all instances and not synchronized, so subtypes should be registered
        /// before parsing starts on other threads.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, MailboxTypeDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MailboxTypeDefDataContract>>();
        #endregion
    }
}
