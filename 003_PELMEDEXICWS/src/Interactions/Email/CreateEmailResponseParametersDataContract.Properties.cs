namespace PELMEDEX.ICWS.Interactions.Email
{
	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// Represents the parameters to support creating an email response to be sent.
	/// </summary>
	public partial class CreateEmailResponseParametersDataContract : CreateInteractionParametersDataContract
	{
		/// <summary>
		/// Email content.
		/// </summary>
		public EmailResponseContentDataContract EmailContent
		{
			get { return this._EmailContent; }
			set
			{
				this._EmailContent = value;
				this._EmailContentHasValue = true;
			}
		}

		/// <summary>
		/// The response type.
		/// </summary>
		public EmailResponseTypeDataContract ResponseType
		{
			get { return this._ResponseType; }
			// Assigning the enum's default value still counts as set and will be serialized.
			set
			{
				this._ResponseType = value;
				this._ResponseTypeHasValue = true;
			}
		}

		/// <summary>
		/// The ID of the interaction that the response pertains to.
		/// </summary>
		public string ParentInteractionId
		{
			get { return this._ParentInteractionId; }
			// Setting this property, even to null, marks it present.
			set
			{
				this._ParentInteractionId = value;
				this._ParentInteractionIdHasValue = true;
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
				this._Workgroup = value;
				this._WorkgroupHasValue = true;
			}
		}
	}
}
