using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// A <see cref="InteractionProcessorTablesResource"/> instance
    /// contains operations for individual ICWS resources of type 'interaction-processor-tables'.
    /// </summary>
    public class InteractionProcessorTablesResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Create a new instance which will use the provided <see cref="IWebServiceUtility"/> to
        /// send HTTP requests and receive web service responses corresponding to each operation it provides. 
        /// </summary>
        public InteractionProcessorTablesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Parameter collection for <see cref="GetInteractionProcessorTables"/> operation
        /// </summary>
        public class GetInteractionProcessorTablesRequestParameters
        {
            public RangeParameter Range { get; set; }
            public String Select { get; set; }
            public String Where { get; set; }
            public String OrderBy { get; set; }
            public String RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id must be stored as a String; a missing value or one of another
                // type both end up null here and raise ArgumentException. Because GetUri runs
                // before CallAsync, this exception is thrown synchronously from the operation
                // method, not through the returned task.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is escaped so that a '/', '?' or '#' inside it cannot add path
                // segments or start the query part of the URI.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-processor-tables", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                var uriStringBuilder = new global::System.Text.StringBuilder();

                var select = Select;
                if(select != null)
                {
                    uriStringBuilder.AppendFormat("&{0}={1}", "select" , Uri.EscapeDataString(select));
                }
                var where = Where;
                if(where != null)
                {
                    uriStringBuilder.AppendFormat("&{0}={1}", "where" , Uri.EscapeDataString(where));
                }
                var orderBy = OrderBy;
                if(orderBy != null)
                {
                    uriStringBuilder.AppendFormat("&{0}={1}", "orderBy" , Uri.EscapeDataString(orderBy));
                }
                var rightsFilter = RightsFilter;
                if(rightsFilter != null)
                {
                    uriStringBuilder.AppendFormat("&{0}={1}", "rightsFilter" , Uri.EscapeDataString(rightsFilter));
                }

                // Each present parameter was appended with a leading '&', so the first character
                // is dropped to form the query string. For example, Select "a" and Where "b" build
                // "&select=a&where=b", which becomes "select=a&where=b". With no parameters set
                // the result is the empty string. An empty (non-null) value still adds its key, as
                // "select=".
                return uriStringBuilder.Length > 0 ? uriStringBuilder.ToString(1, uriStringBuilder.Length - 1) : string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The CSRF token and cookie headers are added only when the session holds them as
                // strings. An absent value is left out rather than sent empty.
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if(csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
                if(cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                var range = Range;
                if(range != null)
                {
                    // Range is passed as the RangeParameter object, not as a string. Turning it
                    // into the header text is left to the web service utility.
                    headerParameters["Range"] = range;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Holds the response data for all potential return status codes of the GetInteractionProcessorTables operation.
        /// </summary>
        public class GetInteractionProcessorTablesResponses
        {
            public HttpStatusCode StatusCode { get; set; }
            /// <summary>
            /// These headers are copied only for the status codes that carry them: Content-Range
            /// for 200 and WWW-Authenticate for 401. For all other codes they stay null.
            /// </summary>
            public string Content_Range { get; internal set; }
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Each ResponseNNN property can be set only inside this assembly and is filled only
            /// when the matching status code arrived with a body.
            /// </summary>
            internal InteractionProcessorTablesDataContract Response200 { get; set; }
            /// <summary>
            /// Execute the provided <paramref name="handler"/> for this HTTP response of <c>200</c>.
            /// <para>
            /// Status/Description: <c>OK</c>
            /// </para>
            /// </summary>
            /// <param name="handler">The handler to invoke: it accepts a <see cref="InteractionProcessorTablesDataContract"/>.</param>
            public void PerformIfResponseIs200(Action<InteractionProcessorTablesDataContract> handler)
            {
                // A null handler is ignored without error. This lets callers chain all PerformIf
                // calls and supply only the handlers they need.
                if(handler == null) return;
                // Only the exact code counts here. Any other 2xx code does not invoke this
                // handler; use PerformOnSuccessResponse for those.
                if(this.StatusCode != HttpStatusCode.OK) return;

                handler(this.Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Execute the provided <paramref name="handler"/> for this HTTP response of <c>400</c>.
            /// <para>
            /// Status/Description: <c>Bad Request</c>
            /// </para>
            /// </summary>
            /// <param name="handler">The handler to invoke: it accepts a <see cref="PELMEDEX.ICWS.Common.ErrorDataContract"/>.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(this.StatusCode != HttpStatusCode.BadRequest) return;

                handler(this.Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Execute the provided <paramref name="handler"/> for this HTTP response of <c>500</c>.
            /// <para>
            /// Status/Description: <c>Server error</c>
            /// </para>
            /// </summary>
            /// <param name="handler">The handler to invoke: it accepts a <see cref="PELMEDEX.ICWS.Common.ErrorDataContract"/>.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(this.StatusCode != HttpStatusCode.InternalServerError) return;

                handler(this.Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Execute the provided <paramref name="handler"/> for this HTTP response of <c>401</c>.
            /// <para>
            /// Status/Description: <c>Unauthorized</c>
            /// </para>
            /// </summary>
            /// <param name="handler">The handler to invoke: it accepts a <see cref="PELMEDEX.ICWS.Common.ErrorDataContract"/>.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(this.StatusCode != HttpStatusCode.Unauthorized) return;

                handler(this.Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Execute the provided <paramref name="handler"/> for this HTTP response of <c>410</c>.
            /// <para>
            /// Status/Description: <c>Session ID is expired and is no longer accessible</c>
            /// </para>
            /// </summary>
            /// <param name="handler">The handler to invoke: it accepts a <see cref="PELMEDEX.ICWS.Common.ErrorDataContract"/>.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(this.StatusCode != HttpStatusCode.Gone) return;

                handler(this.Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatus = (int)statusCode;
                // Success means 200 through 299 inclusive. For example, 204 counts as success,
                // while 199 and 300 do not.
                return intStatus >= 200 && intStatus < 300;
            }

            /// <summary>
            /// Execute the provided <paramref name="handler"/> for any responses in the 2XX range.
            /// </summary>
            /// <param name="handler">The handler to invoke. If it accepts a parameter,
            /// it must be a <see cref="HttpStatusCode"/> which will be the actual status code of the server's response.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Execute the provided <paramref name="handler"/> for any responses not in the 2XX range.
            /// </summary>
            /// <param name="handler">The handler to invoke. If it accepts a parameter,
            /// it must be a <see cref="HttpStatusCode"/> which will be the actual status code of the server's response.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if(!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Execute the provided <paramref name="handler"/> for any responses (other than 200, 400, 500, 401, 410)
            /// that were NOT explicitly defined for the called operation.
            /// </summary>
            /// <param name="handler">The handler to invoke. If it accepts a parameter,
            /// it must be a <see cref="HttpStatusCode"/> which will be the actual status code of the server's response.</param>
            /// <remarks>
            /// This is useful if for some operation responses from the service were listed differently in the web service definition.
            /// </remarks>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // The codes listed here must match the cases handled in the operation's switch. If
                // a case is added there, it must also be added here, or PerformDefault will fire
                // for it as well.
                switch(this.StatusCode)
                {
                    case HttpStatusCode.OK:
                    case HttpStatusCode.BadRequest:
                    case HttpStatusCode.InternalServerError:
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Gone:
                        return;
                }
                handler(this.StatusCode);
            }
        }

        /// <summary>Perform the GetInteractionProcessorTables operation on the current configuration.</summary>
        public Task<GetInteractionProcessorTablesResponses> GetInteractionProcessorTables(GetInteractionProcessorTablesRequestParameters requestParameters)
        {
            // Null parameters are rejected before any session lookup or request is made.
            if(requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            Uri uri;
            IDictionary<string, object> headerParameters;
            Task<IWebServiceResponse> responseTask;

            try
            {
                // A new response holder is created for each call, so concurrent calls do not share
                // results.
                var gotoReturn = new GetInteractionProcessorTablesResponses();
 
                // The URI is built before the headers, so a missing session id is reported before
                // any header work is done.
                uri = requestParameters.GetUri(this._WebServiceUtility);
                headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);

                responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                // CancellationToken.None means the continuation always runs once the call task
                // completes. ExecuteSynchronously lets it run on the thread that completed the
                // call. TaskScheduler.Default keeps it off any scheduler captured from the caller,
                // such as a UI context.
                return responseTask.ContinueWith(t =>
                {
                    //if a faulted task (an exception occurred) return the exception
                    if(t.IsFaulted)
                    {
                        // t.Exception is an AggregateException. Throwing it inside the
                        // continuation faults the returned task, so callers see it nested inside
                        // another AggregateException. Cancellation of the call task is not a
                        // fault, so it does not take this branch; reading t.Result below then
                        // throws instead.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    //otherwise parse the raw webservice response into the response class
                    var rawResponse = t.Result;
                    // The raw response is disposed when this block exits, so every header and body
                    // read must happen inside it. The parsed data contracts are what outlive it.
                    using(rawResponse)
                    {
                        gotoReturn.StatusCode = rawResponse.StatusCode;

                        statusCode = (int)rawResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                // Content-Range is kept only for 200 responses. It holds the
                                // server's answer to the Range request header.
                                gotoReturn.Content_Range = rawResponse.GetHeader("Content-Range");

                                var rawResponse200 = rawResponse.ReadResponseAsString();
                                // A null body leaves Response200 null but keeps StatusCode at 200.
                                // PerformIfResponseIs200 then calls its handler with null, so
                                // handlers must accept null.
                                if(rawResponse200 != null)
                                {
                                    var dataContract200 = InteractionProcessorTablesDataContract.CreateFromJson(rawResponse200);
                                    gotoReturn.Response200 = dataContract200;
                                    return gotoReturn;
                                }
                                break;
                            case 400:
                                var rawResponse400 = rawResponse.ReadResponseAsString();
                                if(rawResponse400 != null)
                                {
                                    var dataContract400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResponse400);
                                    gotoReturn.Response400 = dataContract400;
                                    return gotoReturn;
                                }
                                break;
                            case 500:
                                var rawResponse500 = rawResponse.ReadResponseAsString();
                                if(rawResponse500 != null)
                                {
                                    var dataContract500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResponse500);
                                    gotoReturn.Response500 = dataContract500;
                                    return gotoReturn;
                                }
                                break;
                            case 401:
                                // WWW-Authenticate is read before the body, so it is still set
                                // when the 401 body is null.
                                gotoReturn.WWW_Authenticate = rawResponse.GetHeader("WWW-Authenticate");

                                var rawResponse401 = rawResponse.ReadResponseAsString();
                                if(rawResponse401 != null)
                                {
                                    var dataContract401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResponse401);
                                    gotoReturn.Response401 = dataContract401;
                                    return gotoReturn;
                                }
                                break;
                            case 410:
                                var rawResponse410 = rawResponse.ReadResponseAsString();
                                if(rawResponse410 != null)
                                {
                                    var dataContract410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResponse410);
                                    gotoReturn.Response410 = dataContract410;
                                    return gotoReturn;
                                }
                                break;
                        }

                        // Status codes without a case here, and listed codes with a null body,
                        // return with only StatusCode set. Their headers and data contracts stay
                        // null.
                        return gotoReturn;
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parameter collection for <see cref="GetInteractionProcessorTable"/> operation
        /// </summary>
        public class GetInteractionProcessorTableRequestParameters
        {
            public String Id { get; set; }
            public String Select { get; set; }
            public String RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var id = Id;
                // The id is required and is checked after the session id. When both are missing,
                // the session error is the one reported.
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // The id is escaped as a single path segment, so a '/' inside it stays part of the
                // id rather than adding to the path.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-processor-tables/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                var uriStringBuilder = new global::System.Text.StringBuilder();

                var select = Select;
                if(select != null)
                {
                    uriStringBuilder.AppendFormat("&{0}={1}", "select" , Uri.EscapeDataString(select));
                }
                var rightsFilter = RightsFilter;
                if(rightsFilter != null)
                {
                    uriStringBuilder.AppendFormat("&{0}={1}", "rightsFilter" , Uri.EscapeDataString(rightsFilter));
                }

                return uriStringBuilder.Length > 0 ? uriStringBuilder.ToString(1, uriStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// This operation sends no Range header, because it returns a single table rather than
            /// a list.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if(csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
                if(cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Holds the response data for all potential return status codes of the GetInteractionProcessorTable operation.
        /// </summary>
        public class GetInteractionProcessorTableResponses
        {
            public HttpStatusCode StatusCode { get; set; }
            public string WWW_Authenticate { get; internal set; }

            internal InteractionProcessorTableDataContract Response200 { get; set; }
            /// <summary>
            /// Execute the provided <paramref name="handler"/> for this HTTP response of <c>200</c>.
            /// <para>
            /// Status/Description: <c>OK</c>
            /// </para>
            /// </summary>
            /// <param name="handler">The handler to invoke: it accepts a <see cref="InteractionProcessorTableDataContract"/>.</param>
            public void PerformIfResponseIs200(Action<InteractionProcessorTableDataContract> handler)
            {
                if(handler == null) return;
                if(this.StatusCode != HttpStatusCode.OK) return;

                handler(this.Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Execute the provided <paramref name="handler"/> for this HTTP response of <c>400</c>.
            /// <para>
            /// Status/Description: <c>Bad Request</c>
            /// </para>
            /// </summary>
            /// <param name="handler">The handler to invoke: it accepts a <see cref="PELMEDEX.ICWS.Common.ErrorDataContract"/>.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(this.StatusCode != HttpStatusCode.BadRequest) return;

                handler(this.Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Execute the provided <paramref name="handler"/> for this HTTP response of <c>403</c>.
            /// <para>
            /// Status/Description: <c>Forbidden</c>
            /// </para>
            /// </summary>
            /// <param name="handler">The handler to invoke: it accepts a <see cref="PELMEDEX.ICWS.Common.ErrorDataContract"/>.</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(this.StatusCode != HttpStatusCode.Forbidden) return;

                handler(this.Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Execute the provided <paramref name="handler"/> for this HTTP response of <c>404</c>.
            /// <para>
            /// Status/Description: <c>Not Found</c>
            /// </para>
            /// </summary>
            /// <param name="handler">The handler to invoke: it accepts a <see cref="PELMEDEX.ICWS.Common.ErrorDataContract"/>.</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(this.StatusCode != HttpStatusCode.NotFound) return;

                handler(this.Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Execute the provided <paramref name="handler"/> for this HTTP response of <c>500</c>.
            /// <para>
            /// Status/Description: <c>Server error</c>
            /// </para>
            /// </summary>
            /// <param name="handler">The handler to invoke: it accepts a <see cref="PELMEDEX.ICWS.Common.ErrorDataContract"/>.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(this.StatusCode != HttpStatusCode.InternalServerError) return;

                handler(this.Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Execute the provided <paramref name="handler"/> for this HTTP response of <c>401</c>.
            /// <para>
            /// Status/Description: <c>Unauthorized</c>
            /// </para>
            /// </summary>
            /// <param name="handler">The handler to invoke: it accepts a <see cref="PELMEDEX.ICWS.Common.ErrorDataContract"/>.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(this.StatusCode != HttpStatusCode.Unauthorized) return;

                handler(this.Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Execute the provided <paramref name="handler"/> for this HTTP response of <c>410</c>.
            /// <para>
            /// Status/Description: <c>Session ID is expired and is no longer accessible</c>
            /// </para>
            /// </summary>
            /// <param name="handler">The handler to invoke: it accepts a <see cref="PELMEDEX.ICWS.Common.ErrorDataContract"/>.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(this.StatusCode != HttpStatusCode.Gone) return;

                handler(this.Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatus = (int)statusCode;
                return intStatus >= 200 && intStatus < 300;
            }

            /// <summary>
            /// Execute the provided <paramref name="handler"/> for any responses in the 2XX range.
            /// </summary>
            /// <param name="handler">The handler to invoke. If it accepts a parameter,
            /// it must be a <see cref="HttpStatusCode"/> which will be the actual status code of the server's response.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Execute the provided <paramref name="handler"/> for any responses not in the 2XX range.
            /// </summary>
            /// <param name="handler">The handler to invoke. If it accepts a parameter,
            /// it must be a <see cref="HttpStatusCode"/> which will be the actual status code of the server's response.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if(!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Execute the provided <paramref name="handler"/> for any responses (other than 200, 400, 403, 404, 500, 401, 410)
            /// that were NOT explicitly defined for the called operation.
            /// </summary>
            /// <param name="handler">The handler to invoke. If it accepts a parameter,
            /// it must be a <see cref="HttpStatusCode"/> which will be the actual status code of the server's response.</param>
            /// <remarks>
            /// This is useful if for some operation responses from the service were listed differently in the web service definition.
            /// </remarks>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This list has 403 and 404 in addition to the codes handled by the list
                // operation, to match the cases in the switch of GetInteractionProcessorTable.
                switch(this.StatusCode)
                {
                    case HttpStatusCode.OK:
                    case HttpStatusCode.BadRequest:
                    case HttpStatusCode.Forbidden:
                    case HttpStatusCode.NotFound:
                    case HttpStatusCode.InternalServerError:
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Gone:
                        return;
                }
                handler(this.StatusCode);
            }
        }

        /// <summary>Perform the GetInteractionProcessorTable operation on the current configuration.</summary>
        public Task<GetInteractionProcessorTableResponses> GetInteractionProcessorTable(GetInteractionProcessorTableRequestParameters requestParameters)
        {
            if(requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            Uri uri;
            IDictionary<string, object> headerParameters;
            Task<IWebServiceResponse> responseTask;

            try
            {
                var gotoReturn = new GetInteractionProcessorTableResponses();
 
                uri = requestParameters.GetUri(this._WebServiceUtility);
                headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);

                responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                return responseTask.ContinueWith(t =>
                {
                    //if a faulted task (an exception occurred) return the exception
                    if(t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    //otherwise parse the raw webservice response into the response class
                    var rawResponse = t.Result;
                    using(rawResponse)
                    {
                        gotoReturn.StatusCode = rawResponse.StatusCode;

                        statusCode = (int)rawResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                // A single table response carries no Content-Range, so only the
                                // body is read.
                                var rawResponse200 = rawResponse.ReadResponseAsString();
                                if(rawResponse200 != null)
                                {
                                    var dataContract200 = InteractionProcessorTableDataContract.CreateFromJson(rawResponse200);
                                    gotoReturn.Response200 = dataContract200;
                                    return gotoReturn;
                                }
                                break;
                            case 400:
                                var rawResponse400 = rawResponse.ReadResponseAsString();
                                if(rawResponse400 != null)
                                {
                                    var dataContract400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResponse400);
                                    gotoReturn.Response400 = dataContract400;
                                    return gotoReturn;
                                }
                                break;
                            // 403 and 404 bodies are parsed as ErrorDataContract in the same way
                            // as the other error codes. A null body leaves the property null while
                            // StatusCode stays set.
                            case 403:
                                var rawResponse403 = rawResponse.ReadResponseAsString();
                                if(rawResponse403 != null)
                                {
                                    var dataContract403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResponse403);
                                    gotoReturn.Response403 = dataContract403;
                                    return gotoReturn;
                                }
                                break;
                            case 404:
                                var rawResponse404 = rawResponse.ReadResponseAsString();
                                if(rawResponse404 != null)
                                {
                                    var dataContract404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResponse404);
                                    gotoReturn.Response404 = dataContract404;
                                    return gotoReturn;
                                }
                                break;
                            case 500:
                                var rawResponse500 = rawResponse.ReadResponseAsString();
                                if(rawResponse500 != null)
                                {
                                    var dataContract500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResponse500);
                                    gotoReturn.Response500 = dataContract500;
                                    return gotoReturn;
                                }
                                break;
                            case 401:
                                gotoReturn.WWW_Authenticate = rawResponse.GetHeader("WWW-Authenticate");

                                var rawResponse401 = rawResponse.ReadResponseAsString();
                                if(rawResponse401 != null)
                                {
                                    var dataContract401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResponse401);
                                    gotoReturn.Response401 = dataContract401;
                                    return gotoReturn;
                                }
                                break;
                            case 410:
                                var rawResponse410 = rawResponse.ReadResponseAsString();
                                if(rawResponse410 != null)
                                {
                                    var dataContract410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResponse410);
                                    gotoReturn.Response410 = dataContract410;
                                    return gotoReturn;
                                }
                                break;
                        }

                        return gotoReturn;
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }
    }
}
