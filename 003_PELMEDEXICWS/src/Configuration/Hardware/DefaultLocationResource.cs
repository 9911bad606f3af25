using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	/// <summary>
	/// Client for the default location resource of the current session. It issues a GET and maps
	/// each documented status to a typed result.
	/// </summary>
	public class DefaultLocationResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		public DefaultLocationResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		/// <summary>
		/// Builds the URI and headers from session state on the calling thread. Errors there are
		/// thrown directly rather than through the returned task.
		/// </summary>
		public Task<GetDefaultLocationResponses> GetDefaultLocation(GetDefaultLocationRequestParameters requestParameters)
		{
			if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

			var statusCode = -1;
			try
			{
				var responses = new GetDefaultLocationResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				var requestTask = _WebServiceUtility.CallAsync(uri, "GET", null, requestHeaders);        
				// The continuation runs on the default scheduler, not the caller's context. A
				// faulted call rethrows its AggregateException, so the returned task faults as
				// well.
				return requestTask.ContinueWith(t => {
		            if (t.IsFaulted)
		            {
		                throw t.Exception ?? new Exception("Unable to execute web service call");
		            }

		            var response = t.Result;
		            // The response is disposed once the status is mapped. Each body is read and
		            // parsed inside this block, so reading must stay here.
		            using (response)
		            {
		                responses.StatusCode = response.StatusCode;

		                // The numeric code is used so the switch can match the status values the
		                // service documents. Any other code falls through with only StatusCode
		                // set.
		                statusCode = (int)response.StatusCode;
		                switch (statusCode)
		                {
									case 200:
									{
										var responseString = response.ReadResponseAsString();
										// A null body leaves the matching ResponseNNN property
										// null, but StatusCode is still set. The handler for that
										// code will then be invoked with null.
										if (responseString != null)
										{
											var responseModel = DefaultLocationDataContract.CreateFromJson(responseString);
											responses.Response200 = responseModel;
											return responses;
										}
										break;
									}
									case 400:
									{
										var responseString = response.ReadResponseAsString();
										if (responseString != null)
										{
											var responseModel = ErrorDataContract.CreateFromJson(responseString);
											responses.Response400 = responseModel;
											return responses;
										}
										break;
									}
									case 403:
									{
										var responseString = response.ReadResponseAsString();
										if (responseString != null)
										{
											var responseModel = ErrorDataContract.CreateFromJson(responseString);
											responses.Response403 = responseModel;
											return responses;
										}
										break;
									}
									case 404:
									{
										var responseString = response.ReadResponseAsString();
										if (responseString != null)
										{
											var responseModel = ErrorDataContract.CreateFromJson(responseString);
											responses.Response404 = responseModel;
											return responses;
										}
										break;
									}
									case 500:
									{
										var responseString = response.ReadResponseAsString();
										if (responseString != null)
										{
											var responseModel = ErrorDataContract.CreateFromJson(responseString);
											responses.Response500 = responseModel;
											return responses;
										}
										break;
									}
									case 401:
									{
										// Only the 401 branch captures the WWW-Authenticate
										// header. For every other status the property stays null.
										responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
										var responseString = response.ReadResponseAsString();
										if (responseString != null)
										{
											var responseModel = ErrorDataContract.CreateFromJson(responseString);
											responses.Response401 = responseModel;
											return responses;
										}
										break;
									}
									case 410:
									{
										var responseString = response.ReadResponseAsString();
										if (responseString != null)
										{
											var responseModel = ErrorDataContract.CreateFromJson(responseString);
											responses.Response410 = responseModel;
											return responses;
										}
										break;
									}
		                }
		            }

		            // This is reached for unlisted status codes and for listed ones whose body was
		            // null. The caller tells them apart through StatusCode and PerformDefault.
		            return responses;
	        	}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
			        throw;
			}
		}

		
		/// <summary>
		/// Optional query values. A null value is left out of the query string entirely.
		/// </summary>
		public class GetDefaultLocationRequestParameters
		{




			public string Select { get; set; }
			public string RightsFilter { get; set; }

		 
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session id must already be stored as a string. A missing value, or one of
				// another type, fails before any request is sent.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
				// The session id is escaped because it becomes a path segment of the request URI.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/default-location", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				var queryString = new StringBuilder();
				var select = this.Select;
				if (select != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
				}
				var rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
				}


				// Each present parameter was appended with a leading '&', so the first character
				// is dropped. For example "&select=a&rightsFilter=b" becomes
				// "select=a&rightsFilter=b". With no parameters set the result is an empty string.
				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
			}

			

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				
				// The CSRF token and cookie are sent only when the session holds them as strings.
				// Otherwise the request goes out without these headers.
				var Header_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (Header_PELMEDEX_ICWS_CSRF_Token != null) { headers["PELMEDEX-ICWS-CSRF-Token"] = Header_PELMEDEX_ICWS_CSRF_Token; }
			
				var Header_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (Header_Cookie != null) { headers["Cookie"] = Header_Cookie; }
			
				return headers;
			}

		}

		/// <summary>
		/// Holds the status of one call and at most one parsed body. Only the property matching
		/// StatusCode is ever filled by GetDefaultLocation.
		/// </summary>
		public class GetDefaultLocationResponses
		{
			public string WWW_Authenticate
			{
			    get;
			    internal set;
			}
			
			internal DefaultLocationDataContract Response200 { get; set; }
			
			/// <summary>
			/// Handle the response if the response status code is 200
			/// </summary>
			/// <param name="handler">The handler to execute if the response status code is 200</param>
			/// <remarks>
			/// Response given if the request was successful
			/// </remarks>
			public void PerformIfResponseIs200(Action<DefaultLocationDataContract> handler)
			{
			    if (handler == null) { return; }
			    if (StatusCode != HttpStatusCode.OK) { return; }
			    
			    handler.Invoke(Response200);
			}
			
			internal ErrorDataContract Response400 { get; set; }
			
			/// <summary>
			/// Handle the response if the response status code is 400
			/// </summary>
			/// <param name="handler">The handler to execute if the response status code is 400</param>
			/// <remarks>
			/// Response given when the web service has encountered a fatal error and cannot process the request, such as a database connection error or some other unspecified server error
			/// </remarks>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
			    if (handler == null) { return; }
			    if (StatusCode != HttpStatusCode.BadRequest) { return; }
			    
			    handler.Invoke(Response400);
			}
			
			internal ErrorDataContract Response403 { get; set; }
			
			/// <summary>
			/// Handle the response if the response status code is 403
			/// </summary>
			/// <param name="handler">The handler to execute if the response status code is 403</param>
			/// <remarks>
			/// Response given if the user does not have sufficient rights to perform the operation
			/// </remarks>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
			    if (handler == null) { return; }
			    if (StatusCode != HttpStatusCode.Forbidden) { return; }
			    
			    handler.Invoke(Response403);
			}
			
			internal ErrorDataContract Response404 { get; set; }
			
			/// <summary>
			/// Handle the response if the response status code is 404
			/// </summary>
			/// <param name="handler">The handler to execute if the response status code is 404</param>
			/// <remarks>
			/// Response given:<br /> - if a connection to the provided session id was not found on the server<br /> - if a server is unable to connect to a resource specified in the request
			/// </remarks>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
			    if (handler == null) { return; }
			    if (StatusCode != HttpStatusCode.NotFound) { return; }
			    
			    handler.Invoke(Response404);
			}
			
			internal ErrorDataContract Response500 { get; set; }
			
			/// <summary>
			/// Handle the response if the response status code is 500
			/// </summary>
			/// <param name="handler">The handler to execute if the response status code is 500</param>
			/// <remarks>
			/// Response given when the web service has encountered an error that it does not know how to handle
			/// </remarks>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
			    if (handler == null) { return; }
			    if (StatusCode != HttpStatusCode.InternalServerError) { return; }
			    
			    handler.Invoke(Response500);
			}
			
			internal ErrorDataContract Response401 { get; set; }
			
			/// <summary>
			/// Handle the response if the response status code is 401
			/// </summary>
			/// <param name="handler">The handler to execute if the response status code is 401</param>
			/// <remarks>
			/// HTTP Digest authentication is required to access the requested resource
			/// </remarks>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
			    if (handler == null) { return; }
			    if (StatusCode != HttpStatusCode.Unauthorized) { return; }
			    
			    handler.Invoke(Response401);
			}
			
			internal ErrorDataContract Response410 { get; set; }
			
			/// <summary>
			/// Handle the response if the response status code is 410
			/// </summary>
			/// <param name="handler">The handler to execute if the response status code is 410</param>
			/// <remarks>
			/// Response given if the connection to the provided session id has been closed by the server
			/// </remarks>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
			    if (handler == null) { return; }
			    if (StatusCode != HttpStatusCode.Gone) { return; }
			    
			    handler.Invoke(Response410);
			}
			
			/// <summary>
			/// Covers the range 200 to 299 inclusive, so codes other than 200 also count as success
			/// here.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int numericStatusCode = (int)statusCode;
				return numericStatusCode >= 200 && numericStatusCode < 300;
			}
			
			/// <summary>
			/// Perform the handler if the response status code was a success code (2xx)
			/// </summary>
			/// <param name="handler">The handler to execute if the response status code indicated success</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
			    if (handler == null) { return; }
			    if (IsSuccessStatusCode(StatusCode))
			    {
			        handler.Invoke(StatusCode);
			    }
			}
			
			/// <summary>
			/// Peform the handler if the response status code was not a success code (2xx)
			/// </summary>
			/// <param name="handler">The handler to execute if the response status code indicated a failure</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
			    if (handler == null) { return; }
			    if (!IsSuccessStatusCode(StatusCode))
			    {
			        handler.Invoke(StatusCode);
			    }
			}

			/// <summary>
			/// Perform the handler if no other responses were handled for the request
			/// </summary>
			/// <param name="handler">The handler to execute if the response status code did not match any expected status codes for the request</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
			    if (handler == null) { return; }
			    if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.NotFound && StatusCode != HttpStatusCode.InternalServerError && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone)
			    {
			        handler.Invoke(StatusCode);
			    }
			}

			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
