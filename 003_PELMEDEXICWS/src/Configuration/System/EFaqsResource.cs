/*
 * Sends GET requests for either the whole e-faqs configuration collection or a single item by id,
 * and turns each HTTP reply into a typed result object. The caller fills a request-parameters
 * object and calls GetEFaqs or GetEFaq. The parameters object builds a URI scoped to the current
 * session and a header dictionary, both from values held by the injected utility, and the utility
 * performs the call. A continuation reads the status code, deserializes the body for the listed
 * codes and fills the matching response object. The caller then awaits the task and dispatches
 * through the PerformIfResponseIs, success, failure and default callbacks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// EFaqs Resource
	/// </summary>
	public class EFaqsResource : IResource
	{
		/// <summary>
		/// This is the only dependency, and both operations share it. It supplies the session
		/// values (session id, CSRF token, cookie), builds the final URI and performs the HTTP
		/// call. Session values are read from it on every request, not cached here.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Initializes a new instance of the <see cref="EFaqsResource"/> class.
		/// </summary>
		/// <param name="webServiceUtility">The web service utility.</param>
		public EFaqsResource(IWebServiceUtility webServiceUtility)
		{
			// Stored as given. It is first used inside GetUri, so it must be set before either
			// operation runs.
			_WebServiceUtility = webServiceUtility;
		}
		
		/// <summary>
		/// Gets the collection of E-Faqs.
		/// </summary>
		/// <param name="requestParameters">The request parameters.</param>
		/// <exception cref="ArgumentNullException">Thrown when a required parameter is null.</exception>
		/// <returns>GetEFaqsResponses</returns>
		public Task<GetEFaqsResponses> GetEFaqs(GetEFaqsRequestParameters requestParameters)
		{
			// This check runs synchronously, so a missing parameters object throws straight to the
			// caller and no faulted task is returned.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			
			// Captured by the continuation lambda below, which stores the numeric form of the
			// status so the switch can match plain integer cases.
			var statusCode = -1;
			// Only exceptions raised while building the URI and headers or starting the call land
			// in this block. Failures after the call has started travel inside the returned task.
			try
			{
				// Created before the call and filled in by the continuation, so the task's value
				// is this same instance.
				var results = new GetEFaqsResponses();
				// GetUri throws ArgumentException when the session has no string sessionId, before
				// any network traffic happens.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// A GET carries no body, so null is passed. The headers hold the CSRF token, the
				// cookie and an optional Range, each only when present.
				var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
				
				// ExecuteSynchronously lets the continuation run on the thread that finished the
				// call where possible. TaskScheduler.Default keeps it off any ambient scheduler.
				// With CancellationToken.None the continuation runs however the call ends.
				return responseTask.ContinueWith(
					t => 
					{ 
						// Throwing the antecedent's AggregateException here faults the returned
						// task. Its Exception is then an AggregateException wrapping that one, so
						// callers must unwrap twice to reach the original error.
						if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // This is also reached when the call was cancelled, because IsFaulted is
                        // then false. Reading Result throws in that case, which faults the
                        // returned task.
                        var response = t.Result;

                        // The response is disposed when the lambda returns. This happens after the
                        // headers and body have been read, so results holds only strings and
                        // deserialized objects.
                        using (response)
                        {
                            // Set for every reply, including codes with no case below. That way
                            // PerformDefault and PerformOnFailureResponse can still act on them.
                            results.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            // Only the listed codes read a body. Any other code, for example 403
                            // or 302 for this collection call, returns results with only
                            // StatusCode set and every Response property null.
                            switch (statusCode)
                            {
                                case 200: //COMPLETED
                                    // Content-Range is captured only for a 200 reply. The
                                    // single-item call does not capture it at all.
                                    results.Content_Range = response.GetHeader("Content-Range");
                                    
                                    // When the body string is null the case breaks and falls to
                                    // the common return. StatusCode is then 200 while Response200
                                    // stays null, so PerformIfResponseIs200 passes null to its
                                    // handler.
                                    string r200 = response.ReadResponseAsString();
                                    if (r200 != null)
                                    {
                                        // The collection payload uses EFaqsDataContract, while the
                                        // single-item call uses EFaqDataContract.
                                        var deserializeResult = EFaqsDataContract.CreateFromJson(r200);
                                        results.Response200 = deserializeResult;
                                        return results;
                                    }
                                    break;
                                case 400: //BAD_REQUEST
                                    string r400 = response.ReadResponseAsString();
                                    if (r400 != null)
                                    {
                                        // The bodies for 400, 500, 401 and 410 all deserialize to
                                        // ErrorDataContract. Only the Response property that
                                        // receives the result differs.
                                        var deserializeResult = ErrorDataContract.CreateFromJson(r400);
                                        results.Response400 = deserializeResult;
                                        return results;
                                    }
                                    break;
                                case 500: //INTERNAL_SERVER_ERROR
                                    string r500 = response.ReadResponseAsString();
                                    if (r500 != null)
                                    {
                                        var deserializeResult = ErrorDataContract.CreateFromJson(r500);
                                        results.Response500 = deserializeResult;
                                        return results;
                                    }
                                    break;
                                case 401: //UNAUTHORIZED
                                    // 401 is the only error case that records a header. The
                                    // WWW-Authenticate value is kept even when the body is null.
                                    results.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    
                                    string r401 = response.ReadResponseAsString();
                                    if (r401 != null)
                                    {
                                        var deserializeResult = ErrorDataContract.CreateFromJson(r401);
                                        results.Response401 = deserializeResult;
                                        return results;
                                    }
                                    break;
                                case 410: //NO_SUCH_CONFIG_OBJECT
                                    string r410 = response.ReadResponseAsString();
                                    if (r410 != null)
                                    {
                                        var deserializeResult = ErrorDataContract.CreateFromJson(r410);
                                        results.Response410 = deserializeResult;
                                        return results;
                                    }
                                    break;                               
                            }
                            // This is the common exit for unmatched status codes and for null
                            // bodies.
                            return results;
                        }
                    
                        
					},
                    global::System.Threading.CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
				
			}
			catch (Exception)
			{
				// A bare throw rethrows unchanged and keeps the original stack trace.
				throw;
			}
							
		} 
		
		/// <summary>
		/// Gets an E-Faq.
		/// </summary>
		/// <param name="requestParameters">The request parameters.</param>
		/// <exception cref="ArgumentNullException">Thrown when a required parameter is null.</exception>
		/// <returns>GetEFaqResponses</returns>
		public Task<GetEFaqResponses> GetEFaq(GetEFaqRequestParameters requestParameters)
		{
			// As in GetEFaqs, a null parameters object throws synchronously rather than faulting
			// the task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			
			var statusCode = -1;
			try
			{
				var results = new GetEFaqResponses();
				// This can throw ArgumentException for a missing sessionId or a missing Id, before
				// any request is sent.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
				
				return responseTask.ContinueWith(
					t => 
					{
                        // The same fault handling as the collection call applies: the returned
                        // task faults with the call's AggregateException nested inside another
                        // AggregateException.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var response = t.Result;

                        using (response)
                        {
                            results.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            // The single-item call adds 403 and 404 to the handled codes and
                            // records no Content-Range on 200. Any code not listed returns with
                            // only StatusCode set.
                            switch (statusCode)
                            {
                                case 200: //COMPLETED
                                    string r200 = response.ReadResponseAsString();
                                    if (r200 != null)
                                    {
                                        // The single-item payload uses EFaqDataContract.
                                        var deserializeResult = EFaqDataContract.CreateFromJson(r200);
                                        results.Response200 = deserializeResult;
                                        return results;
                                    }
                                    break;
                                case 400: //BAD_REQUEST
                                    string r400 = response.ReadResponseAsString();
                                    if (r400 != null)
                                    {
                                        var deserializeResult = ErrorDataContract.CreateFromJson(r400);
                                        results.Response400 = deserializeResult;
                                        return results;
                                    }
                                    break;
                                // 403 and 404 are handled only by this operation. For the
                                // collection call those codes fall through and reach
                                // PerformDefault instead.
                                case 403: //FORBIDDEN
                                    string r403 = response.ReadResponseAsString();
                                    if (r403 != null)
                                    {
                                        var deserializeResult = ErrorDataContract.CreateFromJson(r403);
                                        results.Response403 = deserializeResult;
                                        return results;
                                    }
                                    break;
                                case 404: //NOT_FOUND
                                    string r404 = response.ReadResponseAsString();
                                    if (r404 != null)
                                    {
                                        var deserializeResult = ErrorDataContract.CreateFromJson(r404);
                                        results.Response404 = deserializeResult;
                                        return results;
                                    }
                                    break;
                                case 500: //INTERNAL_SERVER_ERROR
                                    string r500 = response.ReadResponseAsString();
                                    if (r500 != null)
                                    {
                                        var deserializeResult = ErrorDataContract.CreateFromJson(r500);
                                        results.Response500 = deserializeResult;
                                        return results;
                                    }
                                    break;
                                case 401: //UNAUTHORIZED
                                    // As in the collection call, the header is stored before the
                                    // body is read, so it survives a null body.
                                    results.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    
                                    string r401 = response.ReadResponseAsString();
                                    if (r401 != null)
                                    {
                                        var deserializeResult = ErrorDataContract.CreateFromJson(r401);
                                        results.Response401 = deserializeResult;
                                        return results;
                                    }
                                    break;
                                case 410: //NO_SUCH_CONFIG_OBJECT
                                    string r410 = response.ReadResponseAsString();
                                    if (r410 != null)
                                    {
                                        var deserializeResult = ErrorDataContract.CreateFromJson(r410);
                                        results.Response410 = deserializeResult;
                                        return results;
                                    }
                                    break;                               
                            }
                            return results;
                        }
                    
                        
					},
                    global::System.Threading.CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
				
			}
			catch (Exception)
			{
				throw;
			}
							
		} 
		
		/// <summary>
		/// GetEFaqsRequestParameters
		/// </summary>
		public class GetEFaqsRequestParameters
		{ 
			/// <summary>
			/// Range
			/// </summary>
			public RangeParameter Range { get; set; }
			
			/// <summary>
			/// Select, Where, OrderBy and RightsFilter are all optional. Null leaves a parameter
			/// out, but an empty string still emits it with no value, for example "where=".
			/// </summary>
			public string Select { get; set; }
			
			public string Where { get; set; }
			
			public string OrderBy { get; set; }
			
			public string RightsFilter { get; set; }

			/// <summary>
			/// Builds the collection URI from the session id and the query string. It is called by
			/// GetEFaqs before the request starts.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The "as string" cast means a session value of any other type counts as missing
				// and triggers the exception below.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}


				var cultureInfo = CultureInfo.InvariantCulture;
				// Escaping keeps the session id inside one path segment. For example "a/b" becomes
				// "/icws/a%2Fb/configuration/e-faqs". Invariant culture keeps formatting
				// independent of the machine locale.
				var resourcePath = String.Format(cultureInfo, "/icws/{0}/configuration/e-faqs", Uri.EscapeDataString(sessionId));
				// The query string may be String.Empty when no optional parameter is set.
				return webServiceUtility.CreateUri(resourcePath, GetQueryString());
			}

			/// <summary>
			/// Parameters are appended in a fixed order: select, where, orderBy, rightsFilter. Each
			/// one is prefixed with '&amp;' and its value is escaped.
			/// </summary>
			private string GetQueryString()
			{
				var queryString = new StringBuilder();
				
				if (Select != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
				}
				
				if (Where != null)
				{
					queryString.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
				}
				
				if (OrderBy != null)
				{
					queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
				}
				
				if (RightsFilter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
				}
				
				// Drops the leading '&'. For example, Select "id" with OrderBy "name desc" gives
				// "&select=id&orderBy=name%20desc", which becomes "select=id&orderBy=name%20desc".
				// An empty builder returns String.Empty.
				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
			}

			/// <summary>
			/// Unlike sessionId, a missing token or cookie is not an error; the header is simply
			/// left out.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				// The token is added only when the session holds it as a string.
				var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
				{
				    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
				
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
				{
				    headerParameters["Cookie"] = cookie;
                }
				if (Range != null)
				{
					// The RangeParameter object is passed as-is. Turning it into header text is
					// left to the utility's CallAsync.
					headerParameters["Range"] = Range;
				}

				return headerParameters;
			}
		}
		
		/// <summary>
		/// GetEFaqsResponses
		/// </summary>
		public class GetEFaqsResponses
		{ 
			/// <summary>
			/// Gets or sets the Content-Range header.
			/// </summary>
			/// <value>
			/// The Content-Range header.
			/// </value>
			public string Content_Range { get; internal set; }
			
			/// <summary>
			/// Gets or sets the WWW-Authenticate header.
			/// </summary>
			/// <value>
			/// The WWW-Authenticate header.
			/// </value>
			public string WWW_Authenticate { get; internal set; }
			
			/// <summary>
			/// This is internal, so callers reach the payload only through PerformIfResponseIs200.
			/// </summary>
			internal EFaqsDataContract Response200 { get; set; }
			
			/// <summary>
			/// Performs the specified handler when response matches status code 200
			/// </summary>
			/// <remarks>Documented as: COMPLETED</remarks>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs200(Action<EFaqsDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// The gate checks StatusCode, not whether Response200 was filled, so the handler
				// runs for every 200 reply.
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				// For this class, only 200 replies can carry EFaqsDataContract; error payloads go
				// to the ErrorDataContract properties.
				handler(Response200);
			} 
			
			internal ErrorDataContract Response400 { get; set; }
			
			/// <summary>
			/// Performs the specified handler when response matches status code 400
			/// </summary>
			/// <remarks>Documented as: BAD_REQUEST</remarks>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Each PerformIfResponseIs method ignores a null handler and fires only for its
				// own code. Several can be called in turn, and at most one of them runs.
				if (StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}

				handler(Response400);
			} 
			
			internal ErrorDataContract Response500 { get; set; }
			
			/// <summary>
			/// Performs the specified handler when response matches status code 500
			/// </summary>
			/// <remarks>Documented as: INTERNAL_SERVER_ERROR</remarks>
			/// <param name="handler">The handler.</param>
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
			/// Performs the specified handler when response matches status code 401
			/// </summary>
			/// <remarks>Documented as: UNAUTHORIZED</remarks>
			/// <param name="handler">The handler.</param>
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
			/// Performs the specified handler when response matches status code 410
			/// </summary>
			/// <remarks>Documented as: NO_SUCH_CONFIG_OBJECT</remarks>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// 410 maps to HttpStatusCode.Gone in the enum.
				if (StatusCode != HttpStatusCode.Gone)
				{
					return;
				}

				handler(Response410);
			} 
			
			/// <summary>
			/// Success is the 2xx range. For example, 204 gives true, while 199 and 304 give false.
			/// A StatusCode left at its default of 0 counts as failure.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeNumber = (int)statusCode;
				return statusCodeNumber >= 200 && statusCodeNumber < 300;
            }

            /// <summary>
            /// Performs the specified handler when the response status code is successful.
            /// </summary>
            /// <param name="handler">The handler to use when response status code is successful.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Success and failure are exact complements, so for any reply exactly one of the
                // two handlers runs when both are given.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified handler when the response status code is a failure.
            /// </summary>
            /// <param name="handler">The handler to use when response status code is a failure.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Failure means anything outside 200–299, including 1xx and 3xx codes that have no
                // specific handler.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

			/// <summary>
			/// This fires only for codes with no PerformIfResponseIs method here. For example, 403
			/// or 404 reaches this handler, while 200, 400, 401, 410 and 500 do not.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must match the cases in GetEFaqs' switch and the PerformIfResponseIs
				// methods. Adding a code to one without the others would make that code either
				// unhandled or handled twice.
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Gets or sets the status code.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		
		/// <summary>
		/// GetEFaqRequestParameters
		/// </summary>
		public class GetEFaqRequestParameters
		{ 
			/// <summary>
			/// Id is required but is only checked when GetUri runs, not when it is assigned.
			/// </summary>
			public string Id { get; set; }
			
			public string Select { get; set; }
			
			public string RightsFilter { get; set; }

			/// <summary>
			/// Builds the single-item URI. It is called by GetEFaq before the request starts.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// sessionId is checked first, so when both values are missing the exception names
				// sessionId.
				var id = Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}


				var cultureInfo = CultureInfo.InvariantCulture;
				// Both segments are escaped. For example, Id "x y" becomes
				// ".../configuration/e-faqs/x%20y", and a '/' in the id becomes %2F rather than an
				// extra path level.
				var resourcePath = String.Format(cultureInfo, "/icws/{0}/configuration/e-faqs/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(resourcePath, GetQueryString());
			}

			/// <summary>
			/// Only select and rightsFilter apply here. The collection call's where, orderBy and
			/// Range have no counterpart for a single item.
			/// </summary>
			private string GetQueryString()
			{
				var queryString = new StringBuilder();
				
				if (Select != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
				}
				
				if (RightsFilter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
				}
				
				// Uses the same leading-'&' trimming as the collection query. For example,
				// RightsFilter "v" alone gives "rightsFilter=v".
				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
			}

			/// <summary>
			/// Produces the same token and cookie headers as the collection call, but never a Range
			/// header.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
				{
				    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
				
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
				{
				    headerParameters["Cookie"] = cookie;
                }

				return headerParameters;
			}
		}
		
		/// <summary>
		/// GetEFaqResponses
		/// </summary>
		public class GetEFaqResponses
		{ 
			
			/// <summary>
			/// Gets or sets the WWW-Authenticate header.
			/// </summary>
			/// <value>
			/// The WWW-Authenticate header.
			/// </value>
			public string WWW_Authenticate { get; internal set; }
			
			/// <summary>
			/// This holds the single-item payload and, like the other Response properties, is
			/// readable only through its handler.
			/// </summary>
			internal EFaqDataContract Response200 { get; set; }
			
			/// <summary>
			/// Performs the specified handler when response matches status code 200
			/// </summary>
			/// <remarks>Documented as: COMPLETED</remarks>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs200(Action<EFaqDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				// Response200 may be null here when the 200 reply had no body.
				handler(Response200);
			} 
			
			internal ErrorDataContract Response400 { get; set; }
			
			/// <summary>
			/// Performs the specified handler when response matches status code 400
			/// </summary>
			/// <remarks>Documented as: BAD_REQUEST</remarks>
			/// <param name="handler">The handler.</param>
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
			
			/// <summary>
			/// Only this response class has 403 and 404 slots; the collection response leaves those
			/// codes to PerformDefault.
			/// </summary>
			internal ErrorDataContract Response403 { get; set; }
			
			/// <summary>
			/// Performs the specified handler when response matches status code 403
			/// </summary>
			/// <remarks>Documented as: FORBIDDEN</remarks>
			/// <param name="handler">The handler.</param>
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
			
			internal ErrorDataContract Response404 { get; set; }
			
			/// <summary>
			/// Performs the specified handler when response matches status code 404
			/// </summary>
			/// <remarks>Documented as: NOT_FOUND</remarks>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}

				handler(Response404);
			} 
			
			internal ErrorDataContract Response500 { get; set; }
			
			/// <summary>
			/// Performs the specified handler when response matches status code 500
			/// </summary>
			/// <remarks>Documented as: INTERNAL_SERVER_ERROR</remarks>
			/// <param name="handler">The handler.</param>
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
			/// Performs the specified handler when response matches status code 401
			/// </summary>
			/// <remarks>Documented as: UNAUTHORIZED</remarks>
			/// <param name="handler">The handler.</param>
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
			/// Performs the specified handler when response matches status code 410
			/// </summary>
			/// <remarks>Documented as: NO_SUCH_CONFIG_OBJECT</remarks>
			/// <param name="handler">The handler.</param>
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
			/// Uses the same 2xx range test as the collection response class: 200–299 counts as
			/// success.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeNumber = (int)statusCode;
				return statusCodeNumber >= 200 && statusCodeNumber < 300;
            }

            /// <summary>
            /// Performs the specified handler when the response status code is successful.
            /// </summary>
            /// <param name="handler">The handler to use when response status code is successful.</param>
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
            /// Performs the specified handler when the response status code is a failure.
            /// </summary>
            /// <param name="handler">The handler to use when response status code is a failure.</param>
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
			/// Here 403 and 404 count as handled, so this default handler skips them, unlike the
			/// collection response's default.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must match the cases in GetEFaq's switch, which has seven codes, two
				// more than the collection call.
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Gets or sets the status code.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
