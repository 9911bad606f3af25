/*
 * Fetches the users list for a configuration path from a session-scoped web service and turns the
 * HTTP reply into a typed result. Users reads the session id and header values from the shared
 * IWebServiceUtility through UsersRequestParameters, then sends a GET through CallAsync. A
 * continuation records the status code and, for six known codes, parses the body into one matching
 * property of a fresh UsersResponses. Callers then choose a branch with the PerformIfResponseIs,
 * PerformOnSuccessResponse, PerformOnFailureResponse or PerformDefault methods, each of which
 * checks StatusCode.
 */
namespace PELMEDEX.ICWS.Configuration.Mail.InteractionMessageStoreMailbox
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Keeps only the utility reference. Each Users call builds its own UsersResponses and request
    /// state, so one instance carries no data from one call to the next.
    /// </summary>
    public class UsersResource : IResource
    {
        /// <summary>
        /// Provides session parameters, URI building and the HTTP transport, so every request goes
        /// through it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public UsersResource(IWebServiceUtility webServiceUtility)
        {
            // The argument is stored as given, and Users is the first place it is dereferenced.
            _WebServiceUtility = webServiceUtility;
        }

    
        public Task<UsersResponses> Users(UsersRequestParameters requestParameters)
        {
            // This check runs before the try and before any task exists, so a null argument throws
            // synchronously to the caller instead of faulting the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
    
            // The continuation writes this and only its switch reads it, so the -1 start value is
            // never seen outside the lambda.
            int statusCode = -1;
    
            try
            {
                var responses = new UsersResponses();
    
                // A missing or non-string sessionId makes GetUri throw ArgumentException here,
                // synchronously, before any network call is made.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET sends no body, which is why the payload argument is null.
                var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // With CancellationToken.None the continuation always runs, even when the call
                // faulted or was cancelled. ExecuteSynchronously lets it run on the thread that
                // completed the call, and TaskScheduler.Default keeps it off any ambient
                // scheduler.
                return responseTask.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Rethrowing the AggregateException faults the returned task, and that
                            // task wraps the original exceptions in a second AggregateException. A
                            // cancelled call is not faulted, so t.Result below throws for it
                            // instead.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        // The response is disposed when this block ends, so the body has to be
                        // read and parsed inside it.
                        using (var response = t.Result)
                        {
                            // StatusCode is set before the body is read, so the Perform methods
                            // can still dispatch correctly when the body is null or the code is
                            // not listed.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            // Each listed code reads the body and fills exactly one Response
                            // property. A null body falls through to break, so the result carries
                            // only the status, plus the header for 401.
                            switch (statusCode)
                            {
                                case 200:
                                    {
                                        var responseString = response.ReadResponseAsString();
                                        if (responseString != null)
                                        {
                                            // For example, a 200 whose body is {"users":[...]}
                                            // fills Response200 and leaves every error property
                                            // null. CreateFromJson throws if the body is not a
                                            // JSON object, which faults the task.
                                            var parsedResponse = UsersResultDataContract.CreateFromJson(responseString);
                                            responses.Response200 = parsedResponse;
                                            return responses;
                                        }
    
                                        break;
                                    }
    
                                case 400:
                                    {
                                        var responseString = response.ReadResponseAsString();
                                        if (responseString != null)
                                        {
                                            var parsedResponse = ErrorDataContract.CreateFromJson(responseString);
                                            responses.Response400 = parsedResponse;
                                            return responses;
                                        }
    
                                        break;
                                    }
    
                                case 403:
                                    {
                                        var responseString = response.ReadResponseAsString();
                                        if (responseString != null)
                                        {
                                            var parsedResponse = ErrorDataContract.CreateFromJson(responseString);
                                            responses.Response403 = parsedResponse;
                                            return responses;
                                        }
    
                                        break;
                                    }
    
                                case 500:
                                    {
                                        var responseString = response.ReadResponseAsString();
                                        if (responseString != null)
                                        {
                                            var parsedResponse = ErrorDataContract.CreateFromJson(responseString);
                                            responses.Response500 = parsedResponse;
                                            return responses;
                                        }
    
                                        break;
                                    }
    
                                case 401:
                                    {
                                        // The header is read before the body, so it is kept even
                                        // when the 401 body is null.
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                        var responseString = response.ReadResponseAsString();
                                        if (responseString != null)
                                        {
                                            var parsedResponse = ErrorDataContract.CreateFromJson(responseString);
                                            responses.Response401 = parsedResponse;
                                            return responses;
                                        }
    
                                        break;
                                    }
    
                                case 410:
                                    {
                                        var responseString = response.ReadResponseAsString();
                                        if (responseString != null)
                                        {
                                            var parsedResponse = ErrorDataContract.CreateFromJson(responseString);
                                            responses.Response410 = parsedResponse;
                                            return responses;
                                        }
    
                                        break;
                                    }
    
                            }
                            // Codes without a case, such as 404 or 204, reach this line with only
                            // StatusCode set, and PerformDefault is the branch that handles them.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Exceptions raised synchronously by GetUri, GetHeaderParameters or CallAsync
                // propagate unchanged to the caller rather than appearing as a faulted task.
                throw;
            }
        }

        /// <summary>
        /// Has no settable inputs. The URI and headers are built entirely from session parameters
        /// held by the utility.
        /// </summary>
        public class UsersRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Because of the as-cast, a session value that is not a string is treated the same
                // as a missing one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The id is escaped as a single path segment. For example, a/b becomes a%2Fb,
                // which gives /icws/a%2Fb/configuration/interaction-message-store-mailbox/users.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-message-store-mailbox/users", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
    
            private string GetQueryString()
            {
                var queryString = string.Empty;
                // This operation has no query parameters, so the query string is always empty.
                return queryString;
            }

            /// <summary>
            /// Each header is added only when its session parameter is a string. Missing values are
            /// omitted rather than sent empty, so the dictionary can be empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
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
        /// Holds the status code and at most one parsed body per call. Each PerformIfResponseIs
        /// method runs its handler only when StatusCode matches its own code, and a null handler is
        /// silently ignored.
        /// </summary>
        public class UsersResponses
        {
            public string WWW_Authenticate { get; internal set; }

            internal UsersResultDataContract Response200 {get; set; }
            public void PerformIfResponseIs200(Action<UsersResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                // The handler can receive null when the server sent 200 with no body, because the
                // parse step was skipped.
                handler(Response200);
            }

            internal ErrorDataContract Response400 {get; set; }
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
                handler(Response400);
            }

            internal ErrorDataContract Response403 {get; set; }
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
                handler(Response403);
            }

            internal ErrorDataContract Response500 {get; set; }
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
                handler(Response500);
            }

            internal ErrorDataContract Response401 {get; set; }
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
                handler(Response401);
            }

            internal ErrorDataContract Response410 {get; set; }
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
                handler(Response410);
            }

            /// <summary>
            /// Treats any code from 200 to 299 as success. For example, 204 counts as success even
            /// though no Response property exists for it.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var result = ((int)statusCode);
                return result >= 200 && result < 300;
            }

            /// <summary>
            /// This method and PerformOnFailureResponse test complementary conditions, so exactly
            /// one of them runs its handler for a given StatusCode.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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

            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
            /// Runs its handler only for codes that have no dedicated Perform method. For example,
            /// 404 reaches the handler, while 200 or 410 do not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Before it is set, this property holds the zero value. That value counts as a failure
            /// and also passes PerformDefault's check.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

    }
}
