using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using System.Globalization;


namespace PELMEDEX.ICWS.Directories
{
	/// <summary>
	/// Representation of the 'lookup-entries' web service resource.  This class allows the caller to query for directories and then for contacts.
	/// </summary>
	public class LookupEntriesResource : IResource
	{
		/// <summary>
		/// Internal web service utility object for performing the calls to the web service.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;
		/// <summary>
		/// Instanitates an instance of this class.
		/// </summary>
		/// <param name="webServiceUtility">The web service utility object for making calls to the web service.</param>
		public LookupEntriesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		/// <summary>
		/// Starts an asynchronous call to the 'QueryLookupEntries' method of the 'directories' web service resource.  Directory Services (aka Directories) is a way to external directories.  This object model will allow you to query for directories and then query for contacts.  This method allows you to do those two things.
		/// </summary>
		/// <param name="requestParameters">The request parameters for making the request.</param>
		/// <param name="request">The request to serialize and include in the body of the call.</param>
		public Task<QueryLookupEntriesResponses> QueryLookupEntries(QueryLookupEntriesRequestParameters requestParameters, LookupEntriesQueryDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}
			// Written only inside the continuation; it holds the last status read and is not part
			// of the returned result.
			int statusCode = -1;
			try
			{
				var responses = new QueryLookupEntriesResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The request body is serialized before the call starts, so a serialization error
				// surfaces synchronously to the caller rather than inside the returned task. The
				// continuation runs on the default scheduler with ExecuteSynchronously, so it does
				// not capture the caller's synchronization context.
				var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParams);				return task.ContinueWith<QueryLookupEntriesResponses>(t =>
				{
					// Bubble or unwrap exception if faulted
					if (t.IsFaulted)
					{
						// A faulted call rethrows its AggregateException, so the returned task
						// faults with that aggregate nested inside another one when the caller
						// awaits or reads Result.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					// Handle response
					using (IWebServiceResponse response = t.Result)
					{
						// StatusCode is set before the switch, so any status, including ones not
						// listed below, reaches the PerformIf and PerformDefault helpers.
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							// Handle response '200'
							case 200:
								{
									var resultAsString = response.ReadResponseAsString();
									// When the body reads back as null the case breaks out and the
									// same responses object is still returned, with StatusCode set
									// but Response200 left null, so a 200 handler can receive
									// null.
									if (resultAsString != null)
									{
										var result = LookupEntriesDataContract.CreateFromJson(resultAsString);
										responses.Response200 = result;
										return responses;
									}
								}
								break;
							// Handle response '400'
							case 400:
								{
									var resultAsString = response.ReadResponseAsString();
									if (resultAsString != null)
									{
										var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(resultAsString);
										responses.Response400 = result;
										return responses;
									}
								}
								break;
							// Handle response '401'
							case 401:
								{
									// The 401 branch captures the WWW-Authenticate header before
									// reading the body, and keeps it even when the body is null.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									var resultAsString = response.ReadResponseAsString();
									if (resultAsString != null)
									{
										var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(resultAsString);
										responses.Response401 = result;
										return responses;
									}
								}
								break;
							// Handle response '410'
							case 410:
								{
									var resultAsString = response.ReadResponseAsString();
									if (resultAsString != null)
									{
										var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(resultAsString);
										responses.Response410 = result;
										return responses;
									}
								}
								break;
							// Handle response '500'
							case 500:
								{
									var resultAsString = response.ReadResponseAsString();
									if (resultAsString != null)
									{
										var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(resultAsString);
										responses.Response500 = result;
										return responses;
									}
								}
								break;
							// Unlisted statuses keep all ResponseNNN properties null; callers see
							// them only through StatusCode, PerformOnSuccessResponse,
							// PerformOnFailureResponse or PerformDefault.
							default:
								break;
						}
					}
					return responses;
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);			}
			catch (Exception)
			{
				throw;
			}
		}

		#region Method Specific Request Parameters Class
		/// <summary>
		/// Class to encapsulate the parameters passed to the 'QueryLookupEntries' method.
		/// </summary>
		public class QueryLookupEntriesRequestParameters
		{

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session id is required; it must be present and a string, otherwise an
				// ArgumentException is thrown before any request is made.
				string sessionIdParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdParameter == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// The session id is escaped as a single path segment, so characters such as '/' or
				// '?' in it cannot change the resource path.
				string resourcePath =  String.Format(CultureInfo.InvariantCulture, "/icws/{0}/directories/lookup-entries",  Uri.EscapeDataString(sessionIdParameter));
				return webServiceUtility.CreateUri(resourcePath, GetQueryString());
			}

