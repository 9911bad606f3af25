using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	/// <summary>
	/// One entry of a line's SIP access denied or granted list (LineDataContract.SipAccessDeniedList,
	/// SipAccessGrantedList). Written for those callers, which only read entries from JSON and write
	/// them back; it carries no members of its own beyond the base's "__type".
	/// </summary>
	public class LineAccessLevelDataContract : DataContractBase
	{
		public LineAccessLevelDataContract()
		{
		}
		
		protected LineAccessLevelDataContract(IDictionary<string, object> json)
			: base(json)
		{
		}
		
		public static LineAccessLevelDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			return new LineAccessLevelDataContract(json);
		}
	}
}
