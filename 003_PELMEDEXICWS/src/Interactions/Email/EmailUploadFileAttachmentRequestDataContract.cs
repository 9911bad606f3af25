using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
    /// <summary>
    /// A data transfer object used to initiate a file upload on the server for a file attachment.
    /// </summary>

    public class EmailUploadFileAttachmentRequestDataContract
        : DataContractBase
    {
        /// <summary>
        /// Request fields are optional in this contract; a field that is never assigned is left out
        /// of the request body.
        /// </summary>
        private const string _UploadFileNamePropertyName = @"uploadFileName";

        private const string _IsInlineAttachmentPropertyName = @"isInlineAttachment";

        /// <summary>
        /// Gets or sets UploadFileName.
        /// </summary>

        public string UploadFileName
        {
            get
            {
                return _UploadFileName;
            }

            set
            {
                _UploadFileName = value;
                // Setting the name, even to null, marks it as present and causes it to be sent.
                _UploadFileNameHasValue = true;
            }
        }

        private string _UploadFileName;

        private bool _UploadFileNameHasValue;

        /// <summary>
        /// Gets a value indicating whether the <see cref="UploadFileName"/> has been set.
        /// </summary>

        public bool UploadFileNameHasValue
        {
            get
            {
                return _UploadFileNameHasValue;
            }
        }

        /// <summary>
        /// Gets or sets IsInlineAttachment.
        /// </summary>

        public bool IsInlineAttachment
        {
            get
            {
                return _IsInlineAttachment;
            }

            set
            {
                _IsInlineAttachment = value;
                // A bool cannot signal absence, so the flag separates an explicit false from a
                // field never assigned.
                _IsInlineAttachmentHasValue = true;
            }
        }

        private bool _IsInlineAttachment;

        private bool _IsInlineAttachmentHasValue;

        /// <summary>
        /// Gets a value indicating whether the <see cref="IsInlineAttachment"/> has been set.
        /// </summary>

        public bool IsInlineAttachmentHasValue
        {
            get
            {
                return _IsInlineAttachmentHasValue;
            }
        }

        #region DataContractBase Implementation

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailUploadFileAttachmentRequestDataContract"/> class.
        /// </summary>

        public EmailUploadFileAttachmentRequestDataContract()
        {
        }

        #endregion

        #region Subtype Support

        /// <summary>
        /// Subtype factories keyed by JSON type name; a repeat registration replaces the earlier
        /// one.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailUploadFileAttachmentRequestDataContract>> _SubtypeFactories
                    = new Dictionary<string, Func<IDictionary<string, object>, EmailUploadFileAttachmentRequestDataContract>>();

        #endregion


        protected EmailUploadFileAttachmentRequestDataContract(IDictionary<string, object> json)
        : base(json)
        {
            // Absent keys leave the field and its flag untouched, so HasValue mirrors whether the
            // key appeared.
            json.SetValue(_UploadFileNamePropertyName, v => UploadFileName = v, JsonConverters.ToString, JsonBuilderOptions.Required, nameof(EmailUploadFileAttachmentRequestDataContract));
            // A missing key leaves IsInlineAttachment false with its flag unset, unlike an
            // explicit false.
            json.SetValue(_IsInlineAttachmentPropertyName, v => IsInlineAttachment = v, JsonConverters.ToBoolean, JsonBuilderOptions.Required, nameof(EmailUploadFileAttachmentRequestDataContract));
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_UploadFileNamePropertyName, _UploadFileName, _UploadFileNameHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            // With the flag unset, the boolean is omitted rather than written as false.
            builder.AddMember(_IsInlineAttachmentPropertyName, _IsInlineAttachment, _IsInlineAttachmentHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Parses the specified JSON Text into an instance of the <see cref="EmailUploadFileAttachmentRequestDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Text to parse into an instance of the <see cref="EmailUploadFileAttachmentRequestDataContract" />.</param>
        /// <returns>
        /// The <see cref="EmailUploadFileAttachmentRequestDataContract"/> instance.
        /// </returns>

        public static EmailUploadFileAttachmentRequestDataContract CreateFromJson(string json)
        {
            // Throws if the JSON root is not an object, because ParseObject only returns a
            // dictionary.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the specified JSON Dictionary into an instance of the <see cref="EmailUploadFileAttachmentRequestDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Dictionary to convert into an instance of the <see cref="EmailUploadFileAttachmentRequestDataContract" />.</param>
        /// <returns>
        /// The <see cref="EmailUploadFileAttachmentRequestDataContract" /> instance.
        /// </returns>

        public static EmailUploadFileAttachmentRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, EmailUploadFileAttachmentRequestDataContract> factory;
            // Falls back to this class when no type name is given or none is registered under it.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new EmailUploadFileAttachmentRequestDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailUploadFileAttachmentRequestDataContract> factory)
        {
            // Registration is local only; this contract has no parent registry to forward to.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>

        public override string ToString()
        {
            // "<not set>" marks an unassigned field, separate from an assigned false or null.
            return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, @"[EmailUploadFileAttachmentRequestDataContract: UploadFileName='{0}', IsInlineAttachment='{1}']", (_UploadFileNameHasValue ? Convert.ToString(_UploadFileName) : @"<not set>"), (_IsInlineAttachmentHasValue ? Convert.ToString(_IsInlineAttachment) : @"<not set>"));
        }
    }
}
