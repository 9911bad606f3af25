/*
 * Asks the server to invite a party into one interaction by POSTing an
 * InvitePartyParametersDataContract as JSON and returns the outcome as an InvitePartyResponses
 * object. InvitePartyRequestParameters builds the URI from the session's sessionId and the
 * caller's InteractionId. It adds the CSRF token and Cookie session values as headers when
 * present. Once the asynchronous call finishes, a continuation keeps the status code and, for 400,
 * 401, 410 and 500, an ErrorDataContract parsed from the body. Success here is 202 Accepted, and
 * callers branch on the result through the PerformIf and PerformOn methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Runtime;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Each InviteParty call creates its own InvitePartyResponses, so one instance can serve
	/// repeated calls.
	/// </summary>
	public class InvitePartyResource :
		PELMEDEX.WebServices.Core.IResource
	{
		private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

		public InvitePartyResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Null arguments and a missing sessionId or InteractionId throw synchronously from this
		/// method; only the call itself and reply parsing report through the returned task.
		/// </summary>
		public global::System.Threading.Tasks.Task<InvitePartyResource.InvitePartyResponses> InviteParty(InvitePartyResource.InvitePartyRequestParameters requestParameters, InvitePartyParametersDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			if (request == null)
			{
				throw new ArgumentNullException("request");
			}


			int statusCode = -1;
			
			try
			{
				var responses = new InvitePartyResource.InvitePartyResponses();

				global::System.Uri target = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The JSON body is produced now, before the request is sent; headers hold at most
				// the CSRF token and Cookie.
				global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(
					target, 
					"POST", 
					request.SerializeToJson(), 
					headers);

				// ExecuteSynchronously runs the mapping on the thread that completes the call, and
				// TaskScheduler.Default avoids any scheduler captured from the caller.
				return responseTask.ContinueWith((t) =>
				{
					// The AggregateException is rethrown so the returned task faults; a canceled
					// call instead throws when t.Result is read below.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					// The response is disposed after this block, so any body has to be read before
					// leaving it.
					using (var response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						// This switch has no 403 or 404 case, so those replies keep only their
						// status code with no parsed body and are reported through PerformDefault.
						switch(statusCode)
						{
							case 400:
								{
									var responseString = response.ReadResponseAsString();
									// A null body breaks out and leaves Response400 null, so a 400
									// handler then receives null.
									if (responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response400 = data;
										return responses;
									}
									break;
								}
							case 401:
								{
									// Read before the body so a 401 without content still exposes
									// WWW_Authenticate.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var responseString = response.ReadResponseAsString();
									if (responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response401 = data;
										return responses;
									}
									break;
								}
							case 410:
								{
									var responseString = response.ReadResponseAsString();
									if (responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response410 = data;
										return responses;
									}
									break;
								}
							case 500:
								{
									var responseString = response.ReadResponseAsString();
									if (responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response500 = data;
										return responses;
									}
									break;
								}
						}

						// Return the response even if we couldn't find a 
						// matching status code. The StatusCode property can be
						// inspected downstream and appropriate actions taken.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public class InvitePartyRequestParameters
		{
			/// <summary>
			/// The interaction ID of the interaction to invite the party to.
			/// </summary>
			public string InteractionId { get; set; }

			/// <summary>
			/// A sessionId held as a non-string value becomes null through the as cast and is
			/// reported as missing.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				string interactionId = InteractionId;

				if (interactionId == null)
				{
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				}


				// Percent-encoding keeps each value inside its own path segment, e.g. an
				// InteractionId a/b is sent as a%2Fb.
				string resourcePath = string.Format(
				CultureInfo.InvariantCulture,
				"/icws/{0}/interactions/{1}/invite-party",
				Uri.EscapeDataString(sessionId),
				Uri.EscapeDataString(interactionId));

				string queryString = GetQueryString();

				return webServiceUtility.CreateUri(resourcePath, queryString);
			}

			/// <summary>
			/// No query parameters exist for this call, so CreateUri always gets an empty string.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();


				// Session values are forwarded only when present as strings; missing ones are left
				// out of the headers.
				var ExistingHeaderValue_0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (ExistingHeaderValue_0 != null)
				{
					result["PELMEDEX-ICWS-CSRF-Token"] = ExistingHeaderValue_0;
				}


				var ExistingHeaderValue_1 = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (ExistingHeaderValue_1 != null)
				{
					result["Cookie"] = ExistingHeaderValue_1;
				}

				return result;
			}
		}

		/// <summary>
		/// Set by the InviteParty continuation; only the error field for the received status can be
		/// non-null.
		/// </summary>
		public class InvitePartyResponses
		{
			/// <summary>
			/// Filled only for 401 replies.
			/// </summary>
			public String WWW_Authenticate { get; internal set; }

			/// <summary>
			/// The request has been completed.
			/// </summary>
			public void PerformIfResponseIs202(Action handler)
			{
				// Unlike the hold and disconnect replies, success here is 202; a 200 reply would
				// not run this handler, though PerformDefault would.
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Accepted)
				{
					return;
				}

				handler();
			}

			/// <summary>
			/// The request is invalid.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// The request is invalid.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}

				handler(this.Response400);
			}

			/// <summary>
			/// Access is denied.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Access is denied.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}

				handler(this.Response401);
			}

			/// <summary>
			/// Requested resource is no longer available
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Requested resource is no longer available
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}

				handler(this.Response410);
			}

			/// <summary>
			/// Error processing request
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Error processing request
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(this.Response500);
			}

			/// <summary>
			/// Counts 200 through 299 as success, so both 200 and 202 pass while 400 does not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int code = (int) statusCode;
				return code >= 200 && code < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Fires for every non-2xx code, so a 410 also runs PerformIfResponseIs410 if that
			/// handler is registered.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Only the five codes listed are skipped; 403, 404 and 200 all reach the handler
				// here.
				switch (this.StatusCode)
				{
					case HttpStatusCode.Accepted:
					case HttpStatusCode.BadRequest:
					case HttpStatusCode.Unauthorized:
					case HttpStatusCode.Gone:
					case HttpStatusCode.InternalServerError:
						{
							break;
						}
					default:
						{
							handler(this.StatusCode);
							break;
						}
				}
			}

			/// <summary>
			/// Assigned from the reply before the returned task completes and read fresh by each
			/// Perform method.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
	}
}
