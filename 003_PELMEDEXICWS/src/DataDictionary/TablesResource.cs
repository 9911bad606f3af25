/*
 * Wraps one GET call that describes data dictionary tables for the current session. GetTables
 * builds the request from GetTablesRequestParameters: the session id from the injected
 * IWebServiceUtility goes into the path, the optional ids and dataset names into the query string,
 * and the session's CSRF token and cookie into headers. A continuation parses the JSON body into a
 * TablesDataContract for 200 or an ErrorDataContract for 400, 401, 410 and 500 and stores it on
 * GetTablesResponses. Callers then branch through the Perform methods, which compare StatusCode
 * when called. A string sessionId must be in the session parameters before the call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.DataDictionary
{
    /// <summary>
    /// Holds no per-call state; every GetTables call makes its own URI, headers and result object,
    /// so one instance can be reused.
    /// </summary>
    public class TablesResource : IResource
    {
        /// <summary>
        /// Source of session values and the transport for each request.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stored without a null check; a null utility only fails once GetTables uses it.
        /// </summary>
        public TablesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

/// <summary>
/// Get descriptions of Data Dictionary tables.
/// </summary>
/// <param name="requestParameters">Request parameters.</param>
/// <returns>Get descriptions of Data Dictionary tables.</returns>
        public Task<GetTablesResponses> GetTables(GetTablesRequestParameters requestParameters)
        {
            // Null request parameters throw immediately, before any network work.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            int statusCode = -1;

            // Setup errors, including GetUri's ArgumentException for a missing sessionId, reach
            // the caller of GetTables directly rather than as a faulted task.
            try
            {
                // Captured by the continuation, filled there and returned as the task result.
                var responses = new GetTablesResponses();
                // Fails here if the session has no string sessionId.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Missing session values just leave their headers out.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET with no body; the continuation below owns and disposes the response.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // With ExecuteSynchronously the continuation runs on the completing thread on
                // TaskScheduler.Default, and CancellationToken.None means it cannot be skipped.
                return task.ContinueWith(
                    t =>
                    {
                        // Rethrowing turns a failed call into a faulted result task; a cancelled
                        // call instead throws when t.Result is read below.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // All reads from the response must stay inside this block, because it is
                        // disposed on exit.
                        using (var webServiceResponse = t.Result)
                        {
                            // Set before the switch so even unhandled codes or empty bodies report
                            // their status.
                            responses.StatusCode = webServiceResponse.StatusCode;
                            statusCode = (int)webServiceResponse.StatusCode;

                            // Five codes get parsed bodies; any other status returns with only
                            // StatusCode filled in.
                            switch (statusCode)
                            {
                                // Success: the body becomes a TablesDataContract in Response200.
                                case 200:
                                    try
                                    {
                                        string responseString = webServiceResponse.ReadResponseAsString();
                                        // With a null body nothing is parsed and control breaks to
                                        // the final return, leaving Response200 null under an OK
                                        // status.
                                        if (responseString != null)
                                        {
                                            var error = TablesDataContract.CreateFromJson(responseString);
                                            responses.Response200 = error;
                                            return responses;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        throw;
                                    }

                                    break;

                                // Bad request: the error body is parsed into Response400.
                                case 400:
                                    try
                                    {
                                        string responseString = webServiceResponse.ReadResponseAsString();
                                        if (responseString != null)
                                        {
                                            ErrorDataContract error = ErrorDataContract.CreateFromJson(responseString);
                                            responses.Response400 = error;
                                            return responses;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        throw;
                                    }

                                    break;

                                // The WWW-Authenticate header is captured first, so it survives a
                                // 401 with no body.
                                case 401:
                                    try
                                    {
                                        responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

                                        string responseString = webServiceResponse.ReadResponseAsString();
                                        if (responseString != null)
                                        {
                                            ErrorDataContract error = ErrorDataContract.CreateFromJson(responseString);
                                            responses.Response401 = error;
                                            return responses;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        throw;
                                    }

                                    break;

                                // Gone: the error body is parsed into Response410.
                                case 410:
                                    try
                                    {
                                        string responseString = webServiceResponse.ReadResponseAsString();
                                        if (responseString != null)
                                        {
                                            ErrorDataContract error = ErrorDataContract.CreateFromJson(responseString);
                                            responses.Response410 = error;
                                            return responses;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        throw;
                                    }

                                    break;

                                // Server error: the error body is parsed into Response500.
                                case 500:
                                    try
                                    {
                                        string responseString = webServiceResponse.ReadResponseAsString();
                                        if (responseString != null)
                                        {
                                            ErrorDataContract error = ErrorDataContract.CreateFromJson(responseString);
                                            responses.Response500 = error;
                                            return responses;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        throw;
                                    }

                                    break;
                            }

                            // Returned for unlisted codes and for listed codes whose body was
                            // null.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Optional filters for one GetTables request, plus the logic that combines them with
        /// session values into a URI and headers.
        /// </summary>
        public class GetTablesRequestParameters
        {
            /// <summary>
            /// The Data Dictionary table ID. If the ID is not found the API tries to
            /// translate the stored procedure to a modern table-like object.
            /// </summary>
            /// <returns>The Data Dictionary table ID. If the ID is not found the API tries to
            /// translate the stored procedure to a modern table-like object.</returns>
            // @queryParam
            public string Ids { get; set; }

            /// <summary>
            /// The dataset names to return.
            /// </summary>
            /// <returns>The dataset names to return.</returns>
            // @queryParam
            public string DataSetNames { get; set; }

            /// <summary>
            /// Creates the URI.
            /// </summary>
            /// <param name="webServiceUtility">Web service utility.</param>
            /// <returns>The Uri.</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A session value that is not a string is treated as missing by the `as` cast.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is escaped as a single segment: "a/b" gives
                // "/icws/a%2Fb/data-dictionary/tables".
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/data-dictionary/tables", Uri.EscapeDataString(sessionId));

                // An empty query string means the tables path is requested with no filters.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Gets the query string.
            /// </summary>
            /// <returns>The query string.</returns>
            private string GetQueryString()
            {
                // Each set filter adds "&name=value"; the first "&" is removed before returning.
                var sb = new StringBuilder();
                string value;
            
                value = Ids;
                // Only null leaves a filter out; an empty Ids still sends "ids=".
                if (value != null)
                {
                    // Escaping keeps a space as %20 and stops a literal "&" in a value from
                    // creating a new parameter.
                    sb.AppendFormat("&ids={0}", Uri.EscapeDataString(value));
                }
                
                value = DataSetNames;
                if (value != null)
                {
                    sb.AppendFormat("&dataSetNames={0}", Uri.EscapeDataString(value));
                }
                

                // With Ids "X" and DataSetNames "a b" this turns "&ids=X&dataSetNames=a%20b" into
                // "ids=X&dataSetNames=a%20b"; with neither set it returns an empty string.
                return (sb.Length > 0) ? sb.ToString(1, sb.Length - 1) : String.Empty;
            }

            /// <summary>
            /// Gets the header parameters.
            /// </summary>
            /// <param name="webServiceUtility">Web service utility.</param>
            /// <returns>The header parameters.</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A fresh dictionary each call, holding at most the two session headers.
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                string headerValue;

                // The CSRF token header is added only when the session has it as a string.
                headerValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerValue;
                }

                // The cookie header follows the same present-or-omitted rule.
                headerValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerValue != null)
                {
                    headerParameters["Cookie"] = headerValue;
                }


                return headerParameters;
            }
        }

        /// <summary>
        /// Outcome of one GetTables call, filled once by the continuation and then read through the
        /// Perform methods.
        /// </summary>
        public class GetTablesResponses
        {
            /// <summary>
            /// Filled only on 401 from the WWW-Authenticate header; otherwise null.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }

/// <summary>
/// Success
/// </summary>
// @mimeType: application/json
// @complexType: TablesDataContract
            internal TablesDataContract Response200
            {
                get;
                set;
            }
            
            /// <summary>
            /// Calls the handler only for 200; the contract passed is null if the response had no
            /// body.
            /// </summary>
            public void PerformIfResponseIs200(Action<TablesDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                // Compared when the method is called, so later changes to StatusCode change the
                // outcome.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
            
                handler(Response200);
            }

/// <summary>
/// Bad Request
/// </summary>
// @mimeType: application/json
// @complexType: PELMEDEX.ICWS.Common.ErrorDataContract
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
            {
                get;
                set;
            }
            
            /// <summary>
            /// Calls the handler only for 400 with Response400, which is null for an empty body.
            /// </summary>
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

/// <summary>
/// Unauthorized
/// </summary>
// @mimeType: application/json
// @complexType: PELMEDEX.ICWS.Common.ErrorDataContract
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
            {
                get;
                set;
            }
            
            /// <summary>
            /// Calls the handler only for 401; the challenge is in WWW_Authenticate.
            /// </summary>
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

/// <summary>
/// Gone
/// </summary>
// @mimeType: application/json
// @complexType: PELMEDEX.ICWS.Common.ErrorDataContract
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
            {
                get;
                set;
            }
            
            /// <summary>
            /// Calls the handler only for 410 with Response410 or null.
            /// </summary>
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

/// <summary>
/// Internal Server Error
/// </summary>
// @mimeType: application/json
// @complexType: PELMEDEX.ICWS.Common.ErrorDataContract
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
            {
                get;
                set;
            }
            
            /// <summary>
            /// Calls the handler only for 500 with Response500 or null.
            /// </summary>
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

            /// <summary>
            /// Success means 200 to 299 inclusive; 299 passes and 300 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeInt = (int)statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;
            }
            
            /// <summary>
            /// Independent of the per-code methods: a 200 result triggers both this and
            /// PerformIfResponseIs200.
            /// </summary>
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
            /// Runs for every non-2xx status, including the default 0 of an unfilled object.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode) == false)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Handles only statuses without a dedicated method, such as 404 or 204; the five
            /// parsed codes return without calling the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone ||
                    StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Publicly settable; each Perform method checks its current value.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }
    }
}
