/*
 * Wraps three alert-set operations of a web service (create by POST, update by PUT and delete by
 * DELETE) as task-returning calls over an injected IWebServiceUtility. For each operation, a
 * nested parameters object builds the URI from the session id, and for update and delete also the
 * alert set id. It also copies the CSRF token and cookie from the session into headers. CallAsync
 * sends the request, and a continuation maps the HTTP status onto a nested responses object. That
 * object keeps the status, any deserialized body and, for 401, the WWW-Authenticate header, and
 * offers PerformIf callbacks for branching on the outcome.
 */
namespace PELMEDEX.ICWS.Alerts.AlertCatalog
{
    using global::System;
    using PELMEDEX.ICWS.Alerts.AlertCatalog;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;
    using global::System.Linq;
    using global::System.Collections.Generic;
    using global::System.Net;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;

    /// <summary>
    /// Entry point for the alert-set calls; the three public methods share one pattern: check
    /// arguments, build the URI and headers synchronously, start the call, then translate the
    /// finished response in a continuation.
    /// </summary>
    public class AlertSetsResource : IResource
    {
        /// <summary>
        /// Single utility shared by all three operations and handed to the parameter objects, which
        /// use it for session lookups, URI creation and the HTTP call itself.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given; every later operation depends on it for session values
        /// and transport.
        /// </summary>
        public AlertSetsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Sends the request body as JSON with POST and resolves to a CreateAlertSetResponses whose
        /// StatusCode is always set once the call completes, with a typed body filled for 201, 400,
        /// 401, 403, 410 and 500 when the server returned content.
        /// </summary>
        public Task<CreateAlertSetResponses> CreateAlertSet(CreateAlertSetRequestParameters requestParameters, CreateAlertSetParametersDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Starts at -1 and is overwritten with the real numeric status inside the continuation
            // before the switch reads it.
            var statusCode = -1;

            try
            {
                var responses = new CreateAlertSetResponses();
                // GetUri runs before any request is sent, so a missing or non-string session id
                // throws ArgumentException directly from this method instead of faulting the
                // returned task.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request object is serialized here, on the caller's thread, so changes made
                // to it after this call do not reach the server.
                var response = _WebServiceUtility.CallAsync(uri,
                                                                "POST",
                                                                request.SerializeToJson(),
                                                                headerParameters);

                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call when possible; TaskScheduler.Default keeps it off any caller
                // synchronization context, and CancellationToken.None means the mapping step
                // itself is never cancelled.
                return response.ContinueWith(t =>
                    {
                        // A faulted call is turned into a faulted returned task: the thrown
                        // AggregateException becomes the inner exception of the continuation's
                        // fault, so callers see a wrapped error rather than a responses object.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // If the call was cancelled instead of faulted, reading Result throws an
                        // AggregateException holding a TaskCanceledException, which likewise
                        // faults the returned task.
                        var r = t.Result;
                        // The response is disposed when this block exits, so every body and header
                        // read must happen inside it, before the return.
                        using (r)
                        {
                            responses.StatusCode = r.StatusCode;
                            statusCode = (int)r.StatusCode;
                            // Cases are matched on the numeric code; for example a 201 reply runs
                            // the first case and a 404 reply matches none and falls to the final
                            // return.
                            switch (statusCode)
                            {
                                     // Success case: the body is parsed as the created-alert-set
                                     // contract and stored for PerformIfResponseIs201.
                                     case 201:
                                 var content201 = r.ReadResponseAsString();
                                // When the body is null, the case breaks and the final return
                                // still hands back responses with StatusCode 201 but Response201
                                // left null.
                                if (content201 != null)
                                {
                                    var dc = AlertSetCreatedDataContract.CreateFromJson(content201);
                                    responses.Response201 = dc;
                                    return responses;
                                }
                                break;

                                     case 403:
                                 // Error cases all parse the body as ErrorDataContract and store
                                 // it under the matching ResponseNNN property; only the slot
                                 // differs between them.
                                 var content403 = r.ReadResponseAsString();
                                if (content403 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content403);
                                    responses.Response403 = dc;
                                    return responses;
                                }
                                break;

                                     case 400:
                                 var content400 = r.ReadResponseAsString();
                                if (content400 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content400);
                                    responses.Response400 = dc;
                                    return responses;
                                }
                                break;

                                     case 401:
                                     // The WWW-Authenticate header is captured before the body
                                     // check, so it is kept even when a 401 arrives without
                                     // content.
                                     responses.WWW_Authenticate = r.GetHeader("WWW-Authenticate");
                                var content401 = r.ReadResponseAsString();
                                if (content401 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content401);
                                    responses.Response401 = dc;
                                    return responses;
                                }
                                break;

                                     case 410:
                                 var content410 = r.ReadResponseAsString();
                                if (content410 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content410);
                                    responses.Response410 = dc;
                                    return responses;
                                }
                                break;

                                     case 500:
                                 var content500 = r.ReadResponseAsString();
                                if (content500 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content500);
                                    responses.Response500 = dc;
                                    return responses;
                                }
                                break;
                            }

