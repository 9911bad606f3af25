using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    /// <summary>
    /// Lines describe the gateway devices owned by the integration where call data is transferred over. For instance, a line could be a SIP or H.323 – enabled gateway device.
    /// </summary>
    public partial class LineDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// Configuration Info
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            // Every settable property in this class follows the same pattern: the setter stores
            // the value, then raises the matching HasValue flag. The getters never touch the flag.
            // A new property must keep both steps in its setter, or its partial-update flag will
            // stay false.
            set
            {
                // Setting the property always marks it as set, even when the value assigned is
                // null. A null assigned here is therefore different from a value that was never
                // assigned, because only the second leaves ConfigurationIdHasValue false.
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `configurationId` has data.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            // This flag has no setter and nothing in this class resets it. Once any assignment has
            // happened it stays true for the life of the instance, even if the same value is
            // assigned again or null is assigned.
            get { return _ConfigurationIdHasValue; }
        }
        /// <summary>
        /// Indicates when the object was originally created in the Directory.
        /// </summary>
        public DateTime? CreatedDate
        {
            get { return _CreatedDate; }
            set
            {
                // Assigning null to this nullable date still raises the flag. "Set to no date" and
                // "not provided" are told apart only through CreatedDateHasValue.
                _CreatedDate = value;
                _CreatedDateHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `createdDate` has data.
        /// </summary>
        public bool CreatedDateHasValue
        {
            get { return _CreatedDateHasValue; }
        }
        /// <summary>
        /// A collection of custom attributes configured for the line.
        /// </summary>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get { return _CustomAttributes; }
            set
            {
                // The list is stored by reference. Adding or removing items on the returned list
                // later does not touch CustomAttributesHasValue. Only assigning the property
                // raises it, so an empty list assigned here still counts as set.
                _CustomAttributes = value;
                _CustomAttributesHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `customAttributes` has data.
        /// </summary>
        public bool CustomAttributesHasValue
        {
            get { return _CustomAttributesHasValue; }
        }
        /// <summary>
        /// Indicates when this object was last modified in the Directory.
        /// </summary>
        public DateTime? LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set
            {
                _LastModifiedDate = value;
                _LastModifiedDateHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `lastModifiedDate` has data.
        /// </summary>
        public bool LastModifiedDateHasValue
        {
            get { return _LastModifiedDateHasValue; }
        }
        /// <summary>
        /// History of comments made by users about this Directory object.
        /// </summary>
        public string Notes
        {
            get { return _Notes; }
            set
            {
                // Assigning null or an empty string still raises NotesHasValue. The two are
                // distinct from leaving Notes unassigned.
                _Notes = value;
                _NotesHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `notes` has data.
        /// </summary>
        public bool NotesHasValue
        {
            get { return _NotesHasValue; }
        }
        /// <summary>
        /// Inactive lines are unavailable to the system.
        /// </summary>
        public bool Active
        {
            // For non-nullable members such as this bool, reading the property before any
            // assignment returns the type default (false). Check ActiveHasValue to tell
            // "explicitly false" from "never set".
            get { return _Active; }
            set
            {
                // Assigning false still raises _ActiveHasValue, so a caller can deliberately send
                // false as a change.
                _Active = value;
                _ActiveHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `active` has data.
        /// </summary>
        public bool ActiveHasValue
        {
            get { return _ActiveHasValue; }
        }
        /// <summary>
        /// Identifies the adapter that is associated with this line.
        /// </summary>
        public string AdapterName
        {
            get { return _AdapterName; }
            set
            {
                _AdapterName = value;
                _AdapterNameHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `adapterName` has data.
        /// </summary>
        public bool AdapterNameHasValue
        {
            get { return _AdapterNameHasValue; }
        }
        /// <summary>
        /// Specifies the IP address family to be used.
        /// </summary>
        public LineAddressFamilyDataContract AddressFamily
        {
            get { return _AddressFamily; }
            set
            {
                _AddressFamily = value;
                _AddressFamilyHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `addressFamily` has data.
        /// </summary>
        public bool AddressFamilyHasValue
        {
            get { return _AddressFamilyHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not a deferred answer to an incoming call is allowed.
        /// </summary>
        public bool AllowDeferredAnswer
        {
            get { return _AllowDeferredAnswer; }
            set
            {
                _AllowDeferredAnswer = value;
                _AllowDeferredAnswerHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `allowDeferredAnswer` has data.
        /// </summary>
        public bool AllowDeferredAnswerHasValue
        {
            get { return _AllowDeferredAnswerHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not multiple codecs may be offered in the outbound SDP offer.
        /// </summary>
        public bool AllowMultipleCodecsInOutboundSDPOffer
        {
            get { return _AllowMultipleCodecsInOutboundSDPOffer; }
            set
            {
                _AllowMultipleCodecsInOutboundSDPOffer = value;
                _AllowMultipleCodecsInOutboundSDPOfferHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `allowMultipleCodecsInOutboundSDPOffer` has data.
        /// </summary>
        public bool AllowMultipleCodecsInOutboundSDPOfferHasValue
        {
            get { return _AllowMultipleCodecsInOutboundSDPOfferHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not automated speech recognition is enabled for the line.
        /// </summary>
        public bool AsrEnabled
        {
            get { return _AsrEnabled; }
            set
            {
                _AsrEnabled = value;
                _AsrEnabledHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `asrEnabled` has data.
        /// </summary>
        public bool AsrEnabledHasValue
        {
            get { return _AsrEnabledHasValue; }
        }
        /// <summary>
        /// Identifies the audio path of the line.
        /// </summary>
        public LineAudioPathDataContract AudioPath
        {
            get { return _AudioPath; }
            set
            {
                _AudioPath = value;
                _AudioPathHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `audioPath` has data.
        /// </summary>
        public bool AudioPathHasValue
        {
            get { return _AudioPathHasValue; }
        }
        /// <summary>
        /// Identifies the audio protocol to be used.
        /// </summary>
        public LineAudioProtocolDataContract AudioProtocol
        {
            get { return _AudioProtocol; }
            set
            {
                _AudioProtocol = value;
                _AudioProtocolHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `audioProtocol` has data.
        /// </summary>
        public bool AudioProtocolHasValue
        {
            get { return _AudioProtocolHasValue; }
        }
        
        /// <summary>
        /// Flag used to enable/disable authentication during the registration process.
        /// </summary>
        public bool Authentication
        {
            get { return _Authentication; }
            set
            {
                // Authentication, AuthenticationUsername and AuthenticationPassword are tracked
                // separately. Enabling Authentication does not mark the username or password as
                // set.
                _Authentication = value;
                _AuthenticationHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `authentication` has data.
        /// </summary>
        public bool AuthenticationHasValue
        {
            get { return _AuthenticationHasValue; }
        }
        /// <summary>
        /// Password value used when authentication is supported.
        /// </summary>
        public string AuthenticationPassword
        {
            get { return _AuthenticationPassword; }
            set
            {
                // The password is stored and returned exactly as assigned, with no transformation
                // in this class. AuthenticationPasswordHasValue is raised only through this
                // setter.
                _AuthenticationPassword = value;
                _AuthenticationPasswordHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `authenticationPassword` has data.
        /// </summary>
        public bool AuthenticationPasswordHasValue
        {
            get { return _AuthenticationPasswordHasValue; }
        }
        /// <summary>
        /// Username value used when authentication is supported.
        /// </summary>
        public string AuthenticationUsername
        {
            get { return _AuthenticationUsername; }
            set
            {
                _AuthenticationUsername = value;
                _AuthenticationUsernameHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `authenticationUsername` has data.
        /// </summary>
        public bool AuthenticationUsernameHasValue
        {
            get { return _AuthenticationUsernameHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not a call should be disconnected when silence is detected in voicemail.
        /// </summary>
        public bool AutoDisconnectWhenSilenceDetectedInVoicemail
        {
            get { return _AutoDisconnectWhenSilenceDetectedInVoicemail; }
            set
            {
                _AutoDisconnectWhenSilenceDetectedInVoicemail = value;
                _AutoDisconnectWhenSilenceDetectedInVoicemailHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `autoDisconnectWhenSilenceDetectedInVoicemail` has data.
        /// </summary>
        public bool AutoDisconnectWhenSilenceDetectedInVoicemailHasValue
        {
            get { return _AutoDisconnectWhenSilenceDetectedInVoicemailHasValue; }
        }
        /// <summary>
        /// Identifies the board type of the line.
        /// </summary>
        public string BoardType
        {
            get { return _BoardType; }
            set
            {
                _BoardType = value;
                _BoardTypeHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `boardType` has data.
        /// </summary>
        public bool BoardTypeHasValue
        {
            get { return _BoardTypeHasValue; }
        }
        /// <summary>
        /// Identifies the type of call analysis used to determine that an outbound call was answered by a person or machine.
        /// </summary>
        public LineCallAnalysisTypeDataContract CallAnalysisType
        {
            get { return _CallAnalysisType; }
            set
            {
                _CallAnalysisType = value;
                _CallAnalysisTypeHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callAnalysisType` has data.
        /// </summary>
        public bool CallAnalysisTypeHasValue
        {
            get { return _CallAnalysisTypeHasValue; }
        }
        /// <summary>
        /// Custom headers to be returned on every call for this line.
        /// </summary>
        public List<string> CallAttributeHeaders
        {
            get { return _CallAttributeHeaders; }
            set
            {
                // The header list is stored by reference without copying. An empty list still
                // counts as set.
                _CallAttributeHeaders = value;
                _CallAttributeHeadersHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callAttributeHeaders` has data.
        /// </summary>
        public bool CallAttributeHeadersHasValue
        {
            get { return _CallAttributeHeadersHasValue; }
        }
        /// <summary>
        /// Specifies how the called address is selected for outbound calls.
        /// </summary>
        public LineCalledAddressSelectionDataContract CalledAddressSelection
        {
            get { return _CalledAddressSelection; }
            set
            {
                _CalledAddressSelection = value;
                _CalledAddressSelectionHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `calledAddressSelection` has data.
        /// </summary>
        public bool CalledAddressSelectionHasValue
        {
            get { return _CalledAddressSelectionHasValue; }
        }
        /// <summary>
        /// Indicates whether or not the called extension is sent as part of the called address.
        /// </summary>
        public LineSendExtensionDataContract CalledAddressSendExtension
        {
            get { return _CalledAddressSendExtension; }
            set
            {
                _CalledAddressSendExtension = value;
                _CalledAddressSendExtensionHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `calledAddressSendExtension` has data.
        /// </summary>
        public bool CalledAddressSendExtensionHasValue
        {
            get { return _CalledAddressSendExtensionHasValue; }
        }
        /// <summary>
        /// Specifies which SIP header will be used to process the original or diverted caller address.
        /// </summary>
        public LineDiversionMethodDataContract CallingAddressDiversionMethod
        {
            get { return _CallingAddressDiversionMethod; }
            set
            {
                _CallingAddressDiversionMethod = value;
                _CallingAddressDiversionMethodHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressDiversionMethod` has data.
        /// </summary>
        public bool CallingAddressDiversionMethodHasValue
        {
            get { return _CallingAddressDiversionMethodHasValue; }
        }
        /// <summary>
        /// Specifying the SIP header field that the adapter will look at for the DivertedHeaderAddress.
        /// </summary>
        public LineCallingAddressDivertedCallsDataContract CallingAddressDivertedCallsDivertedHeaderAddress
        {
            get { return _CallingAddressDivertedCallsDivertedHeaderAddress; }
            set
            {
                // The diverted-call header members and the normal-call header members are
                // independent properties. Setting one group does not flag the other.
                _CallingAddressDivertedCallsDivertedHeaderAddress = value;
                _CallingAddressDivertedCallsDivertedHeaderAddressHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressDivertedCallsDivertedHeaderAddress` has data.
        /// </summary>
        public bool CallingAddressDivertedCallsDivertedHeaderAddressHasValue
        {
            get { return _CallingAddressDivertedCallsDivertedHeaderAddressHasValue; }
        }
        /// <summary>
        /// Specifying the SIP header field that the adapter will look at for the DivertedHeaderName.
        /// </summary>
        public LineCallingAddressDivertedCallsDataContract CallingAddressDivertedCallsDivertedHeaderName
        {
            get { return _CallingAddressDivertedCallsDivertedHeaderName; }
            set
            {
                _CallingAddressDivertedCallsDivertedHeaderName = value;
                _CallingAddressDivertedCallsDivertedHeaderNameHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressDivertedCallsDivertedHeaderName` has data.
        /// </summary>
        public bool CallingAddressDivertedCallsDivertedHeaderNameHasValue
        {
            get { return _CallingAddressDivertedCallsDivertedHeaderNameHasValue; }
        }
        /// <summary>
        /// Specifying the SIP header field that the adapter will look at for the FromHeaderAddress.
        /// </summary>
        public LineCallingAddressDivertedCallsFromHeaderAddressDataContract CallingAddressDivertedCallsFromHeaderAddress
        {
            get { return _CallingAddressDivertedCallsFromHeaderAddress; }
            set
            {
                // This member uses its own FromHeaderAddress contract type, while the other
                // diverted-call header members share LineCallingAddressDivertedCallsDataContract.
                // Values cannot be moved between them without conversion.
                _CallingAddressDivertedCallsFromHeaderAddress = value;
                _CallingAddressDivertedCallsFromHeaderAddressHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressDivertedCallsFromHeaderAddress` has data.
        /// </summary>
        public bool CallingAddressDivertedCallsFromHeaderAddressHasValue
        {
            get { return _CallingAddressDivertedCallsFromHeaderAddressHasValue; }
        }
        /// <summary>
        /// Specifying the SIP header field that the adapter will look at for the FromHeaderName.
        /// </summary>
        public LineCallingAddressDivertedCallsDataContract CallingAddressDivertedCallsFromHeaderHame
        {
            get { return _CallingAddressDivertedCallsFromHeaderHame; }
            set
            {
                // The member name is used as it stands. Its flag,
                // CallingAddressDivertedCallsFromHeaderHameHasValue, follows the same spelling,
                // and both must keep matching names.
                _CallingAddressDivertedCallsFromHeaderHame = value;
                _CallingAddressDivertedCallsFromHeaderHameHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressDivertedCallsFromHeaderHame` has data.
        /// </summary>
        public bool CallingAddressDivertedCallsFromHeaderHameHasValue
        {
            get { return _CallingAddressDivertedCallsFromHeaderHameHasValue; }
        }
        /// <summary>
        /// Specifying the SIP header field that the adapter will look at for the PAssertedIdentityAddress.
        /// </summary>
        public LineCallingAddressDivertedCallsDataContract CallingAddressDivertedCallsPAssertedIdentityAddress
        {
            get { return _CallingAddressDivertedCallsPAssertedIdentityAddress; }
            set
            {
                _CallingAddressDivertedCallsPAssertedIdentityAddress = value;
                _CallingAddressDivertedCallsPAssertedIdentityAddressHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressDivertedCallsPAssertedIdentityAddress` has data.
        /// </summary>
        public bool CallingAddressDivertedCallsPAssertedIdentityAddressHasValue
        {
            get { return _CallingAddressDivertedCallsPAssertedIdentityAddressHasValue; }
        }
        /// <summary>
        /// Specifying the SIP header field that the adapter will look at for the PAssertedIdentityName.
        /// </summary>
        public LineCallingAddressDivertedCallsDataContract CallingAddressDivertedCallsPAssertedIdentityName
        {
            get { return _CallingAddressDivertedCallsPAssertedIdentityName; }
            set
            {
                _CallingAddressDivertedCallsPAssertedIdentityName = value;
                _CallingAddressDivertedCallsPAssertedIdentityNameHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressDivertedCallsPAssertedIdentityName` has data.
        /// </summary>
        public bool CallingAddressDivertedCallsPAssertedIdentityNameHasValue
        {
            get { return _CallingAddressDivertedCallsPAssertedIdentityNameHasValue; }
        }
        /// <summary>
        /// First calling address value of the line.
        /// </summary>
        public string CallingAddressLineValueAddress1
        {
            get { return _CallingAddressLineValueAddress1; }
            set
            {
                // The two address values and the two name values are separate fields. Setting
                // Address1 leaves Address2 and both names unflagged.
                _CallingAddressLineValueAddress1 = value;
                _CallingAddressLineValueAddress1HasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressLineValueAddress1` has data.
        /// </summary>
        public bool CallingAddressLineValueAddress1HasValue
        {
            get { return _CallingAddressLineValueAddress1HasValue; }
        }
        /// <summary>
        /// Second calling address value of the line.
        /// </summary>
        public string CallingAddressLineValueAddress2
        {
            get { return _CallingAddressLineValueAddress2; }
            set
            {
                _CallingAddressLineValueAddress2 = value;
                _CallingAddressLineValueAddress2HasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressLineValueAddress2` has data.
        /// </summary>
        public bool CallingAddressLineValueAddress2HasValue
        {
            get { return _CallingAddressLineValueAddress2HasValue; }
        }
        /// <summary>
        /// First calling name value of the line.
        /// </summary>
        public string CallingAddressLineValueName1
        {
            get { return _CallingAddressLineValueName1; }
            set
            {
                _CallingAddressLineValueName1 = value;
                _CallingAddressLineValueName1HasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressLineValueName1` has data.
        /// </summary>
        public bool CallingAddressLineValueName1HasValue
        {
            get { return _CallingAddressLineValueName1HasValue; }
        }
        /// <summary>
        /// Second calling name value of the line.
        /// </summary>
        public string CallingAddressLineValueName2
        {
            get { return _CallingAddressLineValueName2; }
            set
            {
                _CallingAddressLineValueName2 = value;
                _CallingAddressLineValueName2HasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressLineValueName2` has data.
        /// </summary>
        public bool CallingAddressLineValueName2HasValue
        {
            get { return _CallingAddressLineValueName2HasValue; }
        }
        /// <summary>
        /// Specifying the SIP header field that the adapter will look at for the DivertedHeaderAddress.
        /// </summary>
        public LineCallingAddressNormalCallsDataContract CallingAddressNormalCallsDivertedHeaderAddress
        {
            get { return _CallingAddressNormalCallsDivertedHeaderAddress; }
            set
            {
                _CallingAddressNormalCallsDivertedHeaderAddress = value;
                _CallingAddressNormalCallsDivertedHeaderAddressHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressNormalCallsDivertedHeaderAddress` has data.
        /// </summary>
        public bool CallingAddressNormalCallsDivertedHeaderAddressHasValue
        {
            get { return _CallingAddressNormalCallsDivertedHeaderAddressHasValue; }
        }
        /// <summary>
        /// Specifying the SIP header field that the adapter will look at for the DivertedHeaderName.
        /// </summary>
        public LineCallingAddressNormalCallsDataContract CallingAddressNormalCallsDivertedHeaderName
        {
            get { return _CallingAddressNormalCallsDivertedHeaderName; }
            set
            {
                _CallingAddressNormalCallsDivertedHeaderName = value;
                _CallingAddressNormalCallsDivertedHeaderNameHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressNormalCallsDivertedHeaderName` has data.
        /// </summary>
        public bool CallingAddressNormalCallsDivertedHeaderNameHasValue
        {
            get { return _CallingAddressNormalCallsDivertedHeaderNameHasValue; }
        }
        /// <summary>
        /// Specifying the SIP header field that the adapter will look at for the FromHeaderAddress.
        /// </summary>
        public LineCallingAddressNormalCallsFromHeaderAddressDataContract CallingAddressNormalCallsFromHeaderAddress
        {
            get { return _CallingAddressNormalCallsFromHeaderAddress; }
            set
            {
                // Like its diverted-call counterpart, this member has its own FromHeaderAddress
                // type, unlike the other normal-call header members.
                _CallingAddressNormalCallsFromHeaderAddress = value;
                _CallingAddressNormalCallsFromHeaderAddressHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressNormalCallsFromHeaderAddress` has data.
        /// </summary>
        public bool CallingAddressNormalCallsFromHeaderAddressHasValue
        {
            get { return _CallingAddressNormalCallsFromHeaderAddressHasValue; }
        }
        /// <summary>
        /// Specifying the SIP header field that the adapter will look at for the FromHeaderName.
        /// </summary>
        public LineCallingAddressNormalCallsDataContract CallingAddressNormalCallsFromHeaderName
        {
            get { return _CallingAddressNormalCallsFromHeaderName; }
            set
            {
                _CallingAddressNormalCallsFromHeaderName = value;
                _CallingAddressNormalCallsFromHeaderNameHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressNormalCallsFromHeaderName` has data.
        /// </summary>
        public bool CallingAddressNormalCallsFromHeaderNameHasValue
        {
            get { return _CallingAddressNormalCallsFromHeaderNameHasValue; }
        }
        /// <summary>
        /// Specifying the SIP header field that the adapter will look at for the PAssertedIdentityAddress.
        /// </summary>
        public LineCallingAddressNormalCallsDataContract CallingAddressNormalCallsPAssertedIdentityHeaderAddress
        {
            get { return _CallingAddressNormalCallsPAssertedIdentityHeaderAddress; }
            set
            {
                _CallingAddressNormalCallsPAssertedIdentityHeaderAddress = value;
                _CallingAddressNormalCallsPAssertedIdentityHeaderAddressHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressNormalCallsPAssertedIdentityHeaderAddress` has data.
        /// </summary>
        public bool CallingAddressNormalCallsPAssertedIdentityHeaderAddressHasValue
        {
            get { return _CallingAddressNormalCallsPAssertedIdentityHeaderAddressHasValue; }
        }
        /// <summary>
        /// Specifying the SIP header field that the adapter will look at for the PAssertedIdentityName.
        /// </summary>
        public LineCallingAddressNormalCallsDataContract CallingAddressNormalCallsPAssertedIdentityHeaderName
        {
            get { return _CallingAddressNormalCallsPAssertedIdentityHeaderName; }
            set
            {
                _CallingAddressNormalCallsPAssertedIdentityHeaderName = value;
                _CallingAddressNormalCallsPAssertedIdentityHeaderNameHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressNormalCallsPAssertedIdentityHeaderName` has data.
        /// </summary>
        public bool CallingAddressNormalCallsPAssertedIdentityHeaderNameHasValue
        {
            get { return _CallingAddressNormalCallsPAssertedIdentityHeaderNameHasValue; }
        }
        /// <summary>
        /// Indicates which caller address or name is passed on for inbound calls.
        /// </summary>
        public LineCallingAddressSelectionDataContract CallingAddressSelection
        {
            get { return _CallingAddressSelection; }
            set
            {
                _CallingAddressSelection = value;
                _CallingAddressSelectionHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `callingAddressSelection` has data.
        /// </summary>
        public bool CallingAddressSelectionHasValue
        {
            get { return _CallingAddressSelectionHasValue; }
        }
        /// <summary>
        /// Specifies the connect timer in milliseconds.
        /// </summary>
        public int? ConnectTimerMs
        {
            get { return _ConnectTimerMs; }
            set
            {
                // ConnectTimerMs is nullable, so null is a storable value that also raises the
                // flag. InboundProgressTimerMs and ReinviteDelayMs are plain ints and cannot hold
                // null.
                _ConnectTimerMs = value;
                _ConnectTimerMsHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `connectTimerMs` has data.
        /// </summary>
        public bool ConnectTimerMsHasValue
        {
            get { return _ConnectTimerMsHasValue; }
        }
        /// <summary>
        /// Specifies the direction of calls that the line handles.
        /// </summary>
        public string Direction
        {
            get { return _Direction; }
            set
            {
                // Direction is a free string with no validation here. Any value, including null,
                // is stored and flagged.
                _Direction = value;
                _DirectionHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `direction` has data.
        /// </summary>
        public bool DirectionHasValue
        {
            get { return _DirectionHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not to disable Fax Detection for current SIP line.
        /// </summary>
        public bool DisableFaxDetection
        {
            get { return _DisableFaxDetection; }
            set
            {
                _DisableFaxDetection = value;
                _DisableFaxDetectionHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `disableFaxDetection` has data.
        /// </summary>
        public bool DisableFaxDetectionHasValue
        {
            get { return _DisableFaxDetectionHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not to disable media server passthrough for current SIP line.
        /// </summary>
        public bool DisableMediaServerPassthru
        {
            get { return _DisableMediaServerPassthru; }
            set
            {
                _DisableMediaServerPassthru = value;
                _DisableMediaServerPassthruHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `disableMediaServerPassthru` has data.
        /// </summary>
        public bool DisableMediaServerPassthruHasValue
        {
            get { return _DisableMediaServerPassthruHasValue; }
        }
        /// <summary>
        /// Specifies when the media path is disconnected if the RTP IP and port change during the call.
        /// </summary>
        public int DisconnectOnBrokenRtp
        {
            // This value is a plain int that reads as 0 until assigned. A real 0 and an unset
            // value differ only through DisconnectOnBrokenRtpHasValue.
            get { return _DisconnectOnBrokenRtp; }
            set
            {
                _DisconnectOnBrokenRtp = value;
                _DisconnectOnBrokenRtpHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `disconnectOnBrokenRtp` has data.
        /// </summary>
        public bool DisconnectOnBrokenRtpHasValue
        {
            get { return _DisconnectOnBrokenRtpHasValue; }
        }
        /// <summary>
        /// Specifies how diversion information is handled for the line.
        /// </summary>
        public LineDiversionInfoDataContract DiversionInfo
        {
            get { return _DiversionInfo; }
            set
            {
                _DiversionInfo = value;
                _DiversionInfoHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `diversionInfo` has data.
        /// </summary>
        public bool DiversionInfoHasValue
        {
            get { return _DiversionInfoHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not a DNS SRV lookup is used.
        /// </summary>
        public bool DnsSrv
        {
            get { return _DnsSrv; }
            set
            {
                _DnsSrv = value;
                _DnsSrvHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `dnsSrv` has data.
        /// </summary>
        public bool DnsSrvHasValue
        {
            get { return _DnsSrvHasValue; }
        }
        /// <summary>
        /// Specifies the domain name used by the line.
        /// </summary>
        public string DomainName
        {
            get { return _DomainName; }
            set
            {
                _DomainName = value;
                _DomainNameHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `domainName` has data.
        /// </summary>
        public bool DomainNameHasValue
        {
            get { return _DomainNameHasValue; }
        }
        /// <summary>
        /// Specifies the RTP payload type used for DTMF packets.
        /// </summary>
        public int DtmfPayload
        {
            // This value reads as 0 before assignment. Use DtmfPayloadHasValue, not the value
            // itself, to decide whether a payload type was given.
            get { return _DtmfPayload; }
            set
            {
                _DtmfPayload = value;
                _DtmfPayloadHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `dtmfPayload` has data.
        /// </summary>
        public bool DtmfPayloadHasValue
        {
            get { return _DtmfPayloadHasValue; }
        }
        /// <summary>
        /// Identifies the DTMF protocol to be used.
        /// </summary>
        public LineDTMFTypeDataContract DtmfType
        {
            get { return _DtmfType; }
            set
            {
                _DtmfType = value;
                _DtmfTypeHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `dtmfType` has data.
        /// </summary>
        public bool DtmfTypeHasValue
        {
            get { return _DtmfTypeHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not echo cancellation is enabled.
        /// </summary>
        public bool EchoCancellation
        {
            get { return _EchoCancellation; }
            set
            {
                _EchoCancellation = value;
                _EchoCancellationHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `echoCancellation` has data.
        /// </summary>
        public bool EchoCancellationHasValue
        {
            get { return _EchoCancellationHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not received SIP REFER messages are processed.
        /// </summary>
        public bool EnableProcessingOfReceivedSipReferMessages
        {
            get { return _EnableProcessingOfReceivedSipReferMessages; }
            set
            {
                _EnableProcessingOfReceivedSipReferMessages = value;
                _EnableProcessingOfReceivedSipReferMessagesHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `enableProcessingOfReceivedSipReferMessages` has data.
        /// </summary>
        public bool EnableProcessingOfReceivedSipReferMessagesHasValue
        {
            get { return _EnableProcessingOfReceivedSipReferMessagesHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not SIP REFER messages are sent.
        /// </summary>
        public bool EnableSendingSipReferMessages
        {
            get { return _EnableSendingSipReferMessages; }
            set
            {
                _EnableSendingSipReferMessages = value;
                _EnableSendingSipReferMessagesHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `enableSendingSipReferMessages` has data.
        /// </summary>
        public bool EnableSendingSipReferMessagesHasValue
        {
            get { return _EnableSendingSipReferMessagesHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not SIP REFER messages may be sent to transfer calls to lines in other line groups.
        /// </summary>
        public bool? EnableSendingSipReferMessagesToLinesInOtherLineGroups
        {
            get { return _EnableSendingSipReferMessagesToLinesInOtherLineGroups; }
            set
            {
                // This member is a nullable bool, unlike the plain bool sending flags around it.
                // Null, true and false are all storable here, and each raises the HasValue flag.
                _EnableSendingSipReferMessagesToLinesInOtherLineGroups = value;
                _EnableSendingSipReferMessagesToLinesInOtherLineGroupsHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `enableSendingSipReferMessagesToLinesInOtherLineGroups` has data.
        /// </summary>
        public bool EnableSendingSipReferMessagesToLinesInOtherLineGroupsHasValue
        {
            get { return _EnableSendingSipReferMessagesToLinesInOtherLineGroupsHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not SIP PRACK and UPDATE are used for early media support.
        /// </summary>
        public bool EnableSipPrackUpdateForEarlyMediaSupport
        {
            get { return _EnableSipPrackUpdateForEarlyMediaSupport; }
            set
            {
                _EnableSipPrackUpdateForEarlyMediaSupport = value;
                _EnableSipPrackUpdateForEarlyMediaSupportHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `enableSipPrackUpdateForEarlyMediaSupport` has data.
        /// </summary>
        public bool EnableSipPrackUpdateForEarlyMediaSupportHasValue
        {
            get { return _EnableSipPrackUpdateForEarlyMediaSupportHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not recordings made on this line are encrypted.
        /// </summary>
        public bool EncryptRecordings
        {
            get { return _EncryptRecordings; }
            set
            {
                _EncryptRecordings = value;
                _EncryptRecordingsHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `encryptRecordings` has data.
        /// </summary>
        public bool EncryptRecordingsHasValue
        {
            get { return _EncryptRecordingsHasValue; }
        }
        /// <summary>
        /// Identifies the fax protocol to be used.
        /// </summary>
        public LineFaxProtocolDataContract FaxProtocol
        {
            get { return _FaxProtocol; }
            set
            {
                _FaxProtocol = value;
                _FaxProtocolHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `faxProtocol` has data.
        /// </summary>
        public bool FaxProtocolHasValue
        {
            get { return _FaxProtocolHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not incoming addresses are ignored if their user portion is not numeric.
        /// </summary>
        public bool IgnoreAddressIfUserPortionIsNotNumeric
        {
            get { return _IgnoreAddressIfUserPortionIsNotNumeric; }
            set
            {
                _IgnoreAddressIfUserPortionIsNotNumeric = value;
                _IgnoreAddressIfUserPortionIsNotNumericHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `ignoreAddressIfUserPortionIsNotNumeric` has data.
        /// </summary>
        public bool IgnoreAddressIfUserPortionIsNotNumericHasValue
        {
            get { return _IgnoreAddressIfUserPortionIsNotNumericHasValue; }
        }
        /// <summary>
        /// Specifies the inbound progress timer in milliseconds.
        /// </summary>
        public int InboundProgressTimerMs
        {
            get { return _InboundProgressTimerMs; }
            set
            {
                _InboundProgressTimerMs = value;
                _InboundProgressTimerMsHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `inboundProgressTimerMs` has data.
        /// </summary>
        public bool InboundProgressTimerMsHasValue
        {
            get { return _InboundProgressTimerMsHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not early audio is included.
        /// </summary>
        public bool IncludeEarlyAudio
        {
            get { return _IncludeEarlyAudio; }
            set
            {
                _IncludeEarlyAudio = value;
                _IncludeEarlyAudioHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `includeEarlyAudio` has data.
        /// </summary>
        public bool IncludeEarlyAudioHasValue
        {
            get { return _IncludeEarlyAudioHasValue; }
        }
        /// <summary>
        /// Flag to include hold music for current line.
        /// </summary>
        public bool IncludeHoldMusic
        {
            get { return _IncludeHoldMusic; }
            set
            {
                _IncludeHoldMusic = value;
                _IncludeHoldMusicHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `includeHoldMusic` has data.
        /// </summary>
        public bool IncludeHoldMusicHasValue
        {
            get { return _IncludeHoldMusicHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not the tel: scheme is kept when a proxy is used.
        /// </summary>
        public bool KeepTelSchemeWhenUsingAProxy
        {
            get { return _KeepTelSchemeWhenUsingAProxy; }
            set
            {
                _KeepTelSchemeWhenUsingAProxy = value;
                _KeepTelSchemeWhenUsingAProxyHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `keepTelSchemeWhenUsingAProxy` has data.
        /// </summary>
        public bool KeepTelSchemeWhenUsingAProxyHasValue
        {
            get { return _KeepTelSchemeWhenUsingAProxyHasValue; }
        }
        /// <summary>
        /// Identifies the type of usage for this line.
        /// </summary>
        public LineUsageDataContract LineUsage
        {
            get { return _LineUsage; }
            set
            {
                _LineUsage = value;
                // LineUsage and the other contract-typed members are stored by reference.
                // Assigning null still raises the matching HasValue flag.
                _LineUsageHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `lineUsage` has data.
        /// </summary>
        public bool LineUsageHasValue
        {
            get { return _LineUsageHasValue; }
        }
        /// <summary>
        /// Identifies the location of this line.
        /// </summary>
        public string Location
        {
            get { return _Location; }
            set
            {
                _Location = value;
                _LocationHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `location` has data.
        /// </summary>
        public bool LocationHasValue
        {
            get { return _LocationHasValue; }
        }
        /// <summary>
        /// Specifies maximum number of INVITE retries.
        /// </summary>
        public int MaximumInviteRetry
        {
            get { return _MaximumInviteRetry; }
            set
            {
                _MaximumInviteRetry = value;
                _MaximumInviteRetryHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `maximumInviteRetry` has data.
        /// </summary>
        public bool MaximumInviteRetryHasValue
        {
            get { return _MaximumInviteRetryHasValue; }
        }
        /// <summary>
        /// Specifies the maximum number of times a packet may be retransmitted.
        /// </summary>
        public int MaximumPacketRetry
        {
            get { return _MaximumPacketRetry; }
            set
            {
                _MaximumPacketRetry = value;
                _MaximumPacketRetryHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `maximumPacketRetry` has data.
        /// </summary>
        public bool MaximumPacketRetryHasValue
        {
            get { return _MaximumPacketRetryHasValue; }
        }
        /// <summary>
        /// Specifies the maximum number of simultaneous inbound and outbound calls combined this line is supporting.
        /// </summary>
        public int? MaxNumberOfCallsCombinedLimit
        {
            get { return _MaxNumberOfCallsCombinedLimit; }
            set
            {
                // The three call limits and MaxNumberOfCallsUseCombined are independent fields.
                // Nothing in this class makes them consistent with each other: setting the
                // combined flag leaves the inbound and outbound limits and their HasValue flags
                // unchanged.
                _MaxNumberOfCallsCombinedLimit = value;
                _MaxNumberOfCallsCombinedLimitHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `maxNumberOfCallsCombinedLimit` has data.
        /// </summary>
        public bool MaxNumberOfCallsCombinedLimitHasValue
        {
            get { return _MaxNumberOfCallsCombinedLimitHasValue; }
        }
        /// <summary>
        /// Specifies the maximum number of simultaneous inbound calls this line is supporting.
        /// </summary>
        public int? MaxNumberOfCallsInboundLimit
        {
            get { return _MaxNumberOfCallsInboundLimit; }
            set
            {
                _MaxNumberOfCallsInboundLimit = value;
                _MaxNumberOfCallsInboundLimitHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `maxNumberOfCallsInboundLimit` has data.
        /// </summary>
        public bool MaxNumberOfCallsInboundLimitHasValue
        {
            get { return _MaxNumberOfCallsInboundLimitHasValue; }
        }
        /// <summary>
        /// Specifies the maximum number of simultaneous outbound calls this line is supporting.
        /// </summary>
        public int? MaxNumberOfCallsOutboundLimit
        {
            get { return _MaxNumberOfCallsOutboundLimit; }
            set
            {
                _MaxNumberOfCallsOutboundLimit = value;
                _MaxNumberOfCallsOutboundLimitHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `maxNumberOfCallsOutboundLimit` has data.
        /// </summary>
        public bool MaxNumberOfCallsOutboundLimitHasValue
        {
            get { return _MaxNumberOfCallsOutboundLimitHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not the line uses a combined call limit for inbound and outbound calls.
        /// </summary>
        public bool? MaxNumberOfCallsUseCombined
        {
            get { return _MaxNumberOfCallsUseCombined; }
            set
            {
                // This member is a nullable bool. Assigning null still marks it as set, so a null
                // here is sent as an explicit value rather than being skipped.
                _MaxNumberOfCallsUseCombined = value;
                _MaxNumberOfCallsUseCombinedHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `maxNumberOfCallsUseCombined` has data.
        /// </summary>
        public bool MaxNumberOfCallsUseCombinedHasValue
        {
            get { return _MaxNumberOfCallsUseCombinedHasValue; }
        }
        /// <summary>
        /// Specifies the maximum number of simultaneous inbound and outbound faxes combined this line is supporting.
        /// </summary>
        public int? MaxNumberOfFaxesCombinedLimit
        {
            get { return _MaxNumberOfFaxesCombinedLimit; }
            set
            {
                // The fax limits follow the same independent pattern as the call limits. Each one
                // has to be assigned on its own to be flagged.
                _MaxNumberOfFaxesCombinedLimit = value;
                _MaxNumberOfFaxesCombinedLimitHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `maxNumberOfFaxesCombinedLimit` has data.
        /// </summary>
        public bool MaxNumberOfFaxesCombinedLimitHasValue
        {
            get { return _MaxNumberOfFaxesCombinedLimitHasValue; }
        }
        /// <summary>
        /// Specifies the maximum number of simultaneous inbound fax calls this line is supporting.
        /// </summary>
        public int? MaxNumberOfFaxesInboundLimit
        {
            get { return _MaxNumberOfFaxesInboundLimit; }
            set
            {
                _MaxNumberOfFaxesInboundLimit = value;
                _MaxNumberOfFaxesInboundLimitHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `maxNumberOfFaxesInboundLimit` has data.
        /// </summary>
        public bool MaxNumberOfFaxesInboundLimitHasValue
        {
            get { return _MaxNumberOfFaxesInboundLimitHasValue; }
        }
        /// <summary>
        /// Specifies the maximum number of simultaneous outbound fax calls this line is supporting.
        /// </summary>
        public int? MaxNumberOfFaxesOutboundLimit
        {
            get { return _MaxNumberOfFaxesOutboundLimit; }
            set
            {
                _MaxNumberOfFaxesOutboundLimit = value;
                _MaxNumberOfFaxesOutboundLimitHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `maxNumberOfFaxesOutboundLimit` has data.
        /// </summary>
        public bool MaxNumberOfFaxesOutboundLimitHasValue
        {
            get { return _MaxNumberOfFaxesOutboundLimitHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not the line uses a combined fax limit for inbound and outbound fax calls.
        /// </summary>
        public bool? MaxNumberOfFaxesUseCombined
        {
            get { return _MaxNumberOfFaxesUseCombined; }
            set
            {
                // Assigning this flag does not clear or change the inbound, outbound or combined
                // fax limits.
                _MaxNumberOfFaxesUseCombined = value;
                _MaxNumberOfFaxesUseCombinedHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `maxNumberOfFaxesUseCombined` has data.
        /// </summary>
        public bool MaxNumberOfFaxesUseCombinedHasValue
        {
            get { return _MaxNumberOfFaxesUseCombinedHasValue; }
        }
        /// <summary>
        /// Specifies the maximum probation time of the line.
        /// </summary>
        public int MaxProbationTime
        {
            get { return _MaxProbationTime; }
            set
            {
                _MaxProbationTime = value;
                _MaxProbationTimeHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `maxProbationTime` has data.
        /// </summary>
        public bool MaxProbationTimeHasValue
        {
            get { return _MaxProbationTimeHasValue; }
        }
        /// <summary>
        /// Identifies the IP address family used for media.
        /// </summary>
        public LineMediaAddressFamilyDataContract MediaAddressFamily
        {
            get { return _MediaAddressFamily; }
            set
            {
                _MediaAddressFamily = value;
                _MediaAddressFamilyHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `mediaAddressFamily` has data.
        /// </summary>
        public bool MediaAddressFamilyHasValue
        {
            get { return _MediaAddressFamilyHasValue; }
        }
        /// <summary>
        /// Media re-INVITE timing flag.
        /// </summary>
        public bool MediaReinviteTiming
        {
            get { return _MediaReinviteTiming; }
            set
            {
                // MediaReinviteTiming and MediaTiming are separate flags with separate HasValue
                // tracking. Setting one does not affect the other.
                _MediaReinviteTiming = value;
                _MediaReinviteTimingHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `mediaReinviteTiming` has data.
        /// </summary>
        public bool MediaReinviteTimingHasValue
        {
            get { return _MediaReinviteTimingHasValue; }
        }
        /// <summary>
        /// Media timing flag.
        /// </summary>
        public bool MediaTiming
        {
            get { return _MediaTiming; }
            set
            {
                _MediaTiming = value;
                _MediaTimingHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `mediaTiming` has data.
        /// </summary>
        public bool MediaTimingHasValue
        {
            get { return _MediaTimingHasValue; }
        }
        
        /// <summary>
        /// Indicates whether or not the line is permanent.
        /// </summary>
        public bool Permanent
        {
            get { return _Permanent; }
            set
            {
                _Permanent = value;
                _PermanentHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `permanent` has data.
        /// </summary>
        public bool PermanentHasValue
        {
            get { return _PermanentHasValue; }
        }
        /// <summary>
        /// Flag indicates whether or not early media is played back to inbound calls.
        /// </summary>
        public bool PlaybackEarlyMediaToInboundCalls
        {
            get { return _PlaybackEarlyMediaToInboundCalls; }
            set
            {
                _PlaybackEarlyMediaToInboundCalls = value;
                _PlaybackEarlyMediaToInboundCallsHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `playbackEarlyMediaToInboundCalls` has data.
        /// </summary>
        public bool PlaybackEarlyMediaToInboundCallsHasValue
        {
            get { return _PlaybackEarlyMediaToInboundCallsHasValue; }
        }
        /// <summary>
        /// List of SIP proxies used by the line.
        /// </summary>
        public List<LineSipProxyDataContract> ProxyIpList
        {
            get { return _ProxyIpList; }
            set
            {
                // The proxy list is kept by reference. Changes made to it after assignment are
                // visible through this object, but they do not touch ProxyIpListHasValue.
                _ProxyIpList = value;
                _ProxyIpListHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `proxyIpList` has data.
        /// </summary>
        public bool ProxyIpListHasValue
        {
            get { return _ProxyIpListHasValue; }
        }
        /// <summary>
        /// Specifies the port on which the line receives.
        /// </summary>
        public int ReceivePort
        {
            get { return _ReceivePort; }
            set
            {
                _ReceivePort = value;
                _ReceivePortHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `receivePort` has data.
        /// </summary>
        public bool ReceivePortHasValue
        {
            get { return _ReceivePortHasValue; }
        }
        /// <summary>
        /// List of external registrar addresses.
        /// </summary>
        public List<string> RegistarExternalList
        {
            get { return _RegistarExternalList; }
            set
            {
                // The list is stored as given, including null or an empty list. In every case
                // RegistarExternalListHasValue becomes true.
                _RegistarExternalList = value;
                _RegistarExternalListHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `registarExternalList` has data.
        /// </summary>
        public bool RegistarExternalListHasValue
        {
            get { return _RegistarExternalListHasValue; }
        }
        /// <summary>
        /// List of registrar addresses.
        /// </summary>
        public List<LineRegistrarAddressDataContract> RegistrarAddressList
        {
            get { return _RegistrarAddressList; }
            set
            {
                // The list is stored by reference. Only this assignment raises
                // RegistrarAddressListHasValue, and later edits to the list do not.
                _RegistrarAddressList = value;
                _RegistrarAddressListHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `registrarAddressList` has data.
        /// </summary>
        public bool RegistrarAddressListHasValue
        {
            get { return _RegistrarAddressListHasValue; }
        }
        /// <summary>
        /// Specifies the delay in milliseconds before a re-INVITE is sent.
        /// </summary>
        public int ReinviteDelayMs
        {
            get { return _ReinviteDelayMs; }
            set
            {
                _ReinviteDelayMs = value;
                _ReinviteDelayMsHasValue = true;
            }
        }
        /// <summary>
        /// Status flag when `reinviteDelayMs` has data.
        /// </summary>
        public bool ReinviteDelayMsHasValue
        {
            get { return _ReinviteDelayMsHasValue; }
        }
    }
}
