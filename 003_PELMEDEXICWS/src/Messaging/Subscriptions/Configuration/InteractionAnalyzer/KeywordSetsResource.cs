/*
 * Wraps one web-service endpoint for Interaction Analyzer keyword-set configuration subscriptions.
 * It exposes two operations: CreateSubscription sends a PUT with a JSON body, and
 * DeleteSubscription sends a DELETE with no body. Each operation has a parameters class and a
 * responses class. The parameters class builds the URI from the session's sessionId and the
 * caller's SubscriptionId, and copies the CSRF token and cookie from the session into headers. The
 * shared IWebServiceUtility runs the call. A continuation then turns the HTTP result into a
 * responses object: it records the status code and, for the listed error codes, parses the JSON
 * error body. Callers inspect the outcome through the PerformIf and PerformOn helpers rather than
 * reading internal properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.InteractionAnalyzer
{
    /// <summary>
    /// Resource for managing messaging configuration subscriptions for the Interaction Analyzer keyword sets.
    /// </summary>
    public class KeywordSetsResource : IResource
    {
        /// <summary>
        /// Class containing the request parameters for invoking the CreateSubscription method.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            /// <summary>
            /// Caller-supplied identifier placed in the final path segment; it must be set before
            /// CreateSubscription is invoked, because GetUri rejects null.
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Builds the request URI from two sources: the session-held sessionId and this
            /// object's SubscriptionId. It throws ArgumentException before any network call if
            /// either is null.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast turns a missing session value or a non-string value into
                // null, so both cases hit the same ArgumentException.
                var sessionIdAsString = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdAsString == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Only null is rejected here; an empty string passes and yields a path whose last
                // segment is empty.
                var subscriptionIdAsString = SubscriptionId;
                if (subscriptionIdAsString == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // Both values are escaped as single path segments, so reserved characters cannot
                // split the path; for example a subscription id of "a b/c" becomes "a%20b%2Fc".
                var pathWithBindings = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/keyword-sets/{1}", Uri.EscapeDataString(sessionIdAsString), Uri.EscapeDataString(subscriptionIdAsString));

                // This endpoint defines no query parameters, so the query string passed to
                // CreateUri is always empty.
                return webServiceUtility.CreateUri(pathWithBindings, GetQueryString());
            }

            /// <summary>
            /// Kept as a separate method so the URI is built the same way as for endpoints that do
            /// have query parameters; here it contributes nothing.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Collects optional headers from the session; a header is added only when its session
            /// value is a non-null string, so absent values are omitted rather than sent as null.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();

                // The CSRF token is copied under the same name it is stored under in the session
                // parameters.
                var iCWSCSRFTokenAsString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iCWSCSRFTokenAsString != null)
                {
                    result["PELMEDEX-ICWS-CSRF-Token"] = iCWSCSRFTokenAsString;
                }
                // The session cookie is forwarded explicitly as a header value taken from the
                // session parameters.
                var cookieAsString = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieAsString != null)
                {
                    result["Cookie"] = cookieAsString;
                }

                return result;
            }
        }

        /// <summary>
        /// Class containing the possible responses for invoking the CreateSubscription method.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// Filled by CreateSubscription only for a 401 response, from the WWW-Authenticate
            /// header; on every other status it stays null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Helper method to handle a response with status 200
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                // Each PerformIf helper ignores a null handler, so callers can pass handlers only
                // for the cases they care about.
                if (handler == null)
                {
                    return;
                }
                // Status 200 has no body model, so this handler takes no arguments and fires
                // purely on the status match.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// Set only when a 404 arrives with a non-null body; CreateSubscription leaves it null
            /// otherwise.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Helper method to handle a response with status 404
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                // The handler can receive null if the 404 response had no readable body, because
                // CreateSubscription then skips parsing.
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Helper method to handle a response with status 500
            /// </summary>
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Helper method to handle a response with status 400
            /// </summary>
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Helper method to handle a response with status 401
            /// </summary>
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Helper method to handle a response with status 410
            /// </summary>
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
            /// Returns true when the HTTP status code is a 2xx status code.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // Casting to int lets status codes outside the HttpStatusCode enum's named members
                // still be range-checked.
                int statusAsInteger = (int)statusCode;
                // Half-open range: 200 and 299 count as success, 300 does not. For example, 204
                // gives 200 <= 204 && 204 < 300, which is true.
                return 200 <= statusAsInteger && statusAsInteger < 300;
            }

            /// <summary>
            /// Helper method to handle success responses.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                // Unlike the PerformIf helpers, this helper fires for any 2xx code, not just the
                // documented one, and passes the actual code to the handler.
                if (handler == null)
                {
                    return;
                }

                // A 201 reply, for instance, reaches this handler even though no
                // PerformIfResponseIs201 exists.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Helper method to handle failure responses.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Every non-2xx code reaches the handler, including the ones that also have
                // specific PerformIf helpers; a 404 would trigger both.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Helper method to handle non-specified responses
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The listed codes are exactly those with a dedicated PerformIf helper.
                // PerformDefault stays silent for them so a caller can combine it with the
                // specific helpers without double handling.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                // Reached for any unlisted code; for example a 503 or a 201 calls the handler,
                // while a 404 does not.
                handler(StatusCode);
            }

            /// <summary>
            /// Public setter, but CreateSubscription assigns it from the web-service response
            /// before the returned task completes; all helpers branch on this value.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Shared by both operations for session lookups, URI construction and sending the call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored without a null check. A null value therefore surfaces only when
        /// GetUri first calls GetSessionParameter.
        /// </summary>
        public
        KeywordSetsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Allows the caller to specify one or more keyword sets to subscribe to.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters,  ConfigObjectSubscriptionDataContract request)
        {
            // Both arguments are validated synchronously, so a null throws to the caller directly
            // instead of producing a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Captured by the continuation and reassigned there with the integer status used by
            // the switch.
            int statusCode = -1;

            try
            {
                // Created before the call so that the continuation closure fills in and returns
                // this same instance.
                var responses = new CreateSubscriptionResponses();

                // GetUri and GetHeaderParameters run synchronously. A missing sessionId or
                // SubscriptionId throws here, before CallAsync sends anything.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request body is the JSON serialization of the subscription contract, sent
                // with PUT to the subscription URI.
                var webServiceExecutor = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

                // The continuation runs on the default scheduler with ExecuteSynchronously, so it
                // usually runs on the thread that completed the call and does not capture any
                // synchronization context.
                return webServiceExecutor.ContinueWith<CreateSubscriptionResponses>(t =>
                    {
                        // A faulted call is rethrown inside the continuation, which makes the
                        // returned task fault with that exception as its inner exception.
                        if (t.IsFaulted)
                        {
                            // The fallback exception only applies if a faulted task exposes no
                            // exception object.
                            throw (t.Exception ?? new Exception("Unable to execute web service call"));
                        }

                        // A cancelled call is not caught by IsFaulted; reading Result then throws,
                        // which also faults the returned task.
                        var webServiceResponse = t.Result;
                        // The response is disposed when the switch returns. Every body read and
                        // header read has to happen inside this block.
                        using (webServiceResponse)
                        {
                            // The status is recorded before any body parsing, so it is set even if
                            // CreateFromJson later throws.
                            responses.StatusCode = webServiceResponse.StatusCode;

                            statusCode = (int)webServiceResponse.StatusCode;
                            // Only the five error codes get bodies parsed. Status 200 and any
                            // other code fall to default, and the responses object carries only
                            // StatusCode.
                            switch (statusCode)
                            {
                                case 404:
                                {
                                    // The body is read as a string and parsed as an
                                    // ErrorDataContract only for this status.
                                    var contentAsString = webServiceResponse.ReadResponseAsString();
                                    // A null body skips parsing, so Response404 stays null, but
                                    // StatusCode still reports 404.
                                    if(contentAsString == null)
                                    {
                                        // Jumping to default returns the same responses object,
                                        // just without an error model.
                                        goto default;
                                    }
                                    responses.Response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                    return responses;   
                                }


                                case 500:
                                {
                                    var contentAsString = webServiceResponse.ReadResponseAsString();
                                    if(contentAsString == null)
                                    {
                                        goto default;
                                    }
                                    responses.Response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                    return responses;   
                                }


                                case 400:
                                {
                                    var contentAsString = webServiceResponse.ReadResponseAsString();
                                    if(contentAsString == null)
                                    {
                                        goto default;
                                    }
                                    responses.Response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                    return responses;   
                                }


                                case 401:
                                {
                                    // The header is read before the body, so WWW_Authenticate is
                                    // populated even when the 401 body is null and parsing is
                                    // skipped.
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                    var contentAsString = webServiceResponse.ReadResponseAsString();
                                    if(contentAsString == null)
                                    {
                                        goto default;
                                    }
                                    responses.Response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                    return responses;   
                                }


                                case 410:
                                {
                                    var contentAsString = webServiceResponse.ReadResponseAsString();
                                    if(contentAsString == null)
                                    {
                                        goto default;
                                    }
                                    responses.Response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                    return responses;   
                                }

                                // Reached for unlisted statuses such as 200, and through goto from
                                // any error case whose body was null.
                                default:
                                    return responses;
                            }
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                // Exceptions thrown synchronously above propagate unchanged to the caller rather
                // than through the returned task.
                throw;
            }
        }

        /// <summary>
        /// Class containing the request parameters for invoking the DeleteSubscription method.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            /// <summary>
            /// Mirrors the create parameters: it must be non-null when DeleteSubscription builds
            /// the URI.
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Produces the same path as the create operation; the two differ only in the HTTP
            /// method and the body.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdAsString = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdAsString == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var subscriptionIdAsString = SubscriptionId;
                if (subscriptionIdAsString == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                var pathWithBindings = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/keyword-sets/{1}", Uri.EscapeDataString(sessionIdAsString), Uri.EscapeDataString(subscriptionIdAsString));

                return webServiceUtility.CreateUri(pathWithBindings, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Same optional header collection as for create: the CSRF token and cookie are taken
            /// from the session only when present as strings.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();

                var iCWSCSRFTokenAsString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iCWSCSRFTokenAsString != null)
                {
                    result["PELMEDEX-ICWS-CSRF-Token"] = iCWSCSRFTokenAsString;
                }
                var cookieAsString = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieAsString != null)
                {
                    result["Cookie"] = cookieAsString;
                }

                return result;
            }
        }

        /// <summary>
        /// Class containing the possible responses for invoking the DeleteSubscription method.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            /// <summary>
            /// Populated by DeleteSubscription only on a 401 response, from the WWW-Authenticate
            /// header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Helper method to handle a response with status 204
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The documented success here is 204, not 200, so a 200 reply to a delete does not
                // trigger this handler.
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// Stays null unless a 404 arrives with a non-null body.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Helper method to handle a response with status 404
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                // May pass null when the 404 body could not be read.
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Helper method to handle a response with status 500
            /// </summary>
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Helper method to handle a response with status 400
            /// </summary>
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Helper method to handle a response with status 401
            /// </summary>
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Helper method to handle a response with status 410
            /// </summary>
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
            /// Returns true when the HTTP status code is a 2xx status code.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusAsInteger = (int)statusCode;
                // Same half-open 2xx check as for create; 204 counts as success.
                return 200 <= statusAsInteger && statusAsInteger < 300;
            }

            /// <summary>
            /// Helper method to handle success responses.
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
            /// Helper method to handle failure responses.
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
            /// Helper method to handle non-specified responses
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The status list starts with NoContent instead of OK, matching the delete
                // operation's helpers. As a result, a 200 reply to a delete does reach the
                // PerformDefault handler.
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                // Any code not listed above, for example 200 or 503, reaches the handler.
                handler(StatusCode);
            }

            /// <summary>
            /// Set from the web-service response inside DeleteSubscription's continuation.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }


        /// <summary>
        /// This will stop publishing messages for the specified subscription ID.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            // Only the parameters are needed; a null throws synchronously before any call is
            // attempted.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            try
            {
                var responses = new DeleteSubscriptionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE carries no body, so null is passed as the content.
                var webServiceExecutor = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                // Same continuation settings as for create: synchronous execution on the default
                // scheduler, with no cancellation token.
                return webServiceExecutor.ContinueWith<DeleteSubscriptionResponses>(t =>
                    {
                        // A faulted call faults the returned task, with the original exception
                        // wrapped inside.
                        if (t.IsFaulted)
                        {
                            throw (t.Exception ?? new Exception("Unable to execute web service call"));
                        }

                        var webServiceResponse = t.Result;
                        // Body and header reads in the switch must finish before this using block
                        // disposes the response.
                        using (webServiceResponse)
                        {
                            responses.StatusCode = webServiceResponse.StatusCode;

                            statusCode = (int)webServiceResponse.StatusCode;
                            switch (statusCode)
                            {
                                case 404:
                                {
                                    var contentAsString = webServiceResponse.ReadResponseAsString();
                                    if(contentAsString == null)
                                    {
                                        goto default;
                                    }
                                    responses.Response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                    return responses;   
                                }


                                case 500:
                                {
                                    var contentAsString = webServiceResponse.ReadResponseAsString();
                                    if(contentAsString == null)
                                    {
                                        goto default;
                                    }
                                    responses.Response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                    return responses;   
                                }


                                case 400:
                                {
                                    var contentAsString = webServiceResponse.ReadResponseAsString();
                                    if(contentAsString == null)
                                    {
                                        goto default;
                                    }
                                    responses.Response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                    return responses;   
                                }


                                case 401:
                                {
                                    // As with create, the header is captured first so it survives
                                    // a null 401 body.
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                    var contentAsString = webServiceResponse.ReadResponseAsString();
                                    if(contentAsString == null)
                                    {
                                        goto default;
                                    }
                                    responses.Response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                    return responses;   
                                }


                                case 410:
                                {
                                    var contentAsString = webServiceResponse.ReadResponseAsString();
                                    if(contentAsString == null)
                                    {
                                        goto default;
                                    }
                                    responses.Response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                    return responses;   
                                }

                                // A 204 success ends here, with only StatusCode set on the
                                // returned object.
                                default:
                                    return responses;
                            }
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                // Rethrows synchronous failures from URI building, header collection or CallAsync
                // to the caller unchanged.
                throw;
            }
        }

    }
}
