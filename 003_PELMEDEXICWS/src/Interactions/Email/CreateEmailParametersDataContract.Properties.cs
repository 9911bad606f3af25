namespace PELMEDEX.ICWS.Interactions.Email
{
	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// Represents the parameters to support creating an email to be sent.
	/// </summary>
	public partial class CreateEmailParametersDataContract : CreateInteractionParametersDataContract
	{
		/// <summary>
		/// Email content.
		/// </summary>
		public EmailContentDataContract EmailContent
		{
			get { return this._EmailContent; }
			set
			{
				// Going through the setter keeps the presence flag in step with the field; the
				// nested object is stored by reference and not copied.
				this._EmailContent = value;
				this._EmailContentHasValue = true;
			}
		}

		/// <summary>
		/// The workgroup name associated with the email.
		/// </summary>
		public string Workgroup
		{
			get { return this._Workgroup; }
			set
			{
				// Setting Workgroup to null still marks it present.
				this._Workgroup = value;
				this._WorkgroupHasValue = true;
			}
		}
	}
}
