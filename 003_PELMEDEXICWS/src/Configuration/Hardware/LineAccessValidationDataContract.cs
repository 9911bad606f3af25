using System.CodeDom;
namespace PELMEDEX.ICWS.Configuration.Hardware
{public enum LineAccessValidationDataContract : int { LastHop = 0,Originator = 1, }

}
