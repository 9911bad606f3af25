/*
 * Integer codes for how configuration ids are grouped, with All as zero.
 */
using System;
using System.CodeDom;


namespace PELMEDEX.ICWS.Configuration
{
	public enum ConfigurationIdGroupingDataContract : int
	{
		All = 0,
		Single = 1,
		Group = 2,
	}
}
