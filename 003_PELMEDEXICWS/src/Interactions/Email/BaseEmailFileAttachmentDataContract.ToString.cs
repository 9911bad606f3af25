namespace PELMEDEX.ICWS.Interactions.Email
{
	using System;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Represents a base email file attachment.
	/// </summary>
	public partial class BaseEmailFileAttachmentDataContract
	{
		/// <summary>
		/// Returns a System.String that represents the current System.Object.
		/// </summary>
		/// <returns>A System.String that represents the current System.Object.</returns>
		public override string ToString()
		{
			// Unset members print as <not set>, so an unset value can be told apart from an empty
			// string. For example, a new instance with only Name "a.png" prints Name='a.png',
			// ContentId='<not set>', DownloadUri='<not set>'.
			return string.Format("[BaseEmailFileAttachmentDataContract: Name='{0}', ContentId='{1}', DownloadUri='{2}']", (this._NameHasValue ? global::System.Convert.ToString(this._Name) : "<not set>"), (this._ContentIdHasValue ? global::System.Convert.ToString(this._ContentId) : "<not set>"), (this._DownloadUriHasValue ? global::System.Convert.ToString(this._DownloadUri) : "<not set>"));
		}
	}
}