                            // Reached for codes without a case (for example 200 or 404 here) or
                            // when a listed code had no body; only StatusCode, and for 401 the
                            // header, are filled.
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
        /// Same flow as CreateAlertSet but with PUT to a path that includes the alert set id; a 200
        /// reply carries no parsed body, so success is shown only through StatusCode.
        /// </summary>
        public Task<UpdateAlertSetResponses> UpdateAlertSet(UpdateAlertSetRequestParameters requestParameters, UpdateAlertSetParametersDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;

            try
            {
                // A fresh responses object per call, captured by the continuation so that it is
                // filled after the request finishes and then returned as the task result.
                var responses = new UpdateAlertSetResponses();
                // Throws ArgumentException synchronously when either the session id or AlertSetId
                // is missing, before any network traffic.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var response = _WebServiceUtility.CallAsync(uri,
                                                                "PUT",
                                                                request.SerializeToJson(),
                                                                headerParameters);

                // Continuation options match CreateAlertSet: synchronous when possible, on the
                // default scheduler and never cancelled itself.
                return response.ContinueWith(t =>
                    {
                        // A transport failure surfaces as a fault of the returned task, wrapping
                        // the original AggregateException.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var r = t.Result;
                        // The body must be read before this block ends, because the response is
                        // disposed on exit.
                        using (r)
                        {
                            responses.StatusCode = r.StatusCode;
                            statusCode = (int)r.StatusCode;
                            // There is no case for 200, so a successful update reads no body and
                            // reaches the final return with only StatusCode set.
                            switch (statusCode)
                            {
                                     case 403:
                                 var content403 = r.ReadResponseAsString();
                                if (content403 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content403);
                                    responses.Response403 = dc;
                                    return responses;
                                }
                                break;

                                     case 400:
                                 var content400 = r.ReadResponseAsString();
                                if (content400 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content400);
                                    responses.Response400 = dc;
                                    return responses;
                                }
                                break;

                                     case 401:
                                     // Header kept even if the 401 body turns out to be null.
                                     responses.WWW_Authenticate = r.GetHeader("WWW-Authenticate");
                                var content401 = r.ReadResponseAsString();
                                if (content401 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content401);
                                    responses.Response401 = dc;
                                    return responses;
                                }
                                break;

                                     case 410:
                                 var content410 = r.ReadResponseAsString();
                                if (content410 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content410);
                                    responses.Response410 = dc;
                                    return responses;
                                }
                                break;

                                     case 500:
                                 var content500 = r.ReadResponseAsString();
                                if (content500 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content500);
                                    responses.Response500 = dc;
                                    return responses;
                                }
                                break;
                            }

