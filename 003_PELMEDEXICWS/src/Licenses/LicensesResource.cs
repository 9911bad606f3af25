/*
 * Client for the session's licenses endpoint. It sends POST (acquire), PUT (replace) and DELETE
 * (release) requests to /icws/{sessionId}/licenses through a shared IWebServiceUtility, then turns
 * each HTTP reply into a typed responses object. For each operation, a RequestParameters class
 * builds the URI and headers from session parameters, and the matching Responses class holds the
 * status code, any parsed JSON body and the WWW-Authenticate header. Callers await the returned
 * task and then call the Perform* methods, each of which runs its handler only when the recorded
 * status matches. A string "sessionId" must be stored in the utility's session before any
 * operation is called, or the URI cannot be built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Licenses
{
	/// <summary>
	/// Holds one IWebServiceUtility shared by all three operations. The request parameter objects
	/// read session values from it at call time, so the values in the session when an operation
	/// starts are the ones sent.
	/// </summary>
	public class LicensesResource : IResource
	{
		/// <summary>
		/// Has no settable members. The URI and headers come entirely from the session parameters
		/// of the utility passed to each method.
		/// </summary>
		public class AcquireLicensesRequestParameters
		{
			/// <summary>
			/// Builds the URI from the session id. The id is escaped with Uri.EscapeDataString so
			/// characters such as '/' or space are percent-encoded (for example "a b" becomes
			/// "a%20b") and the id stays a single path segment. A missing id and a non-string id
			/// both reach the null check, because `as string` yields null for either.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				string path = string.Format(CultureInfo.InvariantCulture,
					"/icws/{0}/licenses", Uri.EscapeDataString(sessionId));
				string queryString = GetQueryString();
				return webServiceUtility.CreateUri(path, queryString);
			}

			/// <summary>
			/// Gives an empty query string because this endpoint is called without query
			/// parameters. The result is passed to CreateUri unchanged.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Creates a new dictionary on each call. The CSRF token and Cookie headers are copied
			/// only when the session holds them as strings, so a missing or non-string value leaves
			/// that header out rather than sending it empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headers = new Dictionary<string, object>();
				string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}
				string cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieHeader != null)
				{
					headers["Cookie"] = cookieHeader;
				}
				return headers;
			}
		}

		/// <summary>
		/// Filled in by the continuation in AcquireLicenses. StatusCode is set for any completed
		/// call; at most one ResponseNNN property is assigned, the one matching that status, and it
		/// stays null if the body was null.
		/// </summary>
		public class AcquireLicensesResponses
		{
			/// <summary>
			/// Assigned only when the status is 401, read from the response header before the body;
			/// for other statuses it stays null.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			internal LicenseOperationResultsDataContract Response200 { get; set; }

			/// <summary>
			/// Passes the parsed result to the handler only when the status is 200. A null handler
			/// is ignored. The argument can still be null if the 200 response had no readable body.
			/// </summary>
			public void PerformIfResponseIs200(Action<LicenseOperationResultsDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// The 400, 401, 410 and 500 methods follow the same pattern. Each checks its own
			/// status code and passes the matching ErrorDataContract, which may be null when the
			/// response body was null.
			/// </summary>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
			internal ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
			internal ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}
			internal ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}
			/// <summary>
			/// Treats the whole 2xx range as success. For example, 200 and 204 give true, while 199
			/// and 300 give false.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				return (int)statusCode >= 200 && (int)statusCode < 300;
			}

			/// <summary>
			/// Runs independently of the status-specific methods. For a 200, calling both this and
			/// PerformIfResponseIs200 runs both handlers.
			/// </summary>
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
			/// Fires for any status outside 2xx. This includes 3xx codes and the 400, 401, 410 and
			/// 500 codes that also have their own handlers.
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

			/// <summary>
			/// Catches only statuses that have no dedicated PerformIfResponseIs method. For
			/// example, 404 or 204 run the handler, while 401 or 200 are skipped. If a case is
			/// added to the parsing switch, it must also be added to this list.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == HttpStatusCode.OK ||
					this.StatusCode == HttpStatusCode.BadRequest ||
					this.StatusCode == HttpStatusCode.Unauthorized ||
					this.StatusCode == HttpStatusCode.Gone ||
					this.StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.StatusCode);
			}

			/// <summary>
			/// Set by the continuation before any body is parsed, so it is filled in even for
			/// statuses the switch does not handle.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Builds the same URI and headers as the acquire parameters. Only the HTTP verb chosen in
		/// ReplaceLicenses (PUT) is different.
		/// </summary>
		public class ReplaceLicensesRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				string path = string.Format(CultureInfo.InvariantCulture,
					"/icws/{0}/licenses", Uri.EscapeDataString(sessionId));
				string queryString = GetQueryString();
				return webServiceUtility.CreateUri(path, queryString);
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headers = new Dictionary<string, object>();
				string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}
				string cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieHeader != null)
				{
					headers["Cookie"] = cookieHeader;
				}
				return headers;
			}
		}

		/// <summary>
		/// Has the same shape and dispatch rules as AcquireLicensesResponses. It is filled in by
		/// the ReplaceLicenses continuation.
		/// </summary>
		public class ReplaceLicensesResponses
		{
			public string WWW_Authenticate { get; internal set; }

			internal LicenseOperationResultsDataContract Response200 { get; set; }

			public void PerformIfResponseIs200(Action<LicenseOperationResultsDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}
			internal ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
			internal ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
			internal ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}
			internal ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				return (int)statusCode >= 200 && (int)statusCode < 300;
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
				if (this.StatusCode == HttpStatusCode.OK ||
					this.StatusCode == HttpStatusCode.BadRequest ||
					this.StatusCode == HttpStatusCode.Unauthorized ||
					this.StatusCode == HttpStatusCode.Gone ||
					this.StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.StatusCode);
			}

			public HttpStatusCode StatusCode { get; set; }
		}

        /// <summary>
        /// Builds the same URI and headers as the other two parameter classes. It is used with
        /// DELETE and no request body.
        /// </summary>
        public class ReleaseLicensesRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				string path = string.Format(CultureInfo.InvariantCulture,
					"/icws/{0}/licenses", Uri.EscapeDataString(sessionId));
				string queryString = GetQueryString();
				return webServiceUtility.CreateUri(path, queryString);
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headers = new Dictionary<string, object>();
				string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}
				string cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieHeader != null)
				{
					headers["Cookie"] = cookieHeader;
				}
				return headers;
			}
		}

		/// <summary>
		/// Has no Response200 property, because ReleaseLicenses does not read the body of a 200
		/// reply. The error properties and the dispatch rules match the other responses classes.
		/// </summary>
		public class ReleaseLicensesResponses
		{
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// The handler takes no arguments because no success payload is parsed for a release.
			/// It runs only when the status is exactly 200.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				handler();
			}
			internal ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
			internal ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
			internal ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}
			internal ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				return (int)statusCode >= 200 && (int)statusCode < 300;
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
				// OK is still listed here as handled, so a 200 release goes to
				// PerformIfResponseIs200 and not to this default handler.
				if (this.StatusCode == HttpStatusCode.OK ||
					this.StatusCode == HttpStatusCode.BadRequest ||
					this.StatusCode == HttpStatusCode.Unauthorized ||
					this.StatusCode == HttpStatusCode.Gone ||
					this.StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.StatusCode);
			}

			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Supplied by the constructor and stored without a null check. Every operation reads
		/// session parameters from it and sends its request through it.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Keeps the given utility for later calls. A null utility is stored as is and fails only
		/// when an operation first uses it.
		/// </summary>
		public LicensesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Checks its arguments synchronously, builds the URI and headers, and POSTs the serialized
		/// contract. It returns a task that completes with the mapped responses. Argument errors, a
		/// missing sessionId and any exception thrown while starting the call come from this method
		/// directly, not from the returned task.
		/// </summary>
		public Task<AcquireLicensesResponses> AcquireLicenses(AcquireLicensesRequestParameters requestParameters, LicensesDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			// The cast to object makes this a reference check on the contract, so any == overload
			// it defines is not used.
			if ((object)request == null)
			{
				throw new ArgumentNullException("request");
			}
			int statusCode = -1;
			try
			{
				AcquireLicensesResponses responses = new AcquireLicensesResponses();
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The request body is serialized before CallAsync, so an exception during
				// serialization is thrown here, before any request is sent.
				Task<IWebServiceResponse> webServiceTask = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
				// ExecuteSynchronously on the default scheduler lets the mapping run on whichever
				// thread completes the web call, without capturing a synchronization context.
				// CancellationToken.None means the continuation runs whenever the call finishes.
				return webServiceTask.ContinueWith(t =>
				{
					// Throwing the antecedent's AggregateException makes the returned task fault
					// with that aggregate nested inside another one. A canceled call is not
					// faulted, so reading t.Result below throws instead.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					// The response is disposed when this block ends, so all header and body reads
					// must happen inside it.
					using (IWebServiceResponse response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							// A 200 body is parsed into the results contract. If
							// ReadResponseAsString returns null, the break leads to the final
							// return with Response200 still null.
							case 200:
							{
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									LicenseOperationResultsDataContract object200 = LicenseOperationResultsDataContract.CreateFromJson(content);
									responses.Response200 = object200;
									return responses;
								}
								break;
							}
							case 400:
							{
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									ErrorDataContract object400 = ErrorDataContract.CreateFromJson(content);
									responses.Response400 = object400;
									return responses;
								}
								break;
							}
							case 401:
							{
								// The challenge header is read before the body and kept even when
								// the body is null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									ErrorDataContract object401 = ErrorDataContract.CreateFromJson(content);
									responses.Response401 = object401;
									return responses;
								}
								break;
							}
							case 410:
							{
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									ErrorDataContract object410 = ErrorDataContract.CreateFromJson(content);
									responses.Response410 = object410;
									return responses;
								}
								break;
							}
							case 500:
							{
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									ErrorDataContract object500 = ErrorDataContract.CreateFromJson(content);
									responses.Response500 = object500;
									return responses;
								}
								break;
							}
						}
						// Reached for statuses without a case, such as 404, and for listed
						// statuses whose body was null. The caller gets only StatusCode set and
						// can handle it with PerformDefault or PerformOnFailureResponse.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Follows the same flow as AcquireLicenses but sends PUT and fills a
		/// ReplaceLicensesResponses. The arguments are checked the same way before any request is
		/// sent.
		/// </summary>
		public Task<ReplaceLicensesResponses> ReplaceLicenses(ReplaceLicensesRequestParameters requestParameters, LicensesDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if ((object)request == null)
			{
				throw new ArgumentNullException("request");
			}
			int statusCode = -1;
			try
			{
				ReplaceLicensesResponses responses = new ReplaceLicensesResponses();
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The same serialized LicensesDataContract shape as in acquire is sent with PUT.
				Task<IWebServiceResponse> webServiceTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
				return webServiceTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					using (IWebServiceResponse response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							case 200:
							{
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									LicenseOperationResultsDataContract object200 = LicenseOperationResultsDataContract.CreateFromJson(content);
									responses.Response200 = object200;
									return responses;
								}
								break;
							}
							case 400:
							{
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									ErrorDataContract object400 = ErrorDataContract.CreateFromJson(content);
									responses.Response400 = object400;
									return responses;
								}
								break;
							}
							case 401:
							{
								// As in acquire, the WWW-Authenticate header is recorded for 401
								// whether or not a body follows.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									ErrorDataContract object401 = ErrorDataContract.CreateFromJson(content);
									responses.Response401 = object401;
									return responses;
								}
								break;
							}
							case 410:
							{
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									ErrorDataContract object410 = ErrorDataContract.CreateFromJson(content);
									responses.Response410 = object410;
									return responses;
								}
								break;
							}
							case 500:
							{
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									ErrorDataContract object500 = ErrorDataContract.CreateFromJson(content);
									responses.Response500 = object500;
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

        /// <summary>
        /// Sends DELETE without a request contract, so only the parameters object is checked for
        /// null. Errors from building the URI are thrown from this call, not from the returned
        /// task.
        /// </summary>
        public Task<ReleaseLicensesResponses> ReleaseLicenses(ReleaseLicensesRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			int statusCode = -1;
			try
			{
				ReleaseLicensesResponses responses = new ReleaseLicensesResponses();
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// Passes a null body through the typed cast, so no content is serialized for the
				// DELETE.
				Task<IWebServiceResponse> webServiceTask = _WebServiceUtility.CallAsync(uri, "DELETE", (string)null, headerParameters);
				return webServiceTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					using (IWebServiceResponse response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						// There is no 200 case, so a successful release falls through to the final
						// return and its body is never read.
						switch (statusCode)
						{
							case 400:
							{
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									ErrorDataContract object400 = ErrorDataContract.CreateFromJson(content);
									responses.Response400 = object400;
									return responses;
								}
								break;
							}
							case 401:
							{
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									ErrorDataContract object401 = ErrorDataContract.CreateFromJson(content);
									responses.Response401 = object401;
									return responses;
								}
								break;
							}
							case 410:
							{
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									ErrorDataContract object410 = ErrorDataContract.CreateFromJson(content);
									responses.Response410 = object410;
									return responses;
								}
								break;
							}
							case 500:
							{
								string content = response.ReadResponseAsString();
								if (content != null)
								{
									ErrorDataContract object500 = ErrorDataContract.CreateFromJson(content);
									responses.Response500 = object500;
									return responses;
								}
								break;
							}
						}
						// Returns a 200 release here with only StatusCode set, which is what the
						// parameterless PerformIfResponseIs200 handler checks.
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
