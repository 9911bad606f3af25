/*
 * Declares the fixed choices for line settings as enums with implicit numbering. Each member's
 * integer is its position counting from zero, so the first member is what default(T) or an
 * unassigned field of that type holds.
 */
namespace PELMEDEX.ICWS.Configuration.Hardware
{
    public enum LineAudioPathDataContract
    {
        Dynamic,
        AlwaysIn
    }

    public enum LineAudioProtocolDataContract
    {
        RTP,
        SRTP
    }

    public enum LineCallAnalysisTypeDataContract
    {
        MediaServer,
        MediaServerToInteractionGateway,
        InteractionGateway
    }

    public enum LineCalledAddressSelectionDataContract
    {
        UseRequestURI,
        UseToHeader
    }

    public enum LineCallingAddressDivertedCallsDataContract
    {
        /// <summary>
        /// None takes 0 here, so UseDivertedValue is 1. The FromHeaderAddress variant below has no
        /// None, so its UseDivertedValue is 0. Convert between the two by name, not by casting the
        /// number.
        /// </summary>
        None,
        UseDivertedValue,
        UseLineValue1,
        UseLineValue2,
        UsePassedValueIfPresent
    }

    public enum LineCallingAddressDivertedCallsFromHeaderAddressDataContract
    {
        UseDivertedValue,
        UseLineValue1,
        UseLineValue2,
        UsePassedValueIfPresent
    }

    public enum LineCallingAddressNormalCallsDataContract
    {
        None,
        UseLineValue1,
        UseLineValue2,
        UsePassedValueIfPresent
    }

    public enum LineCallingAddressNormalCallsFromHeaderAddressDataContract
    {
        /// <summary>
        /// With no None member, UseLineValue1 is 0 and therefore the default, whereas it is 1 in
        /// LineCallingAddressNormalCallsDataContract.
        /// </summary>
        UseLineValue1,
        UseLineValue2,
        UsePassedValueIfPresent
    }

    public enum LineCallingAddressSelectionDataContract
    {
        UseFromHeaderOnly,
        UsePAssertedIdentityHeaderOnly,
        UsePAssertedIdentityHeaderThenFromHeader
    }

    public enum LineDTMFTypeDataContract
    {
        DoNotUseRFC2833,
        RFC2833IfSupported,
        RFC2833Only
    }

    public enum LineDiversionInfoDataContract
    {
        UseMostRecent,
        UseOriginal
    }

    public enum LineDiversionMethodDataContract
    {
        /// <summary>
        /// This is the only member, with value 0, so every default instance of this enum already
        /// holds it.
        /// </summary>
        UseDiversionHeader
    }

    public enum LineFaxProtocolDataContract
    {
        None,
        T30Only,
        T38Only,
        T38ThenT30
    }

    public enum LineMediaAddressFamilyDataContract
    {
        Ipv4,
        Ipv6,
        TelephonyDefault
    }
    
    public enum LineSecurityDataContract
    {
        EndToEdge,
        Minimal
    }
    
    public enum LineSendExtensionDataContract
    {
        None,
        PostConnect,
        UseExtEquals
    }
    
    public enum LineTransportProtocolDataContract
    {
        UDP,
        TCP,
        TLS
    }
    
    public enum LineUsageDataContract
    {
        GeneralPurpose,
        StationConnections
    }
    
    public enum LineUserToUserConversionDataContract
    {
        Hex,
        Ascii,
        ExtendedAscii
    }
    
    public enum LineUserToUserHeaderDataContract
    {
        XUserToUser,
        UserToUser,
        UserToUserPdAttribute
    }

    public enum StructuredParameterTypeDataContract
    {
		/// <summary>
		/// Secrets is 0 and so becomes the value of any unassigned field of this type; reordering
		/// these members changes every stored integer.
		/// </summary>
		Secrets,
		String,
		MultiString
    }
}