                            // Any code not listed above, including 200, ends here with no body
                            // stored.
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
        /// Issues DELETE with no request body to the alert-set path; the error cases include 404
        /// instead of the 403 used by create and update.
        /// </summary>
        public Task<DeleteAlertSetResponses> DeleteAlertSet(DeleteAlertSetRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                // Captured by the continuation below and returned as the task's result.
                var responses = new DeleteAlertSetResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A null body argument is passed because the delete carries all its input in the
                // URI and headers.
                var response = _WebServiceUtility.CallAsync(uri,
                                                                "DELETE",
                                                                null,
                                                                headerParameters);

                // Continuation options match the other two operations: synchronous when possible,
                // on the default scheduler and never cancelled itself.
                return response.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Faults of the underlying call propagate as a fault of the returned
                            // task rather than as a responses object.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var r = t.Result;
                        using (r)
                        {
                            responses.StatusCode = r.StatusCode;
                            statusCode = (int)r.StatusCode;
                            // As with update, 200 has no case and is reported only through
                            // StatusCode.
                            switch (statusCode)
                            {
                                     // A 404 body is parsed into Response404, a slot that only the
                                     // delete responses type has.
                                     case 404:
                                 var content404 = r.ReadResponseAsString();
                                if (content404 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content404);
                                    responses.Response404 = dc;
                                    return responses;
                                }
                                break;

                                     case 400:
                                 var content400 = r.ReadResponseAsString();
                                if (content400 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content400);
                                    responses.Response400 = dc;
                                    return responses;
                                }
                                break;

                                     case 401:
                                     // Header read before the body so that it survives a 401
                                     // without content.
                                     responses.WWW_Authenticate = r.GetHeader("WWW-Authenticate");
                                var content401 = r.ReadResponseAsString();
                                if (content401 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content401);
                                    responses.Response401 = dc;
                                    return responses;
                                }
                                break;

