/*
 * Builds and sends two GET requests to a web service: one for the dial plan classification list
 * and one for a single classification looked up by id. Each request object builds a URI from the
 * session id (escaped into the path) and its optional query fields, and collects headers from
 * session values held by the shared utility. The utility's CallAsync then sends the request. A
 * continuation reads the status code and, for each status it knows, parses the JSON body into a
 * typed contract stored on a responses object. Callers then pick the outcome through the responses
 * object's Perform methods, which branch on the stored StatusCode.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
	public class DialPlanClassificationsResource: IResource
	{
		/// <summary>
		/// Shared by both operations and used for session lookup, URI building and sending. Session
		/// values are read from it again on every request rather than captured at construction.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;
		
		public DialPlanClassificationsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		/// <summary>
		/// Every property is optional, and only non-null ones are sent. Range travels as a header,
		/// not in the query string.
		/// </summary>
		public class GetDialPlanClassificationsRequestParameters 
		{
			public RangeParameter Range { get; set; }

			public string Select { get; set; }

			public string Where { get; set; }

			public string OrderBy { get; set; }

			public string RightsFilter { get; set; }
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)	
			{
				// The "as string" cast makes a non-string value look the same as a missing one.
				// Both cases throw here, before any network call is made.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				
				// Escaping keeps the session id inside one path segment, so "a/b" becomes "a%2Fb".
				var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/dial-plan-classifications", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			/// <summary>
			/// Each present field is appended with a leading '&amp;', and the first character is
			/// dropped at the end. For Select="id" and OrderBy="name" this gives
			/// "&amp;select=id&amp;orderBy=name", which becomes "select=id&amp;orderBy=name". An
			/// empty string is not null, so it still emits "select=".
			/// </summary>
			private String GetQueryString()
			{
				var queryString = new StringBuilder();
				
				if (Select != null)
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(Select));

				if (Where != null)
					queryString.AppendFormat("&where={0}", Uri.EscapeDataString(Where));

				if (OrderBy != null)
					queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));

				if (RightsFilter != null)
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));

				// With no fields set the builder is empty, so String.Empty is returned instead of
				// calling ToString(1, -1).
				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
			}
			
			/// <summary>
			/// A header is added only when its value is present. Range is stored as the
			/// RangeParameter object itself, not as a string.
			/// </summary>
			internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<String, Object>();
				
		        var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
		        if (iNINICWSCSRFToken != null)
		        	headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
		        
		        var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
		        if (cookie != null)
		        	headerParameters["Cookie"] = cookie;
		        
		        var range = Range;
	        	if (range != null)
		        	headerParameters["Range"] = range;
		        
				return headerParameters;
			}
		}

		/// <summary>
		/// Holds the status code and at most one parsed body. Each PerformIfResponseIs method calls
		/// its handler only when StatusCode matches exactly. If a matching response had a null
		/// body, the handler still runs but receives null.
		/// </summary>
		public class GetDialPlanClassificationsResponses
		{
			/// <summary>
			/// Filled from the response header only on a 200 response, and left null for every
			/// other status.
			/// </summary>
			public String Content_Range { get; internal set; }

			internal DialPlanClassificationsDataContract Response200 { get; set; }

			public void PerformIfResponseIs200(Action<DialPlanClassificationsDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.OK)
					return;

				handler(Response200);
			}

			internal ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.BadRequest)
					return;

				handler(Response400);
			}

			internal ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.InternalServerError)
					return;

				handler(Response500);
			}

			/// <summary>
			/// Filled only on a 401 response.
			/// </summary>
			public String WWW_Authenticate { get; internal set; }

			internal ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Unauthorized)
					return;

				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Gone)
					return;

				handler(Response410);
			}

			/// <summary>
			/// Any 2xx code counts, so 206 is a success even though no typed handler exists for it.
			/// </summary>
			private Boolean IsSuccessStatusCode(HttpStatusCode statusCode)
			{
    			var value = (int)statusCode;
    			return value >= 200 && value < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (IsSuccessStatusCode(StatusCode))
				    handler(StatusCode);
			}

			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (!IsSuccessStatusCode(StatusCode))
				    handler(StatusCode);
			}

			/// <summary>
			/// Runs the handler only for statuses without a dedicated PerformIfResponseIs method.
			/// For this list call that includes 403, 404 and any 2xx other than 200, so a 206 fires
			/// both this and PerformOnSuccessResponse.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (StatusCode == HttpStatusCode.OK)
					return;

				if (StatusCode == HttpStatusCode.BadRequest)
					return;

				if (StatusCode == HttpStatusCode.InternalServerError)
					return;

				if (StatusCode == HttpStatusCode.Unauthorized)
					return;

				if (StatusCode == HttpStatusCode.Gone)
					return;

				handler(StatusCode);
			}

			/// <summary>
			/// Until the continuation sets it, this holds the enum default 0. That value is outside
			/// 2xx, so PerformOnFailureResponse would fire for it.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// URI and headers are built synchronously, so a missing session id throws from this call
		/// itself rather than through the returned task.
		/// </summary>
		public Task<GetDialPlanClassificationsResponses> GetDialPlanClassifications(GetDialPlanClassificationsRequestParameters requestParameters)
		{
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");

			var statusCode = -1;

		    try
		    {
			    var responses = new GetDialPlanClassificationsResponses();

			    var uri = requestParameters.GetUri(_WebServiceUtility);
			    var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// A GET sends no body, so the body argument is null.
				var asyncResult = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

				// ExecuteSynchronously on the default scheduler lets parsing run on the thread
				// that completes the call, when the runtime permits it. Passing
				// CancellationToken.None means the continuation always runs.
				return asyncResult.ContinueWith(
				    t =>
				    {
				        // Throwing the antecedent's AggregateException inside the continuation
				        // faults the returned task with that exception nested inside another
				        // AggregateException. A cancelled antecedent is not faulted, so reading
				        // t.Result below throws instead.
				        if (t.IsFaulted)
				            throw (t.Exception ?? new Exception("Unable to execute web service call"));

				        var webResponse = t.Result;

				    	// The response is disposed when this block ends. All header and body reads
				    	// must happen inside it, and only parsed objects escape.
				    	using (var resultStream = webResponse)
				    	{
				    	    responses.StatusCode = webResponse.StatusCode;
				    	    statusCode = (int) webResponse.StatusCode;
				                    // Each listed status reads the body as a string and parses it
				                    // into the matching contract. A null body falls through to
				                    // break, leaving only StatusCode and any header value set. For
				                    // unlisted statuses the body is never read.
				                    switch (statusCode)
				                    {
									case 200:
										responses.Content_Range = webResponse.GetHeader("Content-Range");

                                        var data = webResponse.ReadResponseAsString();
                                        if (data != null)
                                        {
                                          var responseObject = DialPlanClassificationsDataContract.CreateFromJson(data);
                                          responses.Response200 = responseObject;
                                          return responses;
                                        }

				                        break;
				                    case 400:
                                        var data2 = webResponse.ReadResponseAsString();
                                        if (data2 != null)
                                        {
                                          var responseObject = ErrorDataContract.CreateFromJson(data2);
                                          responses.Response400 = responseObject;
                                          return responses;
                                        }

				                        break;
				                    case 500:
                                        var data3 = webResponse.ReadResponseAsString();
                                        if (data3 != null)
                                        {
                                          var responseObject = ErrorDataContract.CreateFromJson(data3);
                                          responses.Response500 = responseObject;
                                          return responses;
                                        }

				                        break;
				                    case 401:
			                            responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");

                                        var data4 = webResponse.ReadResponseAsString();
                                        if (data4 != null)
                                        {
                                          var responseObject = ErrorDataContract.CreateFromJson(data4);
                                          responses.Response401 = responseObject;
                                          return responses;
                                        }

				                        break;
				                    case 410:
                                        var data5 = webResponse.ReadResponseAsString();
                                        if (data5 != null)
                                        {
                                          var responseObject = ErrorDataContract.CreateFromJson(data5);
                                          responses.Response410 = responseObject;
                                          return responses;
                                        }

				                        break;
				                }

					        // Reached for unlisted statuses and for listed ones whose body was
					        // null.
					        return responses;
				        }
				    },
				    CancellationToken.None,
				    TaskContinuationOptions.ExecuteSynchronously, 
				    TaskScheduler.Default);
		    }
		    catch (Exception)
		    {
				// Only rethrows, so synchronous failures such as the ArgumentException from GetUri
				// reach the caller unchanged, with their original stack trace.
				throw;
		    }
		}

		/// <summary>
		/// Id is required and escaped into the path. Unlike the list request, this one sends no
		/// Range header.
		/// </summary>
		public class GetDialPlanClassificationRequestParameters 
		{
			public String Id { get; set; }

			public String Select { get; set; }

			public String RightsFilter { get; set; }
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)	
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				
				// This check runs after the session check, so when both values are missing the
				// error names sessionId.
				if (Id == null)
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				
				// Escaping the id keeps reserved characters out of the path structure, so "x y"
				// becomes "x%20y".
				var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/dial-plan-classifications/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(Id));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			/// <summary>
			/// Uses the same leading-'&amp;' trimming as the list request, but only select and
			/// rightsFilter can appear.
			/// </summary>
			private String GetQueryString()
			{
				var queryString = new StringBuilder();
				
				if (Select != null)
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(Select));

				if (RightsFilter != null)
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));

				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
			}
			
			internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<String, Object>();
				
		        var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
		        if (iNINICWSCSRFToken != null)
		        	headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
		        
		        var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
		        if (cookie != null)
		        	headerParameters["Cookie"] = cookie;
		        
				return headerParameters;
			}
		}

		/// <summary>
		/// Adds 403 and 404 bodies compared with the list responses, and has no Content_Range
		/// property.
		/// </summary>
		public class GetDialPlanClassificationResponses
		{
			internal DialPlanClassificationDataContract Response200 { get; set; }

			public void PerformIfResponseIs200(Action<DialPlanClassificationDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.OK)
					return;

				handler(Response200);
			}

			internal ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.BadRequest)
					return;

				handler(Response400);
			}

			internal ErrorDataContract Response403 { get; set; }

			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Forbidden)
					return;

				handler(Response403);
			}

			internal ErrorDataContract Response404 { get; set; }

			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.NotFound)
					return;

				handler(Response404);
			}

			internal ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.InternalServerError)
					return;

				handler(Response500);
			}

			public String WWW_Authenticate { get; internal set; }

			internal ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Unauthorized)
					return;

				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Gone)
					return;

				handler(Response410);
			}

			private Boolean IsSuccessStatusCode(HttpStatusCode statusCode)
			{
    			var value = (int)statusCode;
    			return value >= 200 && value < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (IsSuccessStatusCode(StatusCode))
				    handler(StatusCode);
			}

			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (!IsSuccessStatusCode(StatusCode))
				    handler(StatusCode);
			}

			/// <summary>
			/// Seven statuses have dedicated handlers and return early here. Any other code, such
			/// as 204 or 409, reaches the handler.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (StatusCode == HttpStatusCode.OK)
					return;

				if (StatusCode == HttpStatusCode.BadRequest)
					return;

				if (StatusCode == HttpStatusCode.Forbidden)
					return;

				if (StatusCode == HttpStatusCode.NotFound)
					return;

				if (StatusCode == HttpStatusCode.InternalServerError)
					return;

				if (StatusCode == HttpStatusCode.Unauthorized)
					return;

				if (StatusCode == HttpStatusCode.Gone)
					return;

				handler(StatusCode);
			}

			public HttpStatusCode StatusCode { get; set; }
		}
		
		/// <summary>
		/// Follows the same flow as the list call: validation and URI building run synchronously,
		/// then a continuation maps the status code to a parsed body.
		/// </summary>
		public Task<GetDialPlanClassificationResponses> GetDialPlanClassification(GetDialPlanClassificationRequestParameters requestParameters)
		{
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");

			var statusCode = -1;

		    try
		    {
			    var responses = new GetDialPlanClassificationResponses();

			    var uri = requestParameters.GetUri(_WebServiceUtility);
			    var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var asyncResult = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

				return asyncResult.ContinueWith(
				    t =>
				    {
				        if (t.IsFaulted)
				            throw (t.Exception ?? new Exception("Unable to execute web service call"));

				        var webResponse = t.Result;

				    	using (var resultStream = webResponse)
				    	{
				    	    responses.StatusCode = webResponse.StatusCode;
				    	    statusCode = (int) webResponse.StatusCode;
				    	    // Same mapping as the list call, plus 403 and 404, each parsed as
				    	    // ErrorDataContract. A null body leaves the matching Response property
				    	    // null.
				    	    switch (statusCode)
				    	    {
							case 200:
                                var data = webResponse.ReadResponseAsString();
                                if (data != null)
                                {
                                  var responseObject = DialPlanClassificationDataContract.CreateFromJson(data);
                                  responses.Response200 = responseObject;
                                  return responses;
                                }

				    	        break;
				    	    case 400:
                                var data2 = webResponse.ReadResponseAsString();
                                if (data2 != null)
                                {
                                  var responseObject = ErrorDataContract.CreateFromJson(data2);
                                  responses.Response400 = responseObject;
                                  return responses;
                                }

				    	        break;
				    	    case 403:
                                var data3 = webResponse.ReadResponseAsString();
                                if (data3 != null)
                                {
                                  var responseObject = ErrorDataContract.CreateFromJson(data3);
                                  responses.Response403 = responseObject;
                                  return responses;
                                }

				    	        break;
				    	    case 404:
                                var data4 = webResponse.ReadResponseAsString();
                                if (data4 != null)
                                {
                                  var responseObject = ErrorDataContract.CreateFromJson(data4);
                                  responses.Response404 = responseObject;
                                  return responses;
                                }

				    	        break;
				    	    case 500:
                                var data5 = webResponse.ReadResponseAsString();
                                if (data5 != null)
                                {
                                  var responseObject = ErrorDataContract.CreateFromJson(data5);
                                  responses.Response500 = responseObject;
                                  return responses;
                                }

				    	        break;
				    	    case 401:
			                    responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");

                                var data6 = webResponse.ReadResponseAsString();
                                if (data6 != null)
                                {
                                  var responseObject = ErrorDataContract.CreateFromJson(data6);
                                  responses.Response401 = responseObject;
                                  return responses;
                                }

				    	        break;
				    	    case 410:
                                var data7 = webResponse.ReadResponseAsString();
                                if (data7 != null)
                                {
                                  var responseObject = ErrorDataContract.CreateFromJson(data7);
                                  responses.Response410 = responseObject;
                                  return responses;
                                }

				    	        break;
				    	    }

				    	    // Returns with only StatusCode set for unlisted statuses, and for
				    	    // listed ones whose body was null, apart from WWW_Authenticate on a
				    	    // 401.
				    	    return responses;
				    	}
				    },
				    CancellationToken.None,
				    TaskContinuationOptions.ExecuteSynchronously, 
				    TaskScheduler.Default);
		    }
		    catch (Exception)
		    {
				// Rethrows unchanged, so ArgumentException from GetUri for a missing sessionId or
				// id is raised directly by this method rather than through the returned task.
				throw;
		    }
		}
	}
}
