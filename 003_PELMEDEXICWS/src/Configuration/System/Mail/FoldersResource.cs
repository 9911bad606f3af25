using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System.Mail
{
	/// <summary>
	/// Client for the mail folders of one account, chosen by Moniker. It reads the session id,
	/// security token and cookie at call time.
	/// </summary>
	public class FoldersResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		public FoldersResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		public class FoldersRequestParameters
		{

			#region Path Parameters

			#endregion Path Parameters

			#region Query String Parameters

			/// <summary>
			/// Gets or sets the moniker of the account to use.
			/// </summary>
			public string Moniker { get; set; }

			#endregion Query String Parameters

			#region Header Parameters

			#endregion Header Parameters

			#region Private Methods

			/// <summary>
			/// The path carries only the session id. The account is chosen by the query string.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{

				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				// A missing session id, or one that is not a string, throws before any request is
				// sent.
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var relativePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/mail/folders", Uri.EscapeDataString(sessionId));

				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}

			/// <summary>
			/// Each parameter is written with a leading "&amp;", and the first character is then
			/// cut off. For example "&amp;moniker=a%20b" becomes "moniker=a%20b".
			/// </summary>
			private string GetQueryString()
			{
				var queryStrings = new StringBuilder();
				var moniker = Moniker;
				// A null Moniker leaves out the parameter. An empty Moniker still sends "moniker="
				// with no value.
				if (moniker != null)
				{
					queryStrings.AppendFormat("&moniker={0}", Uri.EscapeDataString(moniker));
				}

				// Returns an empty string when there are no parameters, so no lone "?" or "&" is
				// produced.
				return queryStrings.Length <= 0 ? string.Empty : queryStrings.ToString(1, queryStrings.Length - 1);
			}

			/// <summary>
			/// Sends only the session headers that are present as strings.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{

				var requestHeaders = new Dictionary<string, object>();
				var iCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iCSRFToken != null)
				{
					requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = iCSRFToken;
				}

				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					requestHeaders["Cookie"] = cookie;
				}

				return requestHeaders;
			}
			#endregion Private Methods
		}

		/// <summary>
		/// Result of one folders call: the status code and at most one parsed body. A matching
		/// handler can receive null when no body was read.
		/// </summary>
		public class FoldersResponses
		{
			/// <summary>
			/// Set only when the status is 401.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			internal FoldersResultDataContract Response200 { get; set; }

			/// <summary>
			/// An action to call when the status returned is 200
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 200</param>
			public void PerformIfResponseIs200(Action<FoldersResultDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}
            
				handler(Response200);
            
			}
            
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// An action to call when the status returned is 400
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 400</param>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
            
				handler(Response400);
            
			}
            
			internal ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// An action to call when the status returned is 403
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 403</param>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}
            
				handler(Response403);
            
			}
            
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// An action to call when the status returned is 500
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 500</param>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
            
				handler(Response500);
            
			}
            
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// An action to call when the status returned is 401
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 401</param>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
            
				handler(Response401);
            
			}
            
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// An action to call when the status returned is 410
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 410</param>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
            
				handler(Response410);
            
			}

			/// <summary>
			/// Any code from 200 to 299 counts as success.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (int)statusCode;
				return (code >= 200 && code < 300);
			}

			/// <summary>
			/// An action to call when the status returned is in the 2xx range
			/// </summary>
			/// <param name="handler">The action to perform when the response status is in the 2xx range</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// An action to call when the response status is not in the 2xx range
			/// </summary>
			/// <param name="handler">The action to perform when the response status is not in the 2xx range</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// An action to call when the response status does not match any of the defined responses
			/// </summary>
			/// <param name="handler">The action to perform when the response status does not match any of the defined responses</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Keep this list matched to the switch in Folders, so that the default handler
				// covers exactly the statuses with no handler of their own.
				if (StatusCode == HttpStatusCode.OK
				    || StatusCode == HttpStatusCode.BadRequest
				    || StatusCode == HttpStatusCode.Forbidden
				    || StatusCode == HttpStatusCode.InternalServerError
				    || StatusCode == HttpStatusCode.Unauthorized
				    || StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Gets a listing of mail folders.
		/// </summary>
		/// <param name="requestParameters">The parameter data structure with all parameters to this method.</param>
		/// <returns>
		/// A FoldersResponses data structure representing all possible responses.  See FoldersResponses for a detailed list
		/// of possible responses.
		/// </returns>
		public Task<FoldersResource.FoldersResponses> Folders(FoldersResource.FoldersRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Remains -1 if the call fails before a response arrives.
			var statusCode = -1;
			try
			{

				// Create response
				var responses = new FoldersResource.FoldersResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

				var taskWebRequest = _WebServiceUtility.CallAsync(uri,  "GET",  null, requestHeaders);
			
				// Runs inline with no cancellation on the default scheduler, so parsing takes
				// place on the thread that finishes the web call.
				return taskWebRequest.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// The task faults with the call's AggregateException wrapped again in a
						// new AggregateException.
						throw ((Exception)t.Exception ?? new Exception("Unable to execute web service call"));
					}
				
					// The response is disposed after reading, including on the early returns
					// inside the switch.
					using (t.Result)
					{
						responses.StatusCode = t.Result.StatusCode;
						statusCode = (int)t.Result.StatusCode;
						// For a status not listed here, or a listed one whose body reads as null,
						// the caller gets only StatusCode.
						switch (statusCode)
						{
							case 200:
							{
								var response200Json = t.Result.ReadResponseAsString();
								if (response200Json != null)
								{
									var response200 = FoldersResultDataContract.CreateFromJson(response200Json);
									responses.Response200 = response200;
									return responses;
								}
								break;
							}
							case 400:
							{
								var response400Json = t.Result.ReadResponseAsString();
								if (response400Json != null)
								{
									var response400 = ErrorDataContract.CreateFromJson(response400Json);
									responses.Response400 = response400;
									return responses;
								}
								break;
							}
							case 403:
							{
								var response403Json = t.Result.ReadResponseAsString();
								if (response403Json != null)
								{
									var response403 = ErrorDataContract.CreateFromJson(response403Json);
									responses.Response403 = response403;
									return responses;
								}
								break;
							}
							case 500:
							{
								var response500Json = t.Result.ReadResponseAsString();
								if (response500Json != null)
								{
									var response500 = ErrorDataContract.CreateFromJson(response500Json);
									responses.Response500 = response500;
									return responses;
								}
								break;
							}
							case 401:
							{
								// Captured before the body so the authentication challenge
								// survives even when the body is empty.
								responses.WWW_Authenticate = t.Result.GetHeader("WWW-Authenticate");
								var response401Json = t.Result.ReadResponseAsString();
								if (response401Json != null)
								{
									var response401 = ErrorDataContract.CreateFromJson(response401Json);
									responses.Response401 = response401;
									return responses;
								}
								break;
							}
							case 410:
							{
								var response410Json = t.Result.ReadResponseAsString();
								if (response410Json != null)
								{
									var response410 = ErrorDataContract.CreateFromJson(response410Json);
									responses.Response410 = response410;
									return responses;
								}
								break;
							}
						}
					
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

			}
			catch (Exception)
			{
				throw;
			}
		
		}
	}
}
