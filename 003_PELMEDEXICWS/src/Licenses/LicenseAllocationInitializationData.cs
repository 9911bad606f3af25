/*
 * Enums for license allocation results and for the action taken when a stage fails.
 */
namespace PELMEDEX.ICWS.Licenses
{
    public enum LicenseStatusDataContract
    {
        /// <summary>
        /// UnknownError is 0 and None is 1, so an unset status reads as UnknownError.
        /// </summary>
        UnknownError,
        None,
        Available,
        NotAssigned,
        LicenseUnavailable,
        UserOnAnotherStation,
        StationAlreadyInUseOnAnotherMachine,
        StationAlreadyInUseByAnotherUser,
        OtherApplicationUsingLicense,
        LicenseUnknown,
    }

    public enum StageFailureActionDataContract
    {
        Continue,
        Abort
    }
}
