/*
 * Retrieves statistic parameter values by POSTing a JSON request to the session-scoped
 * statistic-parameter-values endpoint and wraps the reply in a typed responses object. The nested
 * request-parameter class derives the URI and the optional CSRF-token and cookie headers from
 * session data held by IWebServiceUtility. RetrieveStatisticParameterValues sends the call and
 * attaches a continuation that stores the status, parses the body for the five known codes, and
 * returns the object. Callers must await the task before using the Perform methods, since the
 * status and bodies are filled only when the continuation runs.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System.Threading.Tasks;
using System.Threading;
using PELMEDEX.ICWS.Statistics;

namespace PELMEDEX.ICWS.Statistics
{
    public class StatisticParameterValuesResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public StatisticParameterValuesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Both arguments are required. Building the URI and headers can throw synchronously, so a
        /// caller must expect exceptions both from this call and from the returned task.
        /// </summary>
        public Task<RetrieveStatisticParameterValuesResponses> RetrieveStatisticParameterValues(RetrieveStatisticParameterValuesRequestParameters requestParameters, ParameterValuesRequestDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            
            int statusCode = -1;
            
            try
            {
                // Captured by the lambda below; each call creates its own, so results from
                // separate calls never share state.
                var responses = new RetrieveStatisticParameterValuesResponses();
                var uriResult = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Only the serialized body and the session-derived headers go out; the request
                // object itself is not held after this line.
                var task = _WebServiceUtility.CallAsync(uriResult, "POST", request.SerializeToJson(), requestHeaders);
                return task.ContinueWith<RetrieveStatisticParameterValuesResponses>(t => 
                {
                    // A faulted call is rethrown inside the continuation, which faults the
                    // returned task instead of producing a responses object.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var webResponse = t.Result)
                    {
                        // Assigned first so that every path out of the switch, including unlisted
                        // codes and null bodies, reports the real status.
                        responses.StatusCode = webResponse.StatusCode;
                        statusCode = (int) webResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                var json = webResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    // Parsing happens inside the using block while the response is
                                    // still undisposed. The parsed object is the only part that
                                    // outlives it.
                                    var object200 = ParameterValuesResponseDataContract.CreateFromJson(json);
                                    responses.Response200 = object200;
                                    return responses;
                                }
                                break;
                            case 400:
                                var json2 = webResponse.ReadResponseAsString();
                                if (json2 != null)
                                {
                                    var object400 = ErrorDataContract.CreateFromJson(json2);
                                    responses.Response400 = object400;
                                    return responses;
                                }
                                break;
                            case 401:
                                // Read only in the 401 case, so WWW_Authenticate stays null for
                                // every other status.
                                responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
                                var json3 = webResponse.ReadResponseAsString();
                                if (json3 != null)
                                {
                                    var object401 = ErrorDataContract.CreateFromJson(json3);
                                    responses.Response401 = object401;
                                    return responses;
                                }
                                break;
                            case 410:
                                var json4 = webResponse.ReadResponseAsString();
                                if (json4 != null)
                                {
                                    var object410 = ErrorDataContract.CreateFromJson(json4);
                                    responses.Response410 = object410;
                                    return responses;
                                }
                                break;
                            case 500:
                                // If the 500 body is null, the break leaves Response500 unset.
                                // PerformIfResponseIs500 would then pass null.
                                var json5 = webResponse.ReadResponseAsString();
                                if (json5 != null)
                                {
                                    var object500 = ErrorDataContract.CreateFromJson(json5);
                                    responses.Response500 = object500;
                                    return responses;
                                }
                                break;
                        }
                        // Returning the object rather than throwing means the awaited task
                        // completes normally for every status; only a faulted call ends in an
                        // exception.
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
        /// Derives everything from the session at call time, so changes to the session between
        /// calls are picked up by the next request.
        /// </summary>
        public class RetrieveStatisticParameterValuesRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id is mandatory. A missing key or a non-string value raises
                // ArgumentException before anything is sent.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var queryString = GetQueryString();
                // The id is escaped before formatting; for example, "x y" becomes "x%20y", so
                // spaces and slashes cannot break the path.
                var uriString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/statistics/statistic-parameter-values", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uriString, queryString);
            }

            /// <summary>
            /// This endpoint takes no query parameters, so CreateUri always gets an empty query
            /// string from here.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Returns a new dictionary per call with zero, one or two entries, depending on which
            /// of the two session values are strings.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                
                var ININICWSCSRFTokenParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (ININICWSCSRFTokenParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFTokenParameter;
                }

                var cookieParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieParameter != null)
                {
                    headerParameters["Cookie"] = cookieParameter;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Each instance records one reply: StatusCode, at most one parsed body for a known code,
        /// and the 401 challenge header.
        /// </summary>
        public class RetrieveStatisticParameterValuesResponses
        {
            public string WWW_Authenticate { get; internal set; }
            
            internal ParameterValuesResponseDataContract Response200 { get; set; }
            /// <summary>
            /// Runs only for a 200 and does nothing with a null handler. The other
            /// PerformIfResponseIs methods repeat this check for their own code.
            /// </summary>
            public void PerformIfResponseIs200(Action<ParameterValuesResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if(this.StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(this.Response200);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if(this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(this.Response400);
            }
            
            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if(this.StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(this.Response401);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if(this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }

                handler(this.Response410);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if(this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(this.Response500);
            }
            
            /// <summary>
            /// Tests the numeric range 200 to 299 inclusive; for example, 226 passes and 302 does
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusNumber = (int) statusCode;
                return statusNumber >= 200 && statusNumber < 300;
            }
            
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if(IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Runs for every status outside 2xx, including the listed error codes. A 404 or 410
            /// reply both reach this handler.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if(!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Excludes exactly the five codes that have a PerformIfResponseIs method. A 404
            /// therefore reaches both this handler and PerformOnFailureResponse, while a 410
            /// reaches only the failure handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if(this.StatusCode == HttpStatusCode.OK || this.StatusCode == HttpStatusCode.BadRequest || this.StatusCode == HttpStatusCode.Unauthorized || this.StatusCode == HttpStatusCode.Gone || this.StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(this.StatusCode);
            }
            
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
