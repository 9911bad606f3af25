/*
 * Enums for e-mail body, response, type and signature choices; only the signature status carries
 * [Flags] and has bit values.
 */
using System;

namespace PELMEDEX.ICWS.Interactions.Email
{
    public enum BodyTypeDataContract
    {
        Text, //BODY_TYPE_TEXT
        Html, //BODY_TYPE_HTML
    }

    public enum EmailResponseAttachmentsDataContract
    {
        None, //RESPONSE_ATTACHMENTS_NONE = 0
        Inline, //RESPONSE_ATTACHMENTS_INLINE = 1
        All, //RESPONSE_ATTACHMENTS_ALL = 2
    }

    public enum EmailResponseTypeDataContract
    {
        Reply, //EMAIL_RESPONSE_TYPE_REPLY
        ReplyAll, //EMAIL_RESPONSE_TYPE_REPLY_ALL
        Forward, //EMAIL_RESPONSE_TYPE_FORWARD
    }

    [Flags]
    public enum EmailSignatureStatusDataContract
    {
        /// <summary>
        /// OK is 0, so HasFlag(OK) is true for every value, and success is tested with value == OK.
        /// Bits 8 through 64 are unused, which leaves Unknown alone at 128.
        /// </summary>
        OK = 0, //SIGNATURE_STATUS_OK
        MessageModified = (1 << 0), //SIGNATURE_STATUS_MESSAGE_MODIFIED
        CertificateNotTrusted = (1 << 1), //SIGNATURE_STATUS_CERTIFICATE_NOT_TRUSTED
        EmailHeaderMismatch = (1 << 2), //SIGNATURE_STATUS_EMAIL_HEADER_MISMATCH
        Unknown = (1 << 7), //SIGNATURE_STATUS_OTHER_ERROR
    }

    public enum EmailTypeDataContract
    {
        /// <summary>
        /// Reply, ReplyAll and Forward sit at 2, 3 and 4 here, two higher than in
        /// EmailResponseTypeDataContract, so convert between them by name.
        /// </summary>
        None, //EMAIL_TYPE_NONE
        New, //EMAIL_TYPE_NEW
        Reply, //EMAIL_TYPE_REPLY
        ReplyAll, //EMAIL_TYPE_REPLY_ALL
        Forward, //EMAIL_TYPE_FORWARD
    }
}
