/*
 * Wraps one GET call that describes data dictionary views for the current session. GetViews takes
 * GetViewsRequestParameters, which combine the session id from the injected IWebServiceUtility
 * with optional ids and dataset names into a URI and copy the session's CSRF token and cookie into
 * headers. After the call, a continuation parses the JSON body into a ViewsDataContract for 200 or
 * an ErrorDataContract for 400, 401, 410 and 500 and places it on GetViewsResponses. Callers
 * branch on that result through its Perform methods, which test StatusCode when called. A string
 * sessionId must be in the session parameters before the call.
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
    /// Keeps only the injected utility; each GetViews call is independent, with its own URI,
    /// headers and result.
    /// </summary>
    public class ViewsResource : IResource
    {
        /// <summary>
        /// Provides session values, URI creation and the HTTP transport.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// No null check; a null utility fails on first use inside GetViews.
        /// </summary>
        public ViewsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

/// <summary>
/// Get descriptions of Data Dictionary views.
/// </summary>
/// <param name="requestParameters">Request parameters.</param>
/// <returns>Get descriptions of Data Dictionary views.</returns>
        public Task<GetViewsResponses> GetViews(GetViewsRequestParameters requestParameters)
        {
            // A null argument is rejected synchronously, before any request is made.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            int statusCode = -1;

            // Errors raised while building the request, such as a missing sessionId, are thrown
            // from GetViews itself, not through its task.
            try
            {
                // Shared with the continuation, which fills it and returns it as the task result.
                var responses = new GetViewsResponses();
                // Throws ArgumentException when the session lacks a string sessionId.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Includes the CSRF token and cookie headers only when the session holds them.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET with a null body; the continuation disposes the response it produces.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // The continuation runs synchronously on the completing thread on
                // TaskScheduler.Default, and with CancellationToken.None it always runs after the
                // call finishes.
                return task.ContinueWith(
                    t =>
                    {
                        // A faulted call is rethrown so the returned task faults too; a cancelled
                        // call makes the t.Result read below throw instead.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // Disposed on exit, so the body and headers are read only inside this
                        // block.
                        using (var webServiceResponse = t.Result)
                        {
                            // Stored first so that every outcome reports its real status.
                            responses.StatusCode = webServiceResponse.StatusCode;
                            statusCode = (int)webServiceResponse.StatusCode;

                            // Bodies are parsed for 200, 400, 401, 410 and 500 only; other codes
                            // return with just StatusCode.
                            switch (statusCode)
                            {
                                // Success: the body is parsed into a ViewsDataContract and kept in
                                // Response200.
                                case 200:
                                    try
                                    {
                                        string responseString = webServiceResponse.ReadResponseAsString();
                                        // A null body skips parsing, leaving Response200 null
                                        // while StatusCode reads OK.
                                        if (responseString != null)
                                        {
                                            var error = ViewsDataContract.CreateFromJson(responseString);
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

                                // The challenge header is saved before the body is read, so it is
                                // kept even with no body.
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

                            // Covers unlisted codes and listed codes with a null body.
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
        /// Optional filters for one GetViews request, turned with session values into the URI and
        /// headers.
        /// </summary>
        public class GetViewsRequestParameters
        {
            /// <summary>
            /// The Data Dictionary view ID. If the ID is not found the API tries to
            /// translate the stored procedure to a modern table-like object.
            /// </summary>
            /// <returns>The Data Dictionary view ID. If the ID is not found the API tries to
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
                // The `as string` cast makes a non-string session value count as missing.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The id is escaped as one path segment, so "a b" becomes
                // "/icws/a%20b/data-dictionary/views".
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/data-dictionary/views", Uri.EscapeDataString(sessionId));

                // No filters means an empty query string and an unfiltered request.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Gets the query string.
            /// </summary>
            /// <returns>The query string.</returns>
            private string GetQueryString()
            {
                // Filters are appended as "&name=value" and the leading "&" is cut off at the end.
                var sb = new StringBuilder();
                string value;
            
                value = Ids;
                // A null Ids is skipped; an empty string is sent as "ids=".
                if (value != null)
                {
                    // Escaping turns reserved characters into percent codes, so a value cannot
                    // inject extra parameters.
                    sb.AppendFormat("&ids={0}", Uri.EscapeDataString(value));
                }
                
                value = DataSetNames;
                if (value != null)
                {
                    sb.AppendFormat("&dataSetNames={0}", Uri.EscapeDataString(value));
                }
                

                // For Ids "V1" alone the builder holds "&ids=V1" and this returns "ids=V1"; with
                // nothing set it returns an empty string.
                return (sb.Length > 0) ? sb.ToString(1, sb.Length - 1) : String.Empty;
            }

            /// <summary>
            /// Gets the header parameters.
            /// </summary>
            /// <param name="webServiceUtility">Web service utility.</param>
            /// <returns>The header parameters.</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary per request with at most two entries.
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                string headerValue;

                // The CSRF header is sent only if the session holds the token as a string.
                headerValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerValue;
                }

                // The cookie header is added under the same condition.
                headerValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerValue != null)
                {
                    headerParameters["Cookie"] = headerValue;
                }


                return headerParameters;
            }
        }

        /// <summary>
        /// Result of one GetViews call, filled by the continuation and read through the Perform
        /// methods.
        /// </summary>
        public class GetViewsResponses
        {
            /// <summary>
            /// Holds the WWW-Authenticate header of a 401 response; null otherwise.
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
// @complexType: ViewsDataContract
            internal ViewsDataContract Response200
            {
                get;
                set;
            }
            
            /// <summary>
            /// Calls the handler only for 200; it may receive null when the success body was empty.
            /// </summary>
            public void PerformIfResponseIs200(Action<ViewsDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                // Reads StatusCode at call time, including any value a caller set afterwards.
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
            /// Calls the handler only for 400 with Response400 or null.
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
            /// Calls the handler only for 401; pair it with WWW_Authenticate for the challenge.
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
            /// Treats 200 through 299 as success, so 201 or 204 pass even without parsed bodies.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeInt = (int)statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;
            }
            
            /// <summary>
            /// Runs for any 2xx status, so a 200 result also triggers PerformIfResponseIs200.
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
            /// Runs for every status outside 2xx, including 0 on an unfilled object.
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
            /// Catches only statuses without a dedicated method, for example 403 or 404; the five
            /// parsed codes never reach the handler.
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
            /// Public setter; each Perform method uses its value at the moment it is called.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }
    }
}
