/*
 * Wraps four HTTP calls on a session's directory-subscription endpoints and turns each reply into
 * a typed result object. Each public method asks its nested request-parameter class for two
 * things, both taken from the utility's session parameters: the absolute URI, with the session id
 * and, for the per-id calls, a subscription id escaped into the path; and the headers. It passes
 * these to the injected web-service utility and attaches a continuation. That continuation records
 * the status code and, for the error codes it lists, parses the JSON error body. The caller gets a
 * task of the matching responses class and reacts through its PerformIf… and PerformOn… methods. A
 * string sessionId must be set on the utility before any call, or building the URI throws.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Messaging.Subscriptions;
using PELMEDEX.ICWS.Directories;

namespace PELMEDEX.ICWS.Messaging.Subscriptions
{
    /// <summary>
    /// Holds no state besides the injected utility. Each call builds its own request-parameter and
    /// responses objects, so one instance can issue any number of calls.
    /// </summary>
    public class DirectoriesResource : IResource
    {
        /// <summary>
        /// Supplies session parameters, turns relative paths into absolute URIs and performs the
        /// HTTP call. The public methods and the nested request classes reach the server and the
        /// session only through this object.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given and first used when a method builds a URI.
        /// </summary>
        public DirectoriesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #region UpdateDirectoriesSubscription(UpdateDirectoriesSubscriptionRequestParameters requestParameters)
        /// <summary>
        /// Sends a PUT with no body to the session's directory-subscription collection path. A null
        /// argument or a missing sessionId throws synchronously from this call instead of faulting
        /// the returned task. A failed or canceled HTTP call surfaces as a faulted returned task.
        /// </summary>
        public Task<UpdateDirectoriesSubscriptionResponses> UpdateDirectoriesSubscription(UpdateDirectoriesSubscriptionRequestParameters requestParameters)
        {
            // Checked before any URI or header work, so nothing is sent for a null argument.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation closure, which fills it
                // in and returns it as the task result.
                var responses = new UpdateDirectoriesSubscriptionResponses();
                // GetUri reads sessionId from the session parameters and throws ArgumentException
                // when it is absent or not a string. This happens on the caller's thread, before
                // any request goes out.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                // Built on the caller's thread; holds only the CSRF token and Cookie values the
                // session currently has as strings.
                var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The third argument is the request body. Null means this PUT carries no payload,
                // unlike CreateDirectorySubscription, which sends JSON.
                var task = _WebServiceUtility.CallAsync(requestUri, "PUT", null, requestHeaderParameters);
                // CancellationToken.None means the continuation itself cannot be canceled.
                // ExecuteSynchronously lets it run on the thread that completed the call.
                // TaskScheduler.Default keeps it from being queued to the caller's ambient
                // scheduler.
                return task.ContinueWith(t =>
                    {
                        // Throwing inside the continuation faults the returned task. Because
                        // t.Exception is already an AggregateException, callers see it nested
                        // inside a second AggregateException. The fallback exception is used only
                        // when Exception is null.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        // A canceled call is not IsFaulted, so it reaches this line. Reading
                        // t.Result then throws an AggregateException wrapping a
                        // TaskCanceledException, which faults the returned task as well.
                        var response = t.Result;
                        // The response is disposed when this block exits on any path, early
                        // returns included. Any body read or header lookup must therefore stay
                        // inside it.
                        using (response)
                        {
                            // Set first, so every outcome carries the status that the Perform
                            // methods dispatch on, including unlisted codes and empty bodies.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            // Only the four listed codes get their bodies parsed. Any other code,
                            // such as 204 or 403, falls through and returns with only StatusCode
                            // set.
                            switch (statusCode)
                            {
                                case 400:
                                    {
                                        // The body is read as text and parsed into an
                                        // ErrorDataContract. If the read returns null, the case
                                        // breaks out, Response400 stays null, and a 400 handler
                                        // later receives null.
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response400 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 401:
                                    {
                                        // The challenge header is read before the body. For a 401,
                                        // WWW_Authenticate is therefore filled in even when the
                                        // body read returns null and Response401 stays unset.
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response401 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 410:
                                    {
                                        // Same read-then-parse step as the 400 case, stored in
                                        // Response410. A null body leaves that slot null.
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response410 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 500:
                                    {
                                        // Same read-then-parse step, stored in Response500.
                                        // Parsing runs inside the continuation, so a body that
                                        // CreateFromJson cannot parse faults the returned task.
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response500 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                            }
                            // Reached for unlisted codes and for listed codes whose body read
                            // returned null. The object then holds StatusCode, and for 401
                            // possibly the challenge header, but no error contract.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so an ArgumentException from building
                // the URI reaches the caller unchanged and synchronously.
                throw;
            }
        }

        
        #endregion

        #region DeleteDirectoriesSubscription(DeleteDirectoriesSubscriptionRequestParameters requestParameters)
        /// <summary>
        /// Sends a DELETE with no body to the same collection path that
        /// UpdateDirectoriesSubscription sends its PUT to. Validation, threading and status
        /// handling match that method: 400, 401, 410 and 500 bodies are parsed, and any other code
        /// keeps only StatusCode.
        /// </summary>
        public Task<DeleteDirectoriesSubscriptionResponses> DeleteDirectoriesSubscription(DeleteDirectoriesSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                // Filled in by the continuation below and returned as the task's result.
                var responses = new DeleteDirectoriesSubscriptionResponses();
                // Throws ArgumentException synchronously when the session has no string sessionId,
                // the same as the PUT path.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE with a null body. The headers still include the CSRF token and cookie
                // when the session holds them as strings.
                var task = _WebServiceUtility.CallAsync(requestUri, "DELETE", null, requestHeaderParameters);
                return task.ContinueWith(t =>
                    {
                        // Rethrowing here turns a transport failure into a faulted task whose
                        // exception wraps the original AggregateException.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        var response = t.Result;
                        // Disposal covers the early returns below, so every body read happens
                        // before the response is released.
                        using (response)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            switch (statusCode)
                            {
                                case 400:
                                    {
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response400 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 401:
                                    {
                                        // Captured even when the 401 body is empty, which lets a
                                        // caller inspect the challenge without an error contract.
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response401 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 410:
                                    {
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response410 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 500:
                                    {
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response500 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                            }
                            // Also reached for a 204, where no body is read and only StatusCode is
                            // set.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        
        #endregion

        #region CreateDirectorySubscription(CreateDirectorySubscriptionRequestParameters requestParameters, DirectorySubscriptionParametersDataContract request)
        /// <summary>
        /// Sends a PUT with the JSON-serialized request to the path of one subscription id. Both
        /// arguments are checked synchronously, and a null SubscriptionId throws ArgumentException
        /// from GetUri before anything is sent. It parses error bodies for 403, 404 and 405 as well
        /// as for the four codes the other calls handle.
        /// </summary>
        public Task<CreateDirectorySubscriptionResponses> CreateDirectorySubscription(CreateDirectorySubscriptionRequestParameters requestParameters, DirectorySubscriptionParametersDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // The body contract is required, unlike the other three calls, which send no payload.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            int statusCode = -1;
            try
            {
                var responses = new CreateDirectorySubscriptionResponses();
                // Requires both a string sessionId in the session and a non-null SubscriptionId on
                // requestParameters. The session id is checked first.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // SerializeToJson runs here, before the call starts. A serialization exception is
                // therefore thrown to the caller synchronously rather than faulting the task.
                var task = _WebServiceUtility.CallAsync(requestUri, "PUT", request.SerializeToJson(), requestHeaderParameters);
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
                            // Each case value is distinct, so the order of the cases has no
                            // effect. All seven cases follow the same pattern: read the body,
                            // parse it if it is non-null, otherwise break and return with the slot
                            // left null.
                            switch (statusCode)
                            {
                                case 403:
                                    {
                                        // For 403 a null body leaves Response403 null, and
                                        // PerformIfResponseIs403 then passes null to its handler.
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response403 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 404:
                                    {
                                        // Stored in Response404. This call handles this code and
                                        // the other two 4xx codes added here with the same parse
                                        // step.
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response404 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 405:
                                    {
                                        // Stored in Response405. A null body again falls through
                                        // to the final return.
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response405 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 400:
                                    {
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response400 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 401:
                                    {
                                        // As in the other calls, the challenge header is read
                                        // before the body and survives a null body.
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response401 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 410:
                                    {
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response410 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 500:
                                    {
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response500 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                            }
                            // Reached for unlisted codes, such as 204 or 409, and for listed codes
                            // with a null body.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        
        #endregion

        #region RemoveDirectorySubscription(RemoveDirectorySubscriptionRequestParameters requestParameters)
        /// <summary>
        /// Sends a DELETE with no body to the path of one subscription id, the same path
        /// CreateDirectorySubscription sends its PUT to. SubscriptionId must be set or GetUri
        /// throws synchronously. Only 400, 401, 410 and 500 bodies are parsed; 403, 404 and 405 are
        /// not handled here.
        /// </summary>
        public Task<RemoveDirectorySubscriptionResponses> RemoveDirectorySubscription(RemoveDirectorySubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                var responses = new RemoveDirectorySubscriptionResponses();
                // Throws synchronously when sessionId is missing or SubscriptionId is null, in
                // that order of checking.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // No body is sent. The subscription to remove is identified only by the escaped id
                // in the path.
                var task = _WebServiceUtility.CallAsync(requestUri, "DELETE", null, requestHeaderParameters);
                return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // A faulted call becomes a faulted returned task with a nested
                            // AggregateException.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        var response = t.Result;
                        using (response)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            switch (statusCode)
                            {
                                case 400:
                                    {
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response400 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 401:
                                    {
                                        // Captured before the body read, so the challenge is kept
                                        // even for an empty 401 body.
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response401 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 410:
                                    {
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response410 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 500:
                                    {
                                        var data = response.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var errorDataContract = ErrorDataContract.CreateFromJson(data);
                                            responses.Response500 = errorDataContract;
                                            return responses;
                                        }
                                        break;
                                    }
                            }
                            // For codes outside the four handled ones, only StatusCode is
                            // meaningful on the returned object.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        
        #endregion

        #region Request/Response Data Types
        /// <summary>
        /// Has no caller-set fields. Everything it needs comes from the utility's session
        /// parameters at call time, so the same instance yields different URIs if the session's
        /// values change.
        /// </summary>
        public class UpdateDirectoriesSubscriptionRequestParameters
        {
            /// <summary>
            /// Builds the collection path for the current session. Example: a sessionId of "a/b c"
            /// is escaped to "a%2Fb%20c", giving
            /// /icws/a%2Fb%20c/messaging/subscriptions/directories, so the id cannot add path
            /// segments.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The 'as String' cast makes a non-string session value behave like a missing one,
                // so both cases raise the same ArgumentException.
                var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // InvariantCulture keeps formatting independent of the thread's culture. Both
                // arguments are already strings, so only the template shapes the result.
                var relativepath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, @"/icws/{0}/messaging/subscriptions/directories", Uri.EscapeDataString(_sessionId));
                // The utility combines the relative path with the empty query string to produce
                // the absolute request URI.
                return webServiceUtility.CreateUri(relativepath, GetQueryString());
            }

            /// <summary>
            /// Always empty, because this request takes no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Adds the CSRF token and Cookie headers only when the matching session parameter is a
            /// string. Missing or non-string values are left out rather than sent empty, so the
            /// dictionary can be empty. Each value is fetched twice, once to test it and once to
            /// store it.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();
                if (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                }
                if (webServiceUtility.GetSessionParameter("Cookie") as String != null)
                {
                    parameters["Cookie"] = webServiceUtility.GetSessionParameter("Cookie");
                }
                return parameters;
            }
        }

        /// <summary>
        /// Filled in by the resource's continuation and handed to the caller. Several Perform
        /// methods can fire for one reply: a 400 triggers PerformIfResponseIs400 and
        /// PerformOnFailureResponse, but not PerformDefault. Handlers run synchronously on the
        /// calling thread.
        /// </summary>
        public class UpdateDirectoriesSubscriptionResponses
        {
            /// <summary>
            /// A challenge indicating that the requested re-authentication method must be used to access the resource or operation. Challenge includes the server's realm and an authentication method. The client must reauthenticate using the server's Security Token Service. The client can refresh the token by resubmitting the original login request.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Runs the handler only when the status is 204, and ignores a null handler instead of
            /// throwing. No body is read for 204, so the handler takes no argument.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Null unless the status was 400 and the body read returned text. The PerformIf method
            /// passes it along even when it is null.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// The handler may receive null when the 400 reply had no readable body.
            /// </summary>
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

            /// <summary>
            /// Holds the parsed 401 body. The challenge header is kept separately in
            /// WWW_Authenticate.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Runs only for 401. A caller typically reads WWW_Authenticate alongside the contract
            /// passed here.
            /// </summary>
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

            /// <summary>
            /// Null unless a 410 reply carried a body that the resource parsed.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Runs only for 410. The argument may be null for an empty body.
            /// </summary>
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
            /// Null unless a 500 reply carried a readable body.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Runs only for 500. The argument may be null for an empty body.
            /// </summary>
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

            /// <summary>
            /// Range check on the numeric code: 200 through 299 count as success. For example, 204
            /// gives true, while 199 and 300 give false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// For a 204 this fires together with PerformIfResponseIs204, since both match that
            /// code.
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

            /// <summary>
            /// Any code outside 200–299 counts as failure, including 1xx and 3xx. For example, a
            /// 302 reaches this handler and also PerformDefault.
            /// </summary>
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
            /// Catch-all for codes that have no dedicated PerformIf method. The five listed codes
            /// return early, and any other code, such as 200, 403 or 404, invokes the handler. A
            /// new PerformIf method needs its code added here to keep the two sets disjoint.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Set by the resource from the reply before the task completes. A default-constructed
            /// instance holds 0, which IsSuccessStatusCode treats as failure.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Like the update parameters, it carries no caller-set fields and targets the same
        /// collection path. Only the HTTP verb chosen by the resource differs.
        /// </summary>
        public class DeleteDirectoriesSubscriptionRequestParameters
        {
            /// <summary>
            /// Throws ArgumentException when sessionId is missing or not a string. Otherwise it
            /// returns the escaped collection path for the session.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var relativepath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, @"/icws/{0}/messaging/subscriptions/directories", Uri.EscapeDataString(_sessionId));
                return webServiceUtility.CreateUri(relativepath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Forwards the CSRF token and Cookie only when the session holds them as strings.
            /// Otherwise the dictionary may be empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();
                if (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                }
                if (webServiceUtility.GetSessionParameter("Cookie") as String != null)
                {
                    parameters["Cookie"] = webServiceUtility.GetSessionParameter("Cookie");
                }
                return parameters;
            }
        }

        /// <summary>
        /// Same shape and dispatch rules as the update responses class: dedicated handlers for 204,
        /// 400, 401, 410 and 500, plus success, failure and default hooks.
        /// </summary>
        public class DeleteDirectoriesSubscriptionResponses
        {
            /// <summary>
            /// A challenge indicating that the requested re-authentication method must be used to access the resource or operation. Challenge includes the server's realm and an authentication method. The client must reauthenticate using the server's Security Token Service. The client can refresh the token by resubmitting the original login request.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Fires only for 204 and passes nothing, since no body is parsed for it.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Stays null when a 400 reply had no readable body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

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

            internal ErrorDataContract Response401 { get; set; }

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

            internal ErrorDataContract Response410 { get; set; }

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

            internal ErrorDataContract Response500 { get; set; }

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

            /// <summary>
            /// Codes 200–299 are success. For example, 200 and 204 both pass.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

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
            /// The handler runs for any code outside the five with dedicated handlers. For example,
            /// 200 or 404 reach it, while 204 does not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Always assigned by the resource before the caller sees the object.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Carries the caller-chosen subscription id in addition to the session-derived values. The
        /// id is not validated beyond a null check.
        /// </summary>
        public class CreateDirectorySubscriptionRequestParameters
        {
            /// <summary>
            /// SubscriptionId is an unguessable string token chosen by the client. It becomes part of the path and is used to reference the subscription for changes and deletion.
            /// </summary>
            public String SubscriptionId { get; set; }

            /// <summary>
            /// Checks sessionId before SubscriptionId, so when both are missing the exception names
            /// sessionId. Example: a SubscriptionId of "x?y" becomes "x%3Fy", so the '?' cannot
            /// start a query string.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // An empty SubscriptionId passes this null check and yields a path ending in a
                // slash after "directories".
                var _subscriptionId = SubscriptionId;
                if (_subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                // Both ids are escaped separately, so a '/' in either stays inside its own path
                // segment.
                var relativepath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, @"/icws/{0}/messaging/subscriptions/directories/{1}", Uri.EscapeDataString(_sessionId), Uri.EscapeDataString(_subscriptionId));
                return webServiceUtility.CreateUri(relativepath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Same header rule as the other request classes: only string-valued CSRF token and
            /// Cookie session parameters are added.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();
                if (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                }
                if (webServiceUtility.GetSessionParameter("Cookie") as String != null)
                {
                    parameters["Cookie"] = webServiceUtility.GetSessionParameter("Cookie");
                }
                return parameters;
            }
        }

        /// <summary>
        /// Has three more error slots (403, 404, 405) than the other responses classes.
        /// PerformDefault excludes eight codes to match.
        /// </summary>
        public class CreateDirectorySubscriptionResponses
        {
            /// <summary>
            /// A challenge indicating that the requested re-authentication method must be used to access the resource or operation. Challenge includes the server's realm and an authentication method. The client must reauthenticate using the server's Security Token Service. The client can refresh the token by resubmitting the original login request.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Fires only for 204. The handler takes no argument because no body is parsed.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Null unless the reply was 403 with a readable body.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Runs only for 403. The argument may be null.
            /// </summary>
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

            /// <summary>
            /// Null unless the reply was 404 with a readable body.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Runs only for 404. The argument may be null.
            /// </summary>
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
                handler(Response404);
            }

            /// <summary>
            /// Null unless the reply was 405 with a readable body.
            /// </summary>
            internal ErrorDataContract Response405 { get; set; }

            /// <summary>
            /// Runs only for 405. The argument may be null.
            /// </summary>
            public void PerformIfResponseIs405(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.MethodNotAllowed)
                {
                    return;
                }
                handler(Response405);
            }

            internal ErrorDataContract Response400 { get; set; }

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

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Only for 401; pair with WWW_Authenticate to see the challenge.
            /// </summary>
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

            internal ErrorDataContract Response410 { get; set; }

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

            internal ErrorDataContract Response500 { get; set; }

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

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for any code in 200–299, so a 204 triggers both this and
            /// PerformIfResponseIs204.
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
            /// Excludes 204 and the seven error codes that have dedicated handlers. For example,
            /// 200 or 409 reach the handler, while 403 does not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent ||
                    StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
                    StatusCode == global::System.Net.HttpStatusCode.NotFound ||
                    StatusCode == global::System.Net.HttpStatusCode.MethodNotAllowed ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Always set from the reply. A default instance holds 0, which counts as failure.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Identifies one subscription through its path. SubscriptionId must be set before the
        /// resource call, or GetUri throws.
        /// </summary>
        public class RemoveDirectorySubscriptionRequestParameters
        {
            /// <summary>
            /// Subscription ID associated with the subscription to be deleted.
            /// </summary>
            public String SubscriptionId { get; set; }

            /// <summary>
            /// Same checks and escaping as the create parameters, which produce the identical
            /// per-id path.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Only null is rejected. An empty id still produces a URI.
                var _subscriptionId = SubscriptionId;
                if (_subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                var relativepath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, @"/icws/{0}/messaging/subscriptions/directories/{1}", Uri.EscapeDataString(_sessionId), Uri.EscapeDataString(_subscriptionId));
                return webServiceUtility.CreateUri(relativepath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Adds each header only when its session value is a string. A session with neither
            /// yields an empty dictionary.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();
                if (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                }
                if (webServiceUtility.GetSessionParameter("Cookie") as String != null)
                {
                    parameters["Cookie"] = webServiceUtility.GetSessionParameter("Cookie");
                }
                return parameters;
            }
        }

        /// <summary>
        /// Handles the same codes as the update and delete responses classes. 403, 404 and 405 have
        /// no dedicated slot here and reach PerformDefault.
        /// </summary>
        public class RemoveDirectorySubscriptionResponses
        {
            /// <summary>
            /// A challenge indicating that the requested re-authentication method must be used to access the resource or operation. Challenge includes the server's realm and an authentication method. The client must reauthenticate using the server's Security Token Service. The client can refresh the token by resubmitting the original login request.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Fires only for 204, with no argument.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Null unless a 400 reply had a readable body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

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

            internal ErrorDataContract Response401 { get; set; }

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

            internal ErrorDataContract Response410 { get; set; }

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

            internal ErrorDataContract Response500 { get; set; }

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

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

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
            /// The five codes with dedicated handlers return early. Any other code, such as 200 or
            /// 404, reaches the handler.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Assigned by the resource before the task completes. It is 0 on a default instance.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        #endregion

    }
}
