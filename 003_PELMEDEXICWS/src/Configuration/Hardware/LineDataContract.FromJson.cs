/*
 * Builds a LineDataContract from a parsed JSON object by matching each known property key to a
 * setter and a converter for that property's type. Callers start either at CreateFromJson with raw
 * text or at ConvertFromJson with a dictionary that has already been parsed. Both go through a
 * static registry in which a type name can select a subtype factory; otherwise they run the
 * protected constructor. The constructor calls SetValue for every Line property in a fixed order,
 * and nested contracts, lists and enums are built by their own converter helpers. RegisterSubtype
 * fills the shared registry, so a subtype must be registered before any JSON that names it is
 * converted.
 */
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using System.Runtime.CompilerServices;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    /// <summary>
    ///     The LineDataContract is used to support serialization and deserialization of the Line objects when communicating with the ICWS server.
    /// </summary>
    public partial class LineDataContract : DataContractBase, IStandardProperties
    {
        #region Constructors

        /// <summary>
        ///     Creates an instance populated from the JSON representation.
        /// </summary>
        protected LineDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // This runs after the DataContractBase constructor, because base(json) executes first
            // with the same dictionary. Each SetValue call pairs one property-name field with a
            // setter lambda and a converter, and every call here passes ApplyConfiguration and the
            // contract name "LineDataContract". ConfigurationId holds a nested object, so its
            // converter passes the raw value to ToObject together with
            // ConfigurationIdDataContract.ConvertFromJson, which builds the nested dictionary.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject<ConfigurationIdDataContract>(o, ConfigurationIdDataContract.ConvertFromJson), optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // Both date keys use the nullable converter, so CreatedDate and LastModifiedDate take
            // a DateTime? rather than a required DateTime.
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // A list needs two converters. ToList gets the raw value plus an element converter o0,
            // and here each element becomes a CustomAttributeDataContract through that type's
            // ConvertFromJson. The same two-level pattern is used below for proxies, registrar
            // addresses and both SIP access lists.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => JsonConverters.ToList<CustomAttributeDataContract>(o, o0 => JsonConverters.ToObject<CustomAttributeDataContract>(o0, CustomAttributeDataContract.ConvertFromJson)), optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // Free-text values such as Notes use JsonConverters.ToString. The setter lambda
            // assigns whatever that converter returns.
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // Most switches, Active among them, use ToBoolean, which yields a plain bool.
            // EnableSendingSipReferMessagesToLinesInOtherLineGroups and the two UseCombined keys
            // use ToNullableBoolean instead.
            json.SetValue(_ActivePropertyName, v => Active = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_AdapterNamePropertyName, v => AdapterName = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // Enumerated settings go through JsonSerializedEnumConverters, which has one method
            // per enum contract. The method named on each line must match the enum type of the
            // property being set.
            json.SetValue(_AddressFamilyPropertyName, v => AddressFamily = v, JsonSerializedEnumConverters.ToLineAddressFamilyDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_AllowDeferredAnswerPropertyName, v => AllowDeferredAnswer = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_AllowMultipleCodecsInOutboundSDPOfferPropertyName, v => AllowMultipleCodecsInOutboundSDPOffer = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_AsrEnabledPropertyName, v => AsrEnabled = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_AudioPathPropertyName, v => AudioPath = v, JsonSerializedEnumConverters.ToLineAudioPathDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_AudioProtocolPropertyName, v => AudioProtocol = v, JsonSerializedEnumConverters.ToLineAudioProtocolDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_AuthenticationPropertyName, v => Authentication = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // The authentication username and password are read with the same string converter
            // used for notes and names.
            json.SetValue(_AuthenticationPasswordPropertyName, v => AuthenticationPassword = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_AuthenticationUsernamePropertyName, v => AuthenticationUsername = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_AutoDisconnectWhenSilenceDetectedInVoicemailPropertyName, v => AutoDisconnectWhenSilenceDetectedInVoicemail = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_BoardTypePropertyName, v => BoardType = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallAnalysisTypePropertyName, v => CallAnalysisType = v, JsonSerializedEnumConverters.ToLineCallAnalysisTypeDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // String lists use ToString as the element converter. CallAttributeHeaders,
            // RegistarExternalList and TransferHeaders are built this way.
            json.SetValue(_CallAttributeHeadersPropertyName, v => CallAttributeHeaders = v, o => JsonConverters.ToList<string>(o, JsonConverters.ToString), optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CalledAddressSelectionPropertyName, v => CalledAddressSelection = v, JsonSerializedEnumConverters.ToLineCalledAddressSelectionDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CalledAddressSendExtensionPropertyName, v => CalledAddressSendExtension = v, JsonSerializedEnumConverters.ToLineSendExtensionDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressDiversionMethodPropertyName, v => CallingAddressDiversionMethod = v, JsonSerializedEnumConverters.ToLineDiversionMethodDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // The diverted-call and normal-call header keys mostly share one converter per group.
            // The two FromHeaderAddress keys each use their own converter, so a line copied from a
            // neighbour must have its converter checked against the property's type.
            json.SetValue(_CallingAddressDivertedCallsDivertedHeaderAddressPropertyName, v => CallingAddressDivertedCallsDivertedHeaderAddress = v, JsonSerializedEnumConverters.ToLineCallingAddressDivertedCallsDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressDivertedCallsDivertedHeaderNamePropertyName, v => CallingAddressDivertedCallsDivertedHeaderName = v, JsonSerializedEnumConverters.ToLineCallingAddressDivertedCallsDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressDivertedCallsFromHeaderAddressPropertyName, v => CallingAddressDivertedCallsFromHeaderAddress = v, JsonSerializedEnumConverters.ToLineCallingAddressDivertedCallsFromHeaderAddressDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressDivertedCallsFromHeaderHamePropertyName, v => CallingAddressDivertedCallsFromHeaderHame = v, JsonSerializedEnumConverters.ToLineCallingAddressDivertedCallsDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressDivertedCallsPAssertedIdentityAddressPropertyName, v => CallingAddressDivertedCallsPAssertedIdentityAddress = v, JsonSerializedEnumConverters.ToLineCallingAddressDivertedCallsDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressDivertedCallsPAssertedIdentityNamePropertyName, v => CallingAddressDivertedCallsPAssertedIdentityName = v, JsonSerializedEnumConverters.ToLineCallingAddressDivertedCallsDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // The four line-value address and name fields are plain strings, not enums.
            json.SetValue(_CallingAddressLineValueAddress1PropertyName, v => CallingAddressLineValueAddress1 = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressLineValueAddress2PropertyName, v => CallingAddressLineValueAddress2 = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressLineValueName1PropertyName, v => CallingAddressLineValueName1 = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressLineValueName2PropertyName, v => CallingAddressLineValueName2 = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressNormalCallsDivertedHeaderAddressPropertyName, v => CallingAddressNormalCallsDivertedHeaderAddress = v, JsonSerializedEnumConverters.ToLineCallingAddressNormalCallsDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressNormalCallsDivertedHeaderNamePropertyName, v => CallingAddressNormalCallsDivertedHeaderName = v, JsonSerializedEnumConverters.ToLineCallingAddressNormalCallsDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressNormalCallsFromHeaderAddressPropertyName, v => CallingAddressNormalCallsFromHeaderAddress = v, JsonSerializedEnumConverters.ToLineCallingAddressNormalCallsFromHeaderAddressDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressNormalCallsFromHeaderNamePropertyName, v => CallingAddressNormalCallsFromHeaderName = v, JsonSerializedEnumConverters.ToLineCallingAddressNormalCallsDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressNormalCallsPAssertedIdentityHeaderAddressPropertyName, v => CallingAddressNormalCallsPAssertedIdentityHeaderAddress = v, JsonSerializedEnumConverters.ToLineCallingAddressNormalCallsDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressNormalCallsPAssertedIdentityHeaderNamePropertyName, v => CallingAddressNormalCallsPAssertedIdentityHeaderName = v, JsonSerializedEnumConverters.ToLineCallingAddressNormalCallsDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_CallingAddressSelectionPropertyName, v => CallingAddressSelection = v, JsonSerializedEnumConverters.ToLineCallingAddressSelectionDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // ConnectTimerMs is the only millisecond key read with ToNullableInt32, so its
            // property takes an int?. InboundProgressTimerMs, ReinviteDelayMs, SilenceTimeMs,
            // SipAnswerDelayMs and the T-one and T-two timers all use ToInt32.
            json.SetValue(_ConnectTimerMsPropertyName, v => ConnectTimerMs = v, JsonConverters.ToNullableInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // Direction is read as a string rather than through an enum converter, unlike the
            // neighbouring mode settings.
            json.SetValue(_DirectionPropertyName, v => Direction = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_DisableFaxDetectionPropertyName, v => DisableFaxDetection = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_DisableMediaServerPassthruPropertyName, v => DisableMediaServerPassthru = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // DisconnectOnBrokenRtp is read as a non-nullable int with ToInt32, not as a boolean.
            json.SetValue(_DisconnectOnBrokenRtpPropertyName, v => DisconnectOnBrokenRtp = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_DiversionInfoPropertyName, v => DiversionInfo = v, JsonSerializedEnumConverters.ToLineDiversionInfoDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_DnsSrvPropertyName, v => DnsSrv = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_DomainNamePropertyName, v => DomainName = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // DtmfPayload is a required int, while DtmfType on the next line goes through its own
            // enum converter.
            json.SetValue(_DtmfPayloadPropertyName, v => DtmfPayload = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_DtmfTypePropertyName, v => DtmfType = v, JsonSerializedEnumConverters.ToLineDTMFTypeDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_EchoCancellationPropertyName, v => EchoCancellation = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_EnableProcessingOfReceivedSipReferMessagesPropertyName, v => EnableProcessingOfReceivedSipReferMessages = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_EnableSendingSipReferMessagesPropertyName, v => EnableSendingSipReferMessages = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_EnableSendingSipReferMessagesToLinesInOtherLineGroupsPropertyName, v => EnableSendingSipReferMessagesToLinesInOtherLineGroups = v, JsonConverters.ToNullableBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_EnableSipPrackUpdateForEarlyMediaSupportPropertyName, v => EnableSipPrackUpdateForEarlyMediaSupport = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_EncryptRecordingsPropertyName, v => EncryptRecordings = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_FaxProtocolPropertyName, v => FaxProtocol = v, JsonSerializedEnumConverters.ToLineFaxProtocolDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_IgnoreAddressIfUserPortionIsNotNumericPropertyName, v => IgnoreAddressIfUserPortionIsNotNumeric = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_InboundProgressTimerMsPropertyName, v => InboundProgressTimerMs = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_IncludeEarlyAudioPropertyName, v => IncludeEarlyAudio = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_IncludeHoldMusicPropertyName, v => IncludeHoldMusic = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_KeepTelSchemeWhenUsingAProxyPropertyName, v => KeepTelSchemeWhenUsingAProxy = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_LineUsagePropertyName, v => LineUsage = v, JsonSerializedEnumConverters.ToLineUsageDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_LocationPropertyName, v => Location = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MaximumInviteRetryPropertyName, v => MaximumInviteRetry = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MaximumPacketRetryPropertyName, v => MaximumPacketRetry = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // The six call and fax limit keys use ToNullableInt32, and the two UseCombined keys
            // use ToNullableBoolean, so these eight properties take int? and bool? values.
            json.SetValue(_MaxNumberOfCallsCombinedLimitPropertyName, v => MaxNumberOfCallsCombinedLimit = v, JsonConverters.ToNullableInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MaxNumberOfCallsInboundLimitPropertyName, v => MaxNumberOfCallsInboundLimit = v, JsonConverters.ToNullableInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MaxNumberOfCallsOutboundLimitPropertyName, v => MaxNumberOfCallsOutboundLimit = v, JsonConverters.ToNullableInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MaxNumberOfCallsUseCombinedPropertyName, v => MaxNumberOfCallsUseCombined = v, JsonConverters.ToNullableBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MaxNumberOfFaxesCombinedLimitPropertyName, v => MaxNumberOfFaxesCombinedLimit = v, JsonConverters.ToNullableInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MaxNumberOfFaxesInboundLimitPropertyName, v => MaxNumberOfFaxesInboundLimit = v, JsonConverters.ToNullableInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MaxNumberOfFaxesOutboundLimitPropertyName, v => MaxNumberOfFaxesOutboundLimit = v, JsonConverters.ToNullableInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MaxNumberOfFaxesUseCombinedPropertyName, v => MaxNumberOfFaxesUseCombined = v, JsonConverters.ToNullableBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MaxProbationTimePropertyName, v => MaxProbationTime = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MediaAddressFamilyPropertyName, v => MediaAddressFamily = v, JsonSerializedEnumConverters.ToLineMediaAddressFamilyDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MediaReinviteTimingPropertyName, v => MediaReinviteTiming = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_MediaTimingPropertyName, v => MediaTiming = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_PermanentPropertyName, v => Permanent = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_PlaybackEarlyMediaToInboundCallsPropertyName, v => PlaybackEarlyMediaToInboundCalls = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // ProxyIpList is a list of nested LineSipProxyDataContract objects, each built by that
            // contract's ConvertFromJson.
            json.SetValue(_ProxyIpListPropertyName, v => ProxyIpList = v, o => JsonConverters.ToList<LineSipProxyDataContract>(o, o0 => JsonConverters.ToObject<LineSipProxyDataContract>(o0, LineSipProxyDataContract.ConvertFromJson)), optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_ReceivePortPropertyName, v => ReceivePort = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // RegistarExternalList holds strings, whereas RegistrarAddressList on the next line
            // holds LineRegistrarAddressDataContract objects. The two keys need different
            // converters even though their names are close.
            json.SetValue(_RegistarExternalListPropertyName, v => RegistarExternalList = v, o => JsonConverters.ToList<string>(o, JsonConverters.ToString), optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_RegistrarAddressListPropertyName, v => RegistrarAddressList = v, o => JsonConverters.ToList<LineRegistrarAddressDataContract>(o, o0 => JsonConverters.ToObject<LineRegistrarAddressDataContract>(o0, LineRegistrarAddressDataContract.ConvertFromJson)), optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_ReinviteDelayMsPropertyName, v => ReinviteDelayMs = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // RetryableCauseCodes and RetryableReasonCodes each arrive as a single string, not as
            // a list.
            json.SetValue(_RetryableCauseCodesPropertyName, v => RetryableCauseCodes = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_RetryableReasonCodesPropertyName, v => RetryableReasonCodes = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_SecurityPropertyName, v => Security = v, JsonSerializedEnumConverters.ToLineSecurityDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_SilenceTimeMsPropertyName, v => SilenceTimeMs = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_SipAccessDefaultDenyAllPropertyName, v => SipAccessDefaultDenyAll = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // The denied and granted SIP access lists share the element type
            // LineAccessLevelDataContract. The same nested-object converter shape serves both.
            json.SetValue(_SipAccessDeniedListPropertyName, v => SipAccessDeniedList = v, o => JsonConverters.ToList<LineAccessLevelDataContract>(o, o0 => JsonConverters.ToObject<LineAccessLevelDataContract>(o0, LineAccessLevelDataContract.ConvertFromJson)), optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_SipAccessGrantedListPropertyName, v => SipAccessGrantedList = v, o => JsonConverters.ToList<LineAccessLevelDataContract>(o, o0 => JsonConverters.ToObject<LineAccessLevelDataContract>(o0, LineAccessLevelDataContract.ConvertFromJson)), optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_SipAnswerDelayMsPropertyName, v => SipAnswerDelayMs = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // SipDSCPValue is read as a string, not as a number.
            json.SetValue(_SipDSCPValuePropertyName, v => SipDSCPValue = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_SipSessionTimeoutPropertyName, v => SipSessionTimeout = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_TerminateAnalysisOnConnectPropertyName, v => TerminateAnalysisOnConnect = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_TOneTimerMsPropertyName, v => TOneTimerMs = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_TransferHeadersPropertyName, v => TransferHeaders = v, o => JsonConverters.ToList<string>(o, JsonConverters.ToString), optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_TransportProtocolPropertyName, v => TransportProtocol = v, JsonSerializedEnumConverters.ToLineTransportProtocolDataContract, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_TTwoTimerMsPropertyName, v => TTwoTimerMs = v, JsonConverters.ToInt32, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_UseDiversionInfoIfPresentPropertyName, v => UseDiversionInfoIfPresent = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_UseOnlyNumericPortionPropertyName, v => UseOnlyNumericPortion = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_UseProactiveRecordingPropertyName, v => UseProactiveRecording = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // UserToUserConversion and UserToUserHeader wrap their enum converter in
            // ToNullable<T>, which gets the raw value and the enum converter. These two properties
            // therefore hold nullable enums, while the other enum keys use their converter
            // directly.
            json.SetValue(_UserToUserConversionPropertyName, v => UserToUserConversion = v, o => JsonConverters.ToNullable<LineUserToUserConversionDataContract>(o, JsonSerializedEnumConverters.ToLineUserToUserConversionDataContract), optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_UserToUserHeaderPropertyName, v => UserToUserHeader = v, o => JsonConverters.ToNullable<LineUserToUserHeaderDataContract>(o, JsonSerializedEnumConverters.ToLineUserToUserHeaderDataContract), optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_UseSipSessionTimerPropertyName, v => UseSipSessionTimer = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_UseSipsSchemePropertyName, v => UseSipsScheme = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            json.SetValue(_UuiProtocolDiscriminatorPropertyName, v => UuiProtocolDiscriminator = v, JsonConverters.ToString, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
            // This is the last mapping. A new Line property needs its own SetValue line whose
            // converter matches the property's type; without one, this constructor does not assign
            // it.
            json.SetValue(_VoiceActivationDetectionPropertyName, v => VoiceActivationDetection = v, JsonConverters.ToBoolean, optionsMask: JsonBuilderOptions.ApplyConfiguration, contractName: "LineDataContract");
        }

        /// <summary>
        ///     Creates an instance from a JSON string.
        /// </summary>
        public static LineDataContract CreateFromJson(string json)
        {
            // Parses the text into a dictionary with JsonParser.ParseObject and hands it to
            // ConvertFromJson. String input therefore gets the same subtype dispatch as input that
            // is already parsed.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        ///     Creates an instance from a parsed JSON object; a "__type" with a registered factory
        ///     builds that subtype.
        /// </summary>
        public static LineDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A null result means no type name was found, and the base contract is built.
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<IDictionary<string, object>, LineDataContract> factory;
            // The null test comes first because Dictionary.TryGetValue throws
            // ArgumentNullException for a null key. Lookup uses the default ordinal,
            // case-sensitive string comparer. For example, a factory registered as "Foo.Line"
            // matches "Foo.Line" but not "foo.line", which falls through to the base type.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // The factory gets the same dictionary that was passed in, and its result is
                // returned unchanged. A subtype whose factory chains to the protected constructor
                // has all the Line properties above populated before its own constructor body
                // runs.
                return factory(json);
            }
            // A missing type name, or one that was never registered, falls back to the base
            // contract. An unknown subtype name still yields a LineDataContract instead of an
            // error.
            return new LineDataContract(json);
        }

        /// <summary>
        ///     Registers the factory for a subtype named by "__type".
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<IDictionary<string, object>, LineDataContract> factory)
        {
            // Indexer assignment adds a new entry or replaces an existing one, so registering the
            // same name twice keeps only the later factory. A null typeName throws
            // ArgumentNullException from the dictionary. Because the registry is static, a
            // registration affects every later ConvertFromJson and CreateFromJson call.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// This map from type name to subtype factory is static and shared by every caller of this
        /// class. It starts empty, so until RegisterSubtype is called, every conversion builds the
        /// base LineDataContract.
        /// </summary>
        private static readonly Dictionary<string, global::System.Func<IDictionary<string, object>, LineDataContract>> _SubtypeFactories = new Dictionary<string, global::System.Func<IDictionary<string, object>, LineDataContract>>();
        #endregion
    }
}
