using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System.Collections.Generic;
using System.Globalization;

namespace PELMEDEX.ICWS.Interactions
{
    #region Resource

    /// <summary>
    /// PickupResource class
    /// </summary>
    public class PickupResource : IResource
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="webServiceUtility"></param>
        public PickupResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #endregion

        #region Resource Operations

        /// <summary>
        /// Pickup
        /// </summary>
        /// <param name="requestParameters"></param>
        /// <returns></returns>
        public Task<PickupResource.PickupResponses> Pickup(PickupResource.PickupRequestParameters requestParameters)
        {
            // Argument checks run before any request is built, so a null throws directly from
            // Pickup rather than through the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                PickupResponses responses = new PickupResponses();
                // The URI is built first, so a missing session id or interaction id throws here,
                // before headers are read or any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Pickup sends no body, so null is passed as the content; only the path and
                // session headers identify the action.
                var response = _WebServiceUtility.CallAsync(uri, "POST" , null, headers);

                // ExecuteSynchronously on the default scheduler runs the mapping on whatever
                // thread finished the call, with no synchronization context, so the mapping must
                // stay short and must not block.
                return response.ContinueWith(t =>
                    {
                        // A failed call is rethrown inside the continuation, so the task returned
                        // to the caller faults instead of handing back a response object.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // If the call was canceled, reading Result throws, and the returned task
                        // faults the same way.
                        var serviceResponse = t.Result;

                                                                                                                    
                        // The response is disposed when this block exits, so the body and headers
                        // must be read inside it and never kept for later.
                        using (serviceResponse)
                        {
                            // StatusCode is recorded before the switch, so every status, including
                            // ones not listed below, reaches the Perform callbacks.
                            responses.StatusCode = serviceResponse.StatusCode;
                            statusCode = (int)serviceResponse.StatusCode;
                            switch (statusCode)
                            {
                                                                // Each listed error status reads the body as JSON
                                                                // error details. A status with no case, such as 200,
                                                                // 204 or 409, keeps only its status code.
                                                                case 404:
                                    var content404 = serviceResponse.ReadResponseAsString();
                                    if (content404 == null)
                                    {
                                     // With no body, break leaves the matching ResponseNNN null,
                                     // and that status's handler is then called with null.
                                     break;
                                    }
                                    var error404 = ErrorDataContract.CreateFromJson(content404);
                                                                        responses.Response404 = error404;
                                    return responses;

                                                                                                    case 403:
                                    var content403 = serviceResponse.ReadResponseAsString();
                                    if (content403 == null)
                                    {
                                     break;
                                    }
                                    var error403 = ErrorDataContract.CreateFromJson(content403);
                                                                        responses.Response403 = error403;
                                    return responses;

                                                                                                    case 400:
                                    var content400 = serviceResponse.ReadResponseAsString();
                                    if (content400 == null)
                                    {
                                     break;
                                    }
                                    var error400 = ErrorDataContract.CreateFromJson(content400);
                                                                        responses.Response400 = error400;
                                    return responses;

                                                                                                    case 401:
                                                                    // The header is read before the body, so it is kept
                                                                    // even when the 401 body is missing.
                                                                    responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
                                                                var content401 = serviceResponse.ReadResponseAsString();
                                    if (content401 == null)
                                    {
                                     break;
                                    }
                                    var error401 = ErrorDataContract.CreateFromJson(content401);
                                                                        responses.Response401 = error401;
                                    return responses;

                                                                                                    case 410:
                                    var content410 = serviceResponse.ReadResponseAsString();
                                    if (content410 == null)
                                    {
                                     break;
                                    }
                                    var error410 = ErrorDataContract.CreateFromJson(content410);
                                                                        responses.Response410 = error410;
                                    return responses;

                                                                                                    case 500:
                                    var content500 = serviceResponse.ReadResponseAsString();
                                    if (content500 == null)
                                    {
                                     break;
                                    }
                                    var error500 = ErrorDataContract.CreateFromJson(content500);
                                                                        responses.Response500 = error500;
                                    return responses;

                                                                                                   }
                            // Reached for unlisted statuses and for listed ones whose body was
                            // null.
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

        #region Helpers
        #endregion

        #region Data members

        private readonly IWebServiceUtility _WebServiceUtility;
        

        #endregion
        #region Helper classes

        /// <summary>
        /// Encapsulates various parameters and form values required to perform the 'Pickup' operation against the resource.
        /// </summary>
        public class PickupRequestParameters
        {
            /// <summary>
            /// Gets or sets the value for the URI parameter 'interactionId'.
            /// </summary>
            public string InteractionId { get; set; } 


            /// <summary>
            /// Builds "/icws/{sessionId}/interactions/{interactionId}/pickup". Example: session "s
            /// 1" and interaction "a/b" give "/icws/s%201/interactions/a%2Fb/pickup", because each
            /// value is escaped as one path segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id must be stored as a string. A missing value or one of another
                // type fails the same way.
                var sessionIdParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Only null is rejected here. An empty string passes and leaves an empty path
                // segment.
                var interactionIdParameter = InteractionId;
                if (interactionIdParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }
                

                // InvariantCulture keeps the path the same whatever the current culture is.
                var resourcePath = string.Format(
                    CultureInfo.InvariantCulture,
                    "/icws/{0}/interactions/{1}/pickup"
                                        , Uri.EscapeDataString(sessionIdParameter)
                                        , Uri.EscapeDataString(interactionIdParameter)                                        );

                // This operation takes no query parameters, so an empty query string is passed.
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// The CSRF token and the cookie are copied from the session when present. A missing
            /// value leaves out the header rather than sending it empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                var PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                }
                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    headers["Cookie"] = Cookie;
                }

                return headers;
            }
        }

        /// <summary>
        /// Encapsulates the various responses from performing the 'Pickup' operation against the resource.
        /// </summary>
        public class PickupResponses
        {
            /// <summary>
            /// Gets the value for the 'WWW-Authenticate' header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

                        /// <summary>
            /// Takes the handler function to execute when the operation returns a status code of 200.
            /// </summary>
            /// <param name="handler">The handler function to call.</param>
            public void PerformIfResponseIs200(Action handler)
            {   
                // Every Perform method ignores a null handler and calls at most one handler for
                // each call made.
                if (handler == null) { return; }
                // Only an exact 200 matches here. Other 2xx codes are reported only through
                // PerformOnSuccessResponse and PerformDefault.
                if (this.StatusCode != global::System.Net.HttpStatusCode.OK) { return; }
                handler();
            }

            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Takes the handler function to execute when the operation returns a status code of 404.
            /// </summary>
            /// <param name="handler">The handler function to call.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {   
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound) { return; }
                // The argument may be null when the 404 response had no body.
                handler(this.Response404);
            }

            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Takes the handler function to execute when the operation returns a status code of 403.
            /// </summary>
            /// <param name="handler">The handler function to call.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {   
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden) { return; }
                handler(this.Response403);
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Takes the handler function to execute when the operation returns a status code of 400.
            /// </summary>
            /// <param name="handler">The handler function to call.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {   
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
                handler(this.Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Takes the handler function to execute when the operation returns a status code of 401.
            /// </summary>
            /// <param name="handler">The handler function to call.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {   
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
                handler(this.Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Takes the handler function to execute when the operation returns a status code of 410.
            /// </summary>
            /// <param name="handler">The handler function to call.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {   
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
                handler(this.Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Takes the handler function to execute when the operation returns a status code of 500.
            /// </summary>
            /// <param name="handler">The handler function to call.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {   
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
                handler(this.Response500);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                // Half-open range: 200 through 299 count as success, and 300 does not.
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Takes the handler function to execute when the operation is a success response (2xx)
            /// </summary>
            /// <param name="handler">The handler function to call.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                // For a 200, both this handler and PerformIfResponseIs200 fire if both are
                // registered.
                if (IsSuccessStatusCode(this.StatusCode)) { handler(this.StatusCode);}
            }

            /// <summary>
            /// Takes the handler function to execute when the operation is not a success response (e.g. not 2xx)
            /// </summary>
            /// <param name="handler">The handler function to call.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                // Before any response arrives StatusCode is 0, which counts as failure here.
                if (!IsSuccessStatusCode(this.StatusCode)) { handler(this.StatusCode); }
            }

            /// <summary>
            /// Takes the handler function to execute when the operation result is not known.
            /// </summary>
            /// <param name="handler">The handler function to call.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if(handler == null) { return; }
                // The cases must list the same statuses that have their own PerformIfResponseIs
                // methods, so that each status reaches exactly one specific-or-default handler.
                switch(this.StatusCode)
                {
                    case global::System.Net.HttpStatusCode.OK: return;
                                        case global::System.Net.HttpStatusCode.NotFound: return;
                                        case global::System.Net.HttpStatusCode.Forbidden: return;
                                        case global::System.Net.HttpStatusCode.BadRequest: return;
                                        case global::System.Net.HttpStatusCode.Unauthorized: return;
                                        case global::System.Net.HttpStatusCode.Gone: return;
                                        case global::System.Net.HttpStatusCode.InternalServerError: return;
                                    }
                // Reached only for statuses with no handler of their own, for example 204 or 409.
                handler(this.StatusCode);
            }

            /// <summary>
            /// Gets or sets the actual status code the resource returned.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        #endregion
    }

    #endregion
}
