using System.CodeDom;
namespace PELMEDEX.ICWS.Configuration
{public enum InteractionProcessAutomationLicenseTypeDataContract : int { None = 0,DirectRoutedWorkItems = 1,GroupRoutedWorkItems = 2,ProcessMonitor = 3,ProcessDesigner = 4, }

}
