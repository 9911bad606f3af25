/*
 * Wraps one GET call that describes data dictionary objects for the current session. GetDictionary
 * asks GetDictionaryRequestParameters for a URI (the session id from the utility's session
 * parameters plus an optional query string) and for CSRF-token and cookie headers, then sends them
 * through the injected IWebServiceUtility. A continuation reads the status, parses the JSON body
 * into a DictionaryDataContract for 200 or an ErrorDataContract for 400, 401, 410 and 500, and
 * stores it on a GetDictionaryResponses object. Callers then branch through that object's Perform
 * methods, each of which runs its handler only when StatusCode fits. A string sessionId must be in
 * the session parameters before the call, or it fails at once.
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
    /// Stateless apart from the injected utility, so one instance can issue any number of
    /// GetDictionary calls; each call builds its own URI, headers and response object.
    /// </summary>
    public class DataDictionaryResource : IResource
    {
        /// <summary>
        /// Supplies session parameters, URI construction and the HTTP call itself; every request
        /// this class sends goes through it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given, with no null check; a null here surfaces only when
        /// GetDictionary first uses it.
        /// </summary>
        public DataDictionaryResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

/// <summary>
/// Get a description of Interaction Center Data Dictionary objects.
/// </summary>
/// <param name="requestParameters">Request parameters.</param>
/// <returns>Get a description of Interaction Center Data Dictionary objects.</returns>
        public Task<GetDictionaryResponses> GetDictionary(GetDictionaryRequestParameters requestParameters)
        {
            // Rejects a null argument synchronously, before any URI is built or request sent.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            int statusCode = -1;

            // Anything thrown while preparing the request, such as the missing-sessionId
            // ArgumentException from GetUri, escapes here synchronously to the caller of
            // GetDictionary rather than through the returned task.
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns it as the task's result.
                var responses = new GetDictionaryResponses();
                // Reads the session id from the utility; throws if it is absent or not a string,
                // so no request goes out without one.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Only headers whose session values exist are included, so an empty dictionary is
                // possible and still sent.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET with a null body; the returned task completes with a response object that
                // the continuation must dispose.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call, with TaskScheduler.Default and no cancellation token, so it always runs
                // once the call task finishes.
                return task.ContinueWith(
                    t =>
                    {
                        // Throwing inside the continuation faults the task returned to the caller,
                        // so transport failures appear when the caller awaits it or reads Result;
                        // a cancelled call is not caught here, and reading t.Result below throws
                        // for it instead.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The response is disposed when the continuation leaves this block, so
                        // every body read and header read must happen inside it; the returned
                        // object keeps only parsed contracts and strings.
                        using (var webServiceResponse = t.Result)
                        {
                            // Recorded first so that every outcome, including unlisted codes and
                            // empty bodies, carries the real status for the Perform methods.
                            responses.StatusCode = webServiceResponse.StatusCode;
                            statusCode = (int)webServiceResponse.StatusCode;

                            // Only 200, 400, 401, 410 and 500 have their bodies parsed; any other
                            // code, such as 404 or 204, falls through to the final return with
                            // just StatusCode set.
                            switch (statusCode)
                            {
                                // Success: the JSON body becomes a DictionaryDataContract stored
                                // in Response200.
                                case 200:
                                    try
                                    {
                                        string responseString = webServiceResponse.ReadResponseAsString();
                                        // A null body skips parsing and breaks out, leaving
                                        // Response200 null while StatusCode still reads OK.
                                        if (responseString != null)
                                        {
                                            var error = DictionaryDataContract.CreateFromJson(responseString);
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

                                // Unauthorized: the challenge header is read before the body, so
                                // WWW_Authenticate is kept even when the body is null.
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

                            // Reached for unlisted status codes and for listed ones with a null
                            // body; the result then holds only StatusCode and, for 401, possibly
                            // WWW_Authenticate.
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
        /// Holds the optional filters for one GetDictionary request and turns them, with session
        /// values from the utility, into the URI and headers.
        /// </summary>
        public class GetDictionaryRequestParameters
        {
            /// <summary>
            /// The dataset names to return.
            /// </summary>
            /// <returns>The dataset names to return.</returns>
            // @queryParam
            public string DataSetNames { get; set; }

            /// <summary>
            /// The table names to return (ex: 'IDX_USER').
            /// </summary>
            /// <returns>The table names to return (ex: 'IDX_USER').</returns>
            // @queryParam
            public string TableIds { get; set; }

            /// <summary>
            /// The view names to return (ex: 'AGENTSTATHISTV').
            /// </summary>
            /// <returns>The view names to return (ex: 'AGENTSTATHISTV').</returns>
            // @queryParam
            public string ViewIds { get; set; }

            /// <summary>
            /// The stored procedures to return (ex: 'USERLOGIN').
            /// </summary>
            /// <returns>The stored procedures to return (ex: 'USERLOGIN').</returns>
            // @queryParam
            public string StoredProcedureIds { get; set; }

            /// <summary>
            /// Creates the URI.
            /// </summary>
            /// <param name="webServiceUtility">Web service utility.</param>
            /// <returns>The Uri.</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The `as string` cast makes a non-string session value count as missing, raising
                // the same ArgumentException as an absent one.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is escaped as one path segment, so an id of "a/b" yields
                // "/icws/a%2Fb/data-dictionary" instead of adding a path level.
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/data-dictionary", Uri.EscapeDataString(sessionId));

                // Passes an empty string when no filter is set, so the base path is requested
                // unfiltered.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Gets the query string.
            /// </summary>
            /// <returns>The query string.</returns>
            private string GetQueryString()
            {
                // Each set filter is appended with a leading "&" and the first character is
                // stripped at the end.
                var sb = new StringBuilder();
                string value;
            
                value = DataSetNames;
                // Only null skips a filter; an empty string is still sent, producing
                // "dataSetNames=" with no value.
                if (value != null)
                {
                    // Values are escaped as data, so a space becomes %20 and a literal "&" cannot
                    // split the parameter.
                    sb.AppendFormat("&dataSetNames={0}", Uri.EscapeDataString(value));
                }
                
                value = TableIds;
                if (value != null)
                {
                    sb.AppendFormat("&tableIds={0}", Uri.EscapeDataString(value));
                }
                
                value = ViewIds;
                if (value != null)
                {
                    sb.AppendFormat("&viewIds={0}", Uri.EscapeDataString(value));
                }
                
                value = StoredProcedureIds;
                if (value != null)
                {
                    sb.AppendFormat("&storedProcedureIds={0}", Uri.EscapeDataString(value));
                }
                

                // Drops the leading "&": with DataSetNames "a b" and TableIds "X" the builder
                // holds "&dataSetNames=a%20b&tableIds=X" and this returns
                // "dataSetNames=a%20b&tableIds=X"; with no filters it returns an empty string.
                return (sb.Length > 0) ? sb.ToString(1, sb.Length - 1) : String.Empty;
            }

            /// <summary>
            /// Gets the header parameters.
            /// </summary>
            /// <param name="webServiceUtility">Web service utility.</param>
            /// <returns>The header parameters.</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary per request, so header values never leak between calls.
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                string headerValue;

                // The CSRF token is forwarded only when the session holds it as a string;
                // otherwise the header is omitted and the request still goes out.
                headerValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerValue;
                }

                // Cookie follows the same rule: present as a string or left out.
                headerValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerValue != null)
                {
                    headerParameters["Cookie"] = headerValue;
                }


                return headerParameters;
            }
        }

        /// <summary>
        /// Result of one GetDictionary call; GetDictionary fills it once inside its continuation,
        /// and callers then read it through the Perform methods.
        /// </summary>
        public class GetDictionaryResponses
        {
            /// <summary>
            /// Set only for a 401 response, from its WWW-Authenticate header; null for every other
            /// status or when the header is missing.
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
// @complexType: DictionaryDataContract
            internal DictionaryDataContract Response200
            {
                get;
                set;
            }
            
            /// <summary>
            /// Runs the handler only for 200; the handler can receive null if the success response
            /// had no body.
            /// </summary>
            public void PerformIfResponseIs200(Action<DictionaryDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                // The check reads StatusCode at call time, so it follows whatever value the
                // property holds then.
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
            /// Runs the handler only for 400, passing the parsed error, which is null when the body
            /// was empty.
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
            /// Runs the handler only for 401; WWW_Authenticate can be read alongside it for the
            /// challenge.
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
            /// Runs the handler only for 410, with Response410 or null for an empty body.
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
            /// Runs the handler only for 500, with Response500 or null for an empty body.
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
            /// Treats 200 through 299 as success; for example 204 counts as success although no
            /// body is parsed for it.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeInt = (int)statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;
            }
            
            /// <summary>
            /// Fires for any 2xx status, independently of PerformIfResponseIs200, so both can run
            /// for the same 200 result.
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
            /// Fires for anything outside 2xx, including 0, the default StatusCode of an object
            /// GetDictionary has not filled.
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
            /// Catch-all for statuses with no dedicated handler: a 404 or 204 reaches the handler,
            /// while the five parsed codes return without calling it.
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
            /// Public setter, so a caller can change it after the call; every Perform method reads
            /// it when invoked.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }
    }
}
