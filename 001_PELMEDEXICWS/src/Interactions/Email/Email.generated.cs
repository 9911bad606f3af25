/*
 * Enumerates email body formats, which attachments a response includes, response and message
 * types, and signature check results.
 */
namespace PELMEDEX.ICWS.Interactions.Email {
    public enum BodyTypeDataContract {
        Text = 0,
        Html = 1,
    }
    public enum EmailResponseAttachmentsDataContract {
        None = 0,
        Inline = 1,
        All = 2,
    }
    public enum EmailResponseTypeDataContract {
        Reply = 0,
        ReplyAll = 1,
        Forward = 2,
    }
    /// <summary>
    /// With Flags, problems combine bitwise, e.g. MessageModified | EmailHeaderMismatch = 5, and OK
    /// is 0, meaning no bit is set.
    /// </summary>
    [System.FlagsAttribute()]
    public enum EmailSignatureStatusDataContract {
        OK = 0,
        MessageModified = 1,
        CertificateNotTrusted = 2,
        EmailHeaderMismatch = 4,
        Unknown = 128,
    }
    public enum EmailTypeDataContract {
        None = 0,
        New = 1,
        Reply = 2,
        ReplyAll = 3,
        Forward = 4,
    }
}
