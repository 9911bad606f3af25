/*
 * Sends GET requests for interaction dialer zone set ACLs: one operation lists them and the other
 * fetches a single entry by id. Each operation first builds the request URI and headers
 * synchronously from its parameter object and from session values held by the injected utility. It
 * then issues the call and attaches a continuation that records the HTTP status and deserializes
 * any body into the slot for that status. The caller gets a responses object and dispatches on it
 * through its Perform methods. The utility is the resource's only instance state, and both
 * operations share it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
    // Resource: Managed/Preview/Configuration/InteractionDialerZoneSetAcls/InteractionDialerZoneSetAclsResource.cs
    public class InteractionDialerZoneSetAclsResource : IResource
    {
        /// <summary>
        /// Set once in the constructor and used for every session lookup, URI build and HTTP call,
        /// so both operations share whatever session it holds.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility without using it, so a missing session value only surfaces later,
        /// when an operation builds its URI or headers.
        /// </summary>
        public InteractionDialerZoneSetAclsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #region Operation GetInteractionDialerZoneSetAcls

        /// <summary>
        /// URI and headers are built before the call, so a missing sessionId throws
        /// ArgumentException straight from this method rather than faulting the returned task. Only
        /// HTTP and deserialization outcomes arrive through the task.
        /// </summary>
        public Task<GetInteractionDialerZoneSetAclsResponses> GetInteractionDialerZoneSetAcls(GetInteractionDialerZoneSetAclsRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Captured by the continuation, which writes the numeric status here and then switches
            // on it.
            int statusCode = -1;
            try
            {
                GetInteractionDialerZoneSetAclsResponses responses = new GetInteractionDialerZoneSetAclsResponses();

                // Throws if the session has no string "sessionId", and it does so before any
                // request is sent.
                Uri requestUri = requestParameters.GetUri(_WebServiceUtility);

                IDictionary<string, object> requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET carries no body, hence the null; the headers hold the session token,
                // cookie and optional Range.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(requestUri, "GET", null, requestHeaders);

                // ExecuteSynchronously runs the mapping on the thread that completes the call.
                // CancellationToken.None means the mapping cannot be cancelled, and
                // TaskScheduler.Default keeps it off any captured synchronization context.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Throwing the AggregateException from inside the continuation makes the
                        // returned task fault with it nested inside another AggregateException, so
                        // callers must unwrap twice to reach the transport error.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // For a cancelled call this Result access throws, so the returned task faults
                    // instead of completing.
                    IWebServiceResponse response = t.Result;
                    // Every return inside the switch happens within this block, so the body and
                    // headers are read before the response is disposed.
                    using (IWebServiceResponse _ = response)
                    {
                        // Recorded before the body is read, so the Perform helpers can still
                        // dispatch on the status when no body arrives.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        switch (statusCode)
                        {
                            case 200:
                                // Read only on 200. It holds the server's answer to a Range header
                                // sent from the request parameters; for other statuses
                                // Content_Range stays null.
                                responses.Content_Range = response.GetHeader("Content-Range");

                                // Deserialize the response payload and return it
                                string json200 = response.ReadResponseAsString();
                                // When the body is null, control breaks out of the switch and the
                                // status stays 200 with Response200 null, so
                                // PerformIfResponseIs200 then calls its handler with null.
                                if (json200 != null)
                                {
                                    InteractionDialerZoneSetAclsDataContract data200 = InteractionDialerZoneSetAclsDataContract.CreateFromJson(json200);
                                    responses.Response200 = data200;
                                    return responses;
                                }
                                break;
                            case 400:
                                // Deserialize the response payload and return it
                                string json400 = response.ReadResponseAsString();
                                if (json400 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract data400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json400);
                                    responses.Response400 = data400;
                                    return responses;
                                }
                                break;
                            case 500:
                                // Deserialize the response payload and return it
                                string json500 = response.ReadResponseAsString();
                                if (json500 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract data500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json500);
                                    responses.Response500 = data500;
                                    return responses;
                                }
                                break;
                            case 401:
                                // Captured only on 401, before the body, so the challenge is
                                // available even when the error body is absent.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                // Deserialize the response payload and return it
                                string json401 = response.ReadResponseAsString();
                                if (json401 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract data401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json401);
                                    responses.Response401 = data401;
                                    return responses;
                                }
                                break;
                            case 410:
                                // Deserialize the response payload and return it
                                string json410 = response.ReadResponseAsString();
                                if (json410 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract data410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json410);
                                    responses.Response410 = data410;
                                    return responses;
                                }
                                break;
                        }
                        // Reached for statuses with no case here (for example 404 or 204) and for
                        // cases with a null body. Only StatusCode, plus any header read above, is
                        // populated.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            }
            catch (Exception)
            {
                // Rethrows unchanged, so ArgumentExceptions from URI or header building reach the
                // caller directly.
                throw;
            }
        }

        /// <summary>
        /// Inputs for the list call. Range travels as a header and the four strings as query
        /// parameters, and any property left null is left out of the request entirely.
        /// </summary>
        public class GetInteractionDialerZoneSetAclsRequestParameters
        {

            /// <summary>
            /// Sent as the Range header; the server's matching reply is exposed as Content_Range on
            /// a 200.
            /// </summary>
            public RangeParameter Range { get; set; }

            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }

            /// <summary>
            /// Places the session id as a path segment after escaping it. For example, sessionId "a
            /// b" gives "/icws/a%20b/configuration/interaction-dialer-zone-set-acls"; the utility
            /// then combines that path with the query string.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-zone-set-acls", Uri.EscapeDataString(sessionId));
                string queryString = GetQueryString();
                return webServiceUtility.CreateUri(path, queryString);
            }

            /// <summary>
            /// Each present value is appended as "&amp;name=escaped" in a fixed order, and the
            /// leading '&amp;' is then dropped. For example, Select "id" and RightsFilter "view"
            /// with the rest null give "select=id&amp;rightsFilter=view"; when all four are null
            /// the result is an empty string.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();

                if (Select != null) queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(Select));

                if (Where != null) queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(Where));

                if (OrderBy != null) queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));

                if (RightsFilter != null) queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));

                // ToString(1, Length - 1) skips the first character, which is always the '&' that
                // the first appended pair starts with.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Session values are copied only when present as strings, so a missing CSRF token or
            /// cookie silently sends fewer headers instead of throwing as a missing sessionId does.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                var sessionParameter0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (sessionParameter0 != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = sessionParameter0;
                }

                var sessionParameter1 = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (sessionParameter1 != null)
                {
                    headers["Cookie"] = sessionParameter1;
                }

                // The RangeParameter object itself goes into the dictionary, which is why its
                // values are typed object rather than string.
                RangeParameter rangeParameter3 = Range;
                if(rangeParameter3 != null)
                {
                    headers["Range"] = rangeParameter3;
                }

                return headers;
            }
        }

        /// <summary>
        /// Holds the status code, the headers captured for it and at most one populated body slot.
        /// Body slots are internal, so callers reach them only through the Perform methods that
        /// check the status first.
        /// </summary>
        public class GetInteractionDialerZoneSetAclsResponses
        {
            /// <summary>
            /// Only set when the status is 200.
            /// </summary>
            public String Content_Range { get; internal set; }
            internal InteractionDialerZoneSetAclsDataContract Response200 { get; set; }
            /// <summary>
            /// Calls the handler only on 200, passing Response200, which is null when the 200
            /// response had no body.
            /// </summary>
            public void PerformIfResponseIs200(Action<InteractionDialerZoneSetAclsDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.OK) return;
                handler(Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Each PerformIfResponseIsNNN method works the same way: it ignores a null handler and
            /// otherwise calls it only when StatusCode matches that exact code.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// Only set when the status is 401.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Treats the whole 2xx range as success: 200 and 204 qualify, while 199 and 300 do
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int status = (int) statusCode;
                return status >= 200 && status < 300;
            }

            /// <summary>
            /// Fires for any 2xx, including codes such as 204 that have no body slot.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null) return;
                if(IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires for everything outside 2xx, including 1xx, 3xx and a StatusCode still at its
            /// default of 0.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null) return;
                if(!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires only for statuses that have no dedicated PerformIfResponseIs method here. For
            /// example, a 404 from the list call lands here, while a 400 does not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null) return;
                switch(StatusCode)
                {
                    case global::System.Net.HttpStatusCode.OK:
                    case global::System.Net.HttpStatusCode.BadRequest:
                    case global::System.Net.HttpStatusCode.InternalServerError:
                    case global::System.Net.HttpStatusCode.Unauthorized:
                    case global::System.Net.HttpStatusCode.Gone:
                        break;
                    default:
                        handler(StatusCode);
                        break;
                }
            }

            /// <summary>
            /// Defaults to 0 on a fresh instance; the continuation sets it before reading any body.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        #endregion

        #region Operation GetInteractionDialerZoneSetAcl

        /// <summary>
        /// Follows the same pipeline as the list operation, but addresses one entry by Id. It also
        /// maps 403 and 404 bodies and reads no Content-Range.
        /// </summary>
        public Task<GetInteractionDialerZoneSetAclResponses> GetInteractionDialerZoneSetAcl(GetInteractionDialerZoneSetAclRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Written by the continuation and used only as the switch key.
            int statusCode = -1;
            try
            {
                GetInteractionDialerZoneSetAclResponses responses = new GetInteractionDialerZoneSetAclResponses();

                // Throws for a missing sessionId or a null Id before any request is sent.
                Uri requestUri = requestParameters.GetUri(_WebServiceUtility);

                IDictionary<string, object> requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(requestUri, "GET", null, requestHeaders);

                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // The rethrown AggregateException ends up nested inside the returned
                        // task's own AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    IWebServiceResponse response = t.Result;
                    // The response is disposed when this block exits, after the status, headers
                    // and body have been read.
                    using (IWebServiceResponse _ = response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        switch (statusCode)
                        {
                            case 200:
                                // Deserialize the response payload and return it
                                string json200 = response.ReadResponseAsString();
                                // A null body leaves Response200 null with StatusCode 200, and the
                                // code falls through to the final return.
                                if (json200 != null)
                                {
                                    InteractionDialerZoneSetAclDataContract data200 = InteractionDialerZoneSetAclDataContract.CreateFromJson(json200);
                                    responses.Response200 = data200;
                                    return responses;
                                }
                                break;
                            case 400:
                                // Deserialize the response payload and return it
                                string json400 = response.ReadResponseAsString();
                                if (json400 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract data400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json400);
                                    responses.Response400 = data400;
                                    return responses;
                                }
                                break;
                            // These 403 and 404 cases exist only in this operation; the list
                            // operation leaves them to PerformDefault.
                            case 403:
                                // Deserialize the response payload and return it
                                string json403 = response.ReadResponseAsString();
                                if (json403 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract data403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json403);
                                    responses.Response403 = data403;
                                    return responses;
                                }
                                break;
                            case 404:
                                // Deserialize the response payload and return it
                                string json404 = response.ReadResponseAsString();
                                if (json404 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract data404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json404);
                                    responses.Response404 = data404;
                                    return responses;
                                }
                                break;
                            case 500:
                                // Deserialize the response payload and return it
                                string json500 = response.ReadResponseAsString();
                                if (json500 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract data500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json500);
                                    responses.Response500 = data500;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The challenge header is stored before the body, so it survives a
                                // 401 with no body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                // Deserialize the response payload and return it
                                string json401 = response.ReadResponseAsString();
                                if (json401 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract data401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json401);
                                    responses.Response401 = data401;
                                    return responses;
                                }
                                break;
                            case 410:
                                // Deserialize the response payload and return it
                                string json410 = response.ReadResponseAsString();
                                if (json410 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract data410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json410);
                                    responses.Response410 = data410;
                                    return responses;
                                }
                                break;
                        }
                        // Returns a status-only result for unlisted codes and for listed codes
                        // whose body was null.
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
        /// Id is required and goes into the URI path. Select and RightsFilter are optional query
        /// values, and this call sends no Range header.
        /// </summary>
        public class GetInteractionDialerZoneSetAclRequestParameters
        {

            public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }

            /// <summary>
            /// Checks sessionId before Id, so when both are missing the error names sessionId. Each
            /// value is escaped as one path segment, so an Id of "x/y" becomes "x%2Fy" and does not
            /// add a segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-zone-set-acls/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                string queryString = GetQueryString();
                return webServiceUtility.CreateUri(path, queryString);
            }

            /// <summary>
            /// Uses the same build as the list query, limited to select and rightsFilter. For
            /// example, only RightsFilter "view" gives "rightsFilter=view", and neither set gives
            /// an empty string.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();

                if (Select != null) queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(Select));

                if (RightsFilter != null) queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));

                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Copies the CSRF token and cookie when the session holds them as strings; no Range
            /// header is added for this call.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                var sessionParameter0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (sessionParameter0 != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = sessionParameter0;
                }

                var sessionParameter1 = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (sessionParameter1 != null)
                {
                    headers["Cookie"] = sessionParameter1;
                }

                return headers;
            }
        }

        /// <summary>
        /// Mirrors the list responses type, with extra slots for 403 and 404 and no Content_Range.
        /// </summary>
        public class GetInteractionDialerZoneSetAclResponses
        {
            internal InteractionDialerZoneSetAclDataContract Response200 { get; set; }
            /// <summary>
            /// Calls the handler only when StatusCode is 200, with Response200 possibly null.
            /// </summary>
            public void PerformIfResponseIs200(Action<InteractionDialerZoneSetAclDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.OK) return;
                handler(Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.NotFound) return;
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            public String WWW_Authenticate { get; internal set; }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Counts any 2xx as success; for example, 204 is success and 304 is not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int status = (int) statusCode;
                return status >= 200 && status < 300;
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null) return;
                if(IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null) return;
                if(!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Skips the seven statuses that have dedicated handlers here; any other code, such as
            /// 409 or 0, goes to the handler.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null) return;
                switch(StatusCode)
                {
                    case global::System.Net.HttpStatusCode.OK:
                    case global::System.Net.HttpStatusCode.BadRequest:
                    case global::System.Net.HttpStatusCode.Forbidden:
                    case global::System.Net.HttpStatusCode.NotFound:
                    case global::System.Net.HttpStatusCode.InternalServerError:
                    case global::System.Net.HttpStatusCode.Unauthorized:
                    case global::System.Net.HttpStatusCode.Gone:
                        break;
                    default:
                        handler(StatusCode);
                        break;
                }
            }

            /// <summary>
            /// Set by the continuation before any body is read; 0 until then.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        #endregion
    }

}
