/*
 * Declares the dialer's enumerations as plain value sets: agent and campaign kinds, script control
 * types and date-time formats, connection state, database command and table kinds, manual call
 * targeting and outcome codes, and a UTC-or-contact time reference. Every member is given an
 * explicit number, so its integer value holds whatever the declaration order.
 */
namespace PELMEDEX.ICWS.Dialer {
    /// <summary>
    /// No member is 0, so default(AgentTypeDataContract), as in an unset field, is 0 and matches
    /// none of these names.
    /// </summary>
    public enum AgentTypeDataContract {
        Regular = 1,
        Finishing = 2,
        Composite = 3,
    }
    /// <summary>
    /// The numbering skips 3, so only 1, 2, 4, 5 and 6 are named, and casting 3 yields an unnamed
    /// value.
    /// </summary>
    public enum BaseScriptDateTimeControlFormatDataContract {
        ShortDate = 1,
        LongDate = 2,
        Time = 4,
        ShortDateWithTime = 5,
        LongDateWithTime = 6,
    }
    public enum BaseScriptPageControlTypeDataContract {
        Text = 0,
        Numeric = 1,
        Radio = 2,
        Listbox = 3,
        DateTime = 4,
    }
    /// <summary>
    /// Values jump from 3 to 8 for Agentless, so 0 and 4 through 7 are unnamed, and 0 is also the
    /// default.
    /// </summary>
    public enum CampaignTypeDataContract {
        Predictive = 1,
        Power = 2,
        Preview = 3,
        Agentless = 8,
    }
    public enum ConnectionStateDataContract {
        None = 0,
        Up = 1,
        Down = 2,
    }
    public enum DbCommandTypeDataContract {
        EDBCommandType_Create = 0,
        EDBCommandType_Insert = 1,
        EDBCommandType_Update = 2,
        EDBCommandType_Delete = 3,
        EDBCommandType_Select = 4,
        EDBCommandType_Drop = 5,
    }
    /// <summary>
    /// Each member is a distinct power of two from 1 to 32768, so a bitwise OR of members yields a
    /// unique value, e.g. CallList | CallHistory = 3. There is no Flags attribute, so ToString
    /// prints that value as 3.
    /// </summary>
    public enum DbTableTypeDataContract {
        CallList = 1,
        CallHistory = 2,
        AgentStat = 4,
        CallSchedule = 8,
        Audit = 16,
        Recycle = 32,
        PhoneNumberDetail = 64,
        Version = 128,
        JIT = 256,
        CampaignStat = 512,
        Upload = 1024,
        UploadIds = 2048,
        PenetrationRange = 4096,
        PenetrationData = 8192,
        PenetrationCallsCompleted = 16384,
        DNCMetaDataTable = 32768,
    }
    public enum ManualCallNumberTypeDataContract {
        Unknown = 0,
        ContactColumnName = 1,
        ContactColumnId = 2,
        PhoneNumber = 3,
    }
    public enum ManualOutboundCallStatusDataContract {
        Unknown = 0,
        None = 1,
        InvalidCampaign = 2,
        InvalidAgent = 3,
        InternalError = 4,
        AgentNotIdle = 5,
        ContactNotFound = 6,
        ContactUncallable = 7,
        ContactBlocked = 8,
        PlaceCallFailed = 9,
        InvalidPhoneNumber = 10,
        CallBlocked = 11,
        CallPlaced = 12,
        CallComplete = 13,
        PolicyCompleted = 14,
        PreviouslyDialed = 15,
    }
    public enum RelativeToDataContract {
        UTC = 0,
        Contact = 1,
    }
}
