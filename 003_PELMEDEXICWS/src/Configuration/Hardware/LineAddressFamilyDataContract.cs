using System.CodeDom;
namespace PELMEDEX.ICWS.Configuration.Hardware
{public enum LineAddressFamilyDataContract : int { Ipv4 = 0,Ipv6 = 1,TelephonyDefault = 2, }

}
