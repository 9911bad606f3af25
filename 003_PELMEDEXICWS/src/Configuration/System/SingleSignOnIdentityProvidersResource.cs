/*
 * Fetches single sign-on identity provider configuration over HTTP, either the whole collection or
 * one provider by id, and sorts the reply into a typed result by status code. Each public method
 * takes a request-parameter object that builds the URI and header dictionary from its own
 * properties plus session values held by the injected utility. The utility then performs an async
 * GET. A continuation disposes the response, reads the body for each expected status and
 * deserializes it into the matching slot of a responses object. Callers read that object through
 * PerformIfResponseIsNNN, success, failure and default callbacks rather than by reading the slots
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Holds no per-call state beyond the shared utility, so one instance can serve several calls;
    /// each call builds its own responses object.
    /// </summary>
    public class SingleSignOnIdentityProvidersResource : IResource
    {
        /// <summary>
        /// Supplies session values (session id, CSRF token, cookie), builds URIs and sends
        /// requests; every method and request-parameter object in this class depends on it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public SingleSignOnIdentityProvidersResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// A null argument throws synchronously, before any task exists. Other failures surface
        /// differently: a missing session id throws here from GetUri, while a failed HTTP call
        /// faults the returned task.
        /// </summary>
        public Task<GetSingleSignOnIdentityProvidersResponses> GetSingleSignOnIdentityProviders(GetSingleSignOnIdentityProvidersRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
	        
			try
			{
				var responses = new GetSingleSignOnIdentityProvidersResponses();

                // Header parameters are gathered here, before the call; the utility reads session
                // values at this moment, not when the request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // No request body is passed for a GET, hence the null content argument.
                var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // The continuation uses CancellationToken.None, so it cannot be cancelled, and
                // TaskScheduler.Default, so it does not run on a caller's synchronization context.
                // ExecuteSynchronously lets it run inline on the thread that completes the call
                // task when possible.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    // Rethrowing faults the returned task, so the caller sees an
                    // AggregateException that wraps the original one. A cancelled call task is not
                    // faulted, so control reaches t.Result, which throws instead.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // t.Result does not block here, because the continuation only runs after the
                    // call task has finished.
                    var webServiceResponse = t.Result;

                    // Disposal happens on every exit from this block, including the early returns
                    // inside the switch, so each body must be read before the block ends.
                    using (webServiceResponse)
					{
                        // StatusCode is recorded before the switch, so every status, including
                        // ones the switch does not list, is visible to the Perform callbacks.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;

					    // Each listed status reads the body and deserializes it into its own slot.
					    // If ReadResponseAsString yields null, break leads to the final return, so
					    // the slot stays null but StatusCode, and any header already copied,
					    // remain set.
					    switch (statusCode)
					    {
						    case 200:
							    // Content-Range is copied only on 200. For other statuses it stays
							    // null even if the server sent the header.
							    responses.Content_Range = webServiceResponse.GetHeader("Content-Range");
						        
							    var response200Content = webServiceResponse.ReadResponseAsString();
								if (response200Content != null)
								{
									// The 200 body has a different shape from every other status,
									// which all share the common error contract.
									var response200 = SingleSignOnIdentityProvidersDataContract.CreateFromJson(response200Content);
									responses.Response200 = response200;
                                    return responses;
								}
                                break;
						    case 400:
						        var response400Content = webServiceResponse.ReadResponseAsString();
								if (response400Content != null)
								{
									var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400Content);
									responses.Response400 = response400;
                                    return responses;
								}
                                break;
						    case 500:
						        var response500Content = webServiceResponse.ReadResponseAsString();
								if (response500Content != null)
								{
									var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500Content);
									responses.Response500 = response500;
                                    return responses;
								}
                                break;
						    case 401:
							    // WWW-Authenticate is captured before the body is read, so it is
							    // kept even when the 401 body is null.
							    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
						        
							    var response401Content = webServiceResponse.ReadResponseAsString();
								if (response401Content != null)
								{
									var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401Content);
									responses.Response401 = response401;
                                    return responses;
								}
                                break;
						    case 410:
						        var response410Content = webServiceResponse.ReadResponseAsString();
								if (response410Content != null)
								{
									var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410Content);
									responses.Response410 = response410;
                                    return responses;
								}
                                break;						
					    }
				    
                        // Reached for unlisted statuses and null bodies. Callers get a responses
                        // object with only StatusCode set, and should handle it through
                        // PerformDefault or PerformOnFailureResponse.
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
        /// Follows the same flow as the collection call but targets one provider. It also maps 403
        /// and 404, and takes no Range header or Content-Range reply.
        /// </summary>
        public Task<GetSingleSignOnIdentityProviderResponses> GetSingleSignOnIdentityProvider(GetSingleSignOnIdentityProviderRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
	        
			try
			{
				var responses = new GetSingleSignOnIdentityProviderResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                return webServiceResponseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var webServiceResponse = t.Result;

                    using (webServiceResponse)
					{
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;

					    // Compared with the collection call, this switch adds 403 and 404, and 200
					    // copies no header. Keep it in step with the PerformDefault list below, or
					    // statuses will be handled twice or not at all.
					    switch (statusCode)
					    {
						    case 200:
						        var response200Content = webServiceResponse.ReadResponseAsString();
								if (response200Content != null)
								{
									var response200 = SingleSignOnIdentityProviderDataContract.CreateFromJson(response200Content);
									responses.Response200 = response200;
                                    return responses;
								}
                                break;
						    case 400:
						        var response400Content = webServiceResponse.ReadResponseAsString();
								if (response400Content != null)
								{
									var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400Content);
									responses.Response400 = response400;
                                    return responses;
								}
                                break;
						    case 403:
						        var response403Content = webServiceResponse.ReadResponseAsString();
								if (response403Content != null)
								{
									var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403Content);
									responses.Response403 = response403;
                                    return responses;
								}
                                break;
						    case 404:
						        var response404Content = webServiceResponse.ReadResponseAsString();
								if (response404Content != null)
								{
									var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404Content);
									responses.Response404 = response404;
                                    return responses;
								}
                                break;
						    case 500:
						        var response500Content = webServiceResponse.ReadResponseAsString();
								if (response500Content != null)
								{
									var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500Content);
									responses.Response500 = response500;
                                    return responses;
								}
                                break;
						    case 401:
							    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
						        
							    var response401Content = webServiceResponse.ReadResponseAsString();
								if (response401Content != null)
								{
									var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401Content);
									responses.Response401 = response401;
                                    return responses;
								}
                                break;
						    case 410:
						        var response410Content = webServiceResponse.ReadResponseAsString();
								if (response410Content != null)
								{
									var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410Content);
									responses.Response410 = response410;
                                    return responses;
								}
                                break;						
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
        /// Range, Select, Where, OrderBy and RightsFilter are all optional. A null property is
        /// simply left out of the query string or headers.
        /// </summary>
        public class GetSingleSignOnIdentityProvidersRequestParameters
        {
            public RangeParameter Range { get; set; }
            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }

            /// <summary>
            /// Throws ArgumentException when the session value is missing or is not a string,
            /// because the "as string" cast turns any other type into null. The session id is
            /// escaped, so reserved characters cannot split the path.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/single-sign-on-identity-providers", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Builds each pair with a leading "&amp;" and then drops the first character. Example:
            /// Select "a b", RightsFilter "x" gives "&amp;select=a%20b&amp;rightsFilter=x", which
            /// becomes "select=a%20b&amp;rightsFilter=x". If no property is set, the result is the
            /// empty string.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();
                
				var valSelect = Select;
				if (valSelect != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(valSelect));
				}

				var valWhere = Where;
				if (valWhere != null)
				{
					queryString.AppendFormat("&where={0}", Uri.EscapeDataString(valWhere));
				}

				var valOrderBy = OrderBy;
				if (valOrderBy != null)
				{
					queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(valOrderBy));
				}

				var valRightsFilter = RightsFilter;
				if (valRightsFilter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(valRightsFilter));
				}

				if (queryString.Length > 0)
				{
					// Starts at index 1, which skips only the leading "&". The length check above
					// guarantees that at least one character exists.
					return queryString.ToString(1, queryString.Length - 1);
				}
                
                return string.Empty;
            }

            /// <summary>
            /// The dictionary holds object values, so entries need not be strings. The CSRF token
            /// and cookie come from the session, and Range comes from this request.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();

                // Both session headers are optional. A missing or non-string value is left out
                // rather than causing an error.
                var valCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (valCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = valCSRFToken;
                }
                
				var valCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (valCookie != null)
				{
					headerParameters["Cookie"] = valCookie;
				}

				var valRange = Range;
				if (valRange != null)
				{
					// The RangeParameter object itself is stored, not a string. Turning it into a
					// header value is left to whatever consumes the dictionary.
					headerParameters["Range"] = valRange;
				}

                return headerParameters;
            }
        }

        /// <summary>
        /// Only one of the Response slots is filled per call, the one matching StatusCode. The
        /// slots are internal, so outside code reaches them only through the Perform methods.
        /// </summary>
        public class GetSingleSignOnIdentityProvidersResponses
        {
            public string Content_Range { get; internal set; }
            public string WWW_Authenticate { get; internal set; }
            internal SingleSignOnIdentityProvidersDataContract Response200 { get; set; }
            /// <summary>
            /// The handler runs only when StatusCode is 200. It can receive null if the 200 body
            /// was null.
            /// </summary>
            public void PerformIfResponseIs200(Action<SingleSignOnIdentityProvidersDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.OK) { return; }
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
                handler(Response410);
            }
            
            /// <summary>
            /// Treats the whole 2xx range as success. Example: 204 gives true and 301 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int status = (int)statusCode;
                return (status >= 200 && status < 300);
            }

            /// <summary>
            /// Fires for any 2xx status, including ones with no typed slot. A null handler is
            /// ignored, as in every Perform method.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The exact complement of PerformOnSuccessResponse. Every non-2xx status, listed or
            /// not, reaches the handler, so a caller that also uses a PerformIfResponseIsNNN method
            /// will run two handlers for a listed error.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires only for statuses that have no PerformIfResponseIsNNN method here: 200, 400,
            /// 500, 401 and 410 are excluded. For example, a 404 reaches this handler.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
				if (StatusCode == global::System.Net.HttpStatusCode.OK
					|| StatusCode == global::System.Net.HttpStatusCode.BadRequest
					|| StatusCode == global::System.Net.HttpStatusCode.InternalServerError
					|| StatusCode == global::System.Net.HttpStatusCode.Unauthorized
					|| StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
                
				handler(StatusCode);
            }
            
			/// <summary>
			/// Set by the continuation from the HTTP reply. It is publicly settable, so changing it
			/// later changes which Perform handlers fire.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Id is required and Select and RightsFilter are optional. Unlike the collection request,
        /// this one has no Range header.
        /// </summary>
        public class GetSingleSignOnIdentityProviderRequestParameters
        {
            public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// Id is checked only after the session id, so when both are missing the exception
				// names sessionId.
				var id = Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// Both segments are escaped separately. Example: Id "a/b" becomes "a%2Fb", so it
				// stays a single path segment.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/single-sign-on-identity-providers/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Uses the same leading-"&amp;" trimming as the collection query. Example: only
            /// RightsFilter "x" gives "rightsFilter=x".
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();
                
				var valSelect = Select;
				if (valSelect != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(valSelect));
				}

				var valRightsFilter = RightsFilter;
				if (valRightsFilter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(valRightsFilter));
				}

				if (queryString.Length > 0)
				{
					return queryString.ToString(1, queryString.Length - 1);
				}
                
                return string.Empty;
            }

            /// <summary>
            /// Carries only the session-derived CSRF token and cookie, each included only when
            /// present as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();

                var valCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (valCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = valCSRFToken;
                }
                
				var valCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (valCookie != null)
				{
					headerParameters["Cookie"] = valCookie;
				}

                return headerParameters;
            }
        }

        /// <summary>
        /// Mirrors the collection responses type but adds 403 and 404 slots. It also has no
        /// Content-Range property, because the single-item call does not read that header.
        /// </summary>
        public class GetSingleSignOnIdentityProviderResponses
        {
            public string WWW_Authenticate { get; internal set; }
            internal SingleSignOnIdentityProviderDataContract Response200 { get; set; }
            public void PerformIfResponseIs200(Action<SingleSignOnIdentityProviderDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.OK) { return; }
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) { return; }
                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) { return; }
                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
                handler(Response410);
            }
            
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int status = (int)statusCode;
                return (status >= 200 && status < 300);
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The exclusion list here has seven statuses, two more than the collection version,
            /// because 403 and 404 have their own handlers in this type.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
				if (StatusCode == global::System.Net.HttpStatusCode.OK
					|| StatusCode == global::System.Net.HttpStatusCode.BadRequest
					|| StatusCode == global::System.Net.HttpStatusCode.Forbidden
					|| StatusCode == global::System.Net.HttpStatusCode.NotFound
					|| StatusCode == global::System.Net.HttpStatusCode.InternalServerError
					|| StatusCode == global::System.Net.HttpStatusCode.Unauthorized
					|| StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
                
				handler(StatusCode);
            }
            
			/// <summary>
			/// Filled from the reply before any body is parsed, so it is set even when the matching
			/// Response slot stays null.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
