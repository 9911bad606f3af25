using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    public partial class LineDataContract
    {
        #region RetryableCauseCodes

        /// <summary>
        /// Defines the list of retryable cause codes for a Session Initiation Protocol (SIP) trunk when a SIP failure
        /// response is received. When the failure response contains a cause code matching a code in this list,
        /// another outbound route group member (trunk) is selected to attempt the call.
        /// </summary>
        /// <remarks>
        /// Cause codes are a group of 10 integer codes (0-9) used to specify the reason a Session Initiation
        /// Protocol (SIP) response was issued.
        /// The Interactive Connect SIP trunk processes responses as described below:
        /// . &quot;1xx&quot; - Handle as appropriate for each providers SIP responder.
        /// . &quot;2xx/&quot; - Handle as a Successful Connect Indication.
        /// . &quot;3xx&quot; - Categorize as Re-Directed Call Progress.
        /// . &quot;4xx&quot; - Categorize as Client Errors.
        /// . &quot;5xx/&quot; - Categorize as Server Errors.
        /// . &quot;6xx&quot; - Categorize using Global Errors.
        /// When all other toll-free SIP trunks respond &quot;Busy,&quot; the SIP trunk RetryableCauseCode
        /// parameter prevents the Interactive Connect SIP trunk from placing a call on hold, or from
        /// reattempting the call after 500 milliseconds. You can change the default code in the RetryableCauseCode
        /// property if you need to. By default, this code is &quot;486,&quot; which is the code for enterprise busy
        /// tone.
        /// </remarks>
        public string RetryableCauseCodes
        {
            get { return _RetryableCauseCodes; }
            set
            {
                _RetryableCauseCodes = value;
                // Setting the value, even to null or an empty string, marks it as specified, so a
                // null written here counts as a given value rather than an omitted one. Nothing in
                // this class clears the flag again; once set it stays true for the life of the
                // object.
                _RetryableCauseCodesHasValue = true;
            }
        }

        /// <summary>Indicates if the value of RetryableCauseCodes is specified or not.</summary>
        public bool RetryableCauseCodesHasValue
        {
            // This flag is the only way to tell an explicit value from one that was never
            // assigned, because the getter returns the field's default in both cases.
            get { return _RetryableCauseCodesHasValue; }
        }
        #endregion

        #region RetryableReasonCodes

        /// <summary>
        /// Defines the list of retryable reason codes for a Session Initiation Protocol (SIP) trunk when a SIP
        /// failure response is received. When the failure response contains a reason code matching a code in
        /// this list, another outbound route group member (trunk) is selected to attempt the call.
        /// </summary>
        /// <remarks>
        /// Reason codes are a group of six sub-codes (0-5) used to specify the reason a Session Initiation Protocol (SIP) response was issued.
        /// When the SIP trunk receives a SIP Temporarily Busy response in the SIP "Reason" header and all other toll-free SIP trunks respond &quot;Busy,&quot; the SIP trunk RetryableReasonCode parameter prevents the Interactive Connect SIP trunk from placing a call on hold, or from reattempting the call after 500 milliseconds. You can change the default code in the Retryable Reason Code property if you need to. By default, this code is 6, ("Not Allowed Here - The called party does not want to accept calls at the called location").
        /// There are six categories of reason codes that you can enter into the text box. These code categories are as follows:
        /// . "0" = Undefined neutral status. Use with "5" "Server Error" or "600" "Busy Everywhere" cause codes. This code category can also appear with these codes: 4xx, 6xx. Activity and network cleanup.
        /// . "1" = Address incomplete, which is a positive indication of network activity or busy line state.
        /// This code category can also appear with the cause codes "4xx" or "6xx."
        /// . "2" = Unspecified/repeat. Use with "5" "Server Error" or "600" "Busy Everywhere" cause codes.
        /// . "3" = Unspecified busy/failure. Use with "5" "Server Error" or "600" "Busy Everywhere" cause codes.
        /// . "4" = Unspecified not available.
        /// . "5" = Undefined counter-proposal.
        /// </remarks>
        public string RetryableReasonCodes
        {
            // The getter returns null until a value is assigned. Check
            // RetryableReasonCodesHasValue, not null, to see whether the value was given.
            get { return _RetryableReasonCodes; }
            set
            {
                _RetryableReasonCodes = value;
                _RetryableReasonCodesHasValue = true;
            }
        }

        /// <summary>Indicates if the value of RetryableReasonCodes is specified or not.</summary>
        public bool RetryableReasonCodesHasValue
        {
            get { return _RetryableReasonCodesHasValue; }
        }
        #endregion

        #region Security

        /// <summary>
        /// Provides Transport Layer Security (TLS) settings for a Session Initiation Protocol (SIP) trunk.
        /// </summary>
        /// <remarks>
        /// Transport Layer Security (TLS) is a protocol for transmitting messages securely across the Internet
        /// between clients and servers. SIP messages transmitted over TLS are encrypted just as HTTP messages
        /// transmitted over a Secure Sockets Layer (SSL) session are in a conventional World Wide Web browser
        /// interaction. TLS can be applied between SIP phones within an enterprise, or between a standalone
        /// Interaction Dialer and a remote SIP proxy for secure trunk communications between a Session Initiation
        /// Protocol (SIP)-enabled phone switch, such as a private branch exchange (PBX), and a
        /// Customer Interaction Center (CIC) server.
        /// Node: TLS 1.1 is implemented in CIC 5.0 SU 2, CIC 4.0 SU 4 and later versions.
        /// </remarks>
        public LineSecurityDataContract Security
        {
            // The getter returns null until a value is assigned. SecurityHasValue is true once any
            // assignment is made, including an assignment of null.
            get { return _Security; }
            set
            {
                _Security = value;
                _SecurityHasValue = true;
            }
        }

        /// <summary>Indicates if the value of Security is specified or not.</summary>
        public bool SecurityHasValue
        {
            get { return _SecurityHasValue; }
        }
        #endregion

        #region SilenceTimeMs

        /// <summary>
        /// Specifies the silence detection interval for hardware-based IP connections, and sets the duration of
        /// the silence time period, in milliseconds. If this value is exceeded, the Customer Interaction Center
        /// (CIC) server disconnects the call. The default value is 60000 ms.
        /// </summary>
        public int SilenceTimeMs
        {
            get { return _SilenceTimeMs; }
            set
            {
                // The flag is needed here because an int cannot be null. A getter result of 0 may
                // mean "never set" or "set to 0", and only SilenceTimeMsHasValue tells the two
                // apart.
                _SilenceTimeMs = value;
                // The flag is set after the field is written, so a reader that sees the flag true
                // also sees the new value on the same thread.
                _SilenceTimeMsHasValue = true;
            }
        }

        /// <summary>Indicates if the value of SilenceTimeMs is specified or not.</summary>
        public bool SilenceTimeMsHasValue
        {
            get { return _SilenceTimeMsHasValue; }
        }
        #endregion

        #region SipAccessDefaultDenyAll

        /// <summary>
        /// Indicates whether to ignore the deny rule for all Session Initiation Protocol (SIP) trunk message
        /// access types, as defined in the SipAccessDeniedList collection.
        /// </summary>
        public bool SipAccessDefaultDenyAll
        {
            get { return _SipAccessDefaultDenyAll; }
            set
            {
                // For a bool, false is both the unset default and a real choice. Marking the flag
                // is what lets an explicit false be treated as specified.
                _SipAccessDefaultDenyAll = value;
                _SipAccessDefaultDenyAllHasValue = true;
            }
        }

        /// <summary>Indicates if the value of SipAccessDefaultDenyAll is specified or not.</summary>
        public bool SipAccessDefaultDenyAllHasValue
        {
            get { return _SipAccessDefaultDenyAllHasValue; }
        }
        #endregion

        #region SipAccessDeniedList

        /// <summary>
        /// List of access types for Session Initiation Protocol (SIP) trunk messages that are denied access to
        /// external communications leaving the Interactive Connect Customer Interaction Center server.
        /// </summary>
        /// <remarks>
        /// The default value of the Access Control Rule Default policy occurs when no value is entered for each
        /// message argument type, and when other access control rule policies do not apply to a SIP trunk message.
        /// </remarks>
        public List<LineAccessLevelDataContract> SipAccessDeniedList
        {
            get { return _SipAccessDeniedList; }
            set
            {
                // The list is stored by reference and not copied. Adding or removing items through
                // the caller's reference later changes this object's contents without touching the
                // flag, which records only that the property was assigned.
                _SipAccessDeniedList = value;
                _SipAccessDeniedListHasValue = true;
            }
        }

        /// <summary>Indicates if the value of SipAccessDeniedList is specified or not.</summary>
        public bool SipAccessDeniedListHasValue
        {
            get { return _SipAccessDeniedListHasValue; }
        }
        #endregion

        #region SipAccessGrantedList

        /// <summary>
        /// List of access types for Session Initiation Protocol (SIP) trunk messages that are granted access to
        /// external communications leaving the Interactive Connect Customer Interaction Center server.
        /// </summary>
        /// <remarks>
        /// The default value of the Access Control Rule Default policy occurs when no value is entered for each
        /// message argument type, and when other access control rule policies do not apply to a SIP trunk message.
        /// </remarks>
        public List<LineAccessLevelDataContract> SipAccessGrantedList
        {
            get { return _SipAccessGrantedList; }
            set
            {
                // This is stored by reference, the same as the denied list. Assigning null still
                // sets SipAccessGrantedListHasValue to true.
                _SipAccessGrantedList = value;
                _SipAccessGrantedListHasValue = true;
            }
        }

        /// <summary>Indicates if the value of SipAccessGrantedList is specified or not.</summary>
        public bool SipAccessGrantedListHasValue
        {
            get { return _SipAccessGrantedListHasValue; }
        }
        #endregion

        #region SipAnswerDelayMs

        /// <summary>
        /// Denotes the Session Initiation Protocol (SIP) trunk delay interval for answering an incoming SIP call,
        /// in milliseconds.
        /// </summary>
        /// <remarks>
        /// SipAnswerDelay is not optimized for accuracy. Therefore, reserve this feature to add a delay to media
        /// acquisition and call setup. By default, there is no delay. Using values over 10 ms is not
        /// recommended.
        /// </remarks>
        public int SipAnswerDelayMs
        {
            get { return _SipAnswerDelayMs; }
            set
            {
                // No range is enforced on this value. Negative numbers, or values above the
                // recommended limit in the remarks, are stored as given and marked as specified.
                _SipAnswerDelayMs = value;
                _SipAnswerDelayMsHasValue = true;
            }
        }

        /// <summary>Indicates if the value of SipAnswerDelayMs is specified or not.</summary>
        public bool SipAnswerDelayMsHasValue
        {
            get { return _SipAnswerDelayMsHasValue; }
        }
        #endregion

        #region SipDSCPValue

        /// <summary>
        /// Defines the Differentiated Services Code Point (DSCP) setting for Session Initiation Protocol (SIP)
        /// control traffic. The default value is zero (0).
        /// </summary>
        /// <remarks>
        /// To change the default DSCP setting, you must overwrite the zero (0) default value with a non-zero
        /// numeral. To enable the SIP DSCP setting, you must also set the Layer 3 (L3) Quality of Service (QoS)
        /// configuration setting on the Edge server in the Property Configuration Web Interface (PCWI).
        /// </remarks>
        public string SipDSCPValue
        {
            get { return _SipDSCPValue; }
            set
            {
                // This is kept as a string with no parsing. An empty or non-numeric value is
                // stored as is and still counts as specified.
                _SipDSCPValue = value;
                _SipDSCPValueHasValue = true;
            }
        }

        /// <summary>Indicates if the value of SipDSCPValue is specified or not.</summary>
        public bool SipDSCPValueHasValue
        {
            get { return _SipDSCPValueHasValue; }
        }
        #endregion

        #region SipSessionTimeout

        /// <summary>
        /// Specifies the Session Initiation Protocol (SIP) trunk session expiry interval, in seconds.
        /// </summary>
        /// <remarks>
        /// By default, the session is not refreshed, and SIP proxies use their default expiry values to time out
        /// the calls. If the session expiry settings on the SIP proxy are not valid, the SipSessionTimeout can
        /// also be set to a valid value. Sip session timeout default values are regularly tested.
        /// Sip session timeout is tested set to a value of &quot;1800 seconds.&quot;
        /// </remarks>
        public int SipSessionTimeout
        {
            get { return _SipSessionTimeout; }
            set
            {
                // The value is in seconds, while the timer properties in this class are in
                // milliseconds. 1800 here means 30 minutes.
                _SipSessionTimeout = value;
                _SipSessionTimeoutHasValue = true;
            }
        }

        /// <summary>Indicates if the value of SipSessionTimeout is specified or not.</summary>
        public bool SipSessionTimeoutHasValue
        {
            get { return _SipSessionTimeoutHasValue; }
        }
        #endregion

        #region TerminateAnalysisOnConnect

        /// <summary>
        /// Indicates whether to terminate analysis when the mode is connected.
        /// </summary>
        /// <remarks>
        /// When the mode is not &quot;service observe&quot;, sets the call analysis state to &quot;Done&quot; when the channel
        /// connects, as soon as the endpoint answers the phone.
        /// </remarks>
        public bool TerminateAnalysisOnConnect
        {
            get { return _TerminateAnalysisOnConnect; }
            set
            {
                // An explicit false must be kept apart from never having been set, so the flag is
                // raised whatever value is written.
                _TerminateAnalysisOnConnect = value;
                _TerminateAnalysisOnConnectHasValue = true;
            }
        }

        /// <summary>Indicates if the value of TerminateAnalysisOnConnect is specified or not.</summary>
        public bool TerminateAnalysisOnConnectHasValue
        {
            get { return _TerminateAnalysisOnConnectHasValue; }
        }
        #endregion

        #region TOneTimerMs

        /// <summary>
        /// Defines the message retransmission time interval for Session Initiation Protocol (SIP) messages, in
        /// milliseconds. If the T1 timer expires before the trunk receives a response, the SIP trunk retransmits
        /// the message. Each time the trunk retransmits the message, the T1 setting doubles. For example, if the
        /// T1 setting is initially 500 ms and the T1 timer expires on two consecutive occasions, the trunk would
        /// await a response for 500 ms followed by 1,000 ms. If T1 expires again, the trunk would await a response
        /// for 500 ms, followed by 1,000 ms, followed by 2,000 ms. By default, the value of the T1 timer is 500 ms.
        /// </summary>
        /// <remarks>
        /// SIP.T1 is used as both the Timer A initial retransmission value and the Timer E initial retransmission
        /// value. These T1 values are the time intervals for retransmitting INVITE and non-INVITE requests when
        /// the protocol is running over an unreliable transport. SIP.T1 is then temporarily overwritten. If SIP.T1
        /// is not valid, SipTOneTimerMs is also used as a default because the value of SIP.T1, by default, is
        /// &quot;500 ms.&quot; If SIP.T1 is &quot;0&quot;(zero) or the value of SIP.T1 is not defined, overwrite SIP.T1 using
        /// SipTOneTimerMs.
        /// </remarks>
        public int TOneTimerMs
        {
            get { return _TOneTimerMs; }
            set
            {
                // This value is stored without being checked against TTwoTimerMs. With T1 = 500
                // and T2 = 4000, the waits between retransmissions run 500, 1000, 2000, 4000, 4000
                // ms, because the doubling stops at T2. If T1 is greater than T2, the doubling
                // sequence described in the remarks no longer applies as written.
                _TOneTimerMs = value;
                _TOneTimerMsHasValue = true;
            }
        }

        /// <summary>Indicates if the value of TOneTimerMs is specified or not.</summary>
        public bool TOneTimerMsHasValue
        {
            get { return _TOneTimerMsHasValue; }
        }
        #endregion

        #region TransferHeaders

        /// <summary>
        /// Defines the kind of outbound headers that the hardware endpoint sends with the REFER message when
        /// using a Session Initiation Protocol (SIP) connection.
        /// </summary>
        public List<string> TransferHeaders
        {
            get { return _TransferHeaders; }
            set
            {
                // The list is stored by reference, so later changes to the caller's list show
                // through here. An empty list is still marked as specified.
                _TransferHeaders = value;
                _TransferHeadersHasValue = true;
            }
        }

        /// <summary>Indicates if the value of TransferHeaders is specified or not.</summary>
        public bool TransferHeadersHasValue
        {
            get { return _TransferHeadersHasValue; }
        }
        #endregion

        #region TransportProtocol

        /// <summary>
        /// Provides the transport protocol used for a trunk Session Initiation Protocol (SIP) connection.
        /// </summary>
        public LineTransportProtocolDataContract TransportProtocol
        {
            get { return _TransportProtocol; }
            set
            {
                // The reference is kept as given. Assigning null marks the property as specified
                // with no value.
                _TransportProtocol = value;
                _TransportProtocolHasValue = true;
            }
        }

        /// <summary>Indicates if the value of TransportProtocol is specified or not.</summary>
        public bool TransportProtocolHasValue
        {
            get { return _TransportProtocolHasValue; }
        }
        #endregion

        #region TTwoTimerMs

        /// <summary>
        /// Indicates the maximum retransmission interval for non-INVITE requests and INVITE responses, in
        /// milliseconds. By default, the value of T2 is 4000 ms.
        /// </summary>
        /// <remarks>
        /// SIP.T2 timer value is the maximum time interval to wait for a non-INVITE request to reply and to retransmit
        /// INVITE responses, when the protocol is running over an unreliable transport. The SipTTwoTimerMs property
        /// overwrites the SIP.T2 timer value and is used to specify a non-default value for the T2 timer.
        /// If the T2 timer expires before the Customer Interaction Center server receives an
        /// INVITE response, the message is retransmitted. Retransmission occurs at time intervals specified in
        /// SipTOneTimerMs. After each retransmission, the time interval specified in SipTOneTimerMs doubles,
        /// until the T2 time interval specified in SipTTwoTimerMs is reached. Retransmission continues at time
        /// intervals specified in SipTTwoTimerMs until the server receives a response.
        /// </remarks>
        public int TTwoTimerMs
        {
            get { return _TTwoTimerMs; }
            set
            {
                // This value is in milliseconds, the same unit as TOneTimerMs. It is not checked
                // against that timer, so the two can be set in any order.
                _TTwoTimerMs = value;
                _TTwoTimerMsHasValue = true;
            }
        }

        /// <summary>Indicates if the value of TTwoTimerMs is specified or not.</summary>
        public bool TTwoTimerMsHasValue
        {
            get { return _TTwoTimerMsHasValue; }
        }
        #endregion

        #region UseDiversionInfoIfPresent

        /// <summary>Indicates whether to use priorly stored diversion info only if available.</summary>
        public bool UseDiversionInfoIfPresent
        {
            get { return _UseDiversionInfoIfPresent; }
            set
            {
                _UseDiversionInfoIfPresent = value;
                _UseDiversionInfoIfPresentHasValue = true;
            }
        }

        /// <summary>Indicates if the value of UseDiversionInfoIfPresent is specified or not.</summary>
        public bool UseDiversionInfoIfPresentHasValue
        {
            get { return _UseDiversionInfoIfPresentHasValue; }
        }
        #endregion

        #region UseOnlyNumericPortion

        /// <summary>
        /// Indicates whether to transmit only the numeric portion of the phone number in the message.
        /// </summary>
        /// <remarks>
        /// For calls in the outgoing direction, sets the URI of the &lt;requreload=&quot;value&quot;&gt; request to &quot;tel&quot;.
        /// For calls in the incoming direction, it saves only note of the numeric portion of the URI in the &quot;tel&quot;
        /// headers. Use this property for trunks that place calls for international destinations. Most countries
        /// require the numeric portion of the number in the URI, so, in these cases, using this property is
        /// encouraged.
        /// </remarks>
        public bool UseOnlyNumericPortion
        {
            get { return _UseOnlyNumericPortion; }
            set
            {
                _UseOnlyNumericPortion = value;
                _UseOnlyNumericPortionHasValue = true;
            }
        }

        /// <summary>Indicates if the value of UseOnlyNumericPortion is specified or not.</summary>
        public bool UseOnlyNumericPortionHasValue
        {
            get { return _UseOnlyNumericPortionHasValue; }
        }
        #endregion

        #region UseProactiveRecording

        /// <summary>
        /// Indicates whether to use &quot;prepare to record&quot; functionality.
        /// </summary>
        /// <remarks>
        /// Prepare to record sends a call to a recorder without the need of an isolated network. This is typically
        /// used for recording remote party media. The call is sent twice: once in the normal fashion, and once as a &quot;prepare
        /// to record&quot; call. In the &quot;prepare call,&quot; the remote user is bridged into a conversation with a media
        /// line which is supplying a &quot;record prompt.&quot; This is similar to when an operator has to call an
        /// &quot;answering service.&quot; In this way, when the call is actually handed off to the recorder, the remote
        /// user listens to the recording in progress, and then the recorder begins recording the remote party.
        /// </remarks>
        public bool UseProactiveRecording
        {
            get { return _UseProactiveRecording; }
            set
            {
                _UseProactiveRecording = value;
                _UseProactiveRecordingHasValue = true;
            }
        }

        /// <summary>Indicates if the value of UseProactiveRecording is specified or not.</summary>
        public bool UseProactiveRecordingHasValue
        {
            get { return _UseProactiveRecordingHasValue; }
        }
        #endregion

        #region UserToUserConversion

        /// <summary>
        /// Indicates the conversion type to apply to the user-to-user information (UUI) string passed through
        /// the Session Initiation Protocol (SIP) between trunks. It is a list of enumerated values.
        /// </summary>
        public LineUserToUserConversionDataContract? UserToUserConversion
        {
            get { return _UserToUserConversion; }
            set
            {
                // The type is nullable, so assigning null is a distinct, explicit choice.
                // UserToUserConversionHasValue becomes true even though the value has no content.
                _UserToUserConversion = value;
                _UserToUserConversionHasValue = true;
            }
        }

        /// <summary>Indicates if the value of UserToUserConversion is specified or not.</summary>
        public bool UserToUserConversionHasValue
        {
            get { return _UserToUserConversionHasValue; }
        }
        #endregion

        #region UserToUserHeader

        /// <summary>
        /// Indicates the user-to-user information (UUI) header that is added to the outbound call for
        /// Session Initiation Protocol (SIP) trunk links.
        /// </summary>
        public LineUserToUserHeaderDataContract? UserToUserHeader
        {
            get { return _UserToUserHeader; }
            set
            {
                // The same rule applies as for UserToUserConversion: an explicit null is recorded
                // as specified.
                _UserToUserHeader = value;
                _UserToUserHeaderHasValue = true;
            }
        }

        /// <summary>Indicates if the value of UserToUserHeader is specified or not.</summary>
        public bool UserToUserHeaderHasValue
        {
            get { return _UserToUserHeaderHasValue; }
        }
        #endregion

        #region UseSipSessionTimer

        /// <summary>
        /// Determines whether the Session Timer support is enabled for Session Initiation Protocol (SIP) trunk calls.
        /// </summary>
        public bool UseSipSessionTimer
        {
            get { return _UseSipSessionTimer; }
            set
            {
                // This is a separate on/off switch from the SipSessionTimeout value. Each has its
                // own flag and can be specified without the other.
                _UseSipSessionTimer = value;
                _UseSipSessionTimerHasValue = true;
            }
        }

        /// <summary>Indicates if the value of UseSipSessionTimer is specified or not.</summary>
        public bool UseSipSessionTimerHasValue
        {
            get { return _UseSipSessionTimerHasValue; }
        }
        #endregion

        #region UseSipsScheme

        /// <summary>
        /// Indicates whether to use the secure Session Initiation Protocol (SIP) scheme instead of the normal
        /// SIP scheme.
        /// </summary>
        /// <remarks>
        /// When you select the UseSipsScheme checkbox, the Uniform Resource Identifier (URI) scheme is changed
        /// from SIP to SIPS, which causes all outbound URI transmissions in the message to use SIPS rather than
        /// SIP. For example, a SIP URI such as &quot;sip:+15550100123@sipserver.example&quot; becomes a SIPS URI such as
        /// &quot;SIPS:+15550100123@sipserver.example.&quot;
        /// </remarks>
        public bool UseSipsScheme
        {
            get { return _UseSipsScheme; }
            set
            {
                // An explicit false is recorded as specified, so it can be sent to turn the
                // setting off instead of being left out.
                _UseSipsScheme = value;
                _UseSipsSchemeHasValue = true;
            }
        }

        /// <summary>Indicates if the value of UseSipsScheme is specified or not.</summary>
        public bool UseSipsSchemeHasValue
        {
            get { return _UseSipsSchemeHasValue; }
        }
        #endregion

        #region UuiProtocolDiscriminator

        /// <summary>
        /// Indicates the user-to-user information (UUI) protocol discriminator to use for this Session Initiation
        /// Protocol (SIP) trunk link if tunneling or conversion is used.
        /// </summary>
        /// <remarks>
        /// When UUI tunneling is used, the UuiProtocolDiscriminator property is set to a default value of &quot;18 0A
        /// 00&quot; which indicates that the data being transmitted by the SIP trunk is proprietary
        /// user-to-user content.
        /// </remarks>
        public string UuiProtocolDiscriminator
        {
            get { return _UuiProtocolDiscriminator; }
            set
            {
                // This is stored as a free-form string with no format check. Spacing and letter
                // case are kept exactly as given.
                _UuiProtocolDiscriminator = value;
                _UuiProtocolDiscriminatorHasValue = true;
            }
        }

        /// <summary>Indicates if the value of UuiProtocolDiscriminator is specified or not.</summary>
        public bool UuiProtocolDiscriminatorHasValue
        {
            get { return _UuiProtocolDiscriminatorHasValue; }
        }
        #endregion

        #region VoiceActivationDetection

        /// <summary>
        /// Indicates whether to use Voice Activity Detection (VAD).
        /// </summary>
        /// <remarks>
        /// As a default value, enabling or disabling VAD does not compromise connection quality. To specify a
        /// specific type of codec, you may need to disable VAD for certain call centers.
        /// </remarks>
        public bool VoiceActivationDetection
        {
            get { return _VoiceActivationDetection; }
            set
            {
                // An explicit false is recorded as specified in the same way as the other bool
                // settings.
                _VoiceActivationDetection = value;
                _VoiceActivationDetectionHasValue = true;
            }
        }

        /// <summary>Indicates if the value of VoiceActivationDetection is specified or not.</summary>
        public bool VoiceActivationDetectionHasValue
        {
            get { return _VoiceActivationDetectionHasValue; }
        }
        #endregion
    }
}
