namespace PELMEDEX.ICWS.Interactions.Email
{
	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// Email interaction attributes.
	/// </summary>
	public partial class EmailAddressDataContract : DataContractBase
	{
		/// <summary>
		/// The personal name to be displayed when the email is rendered in the email client.
		/// </summary>
		public string DisplayName
		{
			get { return this._DisplayName; }
			set
			{
				this._DisplayName = value;
				this._DisplayNameHasValue = true;
			}
		}

		/// <summary>
		/// The email-address portion of the address (in the form a@b.c).
		/// </summary>
		public string Address
		{
			get { return this._Address; }
			set
			{
				// The setter does not check the address format.
				this._Address = value;
				this._AddressHasValue = true;
			}
		}
	}
}
