using System.CodeDom;
namespace PELMEDEX.ICWS.Configuration
{public enum LicenseAllocationTypeDataContract : int { Assignable = 0,Concurrent = 1, }

}
