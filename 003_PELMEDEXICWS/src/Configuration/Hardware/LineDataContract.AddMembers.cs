/*
 * Hands each stored property of this line contract to a JsonBuilder so the builder can write it
 * out as a JSON member. The single override first lets the base contract register its own members,
 * then makes one AddMember call per property in a fixed sequence. Each call bundles four pieces
 * kept by the rest of the partial class (a property-name field, a backing field, a HasValue flag
 * and a shared builder option) with a lambda that turns the value into JSON. The lambda is chosen
 * by the value's type: strings, booleans, ints and dates use JsonBuilder helpers, nested contracts
 * use SerializeDataContract, lists use SerializeList, and the other single-valued contract types
 * go through JsonSerializedEnumConverters.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	public partial class LineDataContract : PELMEDEX.WebServices.Core.DataContractBase, IStandardProperties
	{
		/// <summary>
		/// The caller supplies the builder, and this method only registers members on it and
		/// returns nothing. Any property left out here is therefore not offered to the builder by
		/// this class. Adding a property to the contract means adding a matching call below, with
		/// all four fields and a serializer that fits its type.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			// This runs before any of this class's own calls, so members declared by
			// DataContractBase are registered first. Moving it would change the order in which the
			// builder receives members.
			base.AddMembers(builder);
			// Each serializer is a lambda passed to AddMember and is not invoked here, so the
			// builder decides whether and when it runs. The separate HasValue flag lets the
			// contract tell an unset property from one set to its default. ConfigurationId is a
			// nested contract, so it is written through SerializeDataContract rather than the enum
			// converters used further down.
			builder.AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeDataContract(x));
			// Both dates are nullable, so SerializeDateTime receives the DateTime? as stored. A
			// null value reaches the serializer as null instead of being replaced here.
			builder.AddMember<DateTime?>(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeDateTime(x));
			// List members take a two-level lambda. The outer one receives the whole list and
			// passes it to SerializeList, together with an inner lambda that serializes each
			// CustomAttributeDataContract element as a nested contract.
			builder.AddMember<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, list => JsonBuilder.SerializeList<CustomAttributeDataContract>(list, x => JsonBuilder.SerializeDataContract(x)));
			builder.AddMember<DateTime?>(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeDateTime(x));
			// Strings go through SerializeString as stored, and this method does no trimming or
			// checking of their content.
			builder.AddMember<string>(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			// For a plain bool setting such as Active, the value is always true or false, so false
			// cannot mark absence. _ActiveHasValue is the only record of whether the setting was
			// set.
			builder.AddMember<bool>(_ActivePropertyName, _Active, _ActiveHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<string>(_AdapterNamePropertyName, _AdapterName, _AdapterNameHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			// From here on, settings typed as line-specific contract types are written with
			// JsonSerializedEnumConverters.Serialize. The compiler resolves that call against the
			// lambda's parameter type, so each such type needs a matching Serialize for its line
			// to compile.
			builder.AddMember<LineAddressFamilyDataContract>(_AddressFamilyPropertyName, _AddressFamily, _AddressFamilyHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<bool>(_AllowDeferredAnswerPropertyName, _AllowDeferredAnswer, _AllowDeferredAnswerHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			// The first argument is a name held outside this method rather than a literal, so the
			// JSON key for a property can be changed where that name is declared without editing
			// this call.
			builder.AddMember<bool>(_AllowMultipleCodecsInOutboundSDPOfferPropertyName, _AllowMultipleCodecsInOutboundSDPOffer, _AllowMultipleCodecsInOutboundSDPOfferHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_AsrEnabledPropertyName, _AsrEnabled, _AsrEnabledHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<LineAudioPathDataContract>(_AudioPathPropertyName, _AudioPath, _AudioPathHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineAudioProtocolDataContract>(_AudioProtocolPropertyName, _AudioProtocol, _AudioProtocolHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<bool>(_AuthenticationPropertyName, _Authentication, _AuthenticationHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<string>(_AuthenticationPasswordPropertyName, _AuthenticationPassword, _AuthenticationPasswordHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			builder.AddMember<string>(_AuthenticationUsernamePropertyName, _AuthenticationUsername, _AuthenticationUsernameHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			builder.AddMember<bool>(_AutoDisconnectWhenSilenceDetectedInVoicemailPropertyName, _AutoDisconnectWhenSilenceDetectedInVoicemail, _AutoDisconnectWhenSilenceDetectedInVoicemailHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<string>(_BoardTypePropertyName, _BoardType, _BoardTypeHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			builder.AddMember<LineCallAnalysisTypeDataContract>(_CallAnalysisTypePropertyName, _CallAnalysisType, _CallAnalysisTypeHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			// Header names are held as a list of strings. SerializeList applies SerializeString to
			// each element, so they are not written as one joined string.
			builder.AddMember<List<string>>(_CallAttributeHeadersPropertyName, _CallAttributeHeaders, _CallAttributeHeadersHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, list => JsonBuilder.SerializeList<string>(list, x => JsonBuilder.SerializeString(x)));
			builder.AddMember<LineCalledAddressSelectionDataContract>(_CalledAddressSelectionPropertyName, _CalledAddressSelection, _CalledAddressSelectionHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			// CalledAddressSendExtension is typed as LineSendExtensionDataContract, and the
			// converter that serializes it is selected by that type, not by the property name.
			builder.AddMember<LineSendExtensionDataContract>(_CalledAddressSendExtensionPropertyName, _CalledAddressSendExtension, _CalledAddressSendExtensionHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineDiversionMethodDataContract>(_CallingAddressDiversionMethodPropertyName, _CallingAddressDiversionMethod, _CallingAddressDiversionMethodHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			// The diverted-calls header settings mostly share
			// LineCallingAddressDivertedCallsDataContract. The same converter therefore serializes
			// each of them, and a change to that type's values reaches all of them.
			builder.AddMember<LineCallingAddressDivertedCallsDataContract>(_CallingAddressDivertedCallsDivertedHeaderAddressPropertyName, _CallingAddressDivertedCallsDivertedHeaderAddress, _CallingAddressDivertedCallsDivertedHeaderAddressHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineCallingAddressDivertedCallsDataContract>(_CallingAddressDivertedCallsDivertedHeaderNamePropertyName, _CallingAddressDivertedCallsDivertedHeaderName, _CallingAddressDivertedCallsDivertedHeaderNameHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			// The From-header address setting has its own type,
			// LineCallingAddressDivertedCallsFromHeaderAddressDataContract, so a different
			// converter serializes it than the diverted-calls settings around it.
			builder.AddMember<LineCallingAddressDivertedCallsFromHeaderAddressDataContract>(_CallingAddressDivertedCallsFromHeaderAddressPropertyName, _CallingAddressDivertedCallsFromHeaderAddress, _CallingAddressDivertedCallsFromHeaderAddressHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineCallingAddressDivertedCallsDataContract>(_CallingAddressDivertedCallsFromHeaderHamePropertyName, _CallingAddressDivertedCallsFromHeaderHame, _CallingAddressDivertedCallsFromHeaderHameHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineCallingAddressDivertedCallsDataContract>(_CallingAddressDivertedCallsPAssertedIdentityAddressPropertyName, _CallingAddressDivertedCallsPAssertedIdentityAddress, _CallingAddressDivertedCallsPAssertedIdentityAddressHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineCallingAddressDivertedCallsDataContract>(_CallingAddressDivertedCallsPAssertedIdentityNamePropertyName, _CallingAddressDivertedCallsPAssertedIdentityName, _CallingAddressDivertedCallsPAssertedIdentityNameHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			// The four calling-address line values are plain strings. Each is registered as a
			// separate JSON member rather than grouped into a list.
			builder.AddMember<string>(_CallingAddressLineValueAddress1PropertyName, _CallingAddressLineValueAddress1, _CallingAddressLineValueAddress1HasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			builder.AddMember<string>(_CallingAddressLineValueAddress2PropertyName, _CallingAddressLineValueAddress2, _CallingAddressLineValueAddress2HasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			builder.AddMember<string>(_CallingAddressLineValueName1PropertyName, _CallingAddressLineValueName1, _CallingAddressLineValueName1HasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			builder.AddMember<string>(_CallingAddressLineValueName2PropertyName, _CallingAddressLineValueName2, _CallingAddressLineValueName2HasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			// The normal-calls header settings mirror the diverted-calls ones above and share
			// LineCallingAddressNormalCallsDataContract. Again the From-header address has a type
			// of its own.
			builder.AddMember<LineCallingAddressNormalCallsDataContract>(_CallingAddressNormalCallsDivertedHeaderAddressPropertyName, _CallingAddressNormalCallsDivertedHeaderAddress, _CallingAddressNormalCallsDivertedHeaderAddressHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineCallingAddressNormalCallsDataContract>(_CallingAddressNormalCallsDivertedHeaderNamePropertyName, _CallingAddressNormalCallsDivertedHeaderName, _CallingAddressNormalCallsDivertedHeaderNameHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineCallingAddressNormalCallsFromHeaderAddressDataContract>(_CallingAddressNormalCallsFromHeaderAddressPropertyName, _CallingAddressNormalCallsFromHeaderAddress, _CallingAddressNormalCallsFromHeaderAddressHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineCallingAddressNormalCallsDataContract>(_CallingAddressNormalCallsFromHeaderNamePropertyName, _CallingAddressNormalCallsFromHeaderName, _CallingAddressNormalCallsFromHeaderNameHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineCallingAddressNormalCallsDataContract>(_CallingAddressNormalCallsPAssertedIdentityHeaderAddressPropertyName, _CallingAddressNormalCallsPAssertedIdentityHeaderAddress, _CallingAddressNormalCallsPAssertedIdentityHeaderAddressHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineCallingAddressNormalCallsDataContract>(_CallingAddressNormalCallsPAssertedIdentityHeaderNamePropertyName, _CallingAddressNormalCallsPAssertedIdentityHeaderName, _CallingAddressNormalCallsPAssertedIdentityHeaderNameHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineCallingAddressSelectionDataContract>(_CallingAddressSelectionPropertyName, _CallingAddressSelection, _CallingAddressSelectionHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			// ConnectTimerMs is an int?, unlike InboundProgressTimerMs and the other int timers
			// below, so it can pass null to SerializeInt.
			builder.AddMember<int?>(_ConnectTimerMsPropertyName, _ConnectTimerMs, _ConnectTimerMsHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<string>(_DirectionPropertyName, _Direction, _DirectionHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			builder.AddMember<bool>(_DisableFaxDetectionPropertyName, _DisableFaxDetection, _DisableFaxDetectionHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_DisableMediaServerPassthruPropertyName, _DisableMediaServerPassthru, _DisableMediaServerPassthruHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			// DisconnectOnBrokenRtp is held as an int and written with SerializeInt, so its JSON
			// value is a number rather than a boolean.
			builder.AddMember<int>(_DisconnectOnBrokenRtpPropertyName, _DisconnectOnBrokenRtp, _DisconnectOnBrokenRtpHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			// DiversionInfo is converter-serialized, while UseDiversionInfoIfPresent near the end
			// is a separate bool. This method registers the two independently and does not relate
			// them.
			builder.AddMember<LineDiversionInfoDataContract>(_DiversionInfoPropertyName, _DiversionInfo, _DiversionInfoHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<bool>(_DnsSrvPropertyName, _DnsSrv, _DnsSrvHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<string>(_DomainNamePropertyName, _DomainName, _DomainNameHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			// DtmfPayload is a plain int written with SerializeInt. The DTMF type setting that
			// follows goes through the enum converters as a separate member.
			builder.AddMember<int>(_DtmfPayloadPropertyName, _DtmfPayload, _DtmfPayloadHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<LineDTMFTypeDataContract>(_DtmfTypePropertyName, _DtmfType, _DtmfTypeHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<bool>(_EchoCancellationPropertyName, _EchoCancellation, _EchoCancellationHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_EnableProcessingOfReceivedSipReferMessagesPropertyName, _EnableProcessingOfReceivedSipReferMessages, _EnableProcessingOfReceivedSipReferMessagesHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_EnableSendingSipReferMessagesPropertyName, _EnableSendingSipReferMessages, _EnableSendingSipReferMessagesHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			// This REFER setting is bool?, unlike the bool flags around it, so a null value can be
			// stored and passed to SerializeBoolean.
			builder.AddMember<bool?>(_EnableSendingSipReferMessagesToLinesInOtherLineGroupsPropertyName, _EnableSendingSipReferMessagesToLinesInOtherLineGroups, _EnableSendingSipReferMessagesToLinesInOtherLineGroupsHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_EnableSipPrackUpdateForEarlyMediaSupportPropertyName, _EnableSipPrackUpdateForEarlyMediaSupport, _EnableSipPrackUpdateForEarlyMediaSupportHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_EncryptRecordingsPropertyName, _EncryptRecordings, _EncryptRecordingsHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<LineFaxProtocolDataContract>(_FaxProtocolPropertyName, _FaxProtocol, _FaxProtocolHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<bool>(_IgnoreAddressIfUserPortionIsNotNumericPropertyName, _IgnoreAddressIfUserPortionIsNotNumeric, _IgnoreAddressIfUserPortionIsNotNumericHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<int>(_InboundProgressTimerMsPropertyName, _InboundProgressTimerMs, _InboundProgressTimerMsHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<bool>(_IncludeEarlyAudioPropertyName, _IncludeEarlyAudio, _IncludeEarlyAudioHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_IncludeHoldMusicPropertyName, _IncludeHoldMusic, _IncludeHoldMusicHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_KeepTelSchemeWhenUsingAProxyPropertyName, _KeepTelSchemeWhenUsingAProxy, _KeepTelSchemeWhenUsingAProxyHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<LineUsageDataContract>(_LineUsagePropertyName, _LineUsage, _LineUsageHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<string>(_LocationPropertyName, _Location, _LocationHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			// The retry counts are non-nullable ints, so their HasValue flags alone mark whether
			// they were set.
			builder.AddMember<int>(_MaximumInviteRetryPropertyName, _MaximumInviteRetry, _MaximumInviteRetryHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<int>(_MaximumPacketRetryPropertyName, _MaximumPacketRetry, _MaximumPacketRetryHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			// Calls and faxes each get a combined limit, an inbound limit, an outbound limit and a
			// UseCombined switch, all nullable. All four in each group are registered whatever the
			// switch holds, and nothing here chooses which limits apply.
			builder.AddMember<int?>(_MaxNumberOfCallsCombinedLimitPropertyName, _MaxNumberOfCallsCombinedLimit, _MaxNumberOfCallsCombinedLimitHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<int?>(_MaxNumberOfCallsInboundLimitPropertyName, _MaxNumberOfCallsInboundLimit, _MaxNumberOfCallsInboundLimitHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<int?>(_MaxNumberOfCallsOutboundLimitPropertyName, _MaxNumberOfCallsOutboundLimit, _MaxNumberOfCallsOutboundLimitHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<bool?>(_MaxNumberOfCallsUseCombinedPropertyName, _MaxNumberOfCallsUseCombined, _MaxNumberOfCallsUseCombinedHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			// The fax limits follow the same four-member layout as the call limits above, and each
			// has its own HasValue flag.
			builder.AddMember<int?>(_MaxNumberOfFaxesCombinedLimitPropertyName, _MaxNumberOfFaxesCombinedLimit, _MaxNumberOfFaxesCombinedLimitHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<int?>(_MaxNumberOfFaxesInboundLimitPropertyName, _MaxNumberOfFaxesInboundLimit, _MaxNumberOfFaxesInboundLimitHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<int?>(_MaxNumberOfFaxesOutboundLimitPropertyName, _MaxNumberOfFaxesOutboundLimit, _MaxNumberOfFaxesOutboundLimitHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<bool?>(_MaxNumberOfFaxesUseCombinedPropertyName, _MaxNumberOfFaxesUseCombined, _MaxNumberOfFaxesUseCombinedHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<int>(_MaxProbationTimePropertyName, _MaxProbationTime, _MaxProbationTimeHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			// MediaAddressFamily has its own type, separate from the LineAddressFamilyDataContract
			// used for AddressFamily near the top, so the two are converted independently.
			builder.AddMember<LineMediaAddressFamilyDataContract>(_MediaAddressFamilyPropertyName, _MediaAddressFamily, _MediaAddressFamilyHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<bool>(_MediaReinviteTimingPropertyName, _MediaReinviteTiming, _MediaReinviteTimingHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_MediaTimingPropertyName, _MediaTiming, _MediaTimingHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_PermanentPropertyName, _Permanent, _PermanentHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_PlaybackEarlyMediaToInboundCallsPropertyName, _PlaybackEarlyMediaToInboundCalls, _PlaybackEarlyMediaToInboundCallsHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			// Proxy entries are nested contracts, so SerializeList passes each
			// LineSipProxyDataContract element to SerializeDataContract.
			builder.AddMember<List<LineSipProxyDataContract>>(_ProxyIpListPropertyName, _ProxyIpList, _ProxyIpListHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, list => JsonBuilder.SerializeList<LineSipProxyDataContract>(list, x => JsonBuilder.SerializeDataContract(x)));
			builder.AddMember<int>(_ReceivePortPropertyName, _ReceivePort, _ReceivePortHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			// The external registrar list holds strings, while RegistrarAddressList on the next
			// call holds nested LineRegistrarAddressDataContract elements, each serialized as a
			// contract.
			builder.AddMember<List<string>>(_RegistarExternalListPropertyName, _RegistarExternalList, _RegistarExternalListHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, list => JsonBuilder.SerializeList<string>(list, x => JsonBuilder.SerializeString(x)));
			builder.AddMember<List<LineRegistrarAddressDataContract>>(_RegistrarAddressListPropertyName, _RegistrarAddressList, _RegistrarAddressListHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, list => JsonBuilder.SerializeList<LineRegistrarAddressDataContract>(list, x => JsonBuilder.SerializeDataContract(x)));
			builder.AddMember<int>(_ReinviteDelayMsPropertyName, _ReinviteDelayMs, _ReinviteDelayMsHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			// Retryable cause codes and retryable reason codes are each kept as one string rather
			// than a list, and this method writes each string as a whole.
			builder.AddMember<string>(_RetryableCauseCodesPropertyName, _RetryableCauseCodes, _RetryableCauseCodesHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			builder.AddMember<string>(_RetryableReasonCodesPropertyName, _RetryableReasonCodes, _RetryableReasonCodesHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			// Security is another converter-serialized type and is registered the same way as the
			// other enum-converted settings.
			builder.AddMember<LineSecurityDataContract>(_SecurityPropertyName, _Security, _SecurityHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<int>(_SilenceTimeMsPropertyName, _SilenceTimeMs, _SilenceTimeMsHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<bool>(_SipAccessDefaultDenyAllPropertyName, _SipAccessDefaultDenyAll, _SipAccessDefaultDenyAllHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			// The denied and granted access lists share LineAccessLevelDataContract elements, each
			// written through SerializeDataContract. SipAccessDefaultDenyAll above is a separate
			// bool that this method does not combine with them.
			builder.AddMember<List<LineAccessLevelDataContract>>(_SipAccessDeniedListPropertyName, _SipAccessDeniedList, _SipAccessDeniedListHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, list => JsonBuilder.SerializeList<LineAccessLevelDataContract>(list, x => JsonBuilder.SerializeDataContract(x)));
			builder.AddMember<List<LineAccessLevelDataContract>>(_SipAccessGrantedListPropertyName, _SipAccessGrantedList, _SipAccessGrantedListHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, list => JsonBuilder.SerializeList<LineAccessLevelDataContract>(list, x => JsonBuilder.SerializeDataContract(x)));
			builder.AddMember<int>(_SipAnswerDelayMsPropertyName, _SipAnswerDelayMs, _SipAnswerDelayMsHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			// SipDSCPValue is stored as a string, not an int, so it is written with
			// SerializeString.
			builder.AddMember<string>(_SipDSCPValuePropertyName, _SipDSCPValue, _SipDSCPValueHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			// SipSessionTimeout is an int, while UseSipSessionTimer further down is a bool. The
			// two are registered independently.
			builder.AddMember<int>(_SipSessionTimeoutPropertyName, _SipSessionTimeout, _SipSessionTimeoutHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<bool>(_TerminateAnalysisOnConnectPropertyName, _TerminateAnalysisOnConnect, _TerminateAnalysisOnConnectHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			// The TOne and TTwo timers are both non-nullable ints written with SerializeInt. They
			// are registered as separate members, with other settings between them.
			builder.AddMember<int>(_TOneTimerMsPropertyName, _TOneTimerMs, _TOneTimerMsHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			// TransferHeaders, like CallAttributeHeaders, is a list of strings serialized element
			// by element.
			builder.AddMember<List<string>>(_TransferHeadersPropertyName, _TransferHeaders, _TransferHeadersHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, list => JsonBuilder.SerializeList<string>(list, x => JsonBuilder.SerializeString(x)));
			builder.AddMember<LineTransportProtocolDataContract>(_TransportProtocolPropertyName, _TransportProtocol, _TransportProtocolHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<int>(_TTwoTimerMsPropertyName, _TTwoTimerMs, _TTwoTimerMsHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeInt(x));
			builder.AddMember<bool>(_UseDiversionInfoIfPresentPropertyName, _UseDiversionInfoIfPresent, _UseDiversionInfoIfPresentHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_UseOnlyNumericPortionPropertyName, _UseOnlyNumericPortion, _UseOnlyNumericPortionHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_UseProactiveRecordingPropertyName, _UseProactiveRecording, _UseProactiveRecordingHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			// These two settings use the nullable form of their contract types, unlike the other
			// converter-serialized settings. Serialize must accept that nullable form for these
			// lines to compile.
			builder.AddMember<LineUserToUserConversionDataContract?>(_UserToUserConversionPropertyName, _UserToUserConversion, _UserToUserConversionHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<LineUserToUserHeaderDataContract?>(_UserToUserHeaderPropertyName, _UserToUserHeader, _UserToUserHeaderHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonSerializedEnumConverters.Serialize(x));
			builder.AddMember<bool>(_UseSipSessionTimerPropertyName, _UseSipSessionTimer, _UseSipSessionTimerHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			builder.AddMember<bool>(_UseSipsSchemePropertyName, _UseSipsScheme, _UseSipsSchemeHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
			// UuiProtocolDiscriminator is kept as a string and written through SerializeString
			// rather than an enum converter.
			builder.AddMember<string>(_UuiProtocolDiscriminatorPropertyName, _UuiProtocolDiscriminator, _UuiProtocolDiscriminatorHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeString(x));
			// This is the last registration. A property newly added to the contract must also get
			// a call in this sequence, or this method never offers it to the builder.
			builder.AddMember<bool>(_VoiceActivationDetectionPropertyName, _VoiceActivationDetection, _VoiceActivationDetectionHasValue, JsonBuilderOptions.IncludeOnlyIfValueHasChanged, x => JsonBuilder.SerializeBoolean(x));
		}
	}
}
