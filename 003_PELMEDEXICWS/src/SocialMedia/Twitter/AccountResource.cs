/*
 * Wraps four HTTP calls on a Twitter account resource: POST to authorize, GET to read, PUT to
 * update and DELETE to remove. Each call follows the same path. The matching request-parameters
 * class builds the URI from the session's sessionId (plus a required AccountId for all but
 * authorize) and collects the CSRF token and cookie headers. The call is then sent through the
 * injected IWebServiceUtility, and a continuation stores the HTTP status, parses the body into a
 * success or error contract for the codes that operation lists, and disposes the response. Callers
 * then branch with the PerformIfResponseIsNNN, success, failure and default methods, each of which
 * tests the stored StatusCode when it is invoked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia.Twitter
{
    /// <summary>
    /// <para>Calls to manage Twitter accounts.</para></summary>
    public class AccountResource : IResource
    {
        /// <summary>
        /// The one dependency shared by every operation here. It supplies session values to the
        /// request-parameter classes, builds URIs and sends requests. The constructor accepts a
        /// null utility, and the first call made through it then fails.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Keeps only the utility. Session values are read through it each time an operation runs,
        /// not at construction, so a sessionId, token or cookie stored later is still picked up.
        /// </summary>
        public AccountResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// <para>Authorizes an Interaction Center Twitter account for use in Interaction Center:</para></summary>
        /// <param name="requestParameters">
        /// <para>Request parameters are optional input object which contains the optional input parameters to AuthorizeTwitterAccount, defined as query parameters and header parameters.</para></param>
        /// <param name="request">
        /// <para>Authorizes an existing Twitter account record for use in Interaction Center.</para></param>
        /// <returns>
        /// <para>AuthorizeTwitterAccount command has two outputs:</para></returns>
        public Task<AuthorizeTwitterAccountResponses> AuthorizeTwitterAccount(AuthorizeTwitterAccountRequestParameters requestParameters, TwitterAccountRequestDataContract request)
        {
            // Both arguments are checked before any work. A missing one throws synchronously from
            // this method instead of faulting the returned task, and nothing is sent.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Created before sending and captured by the continuation, which fills in StatusCode
            // and at most one ResponseNNN property. A new instance is made per call, so two
            // concurrent calls never share a result object.
            AuthorizeTwitterAccountResponses responses = new AuthorizeTwitterAccountResponses();

            // GetUri throws ArgumentException when the session lacks a string sessionId. Because
            // this runs before CallAsync, that error also escapes synchronously and no request
            // goes out.
            Uri uri = requestParameters.GetUri(_WebServiceUtility);
            // Only the CSRF token and cookie found in the session are sent. Either may be absent
            // without any error at this point.
            IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // The request contract is serialized to JSON here, on the caller's thread, and sent
            // with POST. The GET and DELETE operations pass null as the body instead.
            Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
            // The continuation has no cancellation token, runs synchronously on the thread that
            // completes the call when it can, and is pinned to the default scheduler so a
            // scheduler current in the caller's context is not used. Whatever it returns or throws
            // becomes the outcome of the task handed back.
            return task.ContinueWith((t) =>
                    {
                        // A faulted call is rethrown from inside the continuation, so the returned
                        // task faults as well. The rethrown AggregateException is wrapped again by
                        // that task, so callers find the transport error one level deeper than
                        // usual.
                        if (t.IsFaulted)
                        {
                            // The fallback message is used only if a faulted task reports no
                            // exception object.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        // Reached only when the call did not fault. If the call was canceled,
                        // reading Result throws an AggregateException holding a
                        // TaskCanceledException, which faults the returned task. The finally below
                        // is not entered then, since no response was obtained.
                        IWebServiceResponse response = t.Result;
                        int statusCode = -1;
                        try
                        {
                            // StatusCode is stored before anything else, so the Perform methods
                            // can route even when no body is parsed. Example: a 302 stores
                            // Redirect, takes the default branch, and afterwards only
                            // PerformDefault and PerformOnFailureResponse fire for it.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;

                            // Each listed code reads the body as text and parses it with the
                            // contract that code promises. A null body skips parsing and breaks
                            // out to the final return, leaving that ResponseNNN null, so the
                            // matching PerformIfResponseIsNNN handler is later invoked with null.
                            switch (statusCode)
                            {
                                // Authorize reports success as 201 Created, not 200. A 200 here
                                // takes the default branch and is not parsed, though
                                // PerformOnSuccessResponse still fires for it because it is in the
                                // 2xx range.
                                case 201:
                                    var data201 = response.ReadResponseAsString();
                                    if (data201 != null)
                                    {
                                        var output = TwitterAccountResponseDataContract.CreateFromJson(data201);
                                        responses.Response201 = output;
                                        return responses;
                                    }
                                    break;
                                // Every error code below parses into ErrorDataContract. The case
                                // order has no effect on the result, since a switch matches on
                                // value.
                                case 403:
                                    var data403 = response.ReadResponseAsString();
                                    if (data403 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data403);
                                        responses.Response403 = output;
                                        return responses;
                                    }
                                    break;
                                case 400:
                                    var data400 = response.ReadResponseAsString();
                                    if (data400 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data400);
                                        responses.Response400 = output;
                                        return responses;
                                    }
                                    break;
                                // The WWW-Authenticate header is copied before the body is read,
                                // so a 401 with an empty body still carries it. This is the only
                                // branch that sets the header on the result.
                                case 401:
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var data401 = response.ReadResponseAsString();
                                    if (data401 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data401);
                                        responses.Response401 = output;
                                        return responses;
                                    }
                                    break;
                                case 410:
                                    var data410 = response.ReadResponseAsString();
                                    if (data410 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data410);
                                        responses.Response410 = output;
                                        return responses;
                                    }
                                    break;
                                case 500:
                                    var data500 = response.ReadResponseAsString();
                                    if (data500 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data500);
                                        responses.Response500 = output;
                                        return responses;
                                    }
                                    break;
                                // A code with no case here, such as 404 for this operation, keeps
                                // only StatusCode. PerformDefault and the success or failure
                                // handlers are the only way callers can reach it.
                                default:
                                    break;
                            }
                            // The same object is returned whether or not a body was parsed, so
                            // callers always receive a non-null result when the call itself
                            // succeeded.
                            return responses;
                        }
                        finally
                        {
                            // The response is released on every exit from the try. If
                            // CreateFromJson throws on malformed JSON, the response is disposed
                            // first and the exception then faults the returned task.
                            response.Dispose();
                        }
                },
            CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>
        /// <para>This command gets Twitter account settings. Privileges needed to perform API calls:.</para><ul><li>Access Social Media</li></ul><para>Only authenticated users can call the command.</para></summary>
        /// <param name="requestParameters">
        /// <para>Request parameters are optional input object which contains the query and header parameters for GetTwitterAccount.</para></param>
        /// <returns>
        /// <para>GetTwitterAccount command has multiple outputs.</para></returns>
        public Task<GetTwitterAccountResponses> GetTwitterAccount(GetTwitterAccountRequestParameters requestParameters)
        {
            // Only the parameters object is required. Its AccountId must also be set, or GetUri
            // throws before any request is sent.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            GetTwitterAccountResponses responses = new GetTwitterAccountResponses();

            Uri uri = requestParameters.GetUri(_WebServiceUtility);
            IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // GET sends no body, so null is passed where authorize and update pass serialized
            // JSON.
            Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
            // Follows the same continuation rules as the authorize call. Only the success code
            // (200 instead of 201) and the extra 404 case differ.
            return task.ContinueWith((t) =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        IWebServiceResponse response = t.Result;
                        int statusCode = -1;
                        try
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;

                            switch (statusCode)
                            {
                                // Success here is 200 OK, and the parsed account contract lands in
                                // Response200.
                                case 200:
                                    var data200 = response.ReadResponseAsString();
                                    if (data200 != null)
                                    {
                                        var output = TwitterAccountResponseDataContract.CreateFromJson(data200);
                                        responses.Response200 = output;
                                        return responses;
                                    }
                                    break;
                                case 403:
                                    var data403 = response.ReadResponseAsString();
                                    if (data403 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data403);
                                        responses.Response403 = output;
                                        return responses;
                                    }
                                    break;
                                // Unlike authorize, a 404 is an expected outcome for this lookup.
                                // It is parsed into ErrorDataContract when it has a body.
                                case 404:
                                    var data404 = response.ReadResponseAsString();
                                    if (data404 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data404);
                                        responses.Response404 = output;
                                        return responses;
                                    }
                                    break;
                                case 400:
                                    var data400 = response.ReadResponseAsString();
                                    if (data400 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data400);
                                        responses.Response400 = output;
                                        return responses;
                                    }
                                    break;
                                // As in authorize, the challenge header is captured ahead of the
                                // body so it survives a missing body.
                                case 401:
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var data401 = response.ReadResponseAsString();
                                    if (data401 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data401);
                                        responses.Response401 = output;
                                        return responses;
                                    }
                                    break;
                                case 410:
                                    var data410 = response.ReadResponseAsString();
                                    if (data410 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data410);
                                        responses.Response410 = output;
                                        return responses;
                                    }
                                    break;
                                case 500:
                                    var data500 = response.ReadResponseAsString();
                                    if (data500 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data500);
                                        responses.Response500 = output;
                                        return responses;
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // Reached by the default case, by listed codes whose body was null,
                            // and by every case that breaks instead of returning.
                            return responses;
                        }
                        finally
                        {
                            // Runs even when parsing throws, so the response is never left open by
                            // this continuation.
                            response.Dispose();
                        }
                },
            CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>
        /// <para>This command updates Twitter account settings. Privileges needed to perform API calls:.</para><ul><li>Access Social Media</li></ul><para>Only authenticated users can call the command.</para></summary>
        /// <param name="requestParameters">
        /// <para>Request parameters are optional input object which contains the optional input parameters to UpdateTwitterAccount, defined as query parameters and header parameters.</para></param>
        /// <param name="request">
        /// <para>Request to create / update an existing Twitter account record.</para></param>
        /// <returns>
        /// <para>UpdateTwitterAccount command has two outputs:</para></returns>
        public Task<UpdateTwitterAccountResponses> UpdateTwitterAccount(UpdateTwitterAccountRequestParameters requestParameters, TwitterAccountRequestDataContract request)
        {
            // Both the parameters and the request body must be non-null. Each check throws before
            // any URI is built.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            UpdateTwitterAccountResponses responses = new UpdateTwitterAccountResponses();

            Uri uri = requestParameters.GetUri(_WebServiceUtility);
            IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // PUT with the serialized request, sent to a URI that ends in the escaped AccountId.
            // Both the body and the id must be present for the call to be made.
            Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
            return task.ContinueWith((t) =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        IWebServiceResponse response = t.Result;
                        int statusCode = -1;
                        try
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;

                            switch (statusCode)
                            {
                                // Update reports success as 200 with the updated account contract,
                                // not as 201 or 204.
                                case 200:
                                    var data200 = response.ReadResponseAsString();
                                    if (data200 != null)
                                    {
                                        var output = TwitterAccountResponseDataContract.CreateFromJson(data200);
                                        responses.Response200 = output;
                                        return responses;
                                    }
                                    break;
                                case 403:
                                    var data403 = response.ReadResponseAsString();
                                    if (data403 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data403);
                                        responses.Response403 = output;
                                        return responses;
                                    }
                                    break;
                                case 404:
                                    var data404 = response.ReadResponseAsString();
                                    if (data404 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data404);
                                        responses.Response404 = output;
                                        return responses;
                                    }
                                    break;
                                case 400:
                                    var data400 = response.ReadResponseAsString();
                                    if (data400 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data400);
                                        responses.Response400 = output;
                                        return responses;
                                    }
                                    break;
                                case 401:
                                    // The WWW-Authenticate value is set only on this path. For
                                    // every other status it stays at its default of null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var data401 = response.ReadResponseAsString();
                                    if (data401 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data401);
                                        responses.Response401 = output;
                                        return responses;
                                    }
                                    break;
                                case 410:
                                    var data410 = response.ReadResponseAsString();
                                    if (data410 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data410);
                                        responses.Response410 = output;
                                        return responses;
                                    }
                                    break;
                                case 500:
                                    var data500 = response.ReadResponseAsString();
                                    if (data500 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data500);
                                        responses.Response500 = output;
                                        return responses;
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // A response whose code has no case returns here with only StatusCode
                            // filled.
                            return responses;
                        }
                        finally
                        {
                            response.Dispose();
                        }
                },
            CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>
        /// <para>This command deletes a Twitter account. Privileges needed to perform API calls:.</para><ul><li>Access Social Media</li></ul><para>Only authenticated users can call the command.</para></summary>
        /// <param name="requestParameters">
        /// <para>Request parameters are optional input object which contains the query and header parameters for DeleteTwitterAccount.</para></param>
        /// <returns>
        /// <para>DeleteTwitterAccount command has one output.</para></returns>
        public Task<DeleteTwitterAccountResponses> DeleteTwitterAccount(DeleteTwitterAccountRequestParameters requestParameters)
        {
            // Delete needs no request body, only the parameters that carry AccountId.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            DeleteTwitterAccountResponses responses = new DeleteTwitterAccountResponses();

            Uri uri = requestParameters.GetUri(_WebServiceUtility);
            IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // DELETE carries no body, so null is passed in place of JSON.
            Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
            return task.ContinueWith((t) =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        IWebServiceResponse response = t.Result;
                        int statusCode = -1;
                        try
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;

                            // No case handles 204. It has no body to parse, so it falls to default
                            // with only StatusCode set, and PerformIfResponseIs204 takes no
                            // argument for that reason.
                            switch (statusCode)
                            {
                                case 403:
                                    var data403 = response.ReadResponseAsString();
                                    if (data403 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data403);
                                        responses.Response403 = output;
                                        return responses;
                                    }
                                    break;
                                case 404:
                                    var data404 = response.ReadResponseAsString();
                                    if (data404 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data404);
                                        responses.Response404 = output;
                                        return responses;
                                    }
                                    break;
                                case 400:
                                    var data400 = response.ReadResponseAsString();
                                    if (data400 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data400);
                                        responses.Response400 = output;
                                        return responses;
                                    }
                                    break;
                                // Same 401 handling as the other operations: the header is read
                                // first, then the optional error body.
                                case 401:
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var data401 = response.ReadResponseAsString();
                                    if (data401 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data401);
                                        responses.Response401 = output;
                                        return responses;
                                    }
                                    break;
                                case 410:
                                    var data410 = response.ReadResponseAsString();
                                    if (data410 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data410);
                                        responses.Response410 = output;
                                        return responses;
                                    }
                                    break;
                                case 500:
                                    var data500 = response.ReadResponseAsString();
                                    if (data500 != null)
                                    {
                                        var output = ErrorDataContract.CreateFromJson(data500);
                                        responses.Response500 = output;
                                        return responses;
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // After a 204 this is the exit taken, leaving every ResponseNNN
                            // property null.
                            return responses;
                        }
                        finally
                        {
                            response.Dispose();
                        }
                },
            CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>
        /// <para>Request parameters are optional input object which contains the optional input parameters to AuthorizeTwitterAccount, defined as query parameters and header parameters.</para></summary>
        public class AuthorizeTwitterAccountRequestParameters
        {
            /// <summary>
            /// Builds the account collection path from the session id alone. This class has no
            /// AccountId, unlike the other three parameter classes.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The `as string` cast turns both a missing value and a non-string value into
                // null, so both raise the same ArgumentException below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // EscapeDataString keeps the session id inside one path segment; for example, "a/b
                // c" becomes "a%2Fb%20c". The invariant culture keeps formatting independent of
                // the thread's culture.
                string path = String.Format(CultureInfo.InvariantCulture, @"/icws/{0}/social-media/twitter/account",Uri.EscapeDataString(sessionId));
                // The query part passed to CreateUri is always empty, since this operation defines
                // no query parameters.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// A new dictionary is built per call, so one request's headers never carry into
            /// another. A header is added only when the session holds a string for it. A missing
            /// token or cookie is left out, whereas a missing sessionId throws.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                var pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
                }
            
                // The cookie comes from the session store and is passed through as a raw header
                // value. Nothing here parses or merges it.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
            
                return headerParameters;
            }

        }
        
        /// <summary>
        /// <para>AuthorizeTwitterAccount command has two outputs:</para></summary>
        public class AuthorizeTwitterAccountResponses
        {
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 201 Success	(PELMEDEX.ICWS.SocialMedia.Twitter.TwitterAccountResponseDataContract)</para><para>The Twitter account was configured successfully.:</para>.</remarks>
            /// <param name="handler">
            /// <para>Response handler for successful TwitterAccountResponseDataContract response.</para></param>
            public void PerformIfResponseIs201(Action<TwitterAccountResponseDataContract> handler)
            {
                // A null handler is ignored rather than rejected, so callers may skip branches
                // they do not care about.
                if (handler == null)
                {
                    return;
                }
                
                // StatusCode is compared when this method runs, not when the response arrived.
                // Changing StatusCode afterwards therefore changes which handlers fire.
                if (StatusCode != global::System.Net.HttpStatusCode.Created)
                {
                    return;
                }

                // Response201 is null here when the 201 arrived without a body.
                handler.Invoke(Response201);
            }
            
            /// <summary>
            /// Set only by the authorize continuation. It is internal, so outside code reaches it
            /// only through the handler above.
            /// </summary>
            internal TwitterAccountResponseDataContract Response201 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 403 Forbidden	(PELMEDEX.ICWS.Common.ErrorDataContract)</para><para>The user has insufficient privileges.:</para><ul><li>Access Social Media</li></ul>.</remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 403 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                // The handler gets Response403, which is null if the 403 arrived without a body.
                handler.Invoke(Response403);
            }
            
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 400 Bad Request	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 400 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler.Invoke(Response400);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 401 Unauthorized	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 401 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler.Invoke(Response401);
            }

            /// <summary>
            /// Publicly readable but set only inside the assembly, in the 401 branch of the call.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 410 Gone	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 410 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler.Invoke(Response410);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 500 InternalServerError	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 500 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(Response500);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Treats 200 through 299 inclusive as success: 201 and 204 qualify, while 199 and 300
            /// do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }
            
            /// <summary>
            /// <para>Response handler for 2xx http status code</para></summary>
            /// <param name="handler">
            /// <para>handler for all other responses not handled by following</para></param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                // Fires for any 2xx, including codes with no dedicated method, such as 202. It
                // does not exclude 201, so a caller using both this and PerformIfResponseIs201
                // gets two callbacks for one 201.
                if (handler == null)
                {
                    return;
                }
            
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            
            /// <summary>
            /// <para>Response handler for all other status codes not defined in operation</para></summary>
            /// <param name="handler">
            /// <para>handler for all other responses not handled by following</para></param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                // The exact complement of the success check. Every non-2xx code qualifies, listed
                // or not, so a 403 runs both this handler and PerformIfResponseIs403.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            
            /// <summary>
            /// <para>Response handler for all other status codes not defined in operation</para></summary>
            /// <param name="handler">
            /// <para>handler for all other responses not handled by following</para></param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                // Skips the six codes this operation lists. Example: 404 or 202 invoke the
                // handler, while 403 or 201 return without calling it.
                if (
                    StatusCode == global::System.Net.HttpStatusCode.Created||
                    StatusCode == global::System.Net.HttpStatusCode.Forbidden||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized||
                    StatusCode == global::System.Net.HttpStatusCode.Gone||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
            
                handler.Invoke(StatusCode);
            }
            
            /// <summary>
            /// Has a public setter, so any code may overwrite it, and every Perform method in this
            /// class rereads it on each call.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }

        /// <summary>
        /// <para>Request parameters are optional input object which contains the query and header parameters for GetTwitterAccount.</para></summary>
        public class GetTwitterAccountRequestParameters
        {
        
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para><para>Twitter account database record identifier.:</para><para>The path parameter accountId is required. </para><para>The maximum length is 36 characters. Allowed values are defined by this regular expression: <code>[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12})</code></para>.</summary>
            public string AccountId
            {
                get;
                set;
            }
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Copied into a local so the null check and the escaping both use the same value,
                // even if the property is reassigned concurrently.
                var accountId = AccountId;
                
                // Only null is rejected. An empty string passes and yields a path ending in
                // "/account/", and neither the documented length nor the pattern is enforced in
                // this class.
                if (accountId == null)
                {
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", "accountId");
                }
                // Example: sessionId "s1" with AccountId "x y" yields
                // "/icws/s1/social-media/twitter/account/x%20y".
                string path = String.Format(CultureInfo.InvariantCulture, @"/icws/{0}/social-media/twitter/account/{1}",Uri.EscapeDataString(sessionId),Uri.EscapeDataString(accountId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Same header rules as the authorize parameters: the CSRF token and the cookie are
            /// copied from the session only when present as strings.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                var pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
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
        /// <para>GetTwitterAccount command has multiple outputs.</para></summary>
        public class GetTwitterAccountResponses
        {
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 200 Success	(PELMEDEX.ICWS.SocialMedia.Twitter.TwitterAccountResponseDataContract)</para><para>Returns Twitter account details.:</para>.</remarks>
            /// <param name="handler">
            /// <para>Response handler for successful TwitterAccountResponseDataContract response.</para></param>
            public void PerformIfResponseIs200(Action<TwitterAccountResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // OK is the only status that runs this handler. Other 2xx codes reach only
                // PerformOnSuccessResponse.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                // Response200 holds the parsed account, or null when a 200 came back without a
                // body.
                handler.Invoke(Response200);
            }
            
            internal TwitterAccountResponseDataContract Response200 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 403 Forbidden	(PELMEDEX.ICWS.Common.ErrorDataContract)</para><para>The user has insufficient privileges.:</para>.</remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 403 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler.Invoke(Response403);
            }
            
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 404 NotFound	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 404 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                // Response404 is filled only by the lookup's 404 branch. It stays null for every
                // other outcome.
                handler.Invoke(Response404);
            }
            
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 400 Bad Request	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 400 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler.Invoke(Response400);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 401 Unauthorized	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 401 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler.Invoke(Response401);
            }

            /// <summary>
            /// Set only when a 401 was received, as in the other response classes.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 410 Gone	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 410 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler.Invoke(Response410);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 500 InternalServerError	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 500 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(Response500);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Uses the same window as the authorize responses: 200 up to but not including 300.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }
            
            /// <summary>
            /// <para>Response handler for 2xx http status code</para></summary>
            /// <param name="handler">
            /// <para>handler for all other responses not handled by following</para></param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            
            /// <summary>
            /// <para>Response handler for all other status codes not defined in operation</para></summary>
            /// <param name="handler">
            /// <para>handler for all other responses not handled by following</para></param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            
            /// <summary>
            /// <para>Response handler for all other status codes not defined in operation</para></summary>
            /// <param name="handler">
            /// <para>handler for all other responses not handled by following</para></param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                // Seven codes are excluded here, one more than for authorize, because 404 is a
                // listed result for a lookup by id.
                if (
                    StatusCode == global::System.Net.HttpStatusCode.OK||
                    StatusCode == global::System.Net.HttpStatusCode.Forbidden||
                    StatusCode == global::System.Net.HttpStatusCode.NotFound||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized||
                    StatusCode == global::System.Net.HttpStatusCode.Gone||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
            
                handler.Invoke(StatusCode);
            }
            
            public global::System.Net.HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }

        /// <summary>
        /// <para>Request parameters are optional input object which contains the optional input parameters to UpdateTwitterAccount, defined as query parameters and header parameters.</para></summary>
        public class UpdateTwitterAccountRequestParameters
        {
        
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para><para>Twitter account database record identifier.:</para><para>The path parameter accountId is required. </para><para>The maximum length is 36 characters. Allowed values are defined by this regular expression: <code>[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12})</code></para>.</summary>
            public string AccountId
            {
                get;
                set;
            }
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // As in the get parameters, the property is read once and must be non-null before
                // the path is formatted.
                var accountId = AccountId;
                
                if (accountId == null)
                {
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", "accountId");
                }
                // Produces the same path shape as the get and delete parameters, so all three
                // reach the same account URI and differ only in HTTP verb.
                string path = String.Format(CultureInfo.InvariantCulture, @"/icws/{0}/social-media/twitter/account/{1}",Uri.EscapeDataString(sessionId),Uri.EscapeDataString(accountId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// The headers match the other operations exactly. The PUT body is not part of this
            /// dictionary and is passed separately to CallAsync.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                var pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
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
        /// <para>UpdateTwitterAccount command has two outputs:</para></summary>
        public class UpdateTwitterAccountResponses
        {
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 200 Success	(PELMEDEX.ICWS.SocialMedia.Twitter.TwitterAccountResponseDataContract)</para><para>The Twitter account was updated successfully.:</para>.</remarks>
            /// <param name="handler">
            /// <para>Response handler for successful TwitterAccountResponseDataContract response.</para></param>
            public void PerformIfResponseIs200(Action<TwitterAccountResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // Update succeeds with 200 here. A 201 or 204 from the server would reach only the
                // success and default handlers.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                // Response200 carries the account as returned after the update, or null if the
                // body was empty.
                handler.Invoke(Response200);
            }
            
            internal TwitterAccountResponseDataContract Response200 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 403 Forbidden	(PELMEDEX.ICWS.Common.ErrorDataContract)</para><para>The user has insufficient privileges.:</para><ul><li>Access Social Media</li></ul>.</remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 403 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler.Invoke(Response403);
            }
            
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 404 NotFound	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 404 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                handler.Invoke(Response404);
            }
            
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 400 Bad Request	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 400 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler.Invoke(Response400);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 401 Unauthorized	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 401 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler.Invoke(Response401);
            }

            /// <summary>
            /// Set by UpdateTwitterAccount only on a 401. It is null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 410 Gone	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 410 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler.Invoke(Response410);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 500 InternalServerError	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 500 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(Response500);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }
            
            /// <summary>
            /// <para>Response handler for 2xx http status code</para></summary>
            /// <param name="handler">
            /// <para>handler for all other responses not handled by following</para></param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                // Any 2xx counts, so a 200 triggers this and PerformIfResponseIs200 alike.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            
            /// <summary>
            /// <para>Response handler for all other status codes not defined in operation</para></summary>
            /// <param name="handler">
            /// <para>handler for all other responses not handled by following</para></param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            
            /// <summary>
            /// <para>Response handler for all other status codes not defined in operation</para></summary>
            /// <param name="handler">
            /// <para>handler for all other responses not handled by following</para></param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                // The excluded list matches the get responses: 200, 403, 404, 400, 401, 410 and
                // 500.
                if (
                    StatusCode == global::System.Net.HttpStatusCode.OK||
                    StatusCode == global::System.Net.HttpStatusCode.Forbidden||
                    StatusCode == global::System.Net.HttpStatusCode.NotFound||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized||
                    StatusCode == global::System.Net.HttpStatusCode.Gone||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
            
                handler.Invoke(StatusCode);
            }
            
            public global::System.Net.HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }

        /// <summary>
        /// <para>Request parameters are optional input object which contains the query and header parameters for DeleteTwitterAccount.</para></summary>
        public class DeleteTwitterAccountRequestParameters
        {
        
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para><para>Twitter account database record identifier.:</para><para>The path parameter accountId is required. </para><para>The maximum length is 36 characters. Allowed values are defined by this regular expression: <code>[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12})</code></para>.</summary>
            public string AccountId
            {
                get;
                set;
            }
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var accountId = AccountId;
                
                if (accountId == null)
                {
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", "accountId");
                }
                // The escaped AccountId forms the last segment, so an id containing "/" cannot
                // redirect the delete to a different path.
                string path = String.Format(CultureInfo.InvariantCulture, @"/icws/{0}/social-media/twitter/account/{1}",Uri.EscapeDataString(sessionId),Uri.EscapeDataString(accountId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                var pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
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
        /// <para>DeleteTwitterAccount command has one output.</para></summary>
        public class DeleteTwitterAccountResponses
        {
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 204 Successfully deleted	()</para><para>The Twitter account record was deleted successfully.:</para>.</remarks>
            /// <param name="handler">
            /// <para>Response handler for successful response.</para></param>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // NoContent is the delete's success signal. A 200 would not run this handler but
                // would still count as success below.
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }

                // Invoked with no argument: the delete continuation parses no 204 body, and this
                // class has no Response204 property.
                handler.Invoke();
            }
            
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 403 Forbidden	(PELMEDEX.ICWS.Common.ErrorDataContract)</para><para>The user has insufficient privileges.:</para><ul><li>Access Social Media</li></ul>.</remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 403 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                // Response403 may be null if the forbidden response had no body.
                handler.Invoke(Response403);
            }
            
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 404 NotFound	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 404 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                handler.Invoke(Response404);
            }
            
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 400 Bad Request	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 400 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler.Invoke(Response400);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 401 Unauthorized	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 401 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler.Invoke(Response401);
            }

            /// <summary>
            /// Filled only by the delete continuation's 401 branch.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 410 Gone	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 410 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler.Invoke(Response410);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// <para>[InteractionCenter]</para>
            /// <para>[InteractionCenterPureConnect]</para></summary>
            /// <remarks>
            /// <para>HTTP Status: 500 InternalServerError	(PELMEDEX.ICWS.Common.ErrorDataContract)</para></remarks>
            /// <param name="handler">
            /// <para>Response handler for error code 500 with response ErrorDataContract.</para></param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(Response500);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                // Example: 204 gives true, so a successful delete runs both PerformIfResponseIs204
                // and the success handler.
                return code >= 200 && code < 300;
            }
            
            /// <summary>
            /// <para>Response handler for 2xx http status code</para></summary>
            /// <param name="handler">
            /// <para>handler for all other responses not handled by following</para></param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                // A 204 makes both PerformIfResponseIs204 and this handler run, in whatever order
                // the caller invokes them.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            
            /// <summary>
            /// <para>Response handler for all other status codes not defined in operation</para></summary>
            /// <param name="handler">
            /// <para>handler for all other responses not handled by following</para></param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                // Fires for every non-2xx code, including the six parsed error codes, so it
                // overlaps with their dedicated handlers.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            
            /// <summary>
            /// <para>Response handler for all other status codes not defined in operation</para></summary>
            /// <param name="handler">
            /// <para>handler for all other responses not handled by following</para></param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                // NoContent takes the place of the success code in this list. Any code outside
                // these seven, such as 200, reaches the handler.
                if (
                    StatusCode == global::System.Net.HttpStatusCode.NoContent||
                    StatusCode == global::System.Net.HttpStatusCode.Forbidden||
                    StatusCode == global::System.Net.HttpStatusCode.NotFound||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized||
                    StatusCode == global::System.Net.HttpStatusCode.Gone||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
            
                handler.Invoke(StatusCode);
            }
            
            /// <summary>
            /// Set by the delete continuation before any body is read. It is the sole input to
            /// every Perform method in this class.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }
    }
}
