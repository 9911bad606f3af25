/*
 * Builds the request address and headers for the send-digits action on one interaction. GetUri
 * combines the session id, read from the shared session parameters, with InteractionId into an
 * escaped path. GetHeaderParameters copies the CSRF token and the cookie from the same session
 * store when they are present.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Interactions
{
	public partial class SendDigitsResource
	{
		public class SendDigitsRequestParameters
		{
			public string InteractionId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// A missing session value and a non-string one both become null through 'as
				// string', so both throw the same ArgumentException.
				string _sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (_sessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				string _interactionId = InteractionId;
				if (_interactionId == null)
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");

				string path_template = "/icws/{0}/interactions/{1}/send-digits";
				// Escaping each id separately keeps characters such as '/' or '?' inside its
				// segment. For example, session "s 1" and interaction "7" give
				// "/icws/s%201/interactions/7/send-digits". An empty id is not rejected.
				string _path = String.Format(CultureInfo.InvariantCulture, path_template, Uri.EscapeDataString(_sessionId), Uri.EscapeDataString(_interactionId));
				return webServiceUtility.CreateUri(_path, GetQueryString());
			}

			private string GetQueryString()
			{
				 return String.Empty;
			}

			/// <summary>
			/// Headers are added only for session values that exist, so an absent value is omitted
			/// rather than sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headers = new Dictionary<string, object>();
				string _csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (_csrfToken != null)
					headers["PELMEDEX-ICWS-CSRF-Token"] = _csrfToken;
				string _cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (_cookie != null)
					headers["Cookie"] = _cookie;
				return headers;
			}
		}
	}
}
