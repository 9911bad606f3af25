using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

using SubscriptionStateMessageDataContract = PELMEDEX.ICWS.Messaging.SubscriptionStateMessageDataContract;

namespace PELMEDEX.ICWS.Interactions.Email
{
    /// <summary>
    /// Provides details about the state of the <c>Email</c> event subscription.
    /// </summary>

    public class EmailSubscriptionStateMessageDataContract
        : SubscriptionStateMessageDataContract
    {

        #region DataContractBase Implementation

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailSubscriptionStateMessageDataContract" /> class.
        /// </summary>

        public EmailSubscriptionStateMessageDataContract()
        {
            // Only the public constructor stamps the type name; the JSON constructor relies on the
            // base to carry whatever type the input held.
            __TypeValue = @"urn:pelmedex.com:interactions.email:emailSubscriptionStateMessage";
        }

        #endregion

        #region Subtype Support

        /// <summary>
        /// Factories for types derived from this message, keyed by JSON type name; a later
        /// registration under the same name overwrites.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailSubscriptionStateMessageDataContract>> _SubtypeFactories
                    = new Dictionary<string, Func<IDictionary<string, object>, EmailSubscriptionStateMessageDataContract>>();

        #endregion


        /// <summary>
        /// Adds no members of its own; all fields are read by the subscription state base.
        /// </summary>
        protected EmailSubscriptionStateMessageDataContract(IDictionary<string, object> json)
        : base(json)
        {
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Nothing of its own to write, so the output is exactly the base members.
            base.AddMembers(builder);
        }

        /// <summary>
        /// Parses the specified JSON Text into an instance of the <see cref="EmailSubscriptionStateMessageDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Text to parse into an instance of the <see cref="EmailSubscriptionStateMessageDataContract" />.</param>
        /// <returns>
        /// The <see cref="EmailSubscriptionStateMessageDataContract"/> instance.
        /// </returns>

        public static EmailSubscriptionStateMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the specified JSON Dictionary into an instance of the <see cref="EmailSubscriptionStateMessageDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Dictionary to convert into an instance of the <see cref="EmailSubscriptionStateMessageDataContract" />.</param>
        /// <returns>
        /// The <see cref="EmailSubscriptionStateMessageDataContract" /> instance.
        /// </returns>

        public static EmailSubscriptionStateMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, EmailSubscriptionStateMessageDataContract> factory;
            // A null or unknown type name builds this class, so subtype messages not yet
            // registered still parse as the plain message.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new EmailSubscriptionStateMessageDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>

        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailSubscriptionStateMessageDataContract> factory)
        {
            // Registers locally and in the parent registry, so a subtype is found whether parsing
            // starts from this class or from the base message.
            _SubtypeFactories[typeName] = factory;
            SubscriptionStateMessageDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>

        public override string ToString()
        {
            return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, @"[EmailSubscriptionStateMessageDataContract]");
        }
    }
}
