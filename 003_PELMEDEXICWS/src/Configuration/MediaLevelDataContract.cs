using System.CodeDom;
namespace PELMEDEX.ICWS.Configuration
{public enum MediaLevelDataContract : int { None = 0,Media1 = 1,Media2 = 2,Media3 = 3, }

}
