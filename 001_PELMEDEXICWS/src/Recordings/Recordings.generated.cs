/*
 * Enumerates recording metadata: call kind, direction, media type, recording kind, and a bit set
 * of the rights a user holds over a recording.
 */
namespace PELMEDEX.ICWS.Recordings {
    public enum CallTypeDataContract {
        Unknown = 0,
        External = 1,
        Intercom = 2,
        Conference = 3,
    }
    public enum DirectionDataContract {
        Unknown = 0,
        Inbound = 1,
        Outbound = 2,
        Intercom = 3,
    }
    public enum MediaTypeDataContract {
        Unknown = 0,
        Call = 1,
        Chat = 2,
        ChatTranscript = 3,
        Email = 4,
        Screen = 5,
        SocialConversation = 6,
        SocialDirectMessage = 7,
    }
    /// <summary>
    /// Rights are single bits that are tested and combined bitwise, e.g. ReadAccess | CanPlay |
    /// CanEmail = 21. Values skip 256 through 2048, and EncumberedRecording is bit 30, the highest
    /// bit below the sign bit of a 32-bit int.
    /// </summary>
    [System.FlagsAttribute()]
    public enum RecordingRightsDataContract {
        NoRights = 0,
        ReadAccess = 1,
        WriteAccess = 2,
        CanPlay = 4,
        CanExportOrArchive = 8,
        CanEmail = 16,
        CanScore = 32,
        CanViewParticipant = 64,
        CanDeleteRecording = 128,
        CanViewAuditTrail = 4096,
        CanViewScorecards = 8192,
        CanViewCustomAttributes = 16384,
        CanModifyCustomAttributes = 32768,
        CanViewTags = 65536,
        CanModifyTags = 131072,
        CanAddBookmarks = 262144,
        CanViewSignatureComments = 524288,
        CanDeleteScorecards = 1048576,
        CanAssignQuestionnaires = 2097152,
        EncumberedRecording = 1073741824,
    }
    public enum RecordingTypeDataContract {
        Unknown = 0,
        PolicyRelated = 1,
        SnippetRecording = 2,
    }
}