                                     case 410:
                                 var content410 = r.ReadResponseAsString();
                                if (content410 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content410);
                                    responses.Response410 = dc;
                                    return responses;
                                }
                                break;

                                     case 500:
                                 var content500 = r.ReadResponseAsString();
                                if (content500 != null)
                                {
                                    var dc = ErrorDataContract.CreateFromJson(content500);
                                    responses.Response500 = dc;
                                    return responses;
                                }
                                break;
                            }

                            // Unlisted codes, or listed codes whose body was null, return with
                            // only StatusCode (and for 401 the header) populated.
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
        /// Carries no caller-set values: the create path is built entirely from the session id held
        /// by the utility.
        /// </summary>
        public class CreateAlertSetRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var pathBuilder = new global::System.Text.StringBuilder();
                // The "as string" cast means a session value of any other type is treated the same
                // as a missing one and triggers the ArgumentException.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // The session id is percent-encoded into a single path segment; for example "ab
                // cd" becomes "/icws/ab%20cd".
                pathBuilder.AppendFormat(CultureInfo.InvariantCulture, "/icws/{0}", Uri.EscapeDataString(sessionId));

                // Fixed collection path appended after the session segment, giving
                // "/icws/{session}/alerts/alert-catalog/alert-sets".
                pathBuilder.Append(@"/alerts/alert-catalog/alert-sets");

                // Path and query are combined by the utility, which decides the scheme, host and
                // any base path.
                return webServiceUtility.CreateUri(pathBuilder.ToString(), GetQueryString());
            }

            /// <summary>
            /// Nothing is ever appended to the builder, so the query passed to CreateUri is always
            /// an empty string.
            /// </summary>
            string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();

                return queryStringBuilder.ToString();
            }

            /// <summary>
            /// Each header is added only when the session holds a string under that name; an absent
            /// or non-string value leaves the header out instead of sending it empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                var csrfTokenParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenParameter != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenParameter;
                }
                var cookieParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieParameter != null)
                {
                    headers["Cookie"] = cookieParameter;
                }
                return headers;
            }
        }

        /// <summary>
        /// Holds one call's outcome; StatusCode drives every Perform method, and the ResponseNNN
        /// properties are filled only by the continuation in CreateAlertSet.
        /// </summary>
        public class CreateAlertSetResponses
        {
            /// <summary>
            /// Set only when the server answered 401; null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            internal AlertSetCreatedDataContract Response201 { get; set; }
            /// <summary>
            /// Runs only when StatusCode is 201, and passes Response201 even if it is null because
            /// the 201 reply had no body.
            /// </summary>
            public void PerformIfResponseIs201(Action<AlertSetCreatedDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Created) { return; }

                handler(Response201);
            }
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Handler receives Response403, which can be null when the 403 reply had no content.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Forbidden) { return; }

                handler(Response403);
            }
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.BadRequest) { return; }

                handler(Response400);
            }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Runs for 401; WWW_Authenticate can still be read alongside the passed error
            /// contract.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Unauthorized) { return; }

                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Gone) { return; }

                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// The 500 handler also receives null when the server body was missing.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.InternalServerError) { return; }

                handler(Response500);
            }
            /// <summary>
            /// Inclusive 2xx range check: 204 counts as success and 199 or 302 as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                return ((int)statusCode >= 200) && ((int)statusCode <= 299);
            }

            /// <summary>
            /// Fires for any 2xx code, including ones with no dedicated handler such as 200 or 204.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Fires for every code outside 200 to 299, so it overlaps with the 400, 401, 403, 410
            /// and 500 handlers rather than replacing them.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Catch-all for codes with no dedicated PerformIf method; for example a 404 or a 200
            /// invokes the handler, while 201 or 400 returns without calling it.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (((StatusCode == global::System.Net.HttpStatusCode.Created) || (StatusCode == global::System.Net.HttpStatusCode.Forbidden) || (StatusCode == global::System.Net.HttpStatusCode.BadRequest) || (StatusCode == global::System.Net.HttpStatusCode.Unauthorized) || (StatusCode == global::System.Net.HttpStatusCode.Gone) || (StatusCode == global::System.Net.HttpStatusCode.InternalServerError)))
                {
                    return;
                }

                handler(StatusCode);
            }
            /// <summary>
            /// Public setter: changing it after the call changes which Perform methods fire, though
            /// the stored bodies stay as the continuation left them.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Caller must set AlertSetId before calling UpdateAlertSet; the session id still comes
        /// from the utility.
        /// </summary>
        public class UpdateAlertSetRequestParameters
        {
            /// <summary>
            /// Placed into the URI path; null makes GetUri throw ArgumentException synchronously.
            /// </summary>
            public string AlertSetId { get; set; }
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var pathBuilder = new global::System.Text.StringBuilder();
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // Session segment is built exactly as for create, and the same ArgumentException
                // rule applies to a missing session id.
                pathBuilder.AppendFormat(CultureInfo.InvariantCulture, "/icws/{0}", Uri.EscapeDataString(sessionId));

                var alertSetId = AlertSetId;
                if (alertSetId == null) throw new ArgumentException("Value for required parameter 'alertSetId' was missing or of the wrong type.", "alertSetId");
                // Escaped as one path segment; for example "set 1" yields
                // "/alerts/alert-catalog/alert-sets/set%201" and "a/b" yields ".../a%2Fb" rather
                // than two segments.
                pathBuilder.AppendFormat(CultureInfo.InvariantCulture, "/alerts/alert-catalog/alert-sets/{0}", Uri.EscapeDataString(alertSetId));

                return webServiceUtility.CreateUri(pathBuilder.ToString(), GetQueryString());
            }

            /// <summary>
            /// Builder stays empty, so the URI never carries query parameters.
            /// </summary>
            string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();

                return queryStringBuilder.ToString();
            }

            /// <summary>
            /// Same header rule as create: the CSRF token and cookie are copied only when present
            /// in the session as strings.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                var csrfTokenParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenParameter != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenParameter;
                }
                var cookieParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieParameter != null)
                {
                    headers["Cookie"] = cookieParameter;
                }
                return headers;
            }
        }

        /// <summary>
        /// Outcome of an update; unlike create there is no success body slot, only the error
        /// contracts, the status code and the 401 header.
        /// </summary>
        public class UpdateAlertSetResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Takes a parameterless handler because the continuation reads no body for 200.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.OK) { return; }

                handler();
            }
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Passes Response403, which is null when the 403 reply had no content.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Forbidden) { return; }

                handler(Response403);
            }
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.BadRequest) { return; }

                handler(Response400);
            }
            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Unauthorized) { return; }

                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Gone) { return; }

                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.InternalServerError) { return; }

                handler(Response500);
            }
            /// <summary>
            /// Inclusive 200 to 299 test shared by the success and failure callbacks.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                return ((int)statusCode >= 200) && ((int)statusCode <= 299);
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Invoked for all non-2xx codes, in addition to any matching PerformIf handler.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Only codes outside the six handled ones reach the handler; for example 201 or 404
            /// would, while 200 would not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (((StatusCode == global::System.Net.HttpStatusCode.OK) || (StatusCode == global::System.Net.HttpStatusCode.Forbidden) || (StatusCode == global::System.Net.HttpStatusCode.BadRequest) || (StatusCode == global::System.Net.HttpStatusCode.Unauthorized) || (StatusCode == global::System.Net.HttpStatusCode.Gone) || (StatusCode == global::System.Net.HttpStatusCode.InternalServerError)))
                {
                    return;
                }

                handler(StatusCode);
            }
            /// <summary>
            /// Read by every Perform method; set by the continuation from the actual response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Caller sets AlertSetId; URI building mirrors the update parameters exactly.
        /// </summary>
        public class DeleteAlertSetRequestParameters
        {
            public string AlertSetId { get; set; }
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var pathBuilder = new global::System.Text.StringBuilder();
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                pathBuilder.AppendFormat(CultureInfo.InvariantCulture, "/icws/{0}", Uri.EscapeDataString(sessionId));

                var alertSetId = AlertSetId;
                // A null AlertSetId stops DeleteAlertSet with ArgumentException before the request
                // is sent.
                if (alertSetId == null) throw new ArgumentException("Value for required parameter 'alertSetId' was missing or of the wrong type.", "alertSetId");
                pathBuilder.AppendFormat(CultureInfo.InvariantCulture, "/alerts/alert-catalog/alert-sets/{0}", Uri.EscapeDataString(alertSetId));

                return webServiceUtility.CreateUri(pathBuilder.ToString(), GetQueryString());
            }

            /// <summary>
            /// Always produces an empty query string.
            /// </summary>
            string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();

                return queryStringBuilder.ToString();
            }

            /// <summary>
            /// Headers are omitted, not sent empty, when the session lacks a string value for them.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                var csrfTokenParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenParameter != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenParameter;
                }
                var cookieParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieParameter != null)
                {
                    headers["Cookie"] = cookieParameter;
                }
                return headers;
            }
        }

        /// <summary>
        /// Outcome of a delete; 404 replaces the 403 slot used by create and update, and 200
        /// carries no body.
        /// </summary>
        public class DeleteAlertSetResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Parameterless handler because a 200 delete reply is never parsed.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.OK) { return; }

                handler();
            }
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Receives Response404, null if the 404 reply had no body.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.NotFound) { return; }

                handler(Response404);
            }
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.BadRequest) { return; }

                handler(Response400);
            }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// The error contract may be null; WWW_Authenticate is set regardless of the body.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Unauthorized) { return; }

                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Gone) { return; }

                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.InternalServerError) { return; }

                handler(Response500);
            }
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                return ((int)statusCode >= 200) && ((int)statusCode <= 299);
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Overlaps with the specific error handlers: a 404 triggers both this and
            /// PerformIfResponseIs404.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Handler runs only for codes outside OK, 404, 400, 401, 410 and 500; for example 403
            /// or 204 reach it.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (((StatusCode == global::System.Net.HttpStatusCode.OK) || (StatusCode == global::System.Net.HttpStatusCode.NotFound) || (StatusCode == global::System.Net.HttpStatusCode.BadRequest) || (StatusCode == global::System.Net.HttpStatusCode.Unauthorized) || (StatusCode == global::System.Net.HttpStatusCode.Gone) || (StatusCode == global::System.Net.HttpStatusCode.InternalServerError)))
                {
                    return;
                }

                handler(StatusCode);
            }
            /// <summary>
            /// Drives every Perform method; the continuation assigns it before any body is read.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
