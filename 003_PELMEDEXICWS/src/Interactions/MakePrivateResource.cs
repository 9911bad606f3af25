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
    /// MakePrivateResource class
    /// </summary>
    public class MakePrivateResource : IResource
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="webServiceUtility"></param>
        public MakePrivateResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #endregion

        #region Resource Operations

        /// <summary>
        /// MakePrivate
        /// </summary>
        /// <param name="requestParameters"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public Task<MakePrivateResource.MakePrivateResponses> MakePrivate(MakePrivateResource.MakePrivateRequestParameters requestParameters, MakePrivateParametersDataContract request)
        {
            // Argument checks run before any request is built, so a null throws directly from
            // MakePrivate rather than through the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // The body object is required because it is serialized into the request content.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;
            try
            {
                MakePrivateResponses responses = new MakePrivateResponses();
                // The URI is built first, so a missing session id or interaction id throws here,
                // before any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request object is serialized to JSON at this point, so later edits to it do
                // not change this call.
                var response = _WebServiceUtility.CallAsync(uri, "POST" , request.SerializeToJson(), headers);

                // ExecuteSynchronously on the default scheduler runs the mapping on the thread
                // that completed the call, with no synchronization context, so it must stay
                // non-blocking.
                return response.ContinueWith(t =>
                    {
                        // A failed call is rethrown so the returned task faults rather than
                        // carrying a response object.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // If the call was canceled, reading Result throws, and the returned task
                        // faults.
                        var serviceResponse = t.Result;

                                                                                                                    
                        // The response is disposed when this block exits, so the body and headers
                        // must be read inside it.
                        using (serviceResponse)
                        {
                            // StatusCode is set before the switch, so unlisted statuses still
                            // reach the Perform callbacks.
                            responses.StatusCode = serviceResponse.StatusCode;
                            statusCode = (int)serviceResponse.StatusCode;
                            switch (statusCode)
                            {
                                                                // Listed error statuses parse the body as JSON error
                                                                // details. Other statuses, such as 200 or 204, keep
                                                                // only the code.
                                                                case 404:
                                    var content404 = serviceResponse.ReadResponseAsString();
                                    if (content404 == null)
                                    {
                                     // With no body, break leaves the matching ResponseNNN null,
                                     // and its handler receives null.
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
        /// Encapsulates various parameters and form values required to perform the 'MakePrivate' operation against the resource.
        /// </summary>
        public class MakePrivateRequestParameters
        {
            /// <summary>
            /// Gets or sets the value for the URI parameter 'interactionId'.
            /// </summary>
            public string InteractionId { get; set; } 


            /// <summary>
            /// Builds "/icws/{sessionId}/interactions/{interactionId}/make-private". Example:
            /// session "s 1" becomes "s%201", because each value is escaped as one path segment.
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

                // Only null is rejected. An empty string passes and leaves an empty path segment.
                var interactionIdParameter = InteractionId;
                if (interactionIdParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }
                

                // InvariantCulture keeps the path the same under any current culture.
                var resourcePath = string.Format(
                    CultureInfo.InvariantCulture,
                    "/icws/{0}/interactions/{1}/make-private"
                                        , Uri.EscapeDataString(sessionIdParameter)
                                        , Uri.EscapeDataString(interactionIdParameter)                                        );

                // This operation has no query parameters, so an empty query string is passed.
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// The token and cookie headers are sent only when present in the session. A missing
            /// value leaves the header out.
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
        /// Encapsulates the various responses from performing the 'MakePrivate' operation against the resource.
        /// </summary>
        public class MakePrivateResponses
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
                // A null handler is ignored, as in every Perform method.
                if (handler == null) { return; }
                // Only an exact 200 matches. Other 2xx codes reach only PerformOnSuccessResponse
                // and PerformDefault.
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
                // 200 through 299 count as success, and 300 does not.
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Takes the handler function to execute when the operation is a success response (2xx)
            /// </summary>
            /// <param name="handler">The handler function to call.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                // For a 200, this handler and PerformIfResponseIs200 both fire if both are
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
                // Before a response is mapped StatusCode is 0, which counts as failure here.
                if (!IsSuccessStatusCode(this.StatusCode)) { handler(this.StatusCode); }
            }

            /// <summary>
            /// Takes the handler function to execute when the operation result is not known.
            /// </summary>
            /// <param name="handler">The handler function to call.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if(handler == null) { return; }
                // This list must match the statuses with their own PerformIfResponseIs methods, so
                // that each status goes to exactly one specific-or-default handler.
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
