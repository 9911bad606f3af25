/*
 * Wraps four HTTP calls on one session-scoped social-media path, one per verb: GET reads the
 * configuration, POST authenticates, PUT updates it and DELETE removes it. Each public method
 * takes a request-parameters object. That object builds the URI from the session's sessionId and
 * collects headers from session values through the injected IWebServiceUtility. The method then
 * starts CallAsync and attaches a continuation. The continuation records the status code, parses a
 * body for the codes its switch lists, stores it in the matching slot of a responses object and
 * disposes the raw response. Callers then branch on the outcome through that object's PerformIf
 * and PerformOn handlers, which read only its StatusCode and stored bodies.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia
{
    /// <summary>
    /// Web Server methods.
    /// </summary>
    public class SocialMediaResource : IResource
    {
        /// <summary>
        /// One utility instance serves all four calls. It is passed into every request-parameters
        /// object and supplies session values, URI creation and the network call itself.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        public SocialMediaResource(IWebServiceUtility webServiceUtility)
        {
            // Kept for the lifetime of the resource. No call replaces it, so all requests made
            // through one resource share the same session state.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Get Social Media configuration
        /// </summary>
        public Task<GetSocialMediaConfigurationResponses> GetSocialMediaConfiguration(GetSocialMediaConfigurationRequestParameters requestParameters)
        {
            // Thrown synchronously, before any task exists. Callers see it at the call site, not
            // when awaiting the returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            // Holds the integer form of the status code so the switch can match on plain numbers.
            // It is assigned inside the continuation after the call completes.
            int statusCode = -1;
            // The try covers only the synchronous setup: building the URI, gathering headers and
            // starting the call. An exception there leaves this method directly, for example the
            // ArgumentException from GetUri when the session has no string sessionId. Failures of
            // the call itself travel inside the returned task instead.
            try
            {
                // Created before the call and captured by the continuation. The continuation fills
                // and returns this same instance on every path.
                var responses = new GetSocialMediaConfigurationResponses();

                // The URI is built before the headers and before the network call. A missing
                // sessionId therefore stops everything before any request is sent.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, Object> headerValues = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET sends a null body. The header dictionary may be empty if the session holds
                // neither a CSRF token nor a cookie string.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headerValues);
                // The continuation uses ExecuteSynchronously on the default scheduler with no
                // cancellation token. It normally runs on whichever thread completes the call, and
                // the returned task always reflects the outcome of the inner call.
                return task.ContinueWith<GetSocialMediaConfigurationResponses>(t =>
                {
                    // A faulted call rethrows its AggregateException, which makes the returned
                    // task faulted too. The fallback exception is used only if Exception is null.
                    if (t.IsFaulted) throw (t.Exception ?? new Exception("Unable to execute web service call"));

                    // Reading Result on a canceled inner task throws. A canceled call therefore
                    // also ends the returned task with an exception rather than with a responses
                    // object.
                    IWebServiceResponse response = t.Result;
                    // The response is disposed when this block ends. All body reads and header
                    // reads must stay inside it, before the responses object is handed back.
                    using (response)
                    {
                        // StatusCode is recorded before the switch. A code that no case handles,
                        // such as 302, still reaches the caller's PerformDefault and
                        // PerformOnFailureResponse handlers, just with every body slot empty.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Example: a 404 with a JSON error body enters the 404 case, fills
                        // Response404 and returns at once. A 418 matches no case, so no body is
                        // read and control reaches the final return with only StatusCode set.
                        switch (statusCode){
                            // 200 is the only code whose body becomes a configuration contract.
                            // Every other listed code is parsed as an error contract.
                            case 200:
                                var response200 = response.ReadResponseAsString();
                                // A null body breaks out of the switch and leaves Response200
                                // null, while StatusCode stays 200. PerformIfResponseIs200 would
                                // then call its handler with null.
                                if (response200 != null)
                                {
                                    var data = SocialMediaConfigurationResponseDataContract.CreateFromJson(response200);
                                    responses.Response200 = data;
                                    return responses;
                                }
                                break;
                            case 403:
                                var response403 = response.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    // All listed error codes share the same parse step. The only
                                    // difference between them is which slot the parsed error
                                    // contract lands in.
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = data;
                                    return responses;
                                }
                                break;
                            case 404:
                                var response404 = response.ReadResponseAsString();
                                if (response404 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
                                    responses.Response404 = data;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400 = response.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = data;
                                    return responses;
                                }
                                break;
                            case 401:
                                // Only the 401 case captures WWW-Authenticate. It reads the header
                                // before the body, so the header value is kept even when the body
                                // turns out to be null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401 = response.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = data;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410 = response.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = data;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500 = response.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = data;
                                    return responses;
                                }
                                break;
                        }
                    }
                    // Reached for codes the switch does not list and for listed codes whose body
                    // was null. The object then carries StatusCode, plus WWW_Authenticate in the
                    // 401 case.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception e)
            {
                // The bare throw rethrows the same exception with its original stack trace, so
                // callers see the failure exactly as the setup step raised it.
                throw;
            }
        }

        /// <summary>
        /// Authenticate this Interaction Center and Social Media processor.
        /// </summary>
        public Task<AuthenticateSocialMediaProcessorResponses> AuthenticateSocialMediaProcessor(AuthenticateSocialMediaProcessorRequestParameters requestParameters, SocialMediaConfigurationRequestDataContract request)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            // Both arguments are checked before any session lookup, so a null body fails without
            // touching the URI or headers.
            if (request == null) throw new ArgumentNullException("request");

            int statusCode = -1;
            try
            {
                var responses = new AuthenticateSocialMediaProcessorResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, Object> headerValues = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // POST targets the same path as GET. The request is serialized to JSON before the
                // call starts, so a serialization failure surfaces synchronously through the try
                // block.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerValues);
                return task.ContinueWith<AuthenticateSocialMediaProcessorResponses>(t =>
                {
                    if (t.IsFaulted) throw (t.Exception ?? new Exception("Unable to execute web service call"));

                    IWebServiceResponse response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode){
                            // This call treats 201 Created as its success case, not 200. A 200
                            // reply matches no case here and leaves every body slot empty. The
                            // switch has no 404 case either.
                            case 201:
                                var response201 = response.ReadResponseAsString();
                                if (response201 != null)
                                {
                                    // The 201 body is parsed into the same configuration contract
                                    // type that GET returns for 200.
                                    var data = SocialMediaConfigurationResponseDataContract.CreateFromJson(response201);
                                    responses.Response201 = data;
                                    return responses;
                                }
                                break;
                            case 403:
                                var response403 = response.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = data;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400 = response.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = data;
                                    return responses;
                                }
                                break;
                            case 401:
                                // As in the other calls, the challenge header is taken before the
                                // body so it survives a null body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401 = response.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = data;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410 = response.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = data;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500 = response.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = data;
                                    return responses;
                                }
                                break;
                        }
                    }
                    // Unlisted codes, including 200 and 404 for this call, end here with only
                    // StatusCode filled in.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Update Social Media Configuration.
        /// </summary>
        public Task<UpdateSocialMediaConfigurationResponses> UpdateSocialMediaConfiguration(UpdateSocialMediaConfigurationRequestParameters requestParameters, SocialMediaConfigurationRequestDataContract request)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");

            int statusCode = -1;
            try
            {
                var responses = new UpdateSocialMediaConfigurationResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, Object> headerValues = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // PUT uses the same path with the serialized request as its body. Unlike POST, it
                // expects 200 on success and also handles 404.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerValues);
                return task.ContinueWith<UpdateSocialMediaConfigurationResponses>(t =>
                {
                    if (t.IsFaulted) throw (t.Exception ?? new Exception("Unable to execute web service call"));

                    IWebServiceResponse response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode){
                            // The success body is parsed as a configuration contract, the same
                            // type the GET and POST calls produce.
                            case 200:
                                var response200 = response.ReadResponseAsString();
                                if (response200 != null)
                                {
                                    var data = SocialMediaConfigurationResponseDataContract.CreateFromJson(response200);
                                    responses.Response200 = data;
                                    return responses;
                                }
                                break;
                            case 403:
                                var response403 = response.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = data;
                                    return responses;
                                }
                                break;
                            case 404:
                                var response404 = response.ReadResponseAsString();
                                if (response404 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
                                    responses.Response404 = data;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400 = response.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = data;
                                    return responses;
                                }
                                break;
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401 = response.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = data;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410 = response.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = data;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500 = response.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = data;
                                    return responses;
                                }
                                break;
                        }
                    }
                    // Reached for unlisted codes such as 201 or 204, or for a listed code with a
                    // null body.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Delete Social Media configuration
        /// </summary>
        public Task<DeleteSocialMediaConfigurationResponses> DeleteSocialMediaConfiguration(DeleteSocialMediaConfigurationRequestParameters requestParameters)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            int statusCode = -1;
            try
            {
                var responses = new DeleteSocialMediaConfigurationResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, Object> headerValues = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE sends a null body and, like GET, needs only the request parameters.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerValues);
                return task.ContinueWith<DeleteSocialMediaConfigurationResponses>(t =>
                {
                    if (t.IsFaulted) throw (t.Exception ?? new Exception("Unable to execute web service call"));

                    IWebServiceResponse response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // No success case is listed. A 204 reply reads no body and comes back with
                        // only StatusCode set, which is all that PerformIfResponseIs204 checks.
                        switch (statusCode){
                            case 403:
                                var response403 = response.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = data;
                                    return responses;
                                }
                                break;
                            case 404:
                                var response404 = response.ReadResponseAsString();
                                if (response404 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
                                    responses.Response404 = data;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400 = response.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = data;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The 401 case again stores the challenge header before reading
                                // the body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401 = response.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = data;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410 = response.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = data;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500 = response.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = data;
                                    return responses;
                                }
                                break;
                        }
                    }
                    // Covers 204, any other unlisted code, and listed codes whose body was null.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Supplies the URI and headers for the GET call. It has no fields, so every input comes
        /// from the session parameters that the utility exposes.
        /// </summary>
        public class GetSocialMediaConfigurationRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-cast makes a value of any other type count as missing, just like an
                // absent key. Both cases lead to the ArgumentException below.
                String sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // Example: a sessionId of "a b/c" escapes to "a%20b%2Fc", giving
                // "/icws/a%20b%2Fc/social-media". Escaping stops a slash in the id from adding a
                // path segment, and InvariantCulture keeps the format independent of the current
                // culture.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private String GetQueryString()
            {
                // This endpoint takes no query parameters, so CreateUri always receives an empty
                // query.
                return String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary is built on each call, so headers from one request are never
                // shared with another.
                IDictionary<string, object> headers = new Dictionary<string, object>();
                var headerParam_1 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                // Each header is added only when its session value is a string. The result may
                // hold neither, one or both of the two entries.
                if (headerParam_1 != null) headers["PELMEDEX-ICWS-CSRF-Token"] = headerParam_1;
                var headerParam_2 = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (headerParam_2 != null) headers["Cookie"] = headerParam_2;
                return headers;
            }
        }

        /// <summary>
        /// Holds the GET result: the status code plus at most one filled body slot, chosen by that
        /// code. The body properties are internal, so callers read results only through the handler
        /// methods below.
        /// </summary>
        public class GetSocialMediaConfigurationResponses
        {
            /// <summary>
            /// Set only when the reply was 401. It stays null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Returns a config object
            /// </summary>
            internal SocialMediaConfigurationResponseDataContract Response200 { get; set; }

            /// <summary>
            /// The handler receives Response200 when the status is 200, even if that slot is null
            /// because the reply had no body.
            /// </summary>
            public void PerformIfResponseIs200(Action<SocialMediaConfigurationResponseDataContract> handler)
            {
                if (handler == null) return;
                // The decision rests on StatusCode alone, not on whether Response200 was filled.
                if(StatusCode != HttpStatusCode.OK) return;
                handler(Response200);
            }

            /// <summary>
            /// The user does not have permission to use Social Media.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                // Each error handler follows the same rule: a null handler or a different status
                // means nothing runs.
                if(StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            /// <summary>
            /// Social Media commandTest is not enabled.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.NotFound) return;
                handler(Response404);
            }

            /// <summary>
            /// The input was invalid (e.g. no sessionId provided).
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            /// <summary>
            /// The session was unauthorized.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.Unauthorized) return;
                // A 401 handler receives only the error body. The challenge header is read
                // separately through WWW_Authenticate.
                handler(Response401);
            }

            /// <summary>
            /// Session no longer exists.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Unhandled server error.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// Checks if the http status code is in the success range.
            /// </summary>
            private bool IsSuccessStatusCode (HttpStatusCode statusCode) {
                var code = (int)statusCode;
                // Example: 204 gives true, while 199 and 300 give false. Any value in the 2xx
                // range counts, not only the codes handled above.
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Executes the action handler specified if the status code is in the success range.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                // Passes for every 2xx code, including ones without a dedicated handler such as
                // 202. This can run alongside PerformIfResponseIs200 for the same 200 reply.
                if (IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Executes the action handler specified if the status code is NOT in the success range.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                // Runs for every code outside 2xx, including listed errors such as 403, so it can
                // fire together with the matching PerformIfResponseIs handler.
                if (!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Executes the action handler specified if the status code is not defined by OpenAPI.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                // Example: a 202 is not in this list, so the handler runs, while a 200 returns
                // early. The list mirrors the codes that have a PerformIfResponseIs handler here,
                // so adding one means extending this check too.
                if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError) return;
                    handler(StatusCode);
            }

            /// <summary>
            /// Holds 0 until the resource sets it from the reply, and every handler tests against
            /// it. The public setter lets any caller overwrite it.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Builds the same sessionId path as the GET parameters. The POST therefore reaches the
        /// same endpoint, and the verb selects the operation.
        /// </summary>
        public class AuthenticateSocialMediaProcessorRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                String sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                // A missing or non-string sessionId fails here, before the POST body is ever sent.
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private String GetQueryString()
            {
                return String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Built fresh per call, with the CSRF token and cookie added only when present as
                // strings.
                IDictionary<string, object> headers = new Dictionary<string, object>();
                var headerParam_1 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (headerParam_1 != null) headers["PELMEDEX-ICWS-CSRF-Token"] = headerParam_1;
                var headerParam_2 = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (headerParam_2 != null) headers["Cookie"] = headerParam_2;
                return headers;
            }
        }

        /// <summary>
        /// Holds the POST result. Success is 201, which is the only code carrying a configuration
        /// body here.
        /// </summary>
        public class AuthenticateSocialMediaProcessorResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Returns the social media configuration.
            /// </summary>
            internal SocialMediaConfigurationResponseDataContract Response201 { get; set; }

            /// <summary>
            /// Called only for 201. A null Response201 is passed through when the created reply had
            /// no body.
            /// </summary>
            public void PerformIfResponseIs201(Action<SocialMediaConfigurationResponseDataContract> handler)
            {
                if (handler == null) return;
                // A 200 reply does not trigger this handler, because the check is for Created
                // only.
                if(StatusCode != HttpStatusCode.Created) return;
                handler(Response201);
            }

            /// <summary>
            /// The user does not have permission to use social media.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            /// <summary>
            /// The input was invalid (e.g. no sessionId provided).
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            /// <summary>
            /// The session was unauthorized.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.Unauthorized) return;
                // Mirrors the other 401 handlers. The challenge header is read through
                // WWW_Authenticate.
                handler(Response401);
            }

            /// <summary>
            /// Session no longer exists.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Unhandled server error.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// Checks if the http status code is in the success range.
            /// </summary>
            private bool IsSuccessStatusCode (HttpStatusCode statusCode) {
                var code = (int)statusCode;
                // Same range test as the other response classes: only 200 to 299 counts as
                // success.
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Executes the action handler specified if the status code is in the success range.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                // A 201 passes here and also triggers PerformIfResponseIs201, so both handlers may
                // run for one reply.
                if (IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Executes the action handler specified if the status code is NOT in the success range.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Executes the action handler specified if the status code is not defined by OpenAPI.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                // Neither 200 nor 404 is in this list, so PerformDefault runs for them on this
                // call. The GET and PUT results treat both of those codes as handled.
                if(StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError) return;
                    handler(StatusCode);
            }

            /// <summary>
            /// Set once by the resource before the task completes. All handlers depend on it.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Same path and headers as the other calls. The PUT verb set by the resource is what makes
        /// this an update.
        /// </summary>
        public class UpdateSocialMediaConfigurationRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                String sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                // Checked before the serialized request leaves, so an update without a session
                // never reaches the network.
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private String GetQueryString()
            {
                return String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // The headers carry the session's CSRF token and cookie when they are stored as
                // strings, and are skipped otherwise.
                IDictionary<string, object> headers = new Dictionary<string, object>();
                var headerParam_1 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (headerParam_1 != null) headers["PELMEDEX-ICWS-CSRF-Token"] = headerParam_1;
                var headerParam_2 = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (headerParam_2 != null) headers["Cookie"] = headerParam_2;
                return headers;
            }
        }

        /// <summary>
        /// Holds the PUT result. Its handled codes match the GET result, with 200 carrying the
        /// updated configuration.
        /// </summary>
        public class UpdateSocialMediaConfigurationResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Returns a config object.
            /// </summary>
            internal SocialMediaConfigurationResponseDataContract Response200 { get; set; }

            public void PerformIfResponseIs200(Action<SocialMediaConfigurationResponseDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.OK) return;
                // A 200 with no body still calls the handler, passing a null configuration.
                handler(Response200);
            }

            /// <summary>
            /// The user does not have permission to use Social Media.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            /// <summary>
            /// Social Media commandTest is not enabled.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.NotFound) return;
                // Runs only for 404. The PUT switch parses that body into Response404.
                handler(Response404);
            }

            /// <summary>
            /// The input was invalid (e.g. no sessionId provided).
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            /// <summary>
            /// The session was unauthorized.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            /// <summary>
            /// Session no longer exists.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Unhandled server error.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// Checks if the http status code is in the success range.
            /// </summary>
            private bool IsSuccessStatusCode (HttpStatusCode statusCode) {
                var code = (int)statusCode;
                // Example: a 200 update reply gives true, and a 404 gives false.
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Executes the action handler specified if the status code is in the success range.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Executes the action handler specified if the status code is NOT in the success range.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Executes the action handler specified if the status code is not defined by OpenAPI.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                // Same list as the GET result. Unlisted codes such as 201 or 204 reach the
                // handler.
                if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError) return;
                    handler(StatusCode);
            }

            /// <summary>
            /// Recorded from the reply before any body parsing, so it is valid even when no slot
            /// was filled.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Builds the same session-scoped path as the other three calls. DELETE is chosen by the
        /// resource method, not here.
        /// </summary>
        public class DeleteSocialMediaConfigurationRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                String sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                // The same missing-sessionId rule as for the other calls stops the delete before
                // it is sent.
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private String GetQueryString()
            {
                return String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // An empty dictionary is returned when the session has no string CSRF token or
                // cookie.
                IDictionary<string, object> headers = new Dictionary<string, object>();
                var headerParam_1 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (headerParam_1 != null) headers["PELMEDEX-ICWS-CSRF-Token"] = headerParam_1;
                var headerParam_2 = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (headerParam_2 != null) headers["Cookie"] = headerParam_2;
                return headers;
            }
        }

        /// <summary>
        /// Holds the DELETE result. No success body slot exists, since the switch reads no body for
        /// 204.
        /// </summary>
        public class DeleteSocialMediaConfigurationResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Takes no argument because the 204 reply has no parsed body to pass. Only the status
            /// is compared.
            /// </summary>
            public void PerformIfResponseIs204(Action handler) {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.NoContent) return;
                handler();
            }

            /// <summary>
            /// The user does not have permission to use Social Media.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.Forbidden) return;
                // Like the other error handlers, this passes the stored error contract, which is
                // null if the 403 reply had no body.
                handler(Response403);
            }

            /// <summary>
            /// Social Media commandTest is not enabled.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.NotFound) return;
                handler(Response404);
            }

            /// <summary>
            /// The input was invalid (e.g. no sessionId provided).
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            /// <summary>
            /// The session was unauthorized.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            /// <summary>
            /// Session no longer exists.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Unhandled server error.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if(StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// Checks if the http status code is in the success range.
            /// </summary>
            private bool IsSuccessStatusCode (HttpStatusCode statusCode) {
                var code = (int)statusCode;
                // Example: 204 gives true, so PerformOnSuccessResponse fires for a successful
                // delete.
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Executes the action handler specified if the status code is in the success range.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) {
                    // Runs for 204 and for any other 2xx, such as a 200 that this call has no
                    // dedicated handler for.
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Executes the action handler specified if the status code is NOT in the success range.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Executes the action handler specified if the status code is not defined by OpenAPI.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                // 204 counts as handled here, so a normal delete skips this handler. A 200 reply
                // falls through to it.
                if(StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError) return;
                    handler(StatusCode);
            }

            /// <summary>
            /// Written by the resource once per call and read by every handler above.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
