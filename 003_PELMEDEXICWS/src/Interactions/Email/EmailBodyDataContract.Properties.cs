namespace PELMEDEX.ICWS.Interactions.Email
{
	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// Represents the email body that is displayed in the compose window and the email client.
	/// </summary>
	public partial class EmailBodyDataContract : DataContractBase
	{
		/// <summary>
		/// Text representation of the email body content.  Format of the text is indicated in bodyType attribute.
		/// </summary>
		public string Body
		{
			get { return this._Body; }
			set
			{
				// The setter stores Body as given and does not compare it with BodyType.
				this._Body = value;
				this._BodyHasValue = true;
			}
		}

		/// <summary>
		/// Format of body text.  Currently must be text/html.
		/// </summary>
		public BodyTypeDataContract BodyType
		{
			get { return this._BodyType; }
			set
			{
				// Assigning the default enum value still marks BodyType as present.
				this._BodyType = value;
				this._BodyTypeHasValue = true;
			}
		}
	}
}
