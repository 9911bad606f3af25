namespace PELMEDEX.ICWS.Interactions.Email
{
	using System;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Represents the parameters to support creating an email response to be sent.
	/// </summary>
	public partial class CreateEmailResponseParametersDataContract
	{
		/// <summary>
		/// Returns a System.String that represents the current System.Object.
		/// </summary>
		/// <returns>A System.String that represents the current System.Object.</returns>
		public override string ToString()
		{
			// ResponseType prints as its enum name through Convert.ToString, while unset members
			// print as <not set>.
			return string.Format("[CreateEmailResponseParametersDataContract: EmailContent='{0}', ResponseType='{1}', ParentInteractionId='{2}', Workgroup='{3}']", (this._EmailContentHasValue ? global::System.Convert.ToString(this._EmailContent) : "<not set>"), (this._ResponseTypeHasValue ? global::System.Convert.ToString(this._ResponseType) : "<not set>"), (this._ParentInteractionIdHasValue ? global::System.Convert.ToString(this._ParentInteractionId) : "<not set>"), (this._WorkgroupHasValue ? global::System.Convert.ToString(this._Workgroup) : "<not set>"));
		}
	}
}
