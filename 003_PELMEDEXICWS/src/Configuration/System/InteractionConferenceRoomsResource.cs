#pragma warning disable 618

using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Performs operations against the /icws/{sessionId}/configuration/interaction-conference-rooms resource.
    /// </summary>
    public class InteractionConferenceRoomsResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility supplies the session values, URI building and transport for every operation
        /// in this class. It is stored without a null check, so a null surfaces only on the first
        /// call.
        /// </summary>
        public InteractionConferenceRoomsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Handles the Get operation on the /icws/{sessionId}/configuration/interaction-conference-rooms resource.
        /// </summary>
        /// <param name="requestParameters">Container for all the parameters that can be passed about this URI.</param>
        public Task<GetInteractionConferenceRoomsResponses> GetInteractionConferenceRooms(GetInteractionConferenceRoomsRequestParameters requestParameters)
        {
            // This is thrown synchronously to the caller, not as a faulted task. The same holds
            // for a missing session id raised by GetUri, because the try/catch rethrows unchanged.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                GetInteractionConferenceRoomsResponses responses = new GetInteractionConferenceRoomsResponses();

                // The URI and headers are built before any request is sent. A missing sessionId
                // therefore stops the call before anything reaches the server.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET sends no body, so the content argument is null.
                var response = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // The continuation runs synchronously on the default scheduler and ignores
                // cancellation. A faulted call is rethrown from inside it, so the returned task
                // faults with an AggregateException that wraps the transport's own
                // AggregateException. A cancelled call is not faulted, so it falls through to
                // t.Result, which throws and also leaves the returned task faulted.
                return response.ContinueWith((Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> t) =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var serviceResponse = t.Result;
                    // The response is disposed when this block ends. All header and body reads,
                    // and the data contract parsing, must therefore happen inside it. Nothing that
                    // still depends on the live response may be kept after it returns.
                    using (serviceResponse)
                    {
                        responses.StatusCode = serviceResponse.StatusCode;
                        statusCode = (int) serviceResponse.StatusCode;
                        // Some outcomes set only StatusCode and any headers read so far. These are
                        // a status not listed here (for example 206, 403 or 503) and a listed
                        // status whose body reads as null. The matching ResponseNNN property then
                        // stays null.
                        switch (statusCode)
                        {
                            case 200:
                                // Content-Range is read before the body, so it is recorded even
                                // when the body turns out to be null. It is only ever set for a
                                // 200.
                                responses.Content_Range = serviceResponse.GetHeader("Content-Range");
                                string response200 = serviceResponse.ReadResponseAsString();
                                if (response200 != null)
                                {
                                    var dc = InteractionConferenceRoomsDataContract.CreateFromJson(response200);
                                    responses.Response200 = dc;
                                    return responses;
                                }
                                break;
                            case 400:
                                string response400 = serviceResponse.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var dc = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = dc;
                                    return responses;
                                }
                                break;
                            case 401:
                                // WWW-Authenticate is captured ahead of the body read, so a 401
                                // with no body still exposes the challenge header.
                                responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
                                string response401 = serviceResponse.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var dc = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = dc;
                                    return responses;
                                }
                                break;
                            case 500:
                                string response500 = serviceResponse.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var dc = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = dc;
                                    return responses;
                                }
                                break;
                            case 410:
                                string response410 = serviceResponse.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var dc = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = dc;
                                    return responses;
                                }
                                break;
                        }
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
        /// Container for all the possible responses of which one will be the result of the Get operation on the /icws/{sessionId}/configuration/interaction-conference-rooms resource..
        /// </summary>
        public class GetInteractionConferenceRoomsResponses
        {
            /// <summary>
            /// This is set only for a 200 response. For every other status it stays null.
            /// </summary>
            public string Content_Range { get; internal set; }

            /// <summary>
            /// This is set only for a 401 response. It is filled even when that response has no
            /// body.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The setter is internal, so only the operation in this file fills the parsed 200
            /// body. Callers reach it through PerformIfResponseIs200.
            /// </summary>
            internal InteractionConferenceRoomsDataContract Response200 { get; set; }

            /// <summary>
            /// Perform the provided delegate if the response is a 200 status code.
            /// </summary>
            /// <param name="handler">Delegate which acts on the Response200 property.</param>
            public void PerformIfResponseIs200(Action<InteractionConferenceRoomsDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // The handler is invoked even when Response200 is null, which happens when the 200
                // body read returned null. It is skipped silently when the status differs.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                // The argument may be null; see the body check in GetInteractionConferenceRooms.
                handler(Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Perform the provided delegate if the response is a 400 status code.
            /// </summary>
            /// <param name="handler">Delegate which acts on the Response400 property.</param>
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Perform the provided delegate if the response is a 500 status code.
            /// </summary>
            /// <param name="handler">Delegate which acts on the Response500 property.</param>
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Perform the provided delegate if the response is a 401 status code.
            /// </summary>
            /// <param name="handler">Delegate which acts on the Response401 property.</param>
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
            /// Perform the provided delegate if the response is a 410 status code.
            /// </summary>
            /// <param name="handler">Delegate which acts on the Response410 property.</param>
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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int httpStatusCode = (int) statusCode;
                // The range is inclusive at both ends: 200 and 299 count as success, 199 and 300
                // do not.
                return (200 <= httpStatusCode && httpStatusCode <= 299);
            }

            /// <summary>
            /// Perform the provided delegate if the response is one of several status codes that corresponds to operation success
            /// (200, 201, 202, 203, 204, 205, 206, 207, 226 for this operation).
            /// </summary>
            /// <param name="handler">Delegate which acts on the StatusCode property.</param>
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
            /// Perform the provided delegate if the response is one of several status codes that corresponds to operation failure
            /// (400, 401, 500, 410 for this operation).
            /// </summary>
            /// <param name="handler">Delegate which acts on the StatusCode property.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This fires for every status outside 200–299, not only the listed ones. For
                // example, 302 and 503 both reach the handler even though no error body is kept
                // for them.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform the provided delegate if none of responses meet are expected by the client,
            /// which might indicate a bug in the client or an update to the service made by the service provider.
            /// </summary>
            /// <param name="handler">Delegate which acts on the StatusCode property.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This is the exact complement of the statuses that have a ResponseNNN property
                // here. It can fire together with the success or failure handlers. For example,
                // 204 triggers both PerformOnSuccessResponse and PerformDefault, and 503 triggers
                // both PerformOnFailureResponse and PerformDefault.
                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// The Http Status Code returned from the call.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

        }

        /// <summary>
        /// Container for all of the parameters that can be passed to the Get operation on the /icws/{sessionId}/configuration/interaction-conference-rooms resource.
        /// </summary>
        public class GetInteractionConferenceRoomsRequestParameters
        {
            /// <summary>
            /// Sets the Range header parameter of the request.
            /// </summary>
            public global::PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }

            /// <summary>
            /// Sets the 'select' query parameter of the request.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Sets the 'where' query parameter of the request.
            /// </summary>
            public string Where { get; set; }

            /// <summary>
            /// Sets the 'orderBy' query parameter of the request.
            /// </summary>
            public string OrderBy { get; set; }

            /// <summary>
            /// Sets the 'rightsFilter' query parameter of the request.
            /// </summary>
            public string RightsFilter { get; set; }

            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The session id comes from the utility's session state, not from these
                // parameters. A value that is present but not a string is treated the same as a
                // missing one.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is escaped so that characters like '/' or '?' stay inside one
                // path segment; for example, "a/b" becomes "a%2Fb". The format uses the invariant
                // culture so the path never varies with the thread's culture.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-conference-rooms", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Each parameter that is set is appended with a leading '&amp;', and that first
            /// character is then dropped. For example, Select = "name" and OrderBy = "id" give
            /// "&amp;select=name&amp;orderBy=id", which becomes "select=name&amp;orderBy=id". The
            /// order is always select, where, orderBy, rightsFilter.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();

                string select = Select;
                // Only null omits a parameter. An empty string is still sent, so Select = ""
                // yields "select=".
                if (select != null)
                {
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }

                string where = Where;
                if (where != null)
                {
                    queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                }

                string orderBy = OrderBy;
                if (orderBy != null)
                {
                    queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                }

                string rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }

                // The Length check prevents ToString(1, -1) from throwing when no parameter is
                // set.
                if (queryStringBuilder.Length > 0)
                {
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
                }
                // With no query parameters, an empty string is handed to CreateUri.
                return String.Empty;
            }

            /// <summary>
            /// This returns a fresh dictionary on each call, so one request's headers are never
            /// shared with another.
            /// </summary>
            internal IDictionary<String, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headerParamDictionary = new Dictionary<String, object>();

                // The CSRF token and the Cookie are copied from the session only when they are
                // stored as strings. Otherwise the header is left out entirely and is not sent
                // empty.
                string ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;

                if (ININICWSCSRFToken != null)
                {
                    headerParamDictionary["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFToken;
                }

                string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;

                if (Cookie != null)
                {
                    headerParamDictionary["Cookie"] = Cookie;
                }

                RangeParameter Range = this.Range;
                // The cast to object forces a reference null check, bypassing any == overload that
                // RangeParameter may define.
                if ((object)Range != null)
                {
                    // The RangeParameter object is stored as-is. Turning it into header text is
                    // left to the web service utility.
                    headerParamDictionary["Range"] = Range;
                }

                return headerParamDictionary;
            }
        }

        /// <summary>
        /// Handles the Get operation on the /icws/{sessionId}/configuration/interaction-conference-rooms/{id} resource.
        /// </summary>
        /// <param name="requestParameters">Container for all the parameters that can be passed about this URI.</param>
        public Task<GetInteractionConferenceRoomResponses> GetInteractionConferenceRoom(GetInteractionConferenceRoomRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                GetInteractionConferenceRoomResponses responses = new GetInteractionConferenceRoomResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var response = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // This behaves the same as the list call: it runs synchronously, cannot be
                // cancelled, and a fault or cancellation of the call leaves the returned task
                // faulted.
                return response.ContinueWith((Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> t) =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var serviceResponse = t.Result;
                    // The response is disposed on leaving this block, so everything needed from it
                    // is read and parsed first.
                    using (serviceResponse)
                    {
                        responses.StatusCode = serviceResponse.StatusCode;
                        statusCode = (int) serviceResponse.StatusCode;
                        // A status other than the seven listed, or a listed status whose body is
                        // null, returns with only StatusCode set. The matching ResponseNNN stays
                        // null in that case.
                        switch (statusCode)
                        {
                            case 200:
                                string response200 = serviceResponse.ReadResponseAsString();
                                if (response200 != null)
                                {
                                    var dc = InteractionConferenceRoomDataContract.CreateFromJson(response200);
                                    responses.Response200 = dc;
                                    return responses;
                                }
                                break;
                            case 400:
                                string response400 = serviceResponse.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var dc = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = dc;
                                    return responses;
                                }
                                break;
                            // 403 and 404 are handled only for the single-room lookup. The list
                            // operation treats them as unexpected statuses.
                            case 403:
                                string response403 = serviceResponse.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    var dc = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = dc;
                                    return responses;
                                }
                                break;
                            case 404:
                                string response404 = serviceResponse.ReadResponseAsString();
                                if (response404 != null)
                                {
                                    var dc = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
                                    responses.Response404 = dc;
                                    return responses;
                                }
                                break;
                            case 500:
                                string response500 = serviceResponse.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var dc = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = dc;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The challenge header is captured before the body, so it survives
                                // a 401 that has no body.
                                responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
                                string response401 = serviceResponse.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var dc = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = dc;
                                    return responses;
                                }
                                break;
                            case 410:
                                string response410 = serviceResponse.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var dc = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = dc;
                                    return responses;
                                }
                                break;
                        }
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
        /// Container for all the possible responses of which one will be the result of the Get operation on the /icws/{sessionId}/configuration/interaction-conference-rooms/{id} resource..
        /// </summary>
        public class GetInteractionConferenceRoomResponses
        {
            /// <summary>
            /// This is set only when the status is 401, regardless of whether a body was returned.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The setter is internal; callers read the parsed room only through
            /// PerformIfResponseIs200.
            /// </summary>
            internal InteractionConferenceRoomDataContract Response200 { get; set; }

            /// <summary>
            /// Perform the provided delegate if the response is a 200 status code.
            /// </summary>
            /// <param name="handler">Delegate which acts on the Response200 property.</param>
            public void PerformIfResponseIs200(Action<InteractionConferenceRoomDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                // The handler may receive null if the 200 body read returned null.
                handler(Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Perform the provided delegate if the response is a 400 status code.
            /// </summary>
            /// <param name="handler">Delegate which acts on the Response400 property.</param>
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Perform the provided delegate if the response is a 403 status code.
            /// </summary>
            /// <param name="handler">Delegate which acts on the Response403 property.</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Perform the provided delegate if the response is a 404 status code.
            /// </summary>
            /// <param name="handler">Delegate which acts on the Response404 property.</param>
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

                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Perform the provided delegate if the response is a 500 status code.
            /// </summary>
            /// <param name="handler">Delegate which acts on the Response500 property.</param>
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Perform the provided delegate if the response is a 401 status code.
            /// </summary>
            /// <param name="handler">Delegate which acts on the Response401 property.</param>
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
            /// Perform the provided delegate if the response is a 410 status code.
            /// </summary>
            /// <param name="handler">Delegate which acts on the Response410 property.</param>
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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int httpStatusCode = (int) statusCode;
                // The check is inclusive, so 200 through 299 count as success.
                return (200 <= httpStatusCode && httpStatusCode <= 299);
            }

            /// <summary>
            /// Perform the provided delegate if the response is one of several status codes that corresponds to operation success
            /// (200, 201, 202, 203, 204, 205, 206, 207, 226 for this operation).
            /// </summary>
            /// <param name="handler">Delegate which acts on the StatusCode property.</param>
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
            /// Perform the provided delegate if the response is one of several status codes that corresponds to operation failure
            /// (400, 401, 403, 500, 404, 410 for this operation).
            /// </summary>
            /// <param name="handler">Delegate which acts on the StatusCode property.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Any status outside 200–299 reaches this handler, including ones without a
                // ResponseNNN property, such as 503.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform the provided delegate if none of responses meet are expected by the client,
            /// which might indicate a bug in the client or an update to the service made by the service provider.
            /// </summary>
            /// <param name="handler">Delegate which acts on the StatusCode property.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This matches exactly the statuses that have a ResponseNNN property here. Any
                // other code, such as 204 or 503, also triggers PerformDefault alongside the
                // success or failure handler.
                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// The Http Status Code returned from the call.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

        }

        /// <summary>
        /// Container for all of the parameters that can be passed to the Get operation on the /icws/{sessionId}/configuration/interaction-conference-rooms/{id} resource.
        /// </summary>
        public class GetInteractionConferenceRoomRequestParameters
        {
            /// <summary>
            /// Sets the 'id' path parameter of the request.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Sets the 'select' query parameter of the request.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Sets the 'rightsFilter' query parameter of the request.
            /// </summary>
            public string RightsFilter { get; set; }

            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // A session value that is present but not a string counts as missing. The
                // exception escapes synchronously from GetInteractionConferenceRoom, before any
                // request is made.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                string id = Id;
                // Only null is rejected. An empty id passes and produces a path that ends in
                // "/interaction-conference-rooms/".
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // Both segments are escaped separately; for example, an id of "Room 1/A" becomes
                // "Room%201%2FA", so it cannot add extra path segments.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-conference-rooms/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// The query is built the same way as for the list call: a leading '&amp;' on each
            /// part, then the first character is removed. For example, Select = "id" and
            /// RightsFilter = "view" give "select=id&amp;rightsFilter=view".
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();

                string select = Select;
                // An empty string is still sent as "select=". Only null omits the parameter.
                if (select != null)
                {
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }

                string rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }

                // This guard keeps ToString(1, -1) from running when nothing was appended.
                if (queryStringBuilder.Length > 0)
                {
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
                }
                return String.Empty;
            }

            /// <summary>
            /// The single-room request never sends a Range header. Only the CSRF token and the
            /// Cookie are forwarded, and each only when the session holds it as a string.
            /// </summary>
            internal IDictionary<String, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headerParamDictionary = new Dictionary<String, object>();

                // If no string token is stored in the session, the header is left out rather than
                // sent empty.
                string ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;

                if (ININICWSCSRFToken != null)
                {
                    headerParamDictionary["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFToken;
                }

                string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;

                if (Cookie != null)
                {
                    headerParamDictionary["Cookie"] = Cookie;
                }

                return headerParamDictionary;
            }
        }

    }
}


#pragma warning restore
