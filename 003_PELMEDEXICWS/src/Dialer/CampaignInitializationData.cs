/*
 * Enums for campaigns, agents, dialing and call-list tables. Several use explicit numbers that
 * skip 0 or use powers of two, so default(T) is not always a named member.
 */
namespace PELMEDEX.ICWS.Dialer
{
    public enum AgentTypeDataContract
    {
		/// <summary>
		/// Starts at 1, so default(AgentTypeDataContract) is 0, which matches no member.
		/// </summary>
		Regular = 1,
		Finishing = 2,
		Composite = 3
    }

    public enum BaseScriptDateTimeControlFormatDataContract
    {
		ShortDate = 1,
		LongDate = 2,
		/// <summary>
		/// The values are bits: ShortDate 1 and LongDate 2 each combine with Time 4. So (value
		/// &amp; Time) != 0 is true for 4, 5 and 6, while ShortDate | LongDate gives 3, which has
		/// no member.
		/// </summary>
		Time = 4,
		ShortDateWithTime = 5, /*(ShortDate | Time)*/
		LongDateWithTime = 6 /*(LongDate | Time)*/
    }

    public enum BaseScriptPageControlTypeDataContract
    {
		Text,
		Numeric,
		Radio,
		Listbox,
		DateTime
    }

    public enum BreakStatusTypeDataContract
    {
        NotOnBreak,
        BreakPending,
        OnBreak
    }

    public enum CampaignLogonErrorCodeDataContract
    {
        UnknownError,
        WrongWorkgroup,
        CampaignNotFound,
        CampaignStopping
    }
    
    public enum CampaignStatusTypeDataContract
    {
        /// <summary>
        /// Apart from Invalid at 0, each member is its own power of two, but the type has no
        /// [Flags]. A combination such as On | Paused is 17, which ToString prints as a bare
        /// number.
        /// </summary>
        Invalid = 0, //EnumCampaignStatus_Invalid,
        On = 1, //EnumCampaignStatus_On,			
        Off = 2, //EnumCampaignStatus_Off,			
        ScheduleOnly = 4, //EnumCampaignStatus_ScheduleOnly,   Only the schedule is running -- No Campaign Processing
        Auto = 8, //EnumCampaignStatus_Auto,			
        Paused = 16, //EnumCampaignStatus_Paused,			Manually Paused
        Completed = 32, //EnumCampaignStatus_Completed,		All calllist contacts are complete
    }

    public enum CampaignTypeDataContract
    {
        Predictive = 1, //EnumCampaignType_Predictive,
        Power = 2, //EnumCampaignType_Power,
        Preview = 3, //EnumCampaignType_Preview,
        /// <summary>
        /// Values 4 to 7 are unassigned, so casting those integers yields unnamed values.
        /// </summary>
        Agentless = 8, //EnumCampaignType_Agentless
    }

    /// <summary>
    /// Same members and numbers as ConnectionStateDataContract in the Connection namespace (None 0,
    /// Up 1, Down 2), but the two are separate types and need a cast to convert.
    /// </summary>
    public enum ConnectionStateDataContract
    {
        None,
        Up,
        Down
    }

    public enum DbCommandTypeDataContract
    {
        EDBCommandType_Create,
        EDBCommandType_Insert,
        EDBCommandType_Update,
        EDBCommandType_Delete,
        EDBCommandType_Select,
        EDBCommandType_Drop
    }

    public enum DbTableTypeDataContract
    {
        /// <summary>
        /// Each table type is one bit from 1 to 32768, so a set of tables fits in one int by OR;
        /// for example, CallList | CallHistory | Audit is 1 + 2 + 16 = 19.
        /// </summary>
        CallList = 1, //EDBTableType_CallList = 0x1,
        CallHistory = 2, //EDBTableType_CallHistory = 0x2,
        AgentStat = 4, //EDBTableType_AgentStat = 0x4,
        CallSchedule = 8, //EDBTableType_CallSchedule = 0x8,
        Audit = 16, //EDBTableType_Audit = 0x10,
        Recycle = 32, //EDBTableType_Recycle = 0x20,
        PhoneNumberDetail = 64, //EDBTableType_PhoneNumberDetail = 0x40
        Version = 128, //EDBTableType_Version = 0x80
        JIT = 256, //EDBTableType_JIT = 0x100
        CampaignStat = 512, //EDBTableType_CampaignStat = 0x200
        Upload = 1024, //EDBTableType_Upload = 0x400
        UploadIds = 2048, //EDBTableType_UploadIds = 0x800
        PenetrationRange = 4096, //EDBTableType_PenetrationRange = 0x1000
        PenetrationData = 8192, //EDBTableType_PenetrationData = 0x2000
        PenetrationCallsCompleted = 16384, //EDBTableType_PenetrationCallsCompleted = 0x4000
        DNCMetaDataTable = 32768 //EDBTableType_DNCMetaDataTable = 0x8000
    }

    public enum DialingModeDataContract
    {
        Preview, //DialingMode_Preview,
        OwnAgentCallback_Preview, //DialingMode_OwnAgentCallback_Preview,
        Regular, //DialingMode_Regular,
        OwnAgentCallback, //DialingMode_OwnAgentCallback,
        Agentless, //DialingMode_Agentless,
        Precise, //DialingMode_Precise,
        Manual //DialingMode_Manual
    }

    public enum ManualCallNumberTypeDataContract
    {
        Unknown,
        ContactColumnName,
        ContactColumnId,
        PhoneNumber
    }

    public enum ManualOutboundCallStatusDataContract
    {
        /// <summary>
        /// Unknown comes before None, so an unset status is Unknown at 0 and None is 1.
        /// </summary>
        Unknown,
        None,
        InvalidCampaign,
        InvalidAgent,
        InternalError,
        AgentNotIdle,
        ContactNotFound,
        ContactUncallable,
        ContactBlocked,
        PlaceCallFailed,
        InvalidPhoneNumber,
        CallBlocked,
        CallPlaced,
        CallComplete,
        PolicyCompleted,
        PreviouslyDialed
    }

    public enum PreviewDialingModeDataContract
    {
        /// <summary>
        /// These two members sit at 0 and 1, the same positions as in DialingModeDataContract, so
        /// their numbers match across the two types; the other dialing modes have no counterpart
        /// here.
        /// </summary>
        Preview, //DialingMode_Preview,
        OwnAgentCallback_Preview, //DialingMode_OwnAgentCallback_Preview,
    }

    public enum RelativeToDataContract
    {
        UTC,
        Contact
    }
}