			private string GetQueryString()
			{
				// This resource defines no query parameters, so the URI always has an empty query
				// string.
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headerParams = new Dictionary<string, object>();
				// The CSRF token and Cookie headers are optional: each is added only when the
				// session holds a string value for it, so a missing or non-string value just omits
				// that header.
				string cSRFTokenParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (cSRFTokenParameter != null)
				{
					headerParams["PELMEDEX-ICWS-CSRF-Token"] = cSRFTokenParameter;
				}
				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParams["Cookie"] = cookie;
				}
				return headerParams;
			}

		}
		#endregion
		#region Response Class
		/// <summary>
		/// Class used to encapsulate the function results for the 'QueryLookupEntries' method.
		/// </summary>
		public class QueryLookupEntriesResponses
		{
			/// <summary>
			/// The 'WWW-Authenticate' header value.
			/// </summary>
			public string WWW_Authenticate
			{
				get;
				internal set;
			}
			/// <summary>
			/// Container for LookupEntriesDataContract if the method call returned a type binding for HTTP Status 200
			/// </summary>
			internal LookupEntriesDataContract Response200 {get; set;}
			/// <summary>
			/// If the method call returned a type binding for HTTP Status 200, it will be used as the input for the handler function provided.
			/// </summary>
			/// <param name="handler">Function to execute if the HTTP Status was 200</param>
			public void PerformIfResponseIs200(Action<LookupEntriesDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// A handler is run only when the status matches exactly; it receives the stored
				// contract, which may be null if the body could not be read.
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}
			/// <summary>
			/// Container for PELMEDEX.ICWS.Common.ErrorDataContract if the method call returned a type binding for HTTP Status 400
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {get; set;}
			/// <summary>
			/// If the method call returned a type binding for HTTP Status 400, it will be used as the input for the handler function provided.
			/// </summary>
			/// <param name="handler">Function to execute if the HTTP Status was 400</param>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
			/// <summary>
			/// Container for PELMEDEX.ICWS.Common.ErrorDataContract if the method call returned a type binding for HTTP Status 401
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {get; set;}
			/// <summary>
			/// If the method call returned a type binding for HTTP Status 401, it will be used as the input for the handler function provided.
			/// </summary>
			/// <param name="handler">Function to execute if the HTTP Status was 401</param>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
			/// <summary>
			/// Container for PELMEDEX.ICWS.Common.ErrorDataContract if the method call returned a type binding for HTTP Status 410
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {get; set;}
			/// <summary>
			/// If the method call returned a type binding for HTTP Status 410, it will be used as the input for the handler function provided.
			/// </summary>
			/// <param name="handler">Function to execute if the HTTP Status was 410</param>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
			/// Container for PELMEDEX.ICWS.Common.ErrorDataContract if the method call returned a type binding for HTTP Status 500
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {get; set;}
			/// <summary>
			/// If the method call returned a type binding for HTTP Status 500, it will be used as the input for the handler function provided.
			/// </summary>
			/// <param name="handler">Function to execute if the HTTP Status was 500</param>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
			/// <summary>
			/// General function for determing if the HTTP status indicates a valid, semantically correct request.
			/// </summary>
			/// <param name="statusCode">The HTTP status to evaluate.</param>
			/// <returns>True if the HTTP status indicates success, otherwise false.</returns>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				// Example: 204 gives true and 304 gives false; the check uses the numeric range
				// 200 to 299 rather than a fixed list.
				int code = (int)statusCode;
				return code >= 200 && code < 300;
			}
			/// <summary>
			/// If the method call returned a type binding that represents an HTTP Status in the Successful (2xx) range, 
			/// the given handler will be invoked with the HTTP Status that was returned as input.
			/// </summary>
			/// <param name="handler">The handler to invoke if the method call returned an HTTP Status in the 2xx range.</param>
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
			/// If the method call returned a type binding that does not represent an HTTP Status in the Successful (2xx) range, 
			/// the given handler will be invoked with the HTTP Status that was returned as input.
			/// </summary>
			/// <param name="handler">The handler to invoke if the method call returned an HTTP Status NOT in the 2xx range.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Every status outside 2xx counts as failure, including 3xx, and including 400,
				// 401, 410 and 500, which also have their own specific handlers.
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}
			/// <summary>
			/// the method call for 200, 400, 401, 410, 500.  Since you are ignoring many of the HTTP statuses this method call can handle, if the status returned by the method call was NOT in the
			/// list provided, the given handler will be invoked with the HTTP Status that was returned as input.
			/// </summary>
			/// <param name="handler">The handler to invoke if the method call returned an HTTP Status NOT in the list provided.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This list must match the cases handled in QueryLookupEntries and the
				// PerformIfResponseIs methods, so adding a status there means adding it here too.
				if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(StatusCode);
			}
			/// <summary>
			/// The raw HttpStatusCode returned for the method called.
			/// </summary>
			public HttpStatusCode StatusCode{ get; set; }
		}
		#endregion
	}
}
