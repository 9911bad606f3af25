using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// The message for the default user being changed.
    /// </summary>
    public class DefaultUserMessageDataContract : MessageDataContract
    {
        private const string _DefaultUserPropertyName = "defaultUser";
        private DefaultUserDataContract _DefaultUser;
        private bool _DefaultUserHasValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultUserMessageDataContract"/> class.
        /// </summary>
        public DefaultUserMessageDataContract()
            : base()
        {
            // Every instance built with this constructor carries this type URN, so a subtype
            // constructor that chains here has to assign its own value after this call to be told
            // apart.
            __TypeValue = "urn:pelmedex.com:configuration.people:defaultUserMessage";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultUserMessageDataContract"/> class from the specified
        /// JSON <see cref="global::System.Collections.Generic.IDictionary{String, Object}">Dictionary</see>.
        /// </summary>
        /// <param name="json">A JSON <see cref="global::System.Collections.Generic.IDictionary{String, Object}">Dictionary</see>
        /// from which to create a new <see cref="DefaultUserMessageDataContract"/> object.</param>
        protected DefaultUserMessageDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each member converts through the DefaultUserDataContract.ConvertFromJson dispatcher,
            // so a nested type name registered there yields the subtype. The last argument names
            // this class for the converter.
            json.SetValue(_DefaultUserPropertyName, v => DefaultUser = v, o0 => JsonConverters.ToObject<DefaultUserDataContract>(o0, DefaultUserDataContract.ConvertFromJson), JsonBuilderOptions.None, "DefaultUserMessageDataContract");
        }

        /// <summary>
        /// Gets or sets the value of the DefaultUser property.
        /// </summary>
        public DefaultUserDataContract DefaultUser
        {
            // Returns null both when nothing was assigned and when null was assigned. Check
            // DefaultUserHasValue to tell these apart.
            get { return _DefaultUser; }
            set
            {
                // Assigning null still marks the property as set, and it is then sent as a set
                // member. Nothing clears the flag once it is raised.
                _DefaultUser = value;
                _DefaultUserHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the DefaultUser property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool DefaultUserHasValue { get { return _DefaultUserHasValue; } }

        /// <summary>
        /// Serialize the current object to JSON members
        /// </summary>
        /// <param name="builder">JSON object build to which to add the members</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members go first so they come before this class's members in the built
            // object.
            base.AddMembers(builder);
            builder.AddMember
            (
                _DefaultUserPropertyName,
                _DefaultUser,
                _DefaultUserHasValue,
                JsonBuilderOptions.None,
                JsonBuilder.SerializeDataContract
            );
        }

        /// <summary>
        /// Creates a new instance of the <see cref="DefaultUserMessageDataContract"/> class from the specifed JSON string.
        /// </summary>
        /// <param name="json">The JSON RFC 4627 string from which to create the object.</param>
        /// <returns>A new <see cref="DefaultUserMessageDataContract"/> object.</returns>
        public static DefaultUserMessageDataContract CreateFromJson(String json) { return ConvertFromJson(JsonParser.ParseObject(json)); }

        /// <summary>
        /// Convert a JSON Dictionary into a new instance of the <see cref="DefaultUserMessageDataContract"/> class.
        /// </summary>
        /// <param name="json">A JSON <see cref="global::System.Collections.Generic.IDictionary{String, Object}">Dictionary</see>
        /// from which to create a new instance of the <see cref="DefaultUserMessageDataContract"/> object</param>
        /// <returns>A new <see cref="DefaultUserMessageDataContract"/> object</returns>
        public static DefaultUserMessageDataContract ConvertFromJson(IDictionary<String, object> json)
        {
            String typeName;
            Func<IDictionary<string, object>, DefaultUserMessageDataContract> factory;
            // A type name that is missing or not registered falls back to this class, so unknown
            // subtypes are still read as plain DefaultUserMessageDataContract objects.
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new DefaultUserMessageDataContract(json);
        }


        /// <summary>
        /// Register a subtype with a factory method to be called from this base datacontract type.
        /// <note>
        /// This method is for internal use only.
        /// </note>
        /// </summary>
        /// <param name="typeName">The value of the <see cref="MessageDataContract.__Type"/> member for this subtype.</param>
        /// <param name="factory">The factory method that creates a new instance of this subtype by calling its JSON constructor.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DefaultUserMessageDataContract> factory)
        {
            // Registering a name twice replaces the earlier factory rather than failing.
            _SubtypeFactories[typeName] = factory;
            // This also registers with MessageDataContract, so converting through the base message
            // type can reach this subtype too. The other contracts here register only locally.
            MessageDataContract.RegisterSubtype(typeName, factory);
        }

        private static readonly Dictionary<String, Func<IDictionary<String, object>, DefaultUserMessageDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, object>, DefaultUserMessageDataContract>>();

        /// <summary>
        /// Serializes the current <see cref="DefaultUserMessageDataContract"/> object to a string.
        /// </summary>
        /// <returns>The <see cref="DefaultUserMessageDataContract"/> object serialized as a string.</returns>
        public override string ToString()
        {
            // Shows "<not set>" only when the flag is false. A property that was set to null
            // prints as ''.
            return String.Format("[DefaultUserMessageDataContract: DefaultUser='{0}']",
                (_DefaultUserHasValue ? Convert.ToString(_DefaultUser) : "<not set>"));
        }
    }
}
