namespace PELMEDEX.ICWS.Interactions.Email
{
	using System;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Email interaction attributes.
	/// </summary>
	public partial class EmailAddressDataContract
	{
		/// <summary>
		/// Returns a System.String that represents the current System.Object.
		/// </summary>
		/// <returns>A System.String that represents the current System.Object.</returns>
		public override string ToString()
		{
			// Shows both members, with <not set> for any that were never assigned.
			return string.Format("[EmailAddressDataContract: DisplayName='{0}', Address='{1}']", (this._DisplayNameHasValue ? global::System.Convert.ToString(this._DisplayName) : "<not set>"), (this._AddressHasValue ? global::System.Convert.ToString(this._Address) : "<not set>"));
		}
	}
}
