namespace PELMEDEX.ICWS.Messaging.Subscriptions.System
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.ICWS.System;
	using PELMEDEX.WebServices.Core;

	/// <summary>
	///	Defines the HandlerSentNotificationsResource
	/// </summary>
	public partial class HandlerSentNotificationsResource : IResource
	{
		/// <summary>
		/// All requests made by this resource go through this utility, which supplies session
		/// values, builds addresses and sends calls.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Initializes a new instance of the HandlerSentNotificationsResource class.
		/// </summary>
		public HandlerSentNotificationsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

	}
}
