/*
 * Starts and cancels a consult on an interaction through two HTTP calls whose replies are wrapped
 * in per-status callback objects. Consult POSTs a JSON contract to the interaction's consult path,
 * and on 201 it reads the Location header and parses a ConsultTransferResultDataContract.
 * ConsultCancel sends a DELETE with no body to a path that also carries the consult id, and 204 is
 * its success code. Both build their URI and headers from request-parameter objects that read the
 * session id, CSRF token and cookie from the shared IWebServiceUtility. Both parse six error
 * statuses into ErrorDataContract values, dispose the response in the continuation and return an
 * object queried through Perform methods.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Interactions
{
    /// <summary>
    /// Both operations share the one injected utility; each call builds its own responses object
    /// and header dictionary, so nothing carries over from one call to the next here.
    /// </summary>
    public class ConsultResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;
        /// <summary>
        /// Stored without a null check; a null utility only fails once a call reaches GetUri and
        /// reads the session id through it.
        /// </summary>
        public ConsultResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Null arguments and GetUri's ArgumentException are thrown synchronously from this method;
        /// only the network call and reply handling run inside the returned task. Nothing here
        /// copies an id from the 201 reply into ConsultCancelRequestParameters, so the caller sets
        /// ConsultId itself.
        /// </summary>
        public Task<ConsultResource.ConsultResponses> Consult(ConsultResource.ConsultRequestParameters requestParameters, CreateConsultParametersDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            // Set inside the continuation from the reply, then used to choose the switch branch.
            int statusCode = -1;
            try
            {
                ConsultResource.ConsultResponses responses = new ConsultResource.ConsultResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // POST with the create contract serialized to JSON as the body; headers carry only
                // what the session holds.
                Task<IWebServiceResponse> call = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);
                // The continuation runs synchronously where possible on the default scheduler and
                // cannot itself be cancelled, so reply handling does not depend on the caller's
                // synchronization context.
                return call.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // The rethrown AggregateException becomes the inner exception of the
                            // returned task's own AggregateException; a cancelled call skips this
                            // check and throws when t.Result is read.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        // Disposal at the end of this block means the Location header and body
                        // must both be read here, before the object is returned.
                        using (IWebServiceResponse response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            // Codes without a branch, for example 200 or 302, skip parsing and
                            // reach the final return with only StatusCode set.
                            switch (statusCode)
                            {
                                case 201:
                                    // Location is read before the body, so it is kept even when
                                    // the 201 body is null; this branch parses a
                                    // ConsultTransferResultDataContract, not an error contract.
                                    responses.Location = response.GetHeader("Location");
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ConsultTransferResultDataContract.CreateFromJson(responseContent);
                                            responses.Response201 = dataContract;
                                            // Returns as soon as the result contract is stored; a
                                            // null body instead breaks out and returns the same
                                            // object with Response201 still null.
                                            return responses;
                                        }
                                    }
                                    break;
                                case 404:
                                    {
                                        // Error bodies are parsed as ErrorDataContract; a null
                                        // body leaves Response404 null, and the 404 handler is
                                        // still called with that null.
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response404 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 403:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response403 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 400:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response400 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 401:
                                    // The challenge header is stored before the body read, so
                                    // WWW_Authenticate is set for every 401 reply even when the
                                    // body is null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response401 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 410:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response410 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 500:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response500 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                            }
                            // Reached for unlisted codes and for listed codes whose body read as
                            // null.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default
                );
            }
            catch (Exception)
            {
                // Rethrows unchanged so synchronous failures keep their original stack trace.
                throw;
            }
        }
        /// <summary>
        /// Cancels one consult: the only inputs are the three path ids and the session headers, and
        /// success is 204 with nothing to parse. Argument and URI errors are thrown before any task
        /// exists.
        /// </summary>
        public Task<ConsultResource.ConsultCancelResponses> ConsultCancel(ConsultResource.ConsultCancelRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                ConsultResource.ConsultCancelResponses responses = new ConsultResource.ConsultCancelResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A DELETE with null content, so no request body is sent.
                Task<IWebServiceResponse> call = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);
                return call.ContinueWith(
                    t =>
                    {
                        // Same fault handling as Consult: the antecedent's exception faults the
                        // returned task, wrapped once more.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        using (IWebServiceResponse response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            // No branch for 204: a successful cancel reaches the final return with
                            // just StatusCode set, which is all PerformIfResponseIs204 checks.
                            switch (statusCode)
                            {
                                case 404:
                                    {
                                        // Each listed error code reads the body inside the using
                                        // block and stores the parsed ErrorDataContract; a null
                                        // body leaves the property null.
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response404 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 403:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response403 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 400:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response400 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 401:
                                    // Read before the body so the challenge header survives a null
                                    // 401 body.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response401 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 410:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response410 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 500:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response500 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                            }
                            // Unlisted codes such as 200 or 204, and listed ones with a null body,
                            // return here.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default
                );
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Path values for starting a consult: only the interaction id is supplied by the caller,
        /// while the session id is read from the utility.
        /// </summary>
        public class ConsultRequestParameters
        {
            public string InteractionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A missing or non-string session entry makes the as-cast yield null and fails
                // with ArgumentException before any request is sent.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string interactionId = InteractionId;
                if (interactionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }
                // Ids are escaped with Uri.EscapeDataString, so a session id "a b" becomes "a%20b"
                // and a "/" in an id cannot add path segments.
                var relativePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/consult", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

            /// <summary>
            /// No query parameters for this operation, so CreateUri always receives an empty
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Returns a new dictionary per call holding at most two entries, the CSRF token and
            /// the cookie, each only if stored as a string in the session.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                // When the token is absent or not a string, the header is left out entirely rather
                // than sent empty.
                string icwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }
        /// <summary>
        /// Location is set only on a 201 reply and WWW_Authenticate only on a 401 reply; both stay
        /// null for every other code.
        /// </summary>
        public class ConsultResponses
        {
            // Header Parameters
            public string Location { get; internal set; }
            public string WWW_Authenticate { get; internal set; }

            // 201
            internal ConsultTransferResultDataContract Response201 { get; set; }
            /// <summary>
            /// Runs only for exact 201; a 200 reply goes to PerformDefault and
            /// PerformOnSuccessResponse instead. The argument is null when the 201 body read as
            /// null.
            /// </summary>
            public void PerformIfResponseIs201(Action<ConsultTransferResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Created)
                {
                    return;
                }
                handler(Response201);
            }

            // 404
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Runs for 404 only, passing Response404, which is null when the body read as null.
            /// </summary>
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

            // 403
            internal ErrorDataContract Response403 { get; set; }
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

            // 400
            internal ErrorDataContract Response400 { get; set; }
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

            // 401
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Response401 holds the parsed body; the challenge header is available separately
            /// through WWW_Authenticate.
            /// </summary>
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

            // 410
            internal ErrorDataContract Response410 { get; set; }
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

            // 500
            internal ErrorDataContract Response500 { get; set; }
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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                // Any 2xx counts as success: 201 and 204 give true, while 199 and 300 give false.
                return (200 <= num && num < 300);
            }
            /// <summary>
            /// Runs for any 2xx reply, so a 201 reaches both this handler and
            /// PerformIfResponseIs201 when both are registered.
            /// </summary>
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
            /// Runs for every non-2xx code, including the six errors that also have their own
            /// handlers, and for 0 on an instance never filled by Consult.
            /// </summary>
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
            /// The covered codes here are 201 and the six errors; a 200 or 204 reply is not
            /// covered, so it reaches the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                var performed201 = false;
                var performed404 = false;
                var performed403 = false;
                var performed400 = false;
                var performed401 = false;
                var performed410 = false;
                var performed500 = false;
                if (StatusCode == HttpStatusCode.Created)
                {
                    performed201 = true;
                }
                if (StatusCode == HttpStatusCode.NotFound)
                {
                    performed404 = true;
                }
                if (StatusCode == HttpStatusCode.Forbidden)
                {
                    performed403 = true;
                }
                if (StatusCode == HttpStatusCode.BadRequest)
                {
                    performed400 = true;
                }
                if (StatusCode == HttpStatusCode.Unauthorized)
                {
                    performed401 = true;
                }
                if (StatusCode == HttpStatusCode.Gone)
                {
                    performed410 = true;
                }
                if (StatusCode == HttpStatusCode.InternalServerError)
                {
                    performed500 = true;
                }
                // True for exactly one covered code; only when all seven checks fail is the
                // handler called with the raw status.
                if (performed201 || performed404 || performed403 || performed400 || performed401 || performed410 || performed500)
                {
                    return;
                }
                handler(StatusCode);
            }
            /// <summary>
            /// Consult sets this from the reply before returning; the default value 0 counts as a
            /// failure code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Path values for cancelling a consult; InteractionId and ConsultId both come from the
        /// caller and must be non-null.
        /// </summary>
        public class ConsultCancelRequestParameters
        {
            public string InteractionId { get; set; }

            public string ConsultId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Checks run in the order session id, interaction id, consult id, so when several
                // are missing the exception names the first one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string interactionId = InteractionId;
                if (interactionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }
                string consultId = ConsultId;
                // An empty ConsultId passes this null check and yields a path ending in an empty
                // segment.
                if (consultId == null)
                {
                    throw new ArgumentException("Value for required parameter 'consultId' was missing or of the wrong type.", "consultId");
                }
                // All three ids are escaped separately, so the consult id always forms the last
                // single segment after "consult".
                var relativePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/consult/{2}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId), Uri.EscapeDataString(consultId));
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Same header rules as for starting a consult: token and cookie are each copied only
            /// when stored in the session as strings.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                string icwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }
        /// <summary>
        /// Has no Location header or success body; 204 is its only specific success code, and the
        /// error properties are filled by ConsultCancel.
        /// </summary>
        public class ConsultCancelResponses
        {
            // Header Parameters
            public string WWW_Authenticate { get; internal set; }

            // 204
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Exact 204 only; a 200 reply to the DELETE would not run this handler but would
                // count as success in PerformOnSuccessResponse.
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            // 404
            internal ErrorDataContract Response404 { get; set; }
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
                // Passes Response404, which is null when the 404 body read as null.
                handler(Response404);
            }

            // 403
            internal ErrorDataContract Response403 { get; set; }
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

            // 400
            internal ErrorDataContract Response400 { get; set; }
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

            // 401
            internal ErrorDataContract Response401 { get; set; }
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
                // The 401 body is passed here, while the challenge header is read through
                // WWW_Authenticate.
                handler(Response401);
            }

            // 410
            internal ErrorDataContract Response410 { get; set; }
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

            // 500
            internal ErrorDataContract Response500 { get; set; }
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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                // Whole 2xx range: 204 gives true, so a successful cancel runs both this check's
                // handler and PerformIfResponseIs204.
                return (200 <= num && num < 300);
            }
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
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // True for every non-2xx code, including the six errors with their own handlers.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            /// <summary>
            /// Covered codes are 204 and the six errors; a 200 reply, for example, is uncovered and
            /// reaches the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                var performed204 = false;
                var performed404 = false;
                var performed403 = false;
                var performed400 = false;
                var performed401 = false;
                var performed410 = false;
                var performed500 = false;
                if (StatusCode == HttpStatusCode.NoContent)
                {
                    performed204 = true;
                }
                if (StatusCode == HttpStatusCode.NotFound)
                {
                    performed404 = true;
                }
                if (StatusCode == HttpStatusCode.Forbidden)
                {
                    performed403 = true;
                }
                if (StatusCode == HttpStatusCode.BadRequest)
                {
                    performed400 = true;
                }
                if (StatusCode == HttpStatusCode.Unauthorized)
                {
                    performed401 = true;
                }
                if (StatusCode == HttpStatusCode.Gone)
                {
                    performed410 = true;
                }
                if (StatusCode == HttpStatusCode.InternalServerError)
                {
                    performed500 = true;
                }
                if (performed204 || performed404 || performed403 || performed400 || performed401 || performed410 || performed500)
                {
                    return;
                }
                handler(StatusCode);
            }
            /// <summary>
            /// ConsultCancel sets this from the reply before returning; an instance never filled
            /// holds 0, treated as failure.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
