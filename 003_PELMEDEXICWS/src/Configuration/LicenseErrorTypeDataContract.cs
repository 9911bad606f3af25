using System.CodeDom;
namespace PELMEDEX.ICWS.Configuration
{public enum LicenseErrorTypeDataContract : int { SetOK = 0,SetWarningExceedsThreshold = 1,SetErrorExceedsThreshold = 2,SetWarningMissingQualifiers = 3, }

}
