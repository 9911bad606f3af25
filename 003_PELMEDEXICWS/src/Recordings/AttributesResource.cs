using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
    /// <summary>
    /// Get Attributes for a recording. This action is only valid in the case where both 1) the state of the session is authenticated and 2) the list of scopes on the session contains the "basic" scope.
    /// </summary>
    public class AttributesResource : IResource
    {
        /// <summary>
        /// All URI parts, session values and the HTTP call go through this utility, so it must hold
        /// the session id before any method is called.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public AttributesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Execute the GET request for the /recordings/{recordingId}/attributes endpoint
        /// </summary>
        /// <param name="requestParameters">
        /// An instance of GetattributesRequestParameters containing all
        /// path, query, and header parameters.
        /// </param>
        /// <returns>Returns a GetattributesResponses instance containing the response information for this endpoint.</returns>
        public Task<GetattributesResponses> Getattributes(GetattributesRequestParameters requestParameters)
        {
            // Argument checks and the GetUri and GetHeaderParameters calls run before any task
            // exists. Their exceptions, such as a missing session id or recording id, reach the
            // caller directly and do not end up in the returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            var statusCode = -1;
            try
            {
                var resourceResponses = new GetattributesResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var t = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // The continuation runs with ExecuteSynchronously on TaskScheduler.Default, so it
                // normally runs on the thread that completed the call and never on whatever
                // scheduler is current for the caller. Without the explicit scheduler,
                // ContinueWith would use TaskScheduler.Current, which can be a UI or other
                // single-threaded scheduler.
                return t.ContinueWith(tResult =>
                {
                    // A faulted call is rethrown as its AggregateException, so the returned task
                    // faults with that exception nested inside another AggregateException. A
                    // cancelled call is not faulted: reading Result below then throws an
                    // AggregateException that wraps a TaskCanceledException.
                    if (tResult.IsFaulted)
                        throw tResult.Exception ?? new Exception(
                            "Unable to execute web service call");

                    // The response is disposed when this block ends. Each body is read into a
                    // string and parsed into a data contract first, so nothing kept on
                    // resourceResponses depends on the open response.
                    using (var response = tResult.Result)
                    {
                        // StatusCode is set before the switch, so every outcome, including codes
                        // with no case and bodies that read as null, still reports the real
                        // status. The Perform* helpers choose their branch from this value alone.
                        resourceResponses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        // Only codes 200, 400, 401, 403, 410 and 500 have their body parsed. For
                        // any other code, the result carries just StatusCode, and callers see it
                        // through PerformDefault or PerformOnFailureResponse.
                        switch (statusCode)
                        {
                            case 200:
                            {
                                var jsonString = response.ReadResponseAsString();
                                // When the body reads as null, the case breaks and the same result
                                // is returned with Response200 left null. PerformIfResponseIs200
                                // then still runs its handler, with a null argument.
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Recordings.AttributeMapDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response200 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 403:
                            {
                                var jsonString = response.ReadResponseAsString();
                                // A null body leaves Response403 null, and PerformIfResponseIs403
                                // passes that null to its handler.
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response403 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 400:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response400 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 401:
                            {
                              // The WWW-Authenticate header is taken before the body is read and
                              // is kept even when the body reads as null.
                              resourceResponses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                              var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response401 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 410:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response410 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 500:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response500 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                        }

                        // This is reached for codes with no case and for listed codes whose body
                        // read as null. Either way, only StatusCode, and for 401 the header, is
                        // filled in.
                        return resourceResponses;
                    }
                }
                , CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default );

            }
            catch (Exception)
            {
                throw;
            }
        
        }

        /// <summary>
        /// Execute the PUT request for the /recordings/{recordingId}/attributes endpoint
        /// </summary>
        /// <param name="requestParameters">
        /// An instance of SetattributesRequestParameters containing all
        /// path, query, and header parameters.
        /// </param>
        /// <param name="request">An instance of AttributeMapDataContract representing information about the attributes to be set.</param>
        /// <returns>Returns a SetattributesResponses instance containing the response information for this endpoint.</returns>
        public Task<SetattributesResponses> Setattributes(SetattributesRequestParameters requestParameters, AttributeMapDataContract request)
        {
            // Both checks run synchronously, before the body is serialized and before any task
            // exists, so the caller gets these exceptions directly rather than from the task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");

            var statusCode = -1;
            try
            {
                var resourceResponses = new SetattributesResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The attribute map is serialized to JSON at this point, so later changes to the
                // request object do not affect the body that is sent.
                var t = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

                // The continuation runs with ExecuteSynchronously on TaskScheduler.Default, so it
                // normally runs on the thread that completed the call and never on the caller's
                // current scheduler. Without the explicit scheduler, ContinueWith would use
                // TaskScheduler.Current.
                return t.ContinueWith(tResult =>
                {
                    // A faulted call is rethrown as its AggregateException, so the returned task
                    // faults with it nested inside another AggregateException. A cancelled call
                    // instead throws when Result is read below.
                    if (tResult.IsFaulted)
                        throw tResult.Exception ?? new Exception(
                            "Unable to execute web service call");

                    // The response is disposed when this block ends, and only values already read
                    // from it are kept on resourceResponses.
                    using (var response = tResult.Result)
                    {
                        // StatusCode is set before the switch, so every outcome, including codes
                        // with no case, still reports the real status for the Perform* helpers.
                        resourceResponses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        // Success here is 204, which has no body to read, so it has no case. A 204
                        // result carries only StatusCode, and the other listed codes get their
                        // error body parsed.
                        switch (statusCode)
                        {

                            case 403:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response403 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 400:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response400 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 401:
                            {
                              // The WWW-Authenticate header is taken before the body is read and
                              // is kept even when the body reads as null.
                              resourceResponses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                              var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response401 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 410:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response410 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 500:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response500 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                        }

                        // This is reached for 204, for codes with no case, and for listed codes
                        // whose body read as null.
                        return resourceResponses;
                    }
                }
                , CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default );

            }
            catch (Exception)
            {
                throw;
            }
        
        }

        /// <summary>
        /// Execute the DELETE request for the /recordings/{recordingId}/attributes endpoint
        /// </summary>
        /// <param name="requestParameters">
        /// An instance of DeleteattributesRequestParameters containing all
        /// path, query, and header parameters.
        /// </param>
        /// <returns>Returns a DeleteattributesResponses instance containing the response information for this endpoint.</returns>
        public Task<DeleteattributesResponses> Deleteattributes(DeleteattributesRequestParameters requestParameters)
        {
            // Argument checks and URI building run before any task exists, so a missing session id
            // or recording id throws to the caller directly and not through the task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            var statusCode = -1;
            try
            {
                var resourceResponses = new DeleteattributesResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var t = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                // The continuation runs with ExecuteSynchronously on TaskScheduler.Default, so it
                // normally runs on the thread that completed the call and never on the caller's
                // current scheduler. Without the explicit scheduler, ContinueWith would use
                // TaskScheduler.Current.
                return t.ContinueWith(tResult =>
                {
                    // A faulted call is rethrown as its AggregateException, so the returned task
                    // faults with it nested inside another AggregateException. A cancelled call
                    // instead throws when Result is read below.
                    if (tResult.IsFaulted)
                        throw tResult.Exception ?? new Exception(
                            "Unable to execute web service call");

                    // The response is disposed when this block ends, and only values already read
                    // from it are kept on resourceResponses.
                    using (var response = tResult.Result)
                    {
                        // StatusCode is set before the switch, so every outcome, including codes
                        // with no case, still reports the real status for the Perform* helpers.
                        resourceResponses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        // Success here is 204, which has no body to read, so it has no case. A 204
                        // result carries only StatusCode, and the other listed codes get their
                        // error body parsed.
                        switch (statusCode)
                        {

                            case 403:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response403 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 400:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response400 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 401:
                            {
                              // The WWW-Authenticate header is taken before the body is read and
                              // is kept even when the body reads as null.
                              resourceResponses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                              var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response401 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 410:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response410 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                            case 500:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var responseDataContract =
                                        PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    resourceResponses.Response500 = responseDataContract;
                                    return resourceResponses;
                                }
                                break;
                            }

                        }

                        // This is reached for 204, for codes with no case, and for listed codes
                        // whose body read as null.
                        return resourceResponses;
                    }
                }
                , CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default );

            }
            catch (Exception)
            {
                throw;
            }
        
        }

        /// <summary>
        /// Defines the endpoint's parameters and handles constructing request elements such as the Uri.
        /// </summary>
        public class GetattributesRequestParameters
        {
            #region PathParameters

            /// <summary>
            /// The recording identifier.
            /// required
            /// </summary>
             public string RecordingId { get; set; }
             
            #endregion PathParameters

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id comes from the session state, not from these parameters. A value
                // that is not a string is treated the same as a missing one, because the "as
                // string" cast turns it into null.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException(
                            "Value for required parameter 'sessionId' was missing or of the wrong type.",
                            "sessionId" );
            
                var recordingId = RecordingId;
                // Only null is rejected. An empty RecordingId passes this check and produces an
                // empty path segment, "/recordings//attributes".
                if (recordingId == null)
                    throw new ArgumentException(
                            "Value for required parameter 'recordingId' was missing or of the wrong type.",
                            "recordingId" );
            
                // Both values are escaped so each stays a single path segment. For example, a
                // recording id "a/b c" becomes "a%2Fb%20c". InvariantCulture keeps the format
                // independent of the thread's culture.
                var uriString = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/recordings/{1}/attributes", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(recordingId));
                // The path is relative, and CreateUri combines it with the query string, which is
                // always empty for this endpoint.
                return webServiceUtility.CreateUri(uriString, GetQueryString());
            }

            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Each header is added only when the session holds a string value for it. A missing or
            /// non-string value means the header is left out rather than sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var t = new Dictionary<string, object>();
                var sessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (sessionParameter != null)
                    t["PELMEDEX-ICWS-CSRF-Token"] = sessionParameter;

                sessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (sessionParameter != null)
                    t["Cookie"] = sessionParameter;

                return t;
            }
        }

        /// <summary>
        /// Contains containing HTTP response information structured in a dynamic way that supports different response codes.
        /// </summary>
        public class GetattributesResponses
        {
            /// <summary>
            /// Gets the HTTP status code for this response. Status code 0 indicates that no response has been received.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// WWW-Authenticate response header
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            // Response 200 Properties
            internal AttributeMapDataContract Response200 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs200(Action<AttributeMapDataContract> handler)
            {
                if (handler == null) return;
                // The handler runs for status 200 even if the body was null, so it can receive
                // null.
                if (StatusCode != HttpStatusCode.OK) return;
                handler(Response200);
              }

            // Response 403 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
              }

            // Response 400 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
              }

            // Response 401 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
              }

            // Response 410 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
              }

            // Response 500 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
              }

            /// <summary>
            /// The success range is 200 through 299. A StatusCode of 0, meaning no response was
            /// received, counts as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Conditionally perform an action if the response indicates success.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Conditionally perform an action if the response indicates failure.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Conditionally perform an action if the response does not match any of the available types.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // The handler runs only for codes this endpoint has no specific handler for. The
                // excluded set is 200, 400, 401, 403, 410 and 500, and it must stay in step with
                // the PerformIfResponseIs* methods.
                if (StatusCode == HttpStatusCode.OK || (int) StatusCode == 200 || StatusCode == HttpStatusCode.Forbidden || (int) StatusCode == 403 || StatusCode == HttpStatusCode.BadRequest || (int) StatusCode == 400 || StatusCode == HttpStatusCode.Unauthorized || (int) StatusCode == 401 || StatusCode == HttpStatusCode.Gone || (int) StatusCode == 410 || StatusCode == HttpStatusCode.InternalServerError || (int) StatusCode == 500)
				    return;
                handler(StatusCode);
            }
         }

        /// <summary>
        /// Defines the endpoint's parameters and handles constructing request elements such as the Uri.
        /// </summary>
        public class SetattributesRequestParameters
        {
            #region PathParameters

            /// <summary>
            /// The recording identifier.
            /// required
            /// </summary>
             public string RecordingId { get; set; }
             
            #endregion PathParameters

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id comes from the session state. A value that is not a string fails
                // the "as string" cast and is rejected like a missing one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException(
                            "Value for required parameter 'sessionId' was missing or of the wrong type.",
                            "sessionId" );
            
                var recordingId = RecordingId;
                // Only null is rejected. An empty RecordingId passes this check and produces an
                // empty path segment.
                if (recordingId == null)
                    throw new ArgumentException(
                            "Value for required parameter 'recordingId' was missing or of the wrong type.",
                            "recordingId" );
            
                // Both values are escaped so each stays a single path segment. For example, "a/b"
                // becomes "a%2Fb".
                var uriString = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/recordings/{1}/attributes", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(recordingId));
                return webServiceUtility.CreateUri(uriString, GetQueryString());
            }

            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Each header is added only when the session holds a string value for it. Otherwise
            /// the header is left out.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var t = new Dictionary<string, object>();
                var sessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (sessionParameter != null)
                    t["PELMEDEX-ICWS-CSRF-Token"] = sessionParameter;

                sessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (sessionParameter != null)
                    t["Cookie"] = sessionParameter;

                return t;
            }
        }

        /// <summary>
        /// Contains containing HTTP response information structured in a dynamic way that supports different response codes.
        /// </summary>
        public class SetattributesResponses
        {
            /// <summary>
            /// Gets the HTTP status code for this response. Status code 0 indicates that no response has been received.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// WWW-Authenticate response header
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            // Response 204 Properties
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                // A 204 carries no payload, so the handler takes no argument.
                if (StatusCode != HttpStatusCode.NoContent) return;
                handler();
              }

            // Response 403 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
              }

            // Response 400 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
              }

            // Response 401 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
              }

            // Response 410 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
              }

            // Response 500 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
              }

            /// <summary>
            /// The success range is 200 through 299. A StatusCode of 0 counts as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Conditionally perform an action if the response indicates success.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Conditionally perform an action if the response indicates failure.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Conditionally perform an action if the response does not match any of the available types.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // The handler runs only for codes other than 204, 400, 401, 403, 410 and 500. This
                // set must stay in step with the PerformIfResponseIs* methods.
                if (StatusCode == HttpStatusCode.NoContent || (int) StatusCode == 204 || StatusCode == HttpStatusCode.Forbidden || (int) StatusCode == 403 || StatusCode == HttpStatusCode.BadRequest || (int) StatusCode == 400 || StatusCode == HttpStatusCode.Unauthorized || (int) StatusCode == 401 || StatusCode == HttpStatusCode.Gone || (int) StatusCode == 410 || StatusCode == HttpStatusCode.InternalServerError || (int) StatusCode == 500)
				    return;
                handler(StatusCode);
            }
         }

        /// <summary>
        /// Defines the endpoint's parameters and handles constructing request elements such as the Uri.
        /// </summary>
        public class DeleteattributesRequestParameters
        {
            #region PathParameters

            /// <summary>
            /// The recording identifier.
            /// required
            /// </summary>
             public string RecordingId { get; set; }
             

            #endregion PathParameters
            #region QueryStringParameters

            /// <summary>
            /// The name of desired attribute
            /// </summary>
             public string AttributeName { get; set; }
             
            #endregion QueryStringParameters

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id comes from the session state. A value that is not a string fails
                // the "as string" cast and is rejected like a missing one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException(
                            "Value for required parameter 'sessionId' was missing or of the wrong type.",
                            "sessionId" );
            
                var recordingId = RecordingId;
                // Only null is rejected. An empty RecordingId passes this check and produces an
                // empty path segment.
                if (recordingId == null)
                    throw new ArgumentException(
                            "Value for required parameter 'recordingId' was missing or of the wrong type.",
                            "recordingId" );
            
                // Both values are escaped so each stays a single path segment. For example, "a/b"
                // becomes "a%2Fb".
                var uriString = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/recordings/{1}/attributes", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(recordingId));
                return webServiceUtility.CreateUri(uriString, GetQueryString());
            }

            /// <summary>
            /// Each parameter is appended with a leading '&amp;', and the first character is
            /// removed at the end. For example, AttributeName "x y" gives
            /// "&amp;attributeName=x%20y", which becomes "attributeName=x%20y".
            /// </summary>
            private string GetQueryString()
            {
                var sb = new global::System.Text.StringBuilder();
                // A null AttributeName adds nothing, so the query is empty. An empty string is
                // still sent, as "attributeName=".
                if (AttributeName != null)
                    sb.AppendFormat("&attributeName={0}", Uri.EscapeDataString(AttributeName));
                return sb.Length > 0 ? sb.ToString().Substring(1) : String.Empty;
            }

            /// <summary>
            /// Each header is added only when the session holds a string value for it. Otherwise
            /// the header is left out.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var t = new Dictionary<string, object>();
                var sessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (sessionParameter != null)
                    t["PELMEDEX-ICWS-CSRF-Token"] = sessionParameter;

                sessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (sessionParameter != null)
                    t["Cookie"] = sessionParameter;

                return t;
            }
        }

        /// <summary>
        /// Contains containing HTTP response information structured in a dynamic way that supports different response codes.
        /// </summary>
        public class DeleteattributesResponses
        {
            /// <summary>
            /// Gets the HTTP status code for this response. Status code 0 indicates that no response has been received.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// WWW-Authenticate response header
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            // Response 204 Properties
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                // A 204 carries no payload, so the handler takes no argument.
                if (StatusCode != HttpStatusCode.NoContent) return;
                handler();
              }

            // Response 403 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
              }

            // Response 400 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
              }

            // Response 401 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
              }

            // Response 410 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
              }

            // Response 500 Properties
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Conditionally perform an action if the current response is the specified type.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
              }

            /// <summary>
            /// The success range is 200 through 299. A StatusCode of 0 counts as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Conditionally perform an action if the response indicates success.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Conditionally perform an action if the response indicates failure.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Conditionally perform an action if the response does not match any of the available types.
            /// </summary>
            /// <param name="handler">The action that will be invoked with a matching response object.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // The handler runs only for codes other than 204, 400, 401, 403, 410 and 500. This
                // set must stay in step with the PerformIfResponseIs* methods.
                if (StatusCode == HttpStatusCode.NoContent || (int) StatusCode == 204 || StatusCode == HttpStatusCode.Forbidden || (int) StatusCode == 403 || StatusCode == HttpStatusCode.BadRequest || (int) StatusCode == 400 || StatusCode == HttpStatusCode.Unauthorized || (int) StatusCode == 401 || StatusCode == HttpStatusCode.Gone || (int) StatusCode == 410 || StatusCode == HttpStatusCode.InternalServerError || (int) StatusCode == 500)
				    return;
                handler(StatusCode);
            }
         }

    }
}
