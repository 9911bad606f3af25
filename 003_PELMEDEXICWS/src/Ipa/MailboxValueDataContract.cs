using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// A single mailbox value with a value string and a type string, each tracked as set or unset
    /// independently.
    /// </summary>
    public class MailboxValueDataContract : DataContractBase
    {
        private const string _ValPropertyName = @"val";
        private const string _TypePropertyName = @"type";
        #pragma warning disable 1591
        /// <summary>
        /// Setting the property, even to null, marks it for output; there is no way to unset it
        /// again.
        /// </summary>
        public string Val
        {
            get
            {
                return _Val;
            }
            set
            {
                _Val = value;
                _ValHasValue = true;
            }
        }
        public bool ValHasValue
        {
            get
            {
                return _ValHasValue;
            }
        }
        public string Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                _TypeHasValue = true;
            }
        }
        public bool TypeHasValue
        {
            get
            {
                return _TypeHasValue;
            }
        }
        #pragma warning restore 1591
        /// <summary>
        /// The default constructor.
        /// </summary>
        public MailboxValueDataContract():base()
        {
        }
        /// <summary>
        /// Initializes an instance of this class from a parsed JSON dictionary.
        /// </summary>
        protected MailboxValueDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // With JsonBuilderOptions.None, unlike the AllowEmpty members elsewhere, an empty
            // value is not taken as set.
            json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.None, @"MailboxValueDataContract");
            json.SetValue(_TypePropertyName, v => Type = v, JsonConverters.ToString, JsonBuilderOptions.None, @"MailboxValueDataContract");
        }
        /// <summary>
        /// Add member properties to the JSON builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Only members that have been assigned are written, so a round-tripped object keeps
            // its original shape.
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_TypePropertyName, _Type, _TypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }
        /// <summary>
        /// The factory method to parse a JSON string.
        /// </summary>
        /// <param name="json">The JSON string to parse.</param>
        /// <returns>The hydrated object.</returns>
        public static MailboxValueDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// The factory method to convert JSON dictionary to an object.
        /// </summary>
        /// <param name="json">The JSON dictionary to convert.</param>
        /// <returns>The hydrated object.</returns>
        public static new MailboxValueDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Dispatch on `__type`: with no name or no registered factory, the plain class is
            // built from the same dictionary.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, MailboxValueDataContract> factory;

            // the dictionary is not a subtype, so parse it as requested
            if (typeName == null || !_SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return new MailboxValueDataContract(json);
            }

            // the dictionary is a subtype, so pass it to the registered factory method
            return factory(json);
        }
        /// <summary>
        /// Register a known subtype constructor for parsing.
        /// </summary>
        /// <param name="typeName">The known `__type` name</param>
        /// <param name="factory">The factory callback accepting a dictionary and returning a subtype.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MailboxValueDataContract> factory)
        {
            // store the factory for its own future use
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Output the values of the properties on this object.
        /// </summary>
        public override string ToString()
        {
            // Unset values show as "<not set>", so absent and assigned-null values can be told
            // apart in logs.
            return String.Format(@"[MailboxValueDataContract: Val='{0}', Type='{1}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>", _TypeHasValue ? Convert.ToString(_Type) : "<not set>");
        }
        #region private fields
        private string _Val;
        private bool _ValHasValue;
        private string _Type;
        private bool _TypeHasValue;
        /// <summary>
        /// Registration only adds to this class's own table; parsing through a parent type does not
        /// see these subtypes.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, MailboxValueDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MailboxValueDataContract>>();
        #endregion
    }
}
