namespace PELMEDEX.ICWS.Interactions.Email
{
	using System;
	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// Represents a base email file attachment.
	/// </summary>
	public partial class BaseEmailFileAttachmentDataContract : DataContractBase
	{
		/// <summary>
		/// Name of the file.
		/// </summary>
		public string Name
		{
			get { return this._Name; }
			// Setting the property, even to null, marks Name as present; the backing field should
			// not be written directly, or the flag would stay false and the member would be left
			// out of the JSON.
			set
			{
				this._Name = value;
				this._NameHasValue = true;
			}
		}

		/// <summary>
		/// The content ID assigned to the attachment. If specified, this ID will be entered in the message body as an &lt;img&gt; in place of the image identified by the src attribute or an &lt;a&gt; tag containing instructions on how to retrieve the associated attachment.
		/// </summary>
		public string ContentId
		{
			get { return this._ContentId; }
			// Any assignment, including null, sets the flag, and nothing here resets it.
			set
			{
				this._ContentId = value;
				this._ContentIdHasValue = true;
			}
		}

		/// <summary>
		/// URI to the resource for downloading the attachment.&lt;br&gt; Supported URI schemes include: &lt;p&gt;https - resources from the Media Streaming Transfer Service (MSTS) server, classification code: interactions.email:emailAttachments. For example: &lt;pre&gt;https://vmhost:8019/messagingAttachments/emailAttachments/attachmentcontentid&lt;/pre&gt;&lt;br&gt;sample - sample attachment to be compatible with GUI implementations that use &lt;i&gt;downloadUri&lt;/i&gt; attribute for image cids. For example: &lt;pre&gt;sample://sample.1.0/img1.png&lt;/pre&gt;
		/// </summary>
		public global::System.Uri DownloadUri
		{
			get { return this._DownloadUri; }
			// Writing _DownloadUri directly would skip the flag, so the value would neither be
			// serialized nor shown in ToString.
			set
			{
				this._DownloadUri = value;
				this._DownloadUriHasValue = true;
			}
		}
	}
}
