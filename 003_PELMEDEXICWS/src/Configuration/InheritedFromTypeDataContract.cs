using System.CodeDom;
namespace PELMEDEX.ICWS.Configuration
{public enum InheritedFromTypeDataContract : int { None = 0,Workgroup = 1,Role = 2,DefaultUser = 3,ClientConfigurationTemplate = 4, }

}
