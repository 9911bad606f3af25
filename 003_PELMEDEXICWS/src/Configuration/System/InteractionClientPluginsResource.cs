using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Interaction Client Plugins Configuration
    /// </summary>
    public class InteractionClientPluginsResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;
        
        /// <summary>
        /// Interaction Client Plugins Configuration
        /// </summary>
        public InteractionClientPluginsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

		/// <summary>
        /// Fetch all Interaction Client Plugins currently configured in the Directory Server.
        /// </summary>
		public Task<GetInteractionClientPluginsResponses> GetInteractionClientPlugins(GetInteractionClientPluginsRequestParameters requestParameters)
		{
		    if (requestParameters == null)
		    {
		        throw new ArgumentNullException("requestParameters");
		    }

            // The value is only written inside the continuation and never read afterwards.
            var _statusCode = -1;

            // Only the synchronous part can throw here, for example GetUri when the session has no
            // sessionId. The exception then escapes the method directly instead of faulting the
            // returned task.
            try
            {
                var responses = new GetInteractionClientPluginsResponses();
                
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
				var httpMethod = "GET";
				var postBody = null as String;
				var responseTask = _WebServiceUtility.CallAsync(uri, httpMethod, postBody, headers);
				
				// ExecuteSynchronously runs the parsing on the thread that completed the call.
				// TaskScheduler.Default keeps it off any ambient UI scheduler.
				return responseTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
					    // Rethrowing the task's AggregateException makes the returned task fault
					    // with the transport error, not a responses object. Callers must handle
					    // both a faulted task and non-2xx status codes.
					    throw (t.Exception ?? new Exception("Unable to execute web service call"));
					}
					
					var response = t.Result;
					// The response is disposed once this block exits, so headers and the body must
					// be read inside it. Every return leaves a fully filled object behind.
					using (response)
					{
                        // StatusCode is set before the switch, so every Perform method sees the
                        // real status even when no response body is stored.
                        responses.StatusCode = response.StatusCode;
						
						_statusCode = (int)response.StatusCode;
                        switch (_statusCode)
						{
							case 200:
								// Content-Range is read only on 200. It tells which slice of the
								// set came back when a Range header was sent.
								responses.Content_Range = response.GetHeader("Content-Range");
                                var successResponseBody = response.ReadResponseAsString();
								if (successResponseBody != null)
								{
									var deserializedResponseBody = InteractionClientPluginsDataContract.CreateFromJson(successResponseBody);
									responses.Response200 = deserializedResponseBody;
				                    // A 200 with a null body falls through to the final return, so
				                    // Response200 stays null while StatusCode is still OK.
				                    // PerformIfResponseIs200 then hands the handler null.
				                    return responses;
								}
								break;
							case 400:
								var response400responseBody = response.ReadResponseAsString();
								if (response400responseBody != null)
								{
									var deserializedResponseBody = ErrorDataContract.CreateFromJson(response400responseBody);
									responses.Response400 = deserializedResponseBody;
				                    return responses;
								}
								break;
							case 401:
								// The challenge header is captured before the body is read, and it
								// is kept even if the body turns out to be null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var response401responseBody = response.ReadResponseAsString();
								if (response401responseBody != null)
								{
									var deserializedResponseBody = ErrorDataContract.CreateFromJson(response401responseBody);
									responses.Response401 = deserializedResponseBody;
				                    return responses;
								}
								break;
							case 500:
								var response500responseBody = response.ReadResponseAsString();
								if (response500responseBody != null)
								{
									var deserializedResponseBody = ErrorDataContract.CreateFromJson(response500responseBody);
									responses.Response500 = deserializedResponseBody;
				                    return responses;
								}
								break;
							case 410:
								var response410responseBody = response.ReadResponseAsString();
								if (response410responseBody != null)
								{
									var deserializedResponseBody = ErrorDataContract.CreateFromJson(response410responseBody);
									responses.Response410 = deserializedResponseBody;
				                    return responses;
								}
								break;
						}
					}
					
                    // Reached for any status without a case, such as 403 or 404 on this call, and
                    // for a known status whose body read back as null. Only StatusCode, and for
                    // 401 the WWW-Authenticate header, are set in that case.
                    return responses;
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
		}

		/// <summary>
        /// Fetch an Interaction Client Plugin
        /// </summary>
		public Task<GetInteractionClientPluginResponses> GetInteractionClientPlugin(GetInteractionClientPluginRequestParameters requestParameters)
		{
		    if (requestParameters == null)
		    {
		        throw new ArgumentNullException("requestParameters");
		    }

            // The value is only written inside the continuation and never read afterwards.
            var _statusCode = -1;

            // Only the synchronous part can throw here, for example GetUri when the session has no
            // sessionId or Id is null. The exception then escapes the method directly instead of
            // faulting the returned task.
            try
            {
                var responses = new GetInteractionClientPluginResponses();
                
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
				var httpMethod = "GET";
				var postBody = null as String;
				var responseTask = _WebServiceUtility.CallAsync(uri, httpMethod, postBody, headers);
				
				// ExecuteSynchronously runs the parsing on the thread that completed the call.
				// TaskScheduler.Default keeps it off any ambient UI scheduler.
				return responseTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
					    // Rethrowing the task's AggregateException makes the returned task fault
					    // with the transport error, not a responses object. Callers must handle
					    // both a faulted task and non-2xx status codes.
					    throw (t.Exception ?? new Exception("Unable to execute web service call"));
					}
					
					var response = t.Result;
					// The response is disposed once this block exits, so headers and the body must
					// be read inside it. Every return leaves a fully filled object behind.
					using (response)
					{
                        // StatusCode is set before the switch, so every Perform method sees the
                        // real status even when no response body is stored.
                        responses.StatusCode = response.StatusCode;
						
						_statusCode = (int)response.StatusCode;
                        switch (_statusCode)
						{
							case 200:
                                var successResponseBody = response.ReadResponseAsString();
								if (successResponseBody != null)
								{
									var deserializedResponseBody = InteractionClientPluginDataContract.CreateFromJson(successResponseBody);
									responses.Response200 = deserializedResponseBody;
				                    // A 200 with a null body falls through to the final return, so
				                    // Response200 stays null while StatusCode is still OK.
				                    // PerformIfResponseIs200 then hands the handler null.
				                    return responses;
								}
								break;
							case 400:
								var response400responseBody = response.ReadResponseAsString();
								if (response400responseBody != null)
								{
									var deserializedResponseBody = ErrorDataContract.CreateFromJson(response400responseBody);
									responses.Response400 = deserializedResponseBody;
				                    return responses;
								}
								break;
							case 403:
								var response403responseBody = response.ReadResponseAsString();
								if (response403responseBody != null)
								{
									var deserializedResponseBody = ErrorDataContract.CreateFromJson(response403responseBody);
									responses.Response403 = deserializedResponseBody;
				                    return responses;
								}
								break;
							case 404:
								var response404responseBody = response.ReadResponseAsString();
								if (response404responseBody != null)
								{
									var deserializedResponseBody = ErrorDataContract.CreateFromJson(response404responseBody);
									responses.Response404 = deserializedResponseBody;
				                    return responses;
								}
								break;
							case 500:
								var response500responseBody = response.ReadResponseAsString();
								if (response500responseBody != null)
								{
									var deserializedResponseBody = ErrorDataContract.CreateFromJson(response500responseBody);
									responses.Response500 = deserializedResponseBody;
				                    return responses;
								}
								break;
							case 401:
								// The challenge header is captured before the body is read, and it
								// is kept even if the body turns out to be null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var response401responseBody = response.ReadResponseAsString();
								if (response401responseBody != null)
								{
									var deserializedResponseBody = ErrorDataContract.CreateFromJson(response401responseBody);
									responses.Response401 = deserializedResponseBody;
				                    return responses;
								}
								break;
							case 410:
								var response410responseBody = response.ReadResponseAsString();
								if (response410responseBody != null)
								{
									var deserializedResponseBody = ErrorDataContract.CreateFromJson(response410responseBody);
									responses.Response410 = deserializedResponseBody;
				                    return responses;
								}
								break;
						}
					}
					
                    // Reached for any status without a case and for a known status whose body read
                    // back as null. Only StatusCode, and for 401 the WWW-Authenticate header, are
                    // set in that case.
                    return responses;
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
		}
		

        /// <summary>
        /// Query and header inputs for fetching the whole plugin collection. All properties are
        /// optional, and unset ones are left out of the request.
        /// </summary>
        public class GetInteractionClientPluginsRequestParameters
        {
            /// <summary>
            /// The range of entities to process. Defaults to entire set.
            /// </summary>
            /// <example>
            /// <code>
            /// var param = new GetInteractionClientPluginsRequestParameters();
            /// param.Range = ...;
            /// </code>
            /// </example>
            public RangeParameter Range { get; set; }

            /// <summary>
            /// An optional list of fields to include in the response. The syntax is a comma seperated list of field names. The names are case insensitive.
            /// It also supports EXPANDS (to pull in child attributes) and Summary and Full groupings (which combine many attributes). For example the following would be valid Select=ID,Name,OuterJoin(Parent,ID,Name)
            /// </summary>
            /// <example>
            /// <code>
            /// var param = new GetInteractionClientPluginsRequestParameters();
            /// param.Select = "example";
            /// </code>
            /// </example>
            public string Select { get; set; }

            /// <summary>
            /// An optional where clause to limit the results that are included. For example for GetUsers, Where=ID Like 't%'
            /// </summary>
            /// <example>
            /// <code>
            /// var param = new GetInteractionClientPluginsRequestParameters();
            /// param.Where = "example";
            /// </code>
            /// </example>
            public string Where { get; set; }

            /// <summary>
            /// An optional orderby clause to sort the results. For example for GetUsers, ORDERBY=ID
            /// </summary>
            /// <example>
            /// <code>
            /// var param = new GetInteractionClientPluginsRequestParameters();
            /// param.OrderBy = "example";
            /// </code>
            /// </example>
            public string OrderBy { get; set; }

            /// <summary>
            /// An optional right level to filter on operable entities for the current user. Defaults to UPDATE.
            /// </summary>
            /// <example>
            /// <code>
            /// var param = new GetInteractionClientPluginsRequestParameters();
            /// param.RightsFilter = "example";
            /// </code>
            /// </example>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Builds the collection path under the session id. This throws ArgumentException when
            /// the session holds no sessionId string, including when it holds a value of another
            /// type.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                
                if (sessionId == null)
                {
				    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                
                // The session id is escaped because it becomes a path segment of the URL.
                var urlFormat = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-client-plugins", Uri.EscapeDataString(sessionId));
                
                return webServiceUtility.CreateUri(urlFormat, GetQueryString());
            }

            /// <summary>
            /// Only non-null properties are sent. An empty string is still sent as an empty value.
            /// </summary>
            private string GetQueryString()
            {
				var queryParameters = new global::System.Text.StringBuilder();
				
				var select = Select;
				if (select != null)
                {
				    queryParameters.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }
				
				var where = Where;
				if (where != null)
                {
				    queryParameters.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                }
				
				var orderBy = OrderBy;
				if (orderBy != null)
                {
				    queryParameters.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                }
				
				var rightsFilter = RightsFilter;
				if (rightsFilter != null)
                {
				    queryParameters.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }
				
				// Every appended parameter starts with '&', so dropping the first character yields
				// a valid query string. With Select "ID" and Where "x" the builder holds
				// "&select=ID&where=x" and this returns "select=ID&where=x". When no parameter is
				// set the result is empty rather than a lone '&'.
				return queryParameters.Length > 0 ? queryParameters.ToString(1, queryParameters.Length - 1) : String.Empty;
            }

            /// <summary>
            /// Session-level CSRF token and cookie values are copied into the headers only when
            /// they are present as strings. Range is passed through as its object, not as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var outgoingHeaders = new Dictionary<string, object>();

                string iniNICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iniNICWSCSRFToken != null)
                {
                    outgoingHeaders["PELMEDEX-ICWS-CSRF-Token"] = iniNICWSCSRFToken;
                }

                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    outgoingHeaders["Cookie"] = cookie;
                }

                var range = Range;
                if (range != null)
                {
                    outgoingHeaders["Range"] = range;
                }

                return outgoingHeaders;
            }
        }

        /// <summary>
        /// Holds the status and at most one parsed body for the collection call. Only the body
        /// matching StatusCode is ever set.
        /// </summary>
        public class GetInteractionClientPluginsResponses
        {
            /// <summary>
            /// Defines the entities which were returned as part of the response body..
            /// </summary>
            public string Content_Range { get; internal set; }

            public string WWW_Authenticate { get; internal set; }

            #region Responses
            /// <summary>
            /// Array of Interaction Client Plugins.
            /// </summary>
            internal InteractionClientPluginsDataContract Response200 { get; set; }

            /// <summary>
            /// Acts upon the specified handler if StatusCode matches HttpStatusCode.OK.
            /// </summary>
            public void PerformIfResponseIs200(Action<InteractionClientPluginsDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.OK) { return; }

                // This may pass null when the server returned 200 with a body that read back as
                // null.
                handler(Response200);
            }

            /// <summary>
            /// Request is Malformed.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Acts upon the specified handler if StatusCode matches HttpStatusCode.BadRequest.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }

                handler(Response400);
            }

            /// <summary>
            /// Unexpected error processing request.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Acts upon the specified handler if StatusCode matches HttpStatusCode.InternalServerError.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }

                handler(Response500);
            }

            /// <summary>
            /// Request is unauthorized.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Acts upon the specified handler if StatusCode matches HttpStatusCode.Unauthorized.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }

                handler(Response401);
            }

            /// <summary>
            /// A Precondition failed was encountered
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Acts upon the specified handler if StatusCode matches HttpStatusCode.Gone.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }

                handler(Response410);
            }
            #endregion

            /// <summary>
            /// Anything from 200 to 299 counts as success. For example 204 is a success even though
            /// no 204 body is parsed.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int intHttpStatus = (int)statusCode;
                return intHttpStatus >= 200 && intHttpStatus < 300;
            }

            /// <summary>
            /// Acts upon the specified handler if StatusCode falls within the 2xx range.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Acts upon the specified handler if StatusCode does not fall within the 2xx range.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Acts upon the specified handler if all other responses do not apply.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                // This list must match the PerformIfResponseIs methods. A status case added
                // without updating it would fire both the specific handler and this one.
                if ((StatusCode == HttpStatusCode.OK ||
                StatusCode == HttpStatusCode.BadRequest ||
                StatusCode == HttpStatusCode.InternalServerError ||
                StatusCode == HttpStatusCode.Unauthorized ||
                StatusCode == HttpStatusCode.Gone)) { return; }

                handler(StatusCode);
            }

            /// <summary>
            /// HTTP Status code for the request.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Inputs for fetching one plugin. Id is required when the URI is built, not when the
        /// property is set.
        /// </summary>
        public class GetInteractionClientPluginRequestParameters
        {
            /// <summary>
            /// Interaction Client Plugin id.
            /// 
            /// Required
            /// </summary>
            /// <example>
            /// <code>
            /// var param = new GetInteractionClientPluginRequestParameters();
            /// param.Id = "example";
            /// </code>
            /// </example>
            public string Id { get; set; }

            /// <summary>
            /// An optional list of fields to include in the response. The syntax is a comma seperated list of field names. The names are case insensitive.
            /// It also supports EXPANDS (to pull in child attributes) and Summary and Full groupings (which combine many attributes). For example the following would be valid Select=ID,Name,OuterJoin(Parent,ID,Name)
            /// </summary>
            /// <example>
            /// <code>
            /// var param = new GetInteractionClientPluginRequestParameters();
            /// param.Select = "example";
            /// </code>
            /// </example>
            public string Select { get; set; }

            /// <summary>
            /// An optional right level to filter on operable entities for the current user. Defaults to UPDATE.
            /// </summary>
            /// <example>
            /// <code>
            /// var param = new GetInteractionClientPluginRequestParameters();
            /// param.RightsFilter = "example";
            /// </code>
            /// </example>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Builds the single-plugin path. A sessionId and an Id are both required, and a null
            /// for either throws ArgumentException before any call is made.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                
                if (sessionId == null)
                {
				    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                var id = Id;
                
                if (id == null)
                {
				    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                
                // Both values are escaped as path segments, so an Id containing '/' or '?' cannot
                // change the route.
                var urlFormat = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-client-plugins/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                
                return webServiceUtility.CreateUri(urlFormat, GetQueryString());
            }

            private string GetQueryString()
            {
				var queryParameters = new global::System.Text.StringBuilder();
				
				var select = Select;
				if (select != null)
                {
				    queryParameters.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }
				
				var rightsFilter = RightsFilter;
				if (rightsFilter != null)
                {
				    queryParameters.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }
				
				// Every appended parameter starts with '&', so dropping the first character yields
				// a valid query string. When neither Select nor RightsFilter is set the result is
				// empty.
				return queryParameters.Length > 0 ? queryParameters.ToString(1, queryParameters.Length - 1) : String.Empty;
            }

            /// <summary>
            /// Session-level CSRF token and cookie values are copied into the headers only when
            /// they are present as strings. This call has no Range header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var outgoingHeaders = new Dictionary<string, object>();

                string iniNICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iniNICWSCSRFToken != null)
                {
                    outgoingHeaders["PELMEDEX-ICWS-CSRF-Token"] = iniNICWSCSRFToken;
                }

                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    outgoingHeaders["Cookie"] = cookie;
                }

                return outgoingHeaders;
            }
        }

        /// <summary>
        /// Holds the status and at most one parsed body for the single-plugin call. Only the body
        /// matching StatusCode is ever set.
        /// </summary>
        public class GetInteractionClientPluginResponses
        {
            public string WWW_Authenticate { get; internal set; }

            #region Responses
            /// <summary>
            /// An Interaction Client Plugin.
            /// </summary>
            internal InteractionClientPluginDataContract Response200 { get; set; }

            /// <summary>
            /// Acts upon the specified handler if StatusCode matches HttpStatusCode.OK.
            /// </summary>
            public void PerformIfResponseIs200(Action<InteractionClientPluginDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.OK) { return; }

                // This may pass null when the server returned 200 with a body that read back as
                // null.
                handler(Response200);
            }

            /// <summary>
            /// Request is malformed.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Acts upon the specified handler if StatusCode matches HttpStatusCode.BadRequest.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }

                handler(Response400);
            }

            /// <summary>
            /// You do not have sufficient rights to perform the operation.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Acts upon the specified handler if StatusCode matches HttpStatusCode.Forbidden.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Forbidden) { return; }

                handler(Response403);
            }

            /// <summary>
            /// Interaction client plugin not found.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Acts upon the specified handler if StatusCode matches HttpStatusCode.NotFound.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NotFound) { return; }

                handler(Response404);
            }

            /// <summary>
            /// Unexpected error processing request.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Acts upon the specified handler if StatusCode matches HttpStatusCode.InternalServerError.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }

                handler(Response500);
            }

            /// <summary>
            /// Request is unauthorized.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Acts upon the specified handler if StatusCode matches HttpStatusCode.Unauthorized.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }

                handler(Response401);
            }

            /// <summary>
            /// A precondition failed was encountered.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Acts upon the specified handler if StatusCode matches HttpStatusCode.Gone.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }

                handler(Response410);
            }
            #endregion

            /// <summary>
            /// Anything from 200 to 299 counts as success. For example 204 is a success even though
            /// no 204 body is parsed.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int intHttpStatus = (int)statusCode;
                return intHttpStatus >= 200 && intHttpStatus < 300;
            }

            /// <summary>
            /// Acts upon the specified handler if StatusCode falls within the 2xx range.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Acts upon the specified handler if StatusCode does not fall within the 2xx range.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Acts upon the specified handler if all other responses do not apply.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                // This list must match the PerformIfResponseIs methods. A status case added
                // without updating it would fire both the specific handler and this one.
                if ((StatusCode == HttpStatusCode.OK ||
                StatusCode == HttpStatusCode.BadRequest ||
                StatusCode == HttpStatusCode.Forbidden ||
                StatusCode == HttpStatusCode.NotFound ||
                StatusCode == HttpStatusCode.InternalServerError ||
                StatusCode == HttpStatusCode.Unauthorized ||
                StatusCode == HttpStatusCode.Gone)) { return; }

                handler(StatusCode);
            }

            /// <summary>
            /// HTTP Status code for the request.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
