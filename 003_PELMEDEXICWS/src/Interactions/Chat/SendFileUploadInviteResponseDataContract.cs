using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Chat
{
    /// <summary>
    /// Response containing a file upload invitation ID.
    /// </summary>
    public class SendFileUploadInviteResponseDataContract : DataContractBase
    {
        /// <summary>
        /// The JSON member name for the invitation ID.
        /// </summary>
        private const string _InvitationIdPropertyName = "invitationId";

        /// <summary>
        /// An unset Guid holds Guid.Empty, so the flag below is what shows whether an ID was
        /// actually received.
        /// </summary>
        private Guid _InvitationId;
        private bool _InvitationIdHasValue = false;

        /// <summary>
        /// Implementation of default constructor.
        /// </summary>
        public SendFileUploadInviteResponseDataContract()
            :
            base()
        {
        }

        /// <summary>
        /// Constructor given JSON data.
        /// </summary>
        /// <param name="json">JSON object with member properties.</param>
        protected SendFileUploadInviteResponseDataContract(IDictionary<string, object> json)
            :
            base(json)
        {
            // Read through ToGuid; a string that does not parse as a Guid fails during this
            // constructor.
            json.SetValue(_InvitationIdPropertyName, v => this.InvitationId = v, JsonConverters.ToGuid, JsonBuilderOptions.None, "SendFileUploadInviteResponseDataContract");
        }

        /// <summary>
        /// The ID of the invitation.
        /// </summary>
        public Guid InvitationId
        {
            get
            {
                return _InvitationId;
            }
            set
            {
                _InvitationId = value;
                // Assigning Guid.Empty still marks the ID as set.
                _InvitationIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets if InvitationId has been set and has a value.
        /// </summary>
        public bool InvitationIdHasValue
        {
            get
            {
                return _InvitationIdHasValue;
            }
        }

        /// <summary>
        /// Adds the member values of this class to the builder.
        /// </summary>
        /// <param name="builder">JSON builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // An invitation ID that was never set is left out of the JSON rather than sent as an
            // empty Guid.
            builder.AddMember<Guid>(_InvitationIdPropertyName, _InvitationId, _InvitationIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeGuid);
        }

        /// <summary>
        /// Creates a new SendFileUploadInviteResponseDataContract from JSON text.
        /// </summary>
        /// <param name="json">JSON text.</param>
        /// <returns>Populated SendFileUploadInviteResponseDataContract.</returns>
        public static SendFileUploadInviteResponseDataContract CreateFromJson(string json)
        {
            // ParseObject fails unless the parsed JSON is an object.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new SendFileUploadInviteResponseDataContract from pre-parsed JSON data.
        /// </summary>
        /// <param name="json">Pre-parsed JSON data.</param>
        /// <returns>Populated SendFileUploadInviteResponseDataContract.</returns>
        public static SendFileUploadInviteResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SendFileUploadInviteResponseDataContract> factory;
            // Falls back to this class when no factory matches the type name.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new SendFileUploadInviteResponseDataContract(json);
        }

        /// <summary>
        /// A static registry that is mutated without a lock.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SendFileUploadInviteResponseDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, SendFileUploadInviteResponseDataContract>>();

        /// <summary>
        /// Registers a subtype with a factory.
        /// </summary>
        /// <param name="typeName">Type name.</param>
        /// <param name="factory">Factory delegate.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SendFileUploadInviteResponseDataContract> factory)
        {
            // Replaces any factory already registered under the same name.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns the string representation of this object.
        /// </summary>
        /// <returns>String value.</returns>
        public override string ToString()
        {
            // Uses the default Guid format when the ID is set, and "<not set>" otherwise.
            return "[SendFileUploadInviteResponseDataContract: InvitationId=\u0027" + (_InvitationIdHasValue ? Convert.ToString(_InvitationId) : "<not set>") + "\u0027]";
        }
    }
}
