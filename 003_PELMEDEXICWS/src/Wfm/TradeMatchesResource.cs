using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Wfm
{
    /// <summary>
    /// Provides methods for the 'TradeMatches' Resource
    /// </summary>
    public class  TradeMatchesResource : PELMEDEX.WebServices.Core.IResource
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor and shared by every call, so all requests made through this
        /// resource use the same session parameters.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TradeMatchesResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility; 
        }

        #endregion

        #region Methods

        /// <summary>
        /// This implements cancelShiftTradeMatch from TradeMatches into C#
        /// </summary>
        /// <param name="requestParameters">The request parameters.</param>
        /// <param name="request">The shift trade match.</param>
        public Task<CancelShiftTradeMatchByIdResponses> CancelShiftTradeMatchById(CancelShiftTradeMatchByIdRequestParameters requestParameters, PELMEDEX.ICWS.Wfm.ShiftTradeMatchDataContract request)
        {
            // Overwritten inside the continuation with the numeric status, and the reply is sorted
            // on that number.
            int statusCode = -1;

            // Both arguments are checked before any work, so a null throws synchronously to the
            // caller rather than coming back as a faulted task.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            if (request == null) { throw new ArgumentNullException("request"); }

            try
            {
                CancelShiftTradeMatchByIdResponses responses = new CancelShiftTradeMatchByIdResponses();
                // Building the URI reads the session id and throws ArgumentException if it is
                // missing, so this fails before any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var parameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The match data contract is serialized to JSON as the PUT body. The trade match
                // to cancel is chosen only by the id in the path.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), parameters);

                // ExecuteSynchronously on the default scheduler runs the status sorting on the
                // thread that completed the call, without capturing the caller's synchronization
                // context.
                return task.ContinueWith(t =>
                {
                    // A faulted call is rethrown here, so the returned task faults with an
                    // AggregateException that wraps the original one.
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }

                    // The response is disposed when this block ends, so the body must be read and
                    // deserialized inside it. Nothing here may hold on to the raw response.
                    using (var requestResult = t.Result)
                    {
                        // The status is recorded before the body is read, so the PerformIf helpers
                        // can still route a reply whose body was empty or unreadable.
                        responses.StatusCode =  requestResult.StatusCode;
                        statusCode = (int)requestResult.StatusCode;

                        // A 200 reply has no case here and carries no body, so it falls to default
                        // with only StatusCode set. Any status not listed is handled the same way.
                        switch (statusCode)
                        {
                            // For every error case a null body breaks out of the switch and the
                            // typed property stays null. Handlers for that status then receive
                            // null.
                            case 400:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            // Error bodies are parsed as ErrorDataContract. A failure thrown here
                            // faults the returned task.
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response400 = deserializedContentAsString;

                            return responses;
                            }

                            case 403:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response403 = deserializedContentAsString;

                            return responses;
                            }

                            case 404:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response404 = deserializedContentAsString;

                            return responses;
                            }

                            case 409:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response409 = deserializedContentAsString;

                            return responses;
                            }

                            case 401:
                            {
                            // The challenge header is captured before the body is read, so it is
                            // kept even when the body is null and the case breaks early.
                            responses.WWW_Authenticate = requestResult.GetHeader("WWW-Authenticate");

                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response401 = deserializedContentAsString;

                            return responses;
                            }

                            case 410:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response410 = deserializedContentAsString;

                            return responses;
                            }

                            case 500:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response500 = deserializedContentAsString;

                            return responses;
                            }


                            // Unlisted statuses keep only StatusCode. Callers should use
                            // PerformDefault or PerformOnFailureResponse to see them.
                            default:
                                return responses;
                        }
                    }

                    // Reached only when a listed case breaks on a null body. The status is
                    // recorded but the typed response is null.
                    return responses;


                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }

        #endregion Methods
        #region Nested Types
        /// <summary>
        /// Holds the request parameters.
        /// </summary>
        public class CancelShiftTradeMatchByIdRequestParameters
        {

            // Path parameters
            public string ShiftTradeMatchId { get; set; }

            /// <summary>
            /// Path is /icws/{sessionId}/wfm/trade-matches/{shiftTradeMatchId}. Both segments are
            /// required and are percent-escaped, so an id containing "/" stays inside one segment.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var path_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                // The session id must be stored as a string. A value of another type fails the
                // same way as a missing one.
                if (path_sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                var path_shiftTradeMatchId = ShiftTradeMatchId;
                // Only null is rejected. An empty id still builds a URI with an empty final
                // segment.
                if (path_shiftTradeMatchId == null) { throw new ArgumentException("Value for required parameter 'shiftTradeMatchId' was missing or of the wrong type.", "shiftTradeMatchId"); }
                var pathString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/wfm/trade-matches/{1}", Uri.EscapeDataString(path_sessionId), Uri.EscapeDataString(path_shiftTradeMatchId));
                return webServiceUtility.CreateUri(pathString, GetQueryString());
            }

            /// <summary>
            /// This endpoint has no query parameters, so an empty string is passed to CreateUri.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Both headers are optional. A session value that is missing or not a string is left
            /// out rather than sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                var parameter_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                // The CSRF token is sent with the call only when the session has one stored.
                if (parameter_PELMEDEX_ICWS_CSRF_Token != null) { headers["PELMEDEX-ICWS-CSRF-Token"] = parameter_PELMEDEX_ICWS_CSRF_Token; }

                var parameter_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (parameter_Cookie != null) { headers["Cookie"] = parameter_Cookie; }

                return headers;
            }


        }

        /// <summary>
        /// Holds the responses.
        /// </summary>
        public class CancelShiftTradeMatchByIdResponses
        {

            /// <summary>
            /// Filled only on 401. Its internal setter lets only this assembly assign it.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 200.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored instead of throwing, in this and in every PerformIf
                // helper.
                if (handler == null)
                {
                    return;
                }
                // Runs only on exactly 200. Other 2xx codes need PerformOnSuccessResponse.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler();
            }

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 400.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                // This may be null when the 400 reply had no body.
                handler(Response400);
            }

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 403.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 404.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response409 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 409.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs409(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Conflict)
                {
                    return;
                }
                handler(Response409);
            }

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 401.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                // WWW_Authenticate is set for 401 even when this error contract is null.
                handler(Response401);
            }

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 410.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 500.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
        /// Success means 200 to 299 inclusive. For example, 204 counts as success and 304 does not.
        /// </summary>
        private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
        {
        var statusCodeInt = (int)statusCode;
        return statusCodeInt >= 200 && statusCodeInt <= 299;
        }

        /// <summary>
        /// Convenience method to perform a specific action when the status code is from 200 - 299.
        /// </summary>
        /// <param name="handler">The action to perform.</param>
        public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            // The helpers are independent. A 200 reply fires this, PerformIfResponseIs200 and
            // PerformOnFailureResponse's counterpart never.
            if (IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }

        /// <summary>
        /// Convenience method to perform a specific action when the status code is not from 200 - 299.
        /// </summary>
        /// <param name="handler">The action to perform.</param>
        public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            // Every listed error status also fires here, so handlers may run twice when used
            // together with the PerformIf helpers.
            if (!IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }
        /// <summary>
        /// Convenience method to perform a specific action when the status code is not in the known range.
        /// </summary>
        /// <param name="handler">The action to perform.</param>
        public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }

            // This list must match the statuses that have PerformIf helpers, including 200.
            // Otherwise a code could be handled twice or not at all.
            switch (StatusCode)
            {
                case global::System.Net.HttpStatusCode.OK:
                case global::System.Net.HttpStatusCode.BadRequest:
                case global::System.Net.HttpStatusCode.Forbidden:
                case global::System.Net.HttpStatusCode.NotFound:
                case global::System.Net.HttpStatusCode.Conflict:
                case global::System.Net.HttpStatusCode.Unauthorized:
                case global::System.Net.HttpStatusCode.Gone:
                case global::System.Net.HttpStatusCode.InternalServerError:
                    return;
                default:
                    break;
            }

            // Fires for any code with no dedicated helper, such as 204 or 502.
            handler(StatusCode);
        }

        /// <summary>
        /// The status code of the response
        /// </summary>
        public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        #endregion Nested Types
    }
}
