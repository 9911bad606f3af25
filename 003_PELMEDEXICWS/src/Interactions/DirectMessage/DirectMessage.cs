/*
 * Wraps two calls on an interaction's direct-message messages resource: a GET that pages through
 * messages and a POST that submits a text message. Each public method on MessagesResource first
 * checks its arguments. It then asks its request-parameters object to build the URI and headers
 * from session values held by the shared IWebServiceUtility, and starts the asynchronous call. A
 * continuation then stores the HTTP status and maps the body of each known status to a typed slot
 * on a responses object. Callers inspect that object through its PerformIf and PerformOn methods,
 * which choose a handler by StatusCode alone, not by whether a slot was filled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Interactions.SocialMedia;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.DirectMessage
{
    /// <summary>
    /// Entry point for the direct-message endpoints. It holds no per-request state, so one instance
    /// can serve any number of calls, each building its own responses object.
    /// </summary>
    public class MessagesResource : IResource
    {
        /// <summary>
        /// Shared source of session parameters, URI construction and the HTTP transport. Every
        /// request made by this class goes through it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        
        /// <summary>
        ///     Creates a new instance of the MessagesResource
        /// </summary>
        public MessagesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Fetches messages for the interaction named in requestParameters. The returned task
        /// completes with a responses object whose StatusCode is always set and whose matching slot
        /// is filled only when a body was read for one of the seven handled codes.
        /// </summary>
        public Task<DirectMessageGetMessagesResponses> DirectMessageGetMessages(DirectMessageGetMessagesRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new DirectMessageGetMessagesResponses();


                // GetUri throws ArgumentException here, synchronously, when sessionId or
                // InteractionId is missing. The caller therefore sees that exception from this
                // method itself rather than from a faulted task.
                var uri = requestParameters.GetUri(_WebServiceUtility);


                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET carries no body, so null is passed for the payload. The headers may be
                // empty if the session holds neither a CSRF token nor a cookie.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                // ExecuteSynchronously lets the mapping run on the thread that completed the call.
                // CancellationToken.None means the continuation is never skipped, so faults reach
                // the check below.
                return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Throwing the antecedent's AggregateException faults the returned
                            // task. That task's own exception then holds this AggregateException
                            // as its inner exception, so code that inspects Task.Exception must
                            // unwrap twice.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // Only faults are checked above; reading Result on a cancelled antecedent
                        // throws here instead, which also faults the returned task.
                        var response = t.Result;

                        // The response is disposed when the continuation returns. Every body read
                        // and header lookup must therefore happen inside this block, before any
                        // deserialized object leaves it.
                        using (response)
                        {
                            // The status is recorded before any body handling, so an unhandled
                            // code or an empty body still yields a responses object that carries
                            // the code.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            switch (statusCode)
                            {
                                case 200:
                                {

                                    var data = response.ReadResponseAsString();

                                    // A null body breaks out of the switch, leaving Response200
                                    // null while StatusCode is still 200. PerformIfResponseIs200
                                    // would then pass null to its handler.
                                    if (data != null)
                                    {
                                        // Only the 200 case uses the messages contract; every
                                        // error code in this switch deserializes to
                                        // ErrorDataContract.
                                        var deserialized = NillableMessagesContentsDataContract.CreateFromJson(data);
                                        responses.Response200 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                                case 404:
                                {

                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(data);
                                        responses.Response404 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                                case 403:
                                {

                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(data);
                                        responses.Response403 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                                case 400:
                                {

                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(data);
                                        responses.Response400 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                                case 401:
                                {
                                    // The header is read before the body, so WWW_Authenticate is
                                    // set on a 401 even when the body is null and the case breaks.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(data);
                                        responses.Response401 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                                case 410:
                                {

                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(data);
                                        responses.Response410 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                                case 500:
                                {

                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(data);
                                        responses.Response500 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                            }
                            
                            // Reached for any status outside the seven cases, for example 204 or
                            // 503, and for a handled status whose body was null. In the unhandled
                            // cases the body is never read.
                            return responses;
                        }

                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously,
                        TaskScheduler.Default);
            }
            catch (Exception)
            {

                //Don't remove this. This allows to make exception available in the debugger when the response handler throws an exception
                throw;
        }
        }

        /// <summary>
        /// Sends a text message for an existing interaction as a POST. Both arguments must be
        /// non-null, and the response mapping mirrors the GET method except that a 200 body becomes
        /// a MessagedIdDataContract.
        /// </summary>
        public Task<DirectMessageSubmitMessageResponses> DirectMessageSubmitMessage(DirectMessageSubmitMessageRequestParameters requestParameters, SocialMediaTextDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // The payload is checked before any URI or header work, so a null request fails
            // without touching session state.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;

            try
            {
                var responses = new DirectMessageSubmitMessageResponses();


                var uri = requestParameters.GetUri(_WebServiceUtility);


                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is serialized to JSON before the call starts. The URI is the same path
                // the GET uses; only the verb and the payload differ.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);
                return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var response = t.Result;

                        using (response)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            switch (statusCode)
                            {
                                case 200:
                                {

                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        // The 200 body deserializes to the message-id contract
                                        // rather than the messages list used by the GET.
                                        var deserialized = MessagedIdDataContract.CreateFromJson(data);
                                        responses.Response200 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                                case 404:
                                {

                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(data);
                                        responses.Response404 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                                case 403:
                                {

                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(data);
                                        responses.Response403 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                                case 400:
                                {

                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(data);
                                        responses.Response400 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                                case 401:
                                {
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(data);
                                        responses.Response401 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                                case 410:
                                {

                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(data);
                                        responses.Response410 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                                case 500:
                                {

                                    var data = response.ReadResponseAsString();

                                    if (data != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(data);
                                        responses.Response500 = deserialized;
                                        return responses;
                                    }
                                    break;
                                }
                            }
                            
                            // As in the GET path, statuses outside the seven cases return with
                            // only StatusCode set, and WWW_Authenticate is set only on a 401.
                            return responses;
                        }

                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously,
                        TaskScheduler.Default);
            }
            catch (Exception)
            {

                //Don't remove this. This allows to make exception available in the debugger when the response handler throws an exception
                throw;
        }
        }

    

    /// <summary>
    /// <p>Retrieves a page interaction messages, most recent first.
    ///     To improve performance, limit the messages returned to the what you actually need.</p>
    /// </summary>
    public class DirectMessageGetMessagesRequestParameters
    {
        /// <summary>A unique string identifying an existing interaction.</summary>
        public string InteractionId
        { get; set; }
        /// <summary><p>Message ID of the most recent message to retrieve.
        /// Message IDs must be obtained from direct message notifications or
        /// from message objects included in messages contents returned by earlier requests.</p></summary>
        public string StartFrom
        { get; set; }
        /// <summary>
        /// Sent unchanged as the direction query parameter when non-null. No value is checked here;
        /// whatever text is given is escaped and passed on.
        /// </summary>
        public string Direction
        { get; set; }
        /// <summary><p>The maximum number of messages to retrieve. Valid range 1 to 100.</p></summary>
        public string Limit
        { get; set; }

        /// <summary>
        /// Builds the request path from the session id and InteractionId, then appends the optional
        /// query string. Both ids are required; the query parameters are not.
        /// </summary>
        internal Uri GetUri(IWebServiceUtility webServiceUtility)
        {
            // The "as string" cast means a session value stored under another type is treated the
            // same as a missing one and raises the ArgumentException.
            var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
            if(sessionIdValue == null)
            {
                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            }
            var interactionIdValue = InteractionId;
            // Only null is rejected. An empty InteractionId passes and yields a path with an empty
            // segment, such as "/icws/s1/interactions//direct-message/messages".
            if(interactionIdValue == null)
            {
                throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
            }
            // Each id is percent-escaped so characters like "/" or "?" cannot change the path
            // shape. The invariant culture keeps the formatting the same on every machine.
            var uriString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/direct-message/messages", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(interactionIdValue));
            return webServiceUtility.CreateUri(uriString, GetQueryString());
        }
        
        /// <summary>
        /// Each set parameter is appended with a leading "&amp;", and the first character is
        /// removed at the end. For example, StartFrom "m1" and Limit "25" build
        /// "&amp;startFrom=m1&amp;limit=25" (22 chars), and ToString(1, 21) returns
        /// "startFrom=m1&amp;limit=25".
        /// </summary>
        private string GetQueryString()
        {
            var builder = new StringBuilder();
            var startFromValue = StartFrom;
            if (startFromValue != null)
            {
                builder.AppendFormat("&startFrom={0}", Uri.EscapeDataString(startFromValue));
            }
            var directionValue = Direction;
            if (directionValue != null)
            {
                builder.AppendFormat("&direction={0}", Uri.EscapeDataString(directionValue));
            }
            var limitValue = Limit;
            if (limitValue != null)
            {
                // Limit is a string, so the 1 to 100 range in its summary is not enforced here. A
                // value such as "500" or "abc" is escaped and sent, leaving the server to reject
                // it.
                builder.AppendFormat("&limit={0}", Uri.EscapeDataString(limitValue));
            }
            // When no parameter is set the builder is empty, and an empty string is returned
            // rather than calling ToString(1, -1), which would throw.
            return builder.Length > 0 ? builder.ToString(1, builder.Length - 1) : string.Empty;
        }
        
        /// <summary>
        /// Collects the headers for the request from session parameters. Unlike sessionId in
        /// GetUri, a missing or non-string CSRF token or cookie is silently left out rather than
        /// raising an error.
        /// </summary>
        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
        {
            var headers = new Dictionary<string, object>();
            var CSRFTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
            if(CSRFTokenValue != null)
            {
                headers["PELMEDEX-ICWS-CSRF-Token"] = CSRFTokenValue;
            }
            var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
            if(cookieValue != null)
            {
                headers["Cookie"] = cookieValue;
            }
            return headers;
        }
        
    }

    /// <summary>
    /// Result of DirectMessageGetMessages. It is filled by the continuation and then read by the
    /// caller through handler methods, each of which tests StatusCode before calling its handler.
    /// </summary>
    public class DirectMessageGetMessagesResponses
    {
        /// <summary>
        ///     Gets the Www-Authenticate response header
        /// </summary>
        public string WWW_Authenticate { get; internal set; }
        /// <summary>
        /// Internal, so callers reach the deserialized messages only through
        /// PerformIfResponseIs200.
        /// </summary>
        internal NillableMessagesContentsDataContract Response200 { get; set; }

        public void PerformIfResponseIs200(Action<NillableMessagesContentsDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (StatusCode != HttpStatusCode.OK)
            {
                return;
            }
            // The handler runs whenever StatusCode is 200, even if the body was null and this slot
            // was never filled.
            handler(Response200);
        }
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
            handler(Response404);
        }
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
            handler(Response401);
        }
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
        /// <summary>
        /// Treats the half-open range 200 to 299 as success. For example, 204 gives true, while 199
        /// and 300 give false.
        /// </summary>
        private bool IsSuccessStatusCode(HttpStatusCode statusCode)
        {
            var statusCodeInt = (int)statusCode;
            return statusCodeInt >= 200 && statusCodeInt < 300;
        }
        
        public void PerformOnSuccessResponse(
            Action<HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            // A 200 response triggers both this handler and PerformIfResponseIs200, so callers
            // using both see the success twice.
            if(IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }

        public void PerformOnFailureResponse(
            Action<HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            // Anything outside 200 to 299 counts as failure, including redirects and informational
            // codes, not only the error codes that have their own slots.
            if (!IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }
        
        public void PerformDefault(
            Action<HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            // The handler is skipped for the seven statuses the mapping handles. For example, 204
            // or 503 reaches the handler, while 200 or 404 does not. A 204 also fires
            // PerformOnSuccessResponse.
            if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
            {
                return;
            }
            handler(StatusCode);
        }

        /// <summary>
        /// Publicly settable, so a caller that changes it after the call alters which Perform
        /// methods fire. The stored slots are not changed by this.
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }
    }

    /// <summary>
    /// <p>Submits an existing interaction to the list of active direct messages.
    ///     Use this request after you have created a direct message interaction in the
    ///     appAddress association state to attach a single direct message for a given
    ///     external social person and send it.
    ///     Direct Messages can not have attachments or be sent to a external social
    ///     person in the selfAddress association state.</p>
    /// </summary>
    public class DirectMessageSubmitMessageRequestParameters
    {
        /// <summary>A unique string identifying a direct message interaction.</summary>
        public string InteractionId
        { get; set; }

        /// <summary>
        /// Produces the same path as the GET request; the two operations on this resource differ
        /// only by HTTP verb and body.
        /// </summary>
        internal Uri GetUri(IWebServiceUtility webServiceUtility)
        {
            var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
            if(sessionIdValue == null)
            {
                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            }
            var interactionIdValue = InteractionId;
            if(interactionIdValue == null)
            {
                throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
            }
            var uriString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/direct-message/messages", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(interactionIdValue));
            return webServiceUtility.CreateUri(uriString, GetQueryString());
        }
        
        /// <summary>
        /// This request has no optional parameters, so the query passed to CreateUri is always
        /// empty.
        /// </summary>
        private string GetQueryString()
        {
            return string.Empty;
        }
        
        /// <summary>
        /// Follows the same rules as the GET headers: each session value is added only when present
        /// as a string.
        /// </summary>
        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
        {
            var headers = new Dictionary<string, object>();
            var CSRFTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
            if(CSRFTokenValue != null)
            {
                headers["PELMEDEX-ICWS-CSRF-Token"] = CSRFTokenValue;
            }
            var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
            if(cookieValue != null)
            {
                headers["Cookie"] = cookieValue;
            }
            return headers;
        }
        
    }

    /// <summary>
    /// Result of DirectMessageSubmitMessage. Its dispatch rules match the GET responses class, but
    /// the 200 slot holds the message-id contract.
    /// </summary>
    public class DirectMessageSubmitMessageResponses
    {
        /// <summary>
        ///     Gets the Www-Authenticate response header
        /// </summary>
        public string WWW_Authenticate { get; internal set; }
        internal MessagedIdDataContract Response200 { get; set; }

        public void PerformIfResponseIs200(Action<MessagedIdDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (StatusCode != HttpStatusCode.OK)
            {
                return;
            }
            // Passes null when a 200 arrived with a null body, since only StatusCode is checked
            // before the call.
            handler(Response200);
        }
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
            handler(Response404);
        }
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
            handler(Response401);
        }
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
            var statusCodeInt = (int)statusCode;
            return statusCodeInt >= 200 && statusCodeInt < 300;
        }
        
        public void PerformOnSuccessResponse(
            Action<HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            if(IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }

        public void PerformOnFailureResponse(
            Action<HttpStatusCode> handler)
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
        
        public void PerformDefault(
            Action<HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            // The same seven statuses are excluded as in the GET responses. Any other code, such
            // as 201 or 502, reaches the handler.
            if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
            {
                return;
            }
            handler(StatusCode);
        }

        public HttpStatusCode StatusCode { get; set; }
    }
    }
}
