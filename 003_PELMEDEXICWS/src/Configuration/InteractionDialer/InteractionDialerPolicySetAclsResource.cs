/*
 * Wraps two GET calls for dialer policy set ACLs: one lists the ACLs and one fetches a single ACL
 * by Id. Each public method gets its URI and headers from its request-parameters object, which
 * reads session values through the shared IWebServiceUtility. It then starts the asynchronous call
 * and, in a continuation, turns the HTTP status and JSON body into a typed responses object.
 * Callers inspect that object through its Perform* methods, which branch on StatusCode. A string
 * "sessionId" session parameter must exist before either call, or the method throws synchronously
 * before any request is sent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
	/// <summary>
	/// Warning: This is an experimental API and may change. It is not recommended for general-purpose use at this time.
	/// </summary>
    [ExcludeFromCodeCoverage]
    [ICWSSessionRequired(true)]
    public class InteractionDialerPolicySetAclsResource : IResource
    {
        /// <summary>
        /// Both calls use this utility to read session parameters, build URIs and send requests.
        /// The constructor stores it without a null check, so a null utility first fails inside
        /// GetUri when a call is made.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <param name="webServiceUtility"> The web service instance used to make calls to the server </param>
        public InteractionDialerPolicySetAclsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
		
		/// <returns> The Task representing the asynchronous operation </returns>
        public Task<GetInteractionDialerPolicySetAclsResponses> GetInteractionDialerPolicySetAcls(GetInteractionDialerPolicySetAclsRequestParameters requestParameters)
        {
            // Argument and URI errors are thrown directly from the method instead of being
            // returned in a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            // The continuation closure captures this value. It stays -1 until a response arrives
            // and is only used to pick the switch case.
            int statusCode = -1;
            
            try {
                // Created before the call and captured by the continuation, which fills in this
                // same instance and returns it as the task result.
                GetInteractionDialerPolicySetAclsResponses responses = new GetInteractionDialerPolicySetAclsResponses();
                
                // Throws ArgumentException when the session has no string "sessionId". This
                // happens before CallAsync, so no request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET carries no body, so null is passed as the content.
                var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null,
                    headerParameters);
                // ExecuteSynchronously lets the mapping run on the thread that completes the call
                // where possible. CancellationToken.None means the continuation is never skipped,
                // so every outcome of the call passes through this lambda.
                return responseTask.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Rethrowing the AggregateException faults the returned task with that
                            // AggregateException as its inner exception, so an awaiting caller
                            // receives the AggregateException rather than the original error. If
                            // the call task was canceled instead, IsFaulted is false and reading
                            // t.Result below throws, which also faults the returned task.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        var r = t.Result;
                        
                        try
                        {
                            // StatusCode is stored before any body is read, so the Perform*
                            // dispatch still works when the body is null or the status has no case
                            // below.
                            responses.StatusCode = r.StatusCode;
                            statusCode = (int)r.StatusCode;
                            
                            
                            
                            // Only the listed codes get a body parsed. For example, a 404 on this
                            // list call skips every case and reaches the final return with just
                            // StatusCode set, so only PerformDefault and PerformOnFailureResponse
                            // handlers fire.
                            switch (statusCode)
                            {
                            case 200:
                                // The Content-Range header is captured only for 200, and it is
                                // read before the body, so it is kept even if the body turns out
                                // to be null.
                                responses.Content_Range = r.GetHeader("Content-Range");
                                
                                var json200 = r.ReadResponseAsString();
								// A null body breaks out to the final return, leaving Response200
								// null. A 200 handler is still called, with null as its argument.
								if (json200 != null)
								{
									// If CreateFromJson throws, the exception leaves the
									// continuation and faults the returned task. The finally block
									// still disposes the response.
									var response200 = InteractionDialerPolicySetAclsDataContract.CreateFromJson(json200);
									responses.Response200 = response200;
									
									return responses;
								}
                                
                                break;
                                
                                
                                
                            case 400:
                                
                                var json400 = r.ReadResponseAsString();
								if (json400 != null)
								{
									// 400, 500, 410 and 401 all share the common error contract,
									// so one error handler shape fits every failure case.
									var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json400);
									responses.Response400 = response400;
									
									return responses;
								}
                                
                                break;
                                
                            
                            case 500:
                                
                                var json500 = r.ReadResponseAsString();
								if (json500 != null)
								{
									var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json500);
									responses.Response500 = response500;
									
									return responses;
								}
                                
                                break;
                                
                                
                            case 410:
                                
                                var json410 = r.ReadResponseAsString();
								if (json410 != null)
								{
									var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json410);
									responses.Response410 = response410;
									
									return responses;
								}
                                
                                break;
                                
                                
                            case 401:
                                // WWW-Authenticate is only captured for 401 responses, and it is
                                // set whether or not a body follows.
                                responses.WWW_Authenticate = r.GetHeader("WWW-Authenticate");
                                
                                var json401 = r.ReadResponseAsString();
								if (json401 != null)
								{
									var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json401);
									responses.Response401 = response401;
									
									return responses;
								}
                                
                                break;
                                
                            }
                            
                            // Reached for status codes with no case and for listed codes whose
                            // body read returned null.
                            return responses;
                        }
                        finally
                        {
                            // Disposes the response when it implements IDisposable. When it does
                            // not, the as-cast yields null and the using block does nothing. It
                            // runs after the body has been read on every path, including parse
                            // failures.
                            using(r as IDisposable)
                            {
                                // nothing, just need to call alternate dispose
                            }
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // The rethrow keeps the original stack, so synchronous failures from GetUri,
                // GetHeaderParameters or CallAsync reach the caller directly.
                throw;
            }
        }
        
        /// <returns> The Task representing the asynchronous operation </returns>
        public Task<GetInteractionDialerPolicySetAclResponses> GetInteractionDialerPolicySetAcl(GetInteractionDialerPolicySetAclRequestParameters requestParameters)
        {
            // As in the list call, a null argument is thrown synchronously rather than through the
            // task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            // Captured by the continuation and only meaningful after the response arrives.
            int statusCode = -1;
            
            try {
                GetInteractionDialerPolicySetAclResponses responses = new GetInteractionDialerPolicySetAclResponses();
                
                // Besides the sessionId check, this also throws ArgumentException when Id is null,
                // again before any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null,
                    headerParameters);
                // Same continuation setup as the list call, so every call outcome is mapped or
                // rethrown here.
                return responseTask.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // A faulted call is surfaced as a nested AggregateException on the
                            // returned task.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        var r = t.Result;
                        
                        try
                        {
                            responses.StatusCode = r.StatusCode;
                            statusCode = (int)r.StatusCode;
                            
                            
                            
                            // Unlike the list call, this switch also handles 403 and 404 and reads
                            // no Content-Range header. The order of the case labels has no effect.
                            switch (statusCode)
                            {
                            case 200:
                                
                                var json200 = r.ReadResponseAsString();
								if (json200 != null)
								{
									var response200 = InteractionDialerPolicySetAclDataContract.CreateFromJson(json200);
									responses.Response200 = response200;
									
									return responses;
								}
                                
                                break;
                                
                                
                                
                            case 400:
                                
                                var json400 = r.ReadResponseAsString();
								if (json400 != null)
								{
									var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json400);
									responses.Response400 = response400;
									
									return responses;
								}
                                
                                break;
                                
                                
                                
                            case 403:
                                
                                var json403 = r.ReadResponseAsString();
								if (json403 != null)
								{
									var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json403);
									responses.Response403 = response403;
									
									return responses;
								}
                                
                                break;
                                
                                
                                
                            case 404:
                                
                                var json404 = r.ReadResponseAsString();
								if (json404 != null)
								{
									var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json404);
									responses.Response404 = response404;
									
									return responses;
								}
                                
                                break;
                                
                                
                                
                            case 500:
                                
                                var json500 = r.ReadResponseAsString();
								if (json500 != null)
								{
									var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json500);
									responses.Response500 = response500;
									
									return responses;
								}
                                
                                break;
                                
                                
                                
                            case 401:
                                // The header is kept only for 401, independent of whether the
                                // error body parses.
                                responses.WWW_Authenticate = r.GetHeader("WWW-Authenticate");
                                
                                var json401 = r.ReadResponseAsString();
								if (json401 != null)
								{
									var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json401);
									responses.Response401 = response401;
									
									return responses;
								}
                                
                                break;
                                
                                
                                
                            case 410:
                                
                                var json410 = r.ReadResponseAsString();
								if (json410 != null)
								{
									var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json410);
									responses.Response410 = response410;
									
									return responses;
								}
                                
                                break;
                                
                            }
                            
                            // Unlisted codes such as 204, or a listed code with a null body,
                            // return with only StatusCode and any captured header set.
                            return responses;
                        }
                        finally
                        {
                            // Disposal happens only after the body string has been read, so
                            // reading must stay inside the try block.
                            using(r as IDisposable)
                            {
                                // nothing, just need to call alternate dispose
                            }
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Every member is optional. A null member is left out of the query string or headers,
        /// while an empty string is still sent, for example as "select=".
        /// </summary>
        public class GetInteractionDialerPolicySetAclsRequestParameters
        {
            /// <summary>
            /// Range
            /// </summary>
            public RangeParameter Range { get; set; }
            /// <summary>
            /// Comma-separated list of members to ​include in the response, such as:
            /// Version,DisplayName,​UserId,Description
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// SQL-style predicate to limit results. Where Description contains Test
            /// </summary>
            public string Where { get; set; }
            /// <summary>
            /// Sorting instructions, such as ​property_name [asc | desc] [, ...]
            /// </summary>
            public string OrderBy { get; set; }
            /// <summary>
            /// Sent escaped as the rightsFilter query value, with no validation on the client side.
            /// </summary>
            public string RightsFilter { get; set; }
            
            
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast makes a non-string session value count as missing, which
                // raises the same ArgumentException as an absent one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // The session id is escaped so reserved characters stay inside one path segment.
                // For example, "a/b" becomes "a%2Fb". Invariant culture keeps the formatting the
                // same in every locale.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-policy-set-acls", Uri.EscapeDataString(sessionId));
                
                string queryString = GetQueryString();
                // The query string may be empty here. The utility combines it with the relative
                // path.
                return webServiceUtility.CreateUri(path, queryString);
            }
            
            /// <summary>
            /// Each present member is appended as "&amp;name=value" with the value escaped, then
            /// the leading '&amp;' is dropped. For example, Where "Description contains Test" with
            /// OrderBy "Name" gives "where=Description%20contains%20Test&amp;orderBy=Name".
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                
                if (Select != null)
                {
                    queryString.AppendFormat("&{0}={1}", "select", Uri.EscapeDataString(Select));
                }
                if (Where != null)
                {
                    queryString.AppendFormat("&{0}={1}", "where", Uri.EscapeDataString(Where));
                }
                if (OrderBy != null)
                {
                    queryString.AppendFormat("&{0}={1}", "orderBy", Uri.EscapeDataString(OrderBy));
                }
                if (RightsFilter != null)
                {
                    queryString.AppendFormat("&{0}={1}", "rightsFilter", Uri.EscapeDataString(RightsFilter));
                }
                
                // ToString(1, Length - 1) removes only the first '&'. An empty builder returns
                // string.Empty instead of calling ToString with a negative length.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }
            /// <summary>
            /// The CSRF token and Cookie are copied from the session only when they are stored as
            /// strings, and absent values are silently left out. Range is stored as the
            /// RangeParameter object itself, not as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (ININICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFToken;
                }
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }      
                
                // Range is only sent when set, so omitting it leaves paging to the server.
                if (Range != null)
                {
                    headerParameters["Range"] = Range;
                }
                
                return headerParameters;
            }
        }
        
        /// <summary>
        /// One instance is filled per call. At most one Response field is set, and it matches
        /// StatusCode. The internal setters keep callers from changing the result.
        /// </summary>
        public class GetInteractionDialerPolicySetAclsResponses
        {
            /// <summary>
            /// Range that was returned
            /// </summary>
            public string Content_Range
            {
                // Set only when the status is 200, otherwise null.
                internal set;
                get;
            }
            /// <summary>
            /// Authentication parameters
            /// </summary>
            public string WWW_Authenticate
            {
                internal set;
                get;
            }
            /// <remarks />
            internal InteractionDialerPolicySetAclsDataContract Response200
            {
                set;
                get;
            }
            
            /// <param name="handler"> Response handler </param>
            public void PerformIfResponseIs200(Action<InteractionDialerPolicySetAclsDataContract> handler)
            {
                // A null handler is ignored silently, like in every Perform* method.
                if (handler == null)
                {
                    return;
                }
                
                // Only StatusCode is checked, so a 200 whose body read returned null still calls
                // the handler, with null.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                handler(Response200);
            }
            /// <remarks> Status code for ConfigurationUpdateError and others. Detail codes are examined by GET Configuration Errors Array. </remarks>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
            {
                set;
                get;
            }
            
            /// <param name="handler"> Response handler </param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // Dispatch depends on StatusCode alone, not on whether Response400 was filled.
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                handler(Response400);
            }
            /// <remarks> Unexpected exception or an unknown (not 1xx, 2xx, 3xx or 4xx) status code </remarks>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
            {
                set;
                get;
            }
            
            /// <param name="handler"> Response handler </param>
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
            /// <remarks> Authentication required or failed </remarks>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
            {
                set;
                get;
            }
            
            /// <param name="handler"> Response handler </param>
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
            /// <remarks> Resource expired </remarks>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
            {
                set;
                get;
            }
            
            /// <param name="handler"> Response handler </param>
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
            /// Treats exactly 200 through 299 as success. For example, 204 counts as success even
            /// though it has no dedicated case or handler.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Runs alongside any matching PerformIfResponseIs200 handler rather than instead of
            /// it.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    var code = StatusCode;
                    handler(code);
                }
            }

            /// <summary>
            /// Every code outside 2xx counts as failure, including 1xx and 3xx. For example, a 304
            /// calls this handler and also PerformDefault.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (! IsSuccessStatusCode(StatusCode))
                {
                    var code = StatusCode;
                    handler(code);
                }
            }

            /// <summary>
            /// Fires only for codes with no dedicated PerformIfResponseIs handler. For example, a
            /// 403 on the list call reaches this handler, while a 400 does not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list matches the switch cases in GetInteractionDialerPolicySetAcls. A code
                // added to one must be added to the other, or it gets both a typed handler and the
                // default one.
                if (StatusCode == HttpStatusCode.OK
                    || StatusCode == HttpStatusCode.BadRequest
                    || StatusCode == HttpStatusCode.InternalServerError
                    || StatusCode == HttpStatusCode.Unauthorized
                    || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                var code = StatusCode;
                handler(code);
            }
            
            /// <summary>
            /// Public setter, unlike the other members. The continuation assigns it before any body
            /// is parsed.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            
        }
        
        /// <summary>
        /// Id is required. Select and RightsFilter are optional and are omitted from the query when
        /// null.
        /// </summary>
        public class GetInteractionDialerPolicySetAclRequestParameters
        {
            /// <summary>
            /// Id of the resource.
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// Comma-separated list of members to ​include in the response, such as:
            /// Version,DisplayName,​UserId,Description
            /// </summary>
            public string Select { get; set; }
            public string RightsFilter { get; set; }
            
            
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The sessionId check runs before the Id check, so when both are missing, the
                // sessionId error is reported.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // Only null is rejected. An empty Id passes and produces a path that ends in a
                // slash.
                string id = Id;
                if(id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                
                // Both segments are escaped separately. For example, Id "x y" becomes "x%20y", so
                // spaces and slashes cannot change the path structure.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-policy-set-acls/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                
                string queryString = GetQueryString();
                return webServiceUtility.CreateUri(path, queryString);
            }
            
            /// <summary>
            /// Builds the query the same way as the list request, for example
            /// "select=Id&amp;rightsFilter=view" when both members are set.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                
                if (Select != null)
                {
                    queryString.AppendFormat("&{0}={1}", "select", Uri.EscapeDataString(Select));
                }
                if (RightsFilter != null)
                {
                    queryString.AppendFormat("&{0}={1}", "rightsFilter", Uri.EscapeDataString(RightsFilter));
                }
                
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }
            /// <summary>
            /// Only the CSRF token and Cookie come from the session here. A single-item fetch sends
            /// no Range header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (ININICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFToken;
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
        /// Holds the outcome of one single-item fetch. Unlike the list responses it has no
        /// Content_Range, and it adds the 403 and 404 error slots.
        /// </summary>
        public class GetInteractionDialerPolicySetAclResponses
        {
            /// <summary>
            /// Authentication parameters
            /// </summary>
            public string WWW_Authenticate
            {
                internal set;
                get;
            }
            /// <remarks />
            internal InteractionDialerPolicySetAclDataContract Response200
            {
                set;
                get;
            }
            
            /// <param name="handler"> Response handler </param>
            public void PerformIfResponseIs200(Action<InteractionDialerPolicySetAclDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // As in the list responses, a 200 with a null body still calls the handler, with
                // null.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                handler(Response200);
            }
            /// <remarks> Status code for ConfigurationUpdateError and others. Detail codes are examined by GET Configuration Errors Array. </remarks>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
            {
                set;
                get;
            }
            
            /// <param name="handler"> Response handler </param>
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
            /// <remarks> User is not permitted to access the resource. </remarks>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
            {
                set;
                get;
            }
            
            /// <param name="handler"> Response handler </param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // Filled only by the 403 case of the single-item call.
                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                
                handler(Response403);
            }
            /// <remarks> Resource not found </remarks>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404
            {
                set;
                get;
            }
            
            /// <param name="handler"> Response handler </param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // A missing Id on the server reaches this handler. A null Id on the client never
                // gets this far, because GetUri throws first.
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                
                handler(Response404);
            }
            /// <remarks> Unexpected exception or an unknown (not 1xx, 2xx, 3xx or 4xx) status code </remarks>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
            {
                set;
                get;
            }
            
            /// <param name="handler"> Response handler </param>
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
            /// <remarks> Authentication required or failed </remarks>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
            {
                set;
                get;
            }
            
            /// <param name="handler"> Response handler </param>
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
            /// <remarks> Resource expired </remarks>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
            {
                set;
                get;
            }
            
            /// <param name="handler"> Response handler </param>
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
            /// Same 2xx range check as the list responses, so both classes agree on what counts as
            /// success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    var code = StatusCode;
                    handler(code);
                }
            }

            /// <summary>
            /// For example, a 404 calls this handler as well as PerformIfResponseIs404.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (! IsSuccessStatusCode(StatusCode))
                {
                    var code = StatusCode;
                    handler(code);
                }
            }

            /// <summary>
            /// Fires only for codes that have no PerformIfResponseIs handler in this class, such as
            /// 204 or 302.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Must list the same seven codes as the switch in
                // GetInteractionDialerPolicySetAcl, so default handling stays exclusive of the
                // typed handlers.
                if (StatusCode == HttpStatusCode.OK
                    || StatusCode == HttpStatusCode.BadRequest
                    || StatusCode == HttpStatusCode.Forbidden
                    || StatusCode == HttpStatusCode.NotFound
                    || StatusCode == HttpStatusCode.InternalServerError
                    || StatusCode == HttpStatusCode.Unauthorized
                    || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                var code = StatusCode;
                handler(code);
            }
            
            /// <summary>
            /// Set by the continuation before any body is read, so it is valid even when every
            /// Response field is null.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            
        }
    }
}
