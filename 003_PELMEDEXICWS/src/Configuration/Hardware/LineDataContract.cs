/*
 * Holds the settings of one telephony line as private fields, with no logic beyond storage. Every
 * setting is kept as three members: a value field, a bool flag beside it that records presence
 * apart from the value, and a constant holding the setting's camelCase name. The first partial
 * declaration carries this per-instance state and an empty constructor. The second declares static
 * converter and serializer slots shared by every instance: deserializer slots for the list fields,
 * the configuration id and the two nullable value-type fields, and serializer slots only for the
 * list fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    public partial class LineDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// ConfigurationIdDataContract
        /// </summary>
        private ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// Presence is tracked apart from the value. ConfigurationIdDataContract is a reference
        /// that can be null, so storage can hold null with the flag clear and null with the flag
        /// set, and only this flag tells those two apart.
        /// </summary>
        private bool _ConfigurationIdHasValue;

        /// <summary>
        /// Each name constant is its field name with the leading underscore dropped and only the
        /// first letter lowercased. Here that gives "configurationId". Nothing ties the string to
        /// the field, so renaming the field leaves this text unchanged.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";

        /// <summary>
        /// Nullable DateTime
        /// </summary>
        private DateTime? _CreatedDate;
        /// <summary>
        /// Although DateTime? can already be null, the separate flag means storage holds three
        /// states: flag clear, flag set with null, and flag set with a date. Any code reading this
        /// setting has to check both members, not just HasValue on the nullable.
        /// </summary>
        private bool _CreatedDateHasValue;

        private const string _CreatedDatePropertyName = "createdDate";

        /// <summary>
        /// CustomAttributeDataContracts
        /// </summary>
        private List<CustomAttributeDataContract> _CustomAttributes;
        /// <summary>
        /// A list field has more states than a scalar one: null, an empty list, or a list with
        /// items, each possible with the flag clear or set. An empty list with the flag set is
        /// therefore stored differently from null with the flag clear.
        /// </summary>
        private bool _CustomAttributesHasValue;

        private const string _CustomAttributesPropertyName = "customAttributes";

        /// <summary>
        /// Nullable DateTime
        /// </summary>
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue;

        private const string _LastModifiedDatePropertyName = "lastModifiedDate";

        /// <summary>
        /// String
        /// </summary>
        private string _Notes;
        private bool _NotesHasValue;

        private const string _NotesPropertyName = "notes";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _Active;
        /// <summary>
        /// A bool holds only true or false, so this flag is the only stored record of whether
        /// _Active was given. False with the flag clear reads as unset, and false with the flag set
        /// reads as a deliberate off. This is the same pattern for every plain bool setting below.
        /// </summary>
        private bool _ActiveHasValue;

        private const string _ActivePropertyName = "active";

        /// <summary>
        /// String
        /// </summary>
        private string _AdapterName;
        private bool _AdapterNameHasValue;

        private const string _AdapterNamePropertyName = "adapterName";

        /// <summary>
        /// LineAddressFamilyDataContract
        /// </summary>
        private LineAddressFamilyDataContract _AddressFamily;
        /// <summary>
        /// The contract-typed settings, such as this address family, the audio path and protocol,
        /// and security, are plain references with their own flags. Unlike the list fields and the
        /// configuration id, they get no converter slot in the second declaration.
        /// </summary>
        private bool _AddressFamilyHasValue;

        private const string _AddressFamilyPropertyName = "addressFamily";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _AllowDeferredAnswer;
        private bool _AllowDeferredAnswerHasValue;

        private const string _AllowDeferredAnswerPropertyName = "allowDeferredAnswer";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _AllowMultipleCodecsInOutboundSDPOffer;
        private bool _AllowMultipleCodecsInOutboundSDPOfferHasValue;

        private const string _AllowMultipleCodecsInOutboundSDPOfferPropertyName = "allowMultipleCodecsInOutboundSDPOffer";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _AsrEnabled;
        private bool _AsrEnabledHasValue;

        private const string _AsrEnabledPropertyName = "asrEnabled";

        /// <summary>
        /// LineAudioPathDataContract
        /// </summary>
        private LineAudioPathDataContract _AudioPath;
        private bool _AudioPathHasValue;

        private const string _AudioPathPropertyName = "audioPath";

        /// <summary>
        /// LineAudioProtocolDataContract
        /// </summary>
        private LineAudioProtocolDataContract _AudioProtocol;
        private bool _AudioProtocolHasValue;

        private const string _AudioProtocolPropertyName = "audioProtocol";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _Authentication;
        /// <summary>
        /// Nothing here links this flag to _AuthenticationUsername or _AuthenticationPassword. Each
        /// of the three keeps its own presence flag, so any one of them can be stored without the
        /// others.
        /// </summary>
        private bool _AuthenticationHasValue;

        private const string _AuthenticationPropertyName = "authentication";

        /// <summary>
        /// String
        /// </summary>
        private string _AuthenticationPassword;
        private bool _AuthenticationPasswordHasValue;

        private const string _AuthenticationPasswordPropertyName = "authenticationPassword";

        /// <summary>
        /// String
        /// </summary>
        private string _AuthenticationUsername;
        private bool _AuthenticationUsernameHasValue;

        private const string _AuthenticationUsernamePropertyName = "authenticationUsername";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _AutoDisconnectWhenSilenceDetectedInVoicemail;
        private bool _AutoDisconnectWhenSilenceDetectedInVoicemailHasValue;

        private const string _AutoDisconnectWhenSilenceDetectedInVoicemailPropertyName = "autoDisconnectWhenSilenceDetectedInVoicemail";

        /// <summary>
        /// String
        /// </summary>
        private string _BoardType;
        private bool _BoardTypeHasValue;

        private const string _BoardTypePropertyName = "boardType";

        /// <summary>
        /// LineCallAnalysisTypeDataContract
        /// </summary>
        private LineCallAnalysisTypeDataContract _CallAnalysisType;
        private bool _CallAnalysisTypeHasValue;

        private const string _CallAnalysisTypePropertyName = "callAnalysisType";

        /// <summary>
        /// Strings
        /// </summary>
        private List<string> _CallAttributeHeaders;
        /// <summary>
        /// This list of plain strings has both a deserializer and a serializer slot below but no
        /// item deserializer. Item slots exist only for lists whose elements are contract types.
        /// </summary>
        private bool _CallAttributeHeadersHasValue;

        private const string _CallAttributeHeadersPropertyName = "callAttributeHeaders";

        /// <summary>
        /// LineCalledAddressSelectionDataContract
        /// </summary>
        private LineCalledAddressSelectionDataContract _CalledAddressSelection;
        private bool _CalledAddressSelectionHasValue;

        private const string _CalledAddressSelectionPropertyName = "calledAddressSelection";

        /// <summary>
        /// LineSendExtensionDataContract
        /// </summary>
        private LineSendExtensionDataContract _CalledAddressSendExtension;
        private bool _CalledAddressSendExtensionHasValue;

        private const string _CalledAddressSendExtensionPropertyName = "calledAddressSendExtension";

        /// <summary>
        /// LineDiversionMethodDataContract
        /// </summary>
        private LineDiversionMethodDataContract _CallingAddressDiversionMethod;
        private bool _CallingAddressDiversionMethodHasValue;

        private const string _CallingAddressDiversionMethodPropertyName = "callingAddressDiversionMethod";

        /// <summary>
        /// LineCallingAddressDivertedCallsDataContract
        /// </summary>
        private LineCallingAddressDivertedCallsDataContract _CallingAddressDivertedCallsDivertedHeaderAddress;
        /// <summary>
        /// The six CallingAddressDivertedCalls fields mirror the six CallingAddressNormalCalls
        /// fields further down. In each group the From-header address has a dedicated type of its
        /// own, while the other five share one type per group.
        /// </summary>
        private bool _CallingAddressDivertedCallsDivertedHeaderAddressHasValue;

        private const string _CallingAddressDivertedCallsDivertedHeaderAddressPropertyName = "callingAddressDivertedCallsDivertedHeaderAddress";

        /// <summary>
        /// LineCallingAddressDivertedCallsDataContract
        /// </summary>
        private LineCallingAddressDivertedCallsDataContract _CallingAddressDivertedCallsDivertedHeaderName;
        private bool _CallingAddressDivertedCallsDivertedHeaderNameHasValue;

        private const string _CallingAddressDivertedCallsDivertedHeaderNamePropertyName = "callingAddressDivertedCallsDivertedHeaderName";

        /// <summary>
        /// LineCallingAddressDivertedCallsFromHeaderAddressDataContract
        /// </summary>
        private LineCallingAddressDivertedCallsFromHeaderAddressDataContract _CallingAddressDivertedCallsFromHeaderAddress;
        private bool _CallingAddressDivertedCallsFromHeaderAddressHasValue;

        private const string _CallingAddressDivertedCallsFromHeaderAddressPropertyName = "callingAddressDivertedCallsFromHeaderAddress";

        /// <summary>
        /// LineCallingAddressDivertedCallsDataContract
        /// </summary>
        private LineCallingAddressDivertedCallsDataContract _CallingAddressDivertedCallsFromHeaderHame;
        private bool _CallingAddressDivertedCallsFromHeaderHameHasValue;

        private const string _CallingAddressDivertedCallsFromHeaderHamePropertyName = "callingAddressDivertedCallsFromHeaderHame";

        /// <summary>
        /// LineCallingAddressDivertedCallsDataContract
        /// </summary>
        private LineCallingAddressDivertedCallsDataContract _CallingAddressDivertedCallsPAssertedIdentityAddress;
        private bool _CallingAddressDivertedCallsPAssertedIdentityAddressHasValue;

        private const string _CallingAddressDivertedCallsPAssertedIdentityAddressPropertyName = "callingAddressDivertedCallsPAssertedIdentityAddress";

        /// <summary>
        /// LineCallingAddressDivertedCallsDataContract
        /// </summary>
        private LineCallingAddressDivertedCallsDataContract _CallingAddressDivertedCallsPAssertedIdentityName;
        private bool _CallingAddressDivertedCallsPAssertedIdentityNameHasValue;

        private const string _CallingAddressDivertedCallsPAssertedIdentityNamePropertyName = "callingAddressDivertedCallsPAssertedIdentityName";

        /// <summary>
        /// String
        /// </summary>
        private string _CallingAddressLineValueAddress1;
        /// <summary>
        /// The two addresses and two names are four independent strings, each with its own flag.
        /// Setting Address1 says nothing about Address2 or either name.
        /// </summary>
        private bool _CallingAddressLineValueAddress1HasValue;

        private const string _CallingAddressLineValueAddress1PropertyName = "callingAddressLineValueAddress1";

        /// <summary>
        /// String
        /// </summary>
        private string _CallingAddressLineValueAddress2;
        private bool _CallingAddressLineValueAddress2HasValue;

        private const string _CallingAddressLineValueAddress2PropertyName = "callingAddressLineValueAddress2";

        /// <summary>
        /// String
        /// </summary>
        private string _CallingAddressLineValueName1;
        private bool _CallingAddressLineValueName1HasValue;

        private const string _CallingAddressLineValueName1PropertyName = "callingAddressLineValueName1";

        /// <summary>
        /// String
        /// </summary>
        private string _CallingAddressLineValueName2;
        private bool _CallingAddressLineValueName2HasValue;

        private const string _CallingAddressLineValueName2PropertyName = "callingAddressLineValueName2";

        /// <summary>
        /// LineCallingAddressNormalCallsDataContract
        /// </summary>
        private LineCallingAddressNormalCallsDataContract _CallingAddressNormalCallsDivertedHeaderAddress;
        /// <summary>
        /// The normal-calls group follows the diverted-calls group above setting for setting, but
        /// uses the NormalCalls contract types. Its last two names also carry "Header" after
        /// PAssertedIdentity, which the diverted-calls names do not.
        /// </summary>
        private bool _CallingAddressNormalCallsDivertedHeaderAddressHasValue;

        private const string _CallingAddressNormalCallsDivertedHeaderAddressPropertyName = "callingAddressNormalCallsDivertedHeaderAddress";

        /// <summary>
        /// LineCallingAddressNormalCallsDataContract
        /// </summary>
        private LineCallingAddressNormalCallsDataContract _CallingAddressNormalCallsDivertedHeaderName;
        private bool _CallingAddressNormalCallsDivertedHeaderNameHasValue;

        private const string _CallingAddressNormalCallsDivertedHeaderNamePropertyName = "callingAddressNormalCallsDivertedHeaderName";

        /// <summary>
        /// LineCallingAddressNormalCallsFromHeaderAddressDataContract
        /// </summary>
        private LineCallingAddressNormalCallsFromHeaderAddressDataContract _CallingAddressNormalCallsFromHeaderAddress;
        private bool _CallingAddressNormalCallsFromHeaderAddressHasValue;

        private const string _CallingAddressNormalCallsFromHeaderAddressPropertyName = "callingAddressNormalCallsFromHeaderAddress";

        /// <summary>
        /// LineCallingAddressNormalCallsDataContract
        /// </summary>
        private LineCallingAddressNormalCallsDataContract _CallingAddressNormalCallsFromHeaderName;
        private bool _CallingAddressNormalCallsFromHeaderNameHasValue;

        private const string _CallingAddressNormalCallsFromHeaderNamePropertyName = "callingAddressNormalCallsFromHeaderName";

        /// <summary>
        /// LineCallingAddressNormalCallsDataContract
        /// </summary>
        private LineCallingAddressNormalCallsDataContract _CallingAddressNormalCallsPAssertedIdentityHeaderAddress;
        private bool _CallingAddressNormalCallsPAssertedIdentityHeaderAddressHasValue;

        private const string _CallingAddressNormalCallsPAssertedIdentityHeaderAddressPropertyName = "callingAddressNormalCallsPAssertedIdentityHeaderAddress";

        /// <summary>
        /// LineCallingAddressNormalCallsDataContract
        /// </summary>
        private LineCallingAddressNormalCallsDataContract _CallingAddressNormalCallsPAssertedIdentityHeaderName;
        private bool _CallingAddressNormalCallsPAssertedIdentityHeaderNameHasValue;

        private const string _CallingAddressNormalCallsPAssertedIdentityHeaderNamePropertyName = "callingAddressNormalCallsPAssertedIdentityHeaderName";

        /// <summary>
        /// LineCallingAddressSelectionDataContract
        /// </summary>
        private LineCallingAddressSelectionDataContract _CallingAddressSelection;
        private bool _CallingAddressSelectionHasValue;

        private const string _CallingAddressSelectionPropertyName = "callingAddressSelection";

        /// <summary>
        /// Nullable Int32
        /// </summary>
        private int? _ConnectTimerMs;
        /// <summary>
        /// This timer is stored as int?. The other millisecond settings (inbound progress, reinvite
        /// delay, silence, SIP answer delay, and the TOne and TTwo timers) are plain int. So only
        /// this one can hold null beside its flag, while the others fall back to 0.
        /// </summary>
        private bool _ConnectTimerMsHasValue;

        private const string _ConnectTimerMsPropertyName = "connectTimerMs";

        /// <summary>
        /// String
        /// </summary>
        private string _Direction;
        /// <summary>
        /// The direction is kept as free text rather than a contract type, so any string, including
        /// null, fits the field.
        /// </summary>
        private bool _DirectionHasValue;

        private const string _DirectionPropertyName = "direction";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _DisableFaxDetection;
        private bool _DisableFaxDetectionHasValue;

        private const string _DisableFaxDetectionPropertyName = "disableFaxDetection";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _DisableMediaServerPassthru;
        private bool _DisableMediaServerPassthruHasValue;

        private const string _DisableMediaServerPassthruPropertyName = "disableMediaServerPassthru";

        /// <summary>
        /// Int32
        /// </summary>
        private int _DisconnectOnBrokenRtp;
        /// <summary>
        /// Stored as an int even though its name reads like an on/off switch. Any integer value can
        /// be held, and the flag separates a stored 0 from no value at all.
        /// </summary>
        private bool _DisconnectOnBrokenRtpHasValue;

        private const string _DisconnectOnBrokenRtpPropertyName = "disconnectOnBrokenRtp";

        /// <summary>
        /// LineDiversionInfoDataContract
        /// </summary>
        private LineDiversionInfoDataContract _DiversionInfo;
        private bool _DiversionInfoHasValue;

        private const string _DiversionInfoPropertyName = "diversionInfo";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _DnsSrv;
        private bool _DnsSrvHasValue;

        private const string _DnsSrvPropertyName = "dnsSrv";

        /// <summary>
        /// String
        /// </summary>
        private string _DomainName;
        private bool _DomainNameHasValue;

        private const string _DomainNamePropertyName = "domainName";

        /// <summary>
        /// Int32
        /// </summary>
        private int _DtmfPayload;
        /// <summary>
        /// As an int the payload defaults to 0, so a payload of 0 is only distinguishable from an
        /// absent setting through this flag.
        /// </summary>
        private bool _DtmfPayloadHasValue;

        private const string _DtmfPayloadPropertyName = "dtmfPayload";

        /// <summary>
        /// LineDTMFTypeDataContract
        /// </summary>
        private LineDTMFTypeDataContract _DtmfType;
        private bool _DtmfTypeHasValue;

        private const string _DtmfTypePropertyName = "dtmfType";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _EchoCancellation;
        private bool _EchoCancellationHasValue;

        private const string _EchoCancellationPropertyName = "echoCancellation";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _EnableProcessingOfReceivedSipReferMessages;
        private bool _EnableProcessingOfReceivedSipReferMessagesHasValue;

        private const string _EnableProcessingOfReceivedSipReferMessagesPropertyName = "enableProcessingOfReceivedSipReferMessages";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _EnableSendingSipReferMessages;
        private bool _EnableSendingSipReferMessagesHasValue;

        private const string _EnableSendingSipReferMessagesPropertyName = "enableSendingSipReferMessages";

        /// <summary>
        /// NullableBoolean
        /// </summary>
        private bool? _EnableSendingSipReferMessagesToLinesInOtherLineGroups;
        /// <summary>
        /// This nullable setting sits beside the plain bool _EnableSendingSipReferMessages. The two
        /// are stored independently, and nothing here stops this one from being true while the
        /// broader switch is false.
        /// </summary>
        private bool _EnableSendingSipReferMessagesToLinesInOtherLineGroupsHasValue;

        private const string _EnableSendingSipReferMessagesToLinesInOtherLineGroupsPropertyName = "enableSendingSipReferMessagesToLinesInOtherLineGroups";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _EnableSipPrackUpdateForEarlyMediaSupport;
        private bool _EnableSipPrackUpdateForEarlyMediaSupportHasValue;

        private const string _EnableSipPrackUpdateForEarlyMediaSupportPropertyName = "enableSipPrackUpdateForEarlyMediaSupport";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _EncryptRecordings;
        private bool _EncryptRecordingsHasValue;

        private const string _EncryptRecordingsPropertyName = "encryptRecordings";

        /// <summary>
        /// LineFaxProtocolDataContract
        /// </summary>
        private LineFaxProtocolDataContract _FaxProtocol;
        private bool _FaxProtocolHasValue;

        private const string _FaxProtocolPropertyName = "faxProtocol";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _IgnoreAddressIfUserPortionIsNotNumeric;
        private bool _IgnoreAddressIfUserPortionIsNotNumericHasValue;

        private const string _IgnoreAddressIfUserPortionIsNotNumericPropertyName = "ignoreAddressIfUserPortionIsNotNumeric";

        /// <summary>
        /// Int32
        /// </summary>
        private int _InboundProgressTimerMs;
        /// <summary>
        /// With a plain int, a fresh instance holds 0 here with the flag clear. Storing 0 on
        /// purpose leaves the number the same and differs only by the flag, for example 0/false as
        /// unset versus 0/true as given.
        /// </summary>
        private bool _InboundProgressTimerMsHasValue;

        private const string _InboundProgressTimerMsPropertyName = "inboundProgressTimerMs";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _IncludeEarlyAudio;
        private bool _IncludeEarlyAudioHasValue;

        private const string _IncludeEarlyAudioPropertyName = "includeEarlyAudio";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _IncludeHoldMusic;
        private bool _IncludeHoldMusicHasValue;

        private const string _IncludeHoldMusicPropertyName = "includeHoldMusic";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _KeepTelSchemeWhenUsingAProxy;
        private bool _KeepTelSchemeWhenUsingAProxyHasValue;

        private const string _KeepTelSchemeWhenUsingAProxyPropertyName = "keepTelSchemeWhenUsingAProxy";

        /// <summary>
        /// LineUsageDataContract
        /// </summary>
        private LineUsageDataContract _LineUsage;
        private bool _LineUsageHasValue;

        private const string _LineUsagePropertyName = "lineUsage";

        /// <summary>
        /// String
        /// </summary>
        private string _Location;
        private bool _LocationHasValue;

        private const string _LocationPropertyName = "location";

        /// <summary>
        /// Int32
        /// </summary>
        private int _MaximumInviteRetry;
        /// <summary>
        /// The invite and packet retry counts are plain ints, so negative numbers are storable.
        /// Their flags, not the numbers, show whether a count was given.
        /// </summary>
        private bool _MaximumInviteRetryHasValue;

        private const string _MaximumInviteRetryPropertyName = "maximumInviteRetry";

        /// <summary>
        /// Int32
        /// </summary>
        private int _MaximumPacketRetry;
        private bool _MaximumPacketRetryHasValue;

        private const string _MaximumPacketRetryPropertyName = "maximumPacketRetry";

        /// <summary>
        /// NullableInt32
        /// </summary>
        private int? _MaxNumberOfCallsCombinedLimit;
        /// <summary>
        /// The call limits are three int? values (combined, inbound, outbound) plus the bool?
        /// _MaxNumberOfCallsUseCombined. Each of the four has its own flag, and nothing here picks
        /// which limit applies or checks that they agree.
        /// </summary>
        private bool _MaxNumberOfCallsCombinedLimitHasValue;

        private const string _MaxNumberOfCallsCombinedLimitPropertyName = "maxNumberOfCallsCombinedLimit";

        /// <summary>
        /// NullableInt32
        /// </summary>
        private int? _MaxNumberOfCallsInboundLimit;
        private bool _MaxNumberOfCallsInboundLimitHasValue;

        private const string _MaxNumberOfCallsInboundLimitPropertyName = "maxNumberOfCallsInboundLimit";

        /// <summary>
        /// NullableInt32
        /// </summary>
        private int? _MaxNumberOfCallsOutboundLimit;
        private bool _MaxNumberOfCallsOutboundLimitHasValue;

        private const string _MaxNumberOfCallsOutboundLimitPropertyName = "maxNumberOfCallsOutboundLimit";

        /// <summary>
        /// NullableBoolean
        /// </summary>
        private bool? _MaxNumberOfCallsUseCombined;
        private bool _MaxNumberOfCallsUseCombinedHasValue;

        private const string _MaxNumberOfCallsUseCombinedPropertyName = "maxNumberOfCallsUseCombined";

        /// <summary>
        /// NullableInt32
        /// </summary>
        private int? _MaxNumberOfFaxesCombinedLimit;
        /// <summary>
        /// The fax limits copy the call-limit layout exactly: combined, inbound and outbound int?
        /// values plus a bool? use-combined switch, each with its own flag.
        /// </summary>
        private bool _MaxNumberOfFaxesCombinedLimitHasValue;

        private const string _MaxNumberOfFaxesCombinedLimitPropertyName = "maxNumberOfFaxesCombinedLimit";

        /// <summary>
        /// NullableInt32
        /// </summary>
        private int? _MaxNumberOfFaxesInboundLimit;
        private bool _MaxNumberOfFaxesInboundLimitHasValue;

        private const string _MaxNumberOfFaxesInboundLimitPropertyName = "maxNumberOfFaxesInboundLimit";

        /// <summary>
        /// NullableInt32
        /// </summary>
        private int? _MaxNumberOfFaxesOutboundLimit;
        private bool _MaxNumberOfFaxesOutboundLimitHasValue;

        private const string _MaxNumberOfFaxesOutboundLimitPropertyName = "maxNumberOfFaxesOutboundLimit";

        /// <summary>
        /// NullableBoolean
        /// </summary>
        private bool? _MaxNumberOfFaxesUseCombined;
        private bool _MaxNumberOfFaxesUseCombinedHasValue;

        private const string _MaxNumberOfFaxesUseCombinedPropertyName = "maxNumberOfFaxesUseCombined";

        /// <summary>
        /// Int32
        /// </summary>
        private int _MaxProbationTime;
        /// <summary>
        /// Unlike the fields ending in Ms, this duration carries no unit in its name. It is a plain
        /// int defaulting to 0.
        /// </summary>
        private bool _MaxProbationTimeHasValue;

        private const string _MaxProbationTimePropertyName = "maxProbationTime";

        /// <summary>
        /// LineMediaAddressFamilyDataContract
        /// </summary>
        private LineMediaAddressFamilyDataContract _MediaAddressFamily;
        private bool _MediaAddressFamilyHasValue;

        private const string _MediaAddressFamilyPropertyName = "mediaAddressFamily";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _MediaReinviteTiming;
        private bool _MediaReinviteTimingHasValue;

        private const string _MediaReinviteTimingPropertyName = "mediaReinviteTiming";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _MediaTiming;
        private bool _MediaTimingHasValue;

        private const string _MediaTimingPropertyName = "mediaTiming";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _Permanent;
        private bool _PermanentHasValue;

        private const string _PermanentPropertyName = "permanent";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _PlaybackEarlyMediaToInboundCalls;
        private bool _PlaybackEarlyMediaToInboundCallsHasValue;

        private const string _PlaybackEarlyMediaToInboundCallsPropertyName = "playbackEarlyMediaToInboundCalls";

        /// <summary>
        /// LineSipProxyDataContract
        /// </summary>
        private List<LineSipProxyDataContract> _ProxyIpList;
        /// <summary>
        /// This list of proxy contracts is one of the fields with all three converter slots below:
        /// one for the whole list, one per item, and a serializer that turns the list into a
        /// string.
        /// </summary>
        private bool _ProxyIpListHasValue;

        private const string _ProxyIpListPropertyName = "proxyIpList";

        /// <summary>
        /// Int32
        /// </summary>
        private int _ReceivePort;
        /// <summary>
        /// The port is a plain int and defaults to 0. The flag is what separates port 0 from an
        /// unset port.
        /// </summary>
        private bool _ReceivePortHasValue;

        private const string _ReceivePortPropertyName = "receivePort";

        /// <summary>
        /// Strings
        /// </summary>
        private List<string> _RegistarExternalList;
        /// <summary>
        /// _RegistarExternalList holds plain strings, while _RegistrarAddressList just after it
        /// holds contract items. The two also get different converter slots: only the contract list
        /// has an item deserializer.
        /// </summary>
        private bool _RegistarExternalListHasValue;

        private const string _RegistarExternalListPropertyName = "registarExternalList";

        /// <summary>
        /// LineRegistrarAddressDataContract
        /// </summary>
        private List<LineRegistrarAddressDataContract> _RegistrarAddressList;
        private bool _RegistrarAddressListHasValue;

        private const string _RegistrarAddressListPropertyName = "registrarAddressList";

        /// <summary>
        /// Int32
        /// </summary>
        private int _ReinviteDelayMs;
        private bool _ReinviteDelayMsHasValue;

        private const string _ReinviteDelayMsPropertyName = "reinviteDelayMs";

        /// <summary>
        /// String
        /// </summary>
        private string _RetryableCauseCodes;
        /// <summary>
        /// The retryable cause codes, and the reason codes after them, are each stored as one
        /// string rather than as a list. Any splitting of that text into codes happens outside
        /// these fields.
        /// </summary>
        private bool _RetryableCauseCodesHasValue;

        private const string _RetryableCauseCodesPropertyName = "retryableCauseCodes";

        /// <summary>
        /// String
        /// </summary>
        private string _RetryableReasonCodes;
        private bool _RetryableReasonCodesHasValue;

        private const string _RetryableReasonCodesPropertyName = "retryableReasonCodes";

        /// <summary>
        /// LineSecurityDataContract
        /// </summary>
        private LineSecurityDataContract _Security;
        private bool _SecurityHasValue;

        private const string _SecurityPropertyName = "security";

        /// <summary>
        /// Int32
        /// </summary>
        private int _SilenceTimeMs;
        private bool _SilenceTimeMsHasValue;

        private const string _SilenceTimeMsPropertyName = "silenceTimeMs";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _SipAccessDefaultDenyAll;
        /// <summary>
        /// The default-deny switch and the denied and granted lists are stored separately, each
        /// with its own flag. Nothing here requires one to be set when another is.
        /// </summary>
        private bool _SipAccessDefaultDenyAllHasValue;

        private const string _SipAccessDefaultDenyAllPropertyName = "sipAccessDefaultDenyAll";

        /// <summary>
        /// LineAccessLevelDataContract
        /// </summary>
        private List<LineAccessLevelDataContract> _SipAccessDeniedList;
        /// <summary>
        /// The denied and granted lists share the element type LineAccessLevelDataContract, yet
        /// each has its own list deserializer, item deserializer and serializer slot below.
        /// </summary>
        private bool _SipAccessDeniedListHasValue;

        private const string _SipAccessDeniedListPropertyName = "sipAccessDeniedList";

        /// <summary>
        /// LineAccessLevelDataContract
        /// </summary>
        private List<LineAccessLevelDataContract> _SipAccessGrantedList;
        private bool _SipAccessGrantedListHasValue;

        private const string _SipAccessGrantedListPropertyName = "sipAccessGrantedList";

        /// <summary>
        /// Int32
        /// </summary>
        private int _SipAnswerDelayMs;
        private bool _SipAnswerDelayMsHasValue;

        private const string _SipAnswerDelayMsPropertyName = "sipAnswerDelayMs";

        /// <summary>
        /// String
        /// </summary>
        private string _SipDSCPValue;
        /// <summary>
        /// The DSCP value is kept as a string, not a number, so its text is stored exactly as
        /// given.
        /// </summary>
        private bool _SipDSCPValueHasValue;

        private const string _SipDSCPValuePropertyName = "sipDSCPValue";

        /// <summary>
        /// Int32
        /// </summary>
        private int _SipSessionTimeout;
        /// <summary>
        /// The session timeout is an int stored apart from the _UseSipSessionTimer switch further
        /// down. Each carries its own flag, so a timeout can be held while the switch is unset.
        /// </summary>
        private bool _SipSessionTimeoutHasValue;

        private const string _SipSessionTimeoutPropertyName = "sipSessionTimeout";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _TerminateAnalysisOnConnect;
        private bool _TerminateAnalysisOnConnectHasValue;

        private const string _TerminateAnalysisOnConnectPropertyName = "terminateAnalysisOnConnect";

        /// <summary>
        /// Int32
        /// </summary>
        private int _TOneTimerMs;
        private bool _TOneTimerMsHasValue;

        /// <summary>
        /// Only the first letter is lowercased, so _TOneTimerMs becomes "tOneTimerMs" and
        /// _TTwoTimerMs becomes "tTwoTimerMs".
        /// </summary>
        private const string _TOneTimerMsPropertyName = "tOneTimerMs";

        /// <summary>
        /// Strings
        /// </summary>
        private List<string> _TransferHeaders;
        private bool _TransferHeadersHasValue;

        private const string _TransferHeadersPropertyName = "transferHeaders";

        /// <summary>
        /// LineTransportProtocolDataContract
        /// </summary>
        private LineTransportProtocolDataContract _TransportProtocol;
        private bool _TransportProtocolHasValue;

        private const string _TransportProtocolPropertyName = "transportProtocol";

        /// <summary>
        /// Int32
        /// </summary>
        private int _TTwoTimerMs;
        private bool _TTwoTimerMsHasValue;

        private const string _TTwoTimerMsPropertyName = "tTwoTimerMs";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _UseDiversionInfoIfPresent;
        private bool _UseDiversionInfoIfPresentHasValue;

        private const string _UseDiversionInfoIfPresentPropertyName = "useDiversionInfoIfPresent";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _UseOnlyNumericPortion;
        private bool _UseOnlyNumericPortionHasValue;

        private const string _UseOnlyNumericPortionPropertyName = "useOnlyNumericPortion";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _UseProactiveRecording;
        private bool _UseProactiveRecordingHasValue;

        private const string _UseProactiveRecordingPropertyName = "useProactiveRecording";

        /// <summary>
        /// NullableLineUserToUserConversionDataContract
        /// </summary>
        private LineUserToUserConversionDataContract? _UserToUserConversion;
        /// <summary>
        /// The ? here, and Nullable&lt;LineUserToUserConversionDataContract&gt; in its deserializer
        /// slot, both require a value type. So this field reaches null only through the nullable
        /// wrapper, and it has three states together with its flag.
        /// </summary>
        private bool _UserToUserConversionHasValue;

        private const string _UserToUserConversionPropertyName = "userToUserConversion";

        /// <summary>
        /// NullableLineUserToUserHeaderDataContract
        /// </summary>
        private LineUserToUserHeaderDataContract? _UserToUserHeader;
        /// <summary>
        /// Like the conversion setting above, this header type is a value type wrapped in Nullable,
        /// with a matching Nullable deserializer slot below.
        /// </summary>
        private bool _UserToUserHeaderHasValue;

        private const string _UserToUserHeaderPropertyName = "userToUserHeader";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _UseSipSessionTimer;
        private bool _UseSipSessionTimerHasValue;

        private const string _UseSipSessionTimerPropertyName = "useSipSessionTimer";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _UseSipsScheme;
        private bool _UseSipsSchemeHasValue;

        private const string _UseSipsSchemePropertyName = "useSipsScheme";

        /// <summary>
        /// String
        /// </summary>
        private string _UuiProtocolDiscriminator;
        /// <summary>
        /// The UUI protocol discriminator is held as a string, and its flag separates a given value
        /// from an absent one.
        /// </summary>
        private bool _UuiProtocolDiscriminatorHasValue;

        private const string _UuiProtocolDiscriminatorPropertyName = "uuiProtocolDiscriminator";

        /// <summary>
        /// Boolean
        /// </summary>
        private bool _VoiceActivationDetection;
        private bool _VoiceActivationDetectionHasValue;

        private const string _VoiceActivationDetectionPropertyName = "voiceActivationDetection";

        /// <summary>
        /// The constructor sets nothing. Every flag therefore starts false, plain bools false, ints
        /// 0, and nullable and reference fields null, so a new instance reports no setting as
        /// present.
        /// </summary>
        public LineDataContract()
        {
        }
    }

    public partial class LineDataContract
    {
        /// <summary>
        /// These slots are static, so a single assignment is shared by every LineDataContract
        /// instance. The configuration id is the only non-list, non-nullable field with a
        /// deserializer slot.
        /// </summary>
        private static Converter<ConfigurationIdDataContract> _ConfigurationIdDeserializer;
        /// <summary>
        /// The list deserializers follow the same order as their fields in the first declaration:
        /// custom attributes, call attribute headers, proxies, both registrar lists, both access
        /// lists and transfer headers.
        /// </summary>
        private static Converter<List<CustomAttributeDataContract>> _CustomAttributesDeserializer;
        private static Converter<List<string>> _CallAttributeHeadersDeserializer;
        private static Converter<List<LineSipProxyDataContract>> _ProxyIpListDeserializer;
        private static Converter<List<string>> _RegistarExternalListDeserializer;
        private static Converter<List<LineRegistrarAddressDataContract>> _RegistrarAddressListDeserializer;
        private static Converter<List<LineAccessLevelDataContract>> _SipAccessDeniedListDeserializer;
        private static Converter<List<LineAccessLevelDataContract>> _SipAccessGrantedListDeserializer;
        private static Converter<List<string>> _TransferHeadersDeserializer;
        /// <summary>
        /// These two slots produce Nullable values, matching the two value-type fields whose
        /// declarations end in ?.
        /// </summary>
        private static Converter<Nullable<LineUserToUserConversionDataContract>> _UserToUserConversionDeserializer;
        private static Converter<Nullable<LineUserToUserHeaderDataContract>> _UserToUserHeaderDeserializer;
        /// <summary>
        /// Item deserializers exist only for lists whose elements are contract types. The three
        /// List&lt;string&gt; fields have none, only a whole-list deserializer and serializer.
        /// </summary>
        private static Converter<CustomAttributeDataContract> _CustomAttributesItemDeserializer;
        private static Converter<LineSipProxyDataContract> _ProxyIpListItemDeserializer;
        private static Converter<LineRegistrarAddressDataContract> _RegistrarAddressListItemDeserializer;
        private static Converter<LineAccessLevelDataContract> _SipAccessDeniedListItemDeserializer;
        private static Converter<LineAccessLevelDataContract> _SipAccessGrantedListItemDeserializer;
        /// <summary>
        /// Each serializer is a Func from a whole list to one string. As a static delegate field it
        /// stays null until assigned. Only the eight list fields have serializer slots; the
        /// configuration id and the two nullable fields do not.
        /// </summary>
        private static Func<List<CustomAttributeDataContract>, string> _CustomAttributesSerializer;
        private static Func<List<string>, string> _CallAttributeHeadersSerializer;
        private static Func<List<LineSipProxyDataContract>, string> _ProxyIpListSerializer;
        private static Func<List<string>, string> _RegistarExternalListSerializer;
        private static Func<List<LineRegistrarAddressDataContract>, string> _RegistrarAddressListSerializer;
        private static Func<List<LineAccessLevelDataContract>, string> _SipAccessDeniedListSerializer;
        private static Func<List<LineAccessLevelDataContract>, string> _SipAccessGrantedListSerializer;
        private static Func<List<string>, string> _TransferHeadersSerializer;
    }
}
