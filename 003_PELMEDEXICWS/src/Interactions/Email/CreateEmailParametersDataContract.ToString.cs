namespace PELMEDEX.ICWS.Interactions.Email
{
	using System;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Represents the parameters to support creating an email to be sent.
	/// </summary>
	public partial class CreateEmailParametersDataContract
	{
		/// <summary>
		/// Returns a System.String that represents the current System.Object.
		/// </summary>
		/// <returns>A System.String that represents the current System.Object.</returns>
		public override string ToString()
		{
			// EmailContent is rendered through its own ToString, so nested unset members appear as
			// <not set> inside the quotes.
			return string.Format("[CreateEmailParametersDataContract: EmailContent='{0}', Workgroup='{1}']", (this._EmailContentHasValue ? global::System.Convert.ToString(this._EmailContent) : "<not set>"), (this._WorkgroupHasValue ? global::System.Convert.ToString(this._Workgroup) : "<not set>"));
		}
	}
}
