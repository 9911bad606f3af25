/*
 * Posts a bulk update of a workgroup's monitored mailboxes to the ICWS server and returns the
 * reply as a response object with status-specific callbacks.
 * UpdateMonitoredMailboxRequestParameters builds the URI from the session id stored in the web
 * service utility and the caller's workgroup Id. It also copies the CSRF token and cookie from the
 * same session store into headers. UpdateMonitoredMailbox serializes the body to JSON and sends it
 * through CallAsync; a continuation records the status and deserializes the body for 200, 400,
 * 401, 403, 404, 410 and 500. Callers then read the outcome through the PerformIf and Perform
 * methods.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Threading;
using System.Globalization;
using System.Collections.Generic;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People.Workgroups
{
    /// <summary>
    /// Wraps one web service utility, from which every UpdateMonitoredMailbox call takes its
    /// session values, URI building and transport.
    /// </summary>
    public class MonitoredMailboxesResource : IResource
    {
        /// <summary>
        /// Read by both the request-parameter helpers and the HTTP call; the constructor accepts it
        /// unchecked.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public MonitoredMailboxesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Id is the workgroup segment of the path; a null Id makes GetUri throw ArgumentException
        /// before anything is sent.
        /// </summary>
        public class UpdateMonitoredMailboxRequestParameters
        {
            public string Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A session id that is missing or stored as a non-string raises the same
                // ArgumentException, synchronously, since GetUri runs before the task is created.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                string id = Id;
                if (id == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                // Each value is escaped separately, so a workgroup Id such as "Sales/East" becomes
                // "Sales%2FEast" and stays one segment; invariant culture fixes the formatting
                // regardless of locale.
                string uriPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/workgroups/{1}/monitored-mailboxes", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(uriPath, GetQueryString());
            }

            /// <summary>
            /// The operation takes no query parameters, so the URI is built with an empty query.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Only session values stored as strings become headers; if neither is present, the
            /// call goes out with an empty header dictionary.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();

                string iniNICSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iniNICSRFToken != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iniNICSRFToken;

                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    headerParameters["Cookie"] = cookie;

                return headerParameters;
            }
        }

        /// <summary>
        /// The continuation sets StatusCode once the call completes and fills at most one Response
        /// property, the one whose status matches.
        /// </summary>
        public class UpdateMonitoredMailboxResponses
        {
            /// <summary>
            /// Filled only on a 401 reply, from its WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            internal SubObjectSetDataContract Response200 { get; set; }
            /// <summary>
            /// Invokes the handler only for status 200; the handler receives the deserialized
            /// SubObjectSetDataContract, or null when the reply had no body.
            /// </summary>
            public void PerformIfResponseIs200(Action<SubObjectSetDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.OK)
                    return;
                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }

            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Forbidden)
                    return;
                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// 404 is handled here, so a 404 reply does not reach PerformDefault.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NotFound)
                    return;
                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }

            /// <summary>
            /// Success means 200 through 299; for example 201 passes and 400 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeAsInt = (int)statusCode;
                return (statusCodeAsInt >= 200) && (statusCodeAsInt < 300);
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Fires for any status outside 200-299, including codes such as 409 that have no
            /// PerformIf method.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Runs only for statuses other than the seven with dedicated handlers; a 409 triggers
            /// it, while a 200 or 410 returns without calling it.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if ((StatusCode == HttpStatusCode.OK)
                    || (StatusCode == HttpStatusCode.BadRequest)
                    || (StatusCode == HttpStatusCode.Forbidden)
                    || (StatusCode == HttpStatusCode.NotFound)
                    || (StatusCode == HttpStatusCode.InternalServerError)
                    || (StatusCode == HttpStatusCode.Unauthorized)
                    || (StatusCode == HttpStatusCode.Gone))
                    return;
                handler(StatusCode);
            }

            /// <summary>
            /// Holds 0 until the continuation writes it, and 0 counts as a failure for
            /// PerformOnFailureResponse.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Null arguments and missing path values throw synchronously, while failures of the HTTP
        /// call fault the returned task.
        /// </summary>
        public Task<UpdateMonitoredMailboxResponses> UpdateMonitoredMailbox(UpdateMonitoredMailboxRequestParameters requestParameters, MonitoredMailboxesBulkUpdateDataContract request)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            if (request == null)
                throw new ArgumentNullException("request");
            // Used only inside the continuation to switch on the reply; the -1 starting value is
            // never read.
            int statusCode = -1;

            try
            {
                // Created before the request and captured by the continuation, which fills it and
                // returns this same instance.
                UpdateMonitoredMailboxResponses responses = new UpdateMonitoredMailboxResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Sent with POST, unlike the PUT used by the user resources; the JSON body carries
                // the whole bulk update.
                var responseTask = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
                // The continuation runs synchronously on the thread that completes the call, on
                // the default scheduler, and has no cancellation token of its own.
                return responseTask.ContinueWith(t =>
                {
                    // A faulted call rethrows its AggregateException so the returned task faults
                    // too; a canceled call is not faulted and throws when t.Result is read
                    // instead.
                    if (t.IsFaulted)
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    IWebServiceResponse response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Only the seven listed statuses have their bodies read; every other
                        // status skips straight to the final return.
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        // The 200 body becomes the SubObjectSetDataContract handed
                                        // to PerformIfResponseIs200.
                                        SubObjectSetDataContract deserializedResponse = SubObjectSetDataContract.CreateFromJson(responseString);
                                        responses.Response200 = deserializedResponse;
                                        return responses;
                                    }
                                    // A null body leaves Response200 unset and falls through, so
                                    // callers see status 200 with a null payload.
                                    break;
                                }

                            case 400:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response400 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }

                            case 403:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response403 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }

                            case 404:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response404 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }

                            case 500:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response500 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }

                            case 401:
                                {
                                    // Captured before reading the body, so the challenge header
                                    // survives even when the body is null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response401 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }

                            case 410:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response410 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }
                        }
                        // Returned for unlisted statuses such as 204 or 409, and for listed
                        // statuses whose body was null, with only StatusCode set.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                // Rethrows unchanged, so synchronous failures from URI or header building, or from
                // CallAsync, reach the caller outside the task.
                throw;
            }
        }
    }
}
