namespace PELMEDEX.ICWS.Interactions.Email
{
	using System;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Represents the email body that is displayed in the compose window and the email client.
	/// </summary>
	public partial class EmailBodyDataContract
	{
		/// <summary>
		/// Returns a System.String that represents the current System.Object.
		/// </summary>
		/// <returns>A System.String that represents the current System.Object.</returns>
		public override string ToString()
		{
			// Body is printed in full, so a long HTML body makes the summary equally long.
			return string.Format("[EmailBodyDataContract: Body='{0}', BodyType='{1}']", (this._BodyHasValue ? global::System.Convert.ToString(this._Body) : "<not set>"), (this._BodyTypeHasValue ? global::System.Convert.ToString(this._BodyType) : "<not set>"));
		}
	}
}
