/*
 * Sends a statistic parameter-value query as a JSON POST and maps the server's reply onto a typed
 * responses object. The nested request-parameter class builds the endpoint URI from the session id
 * and collects the CSRF-token and cookie headers from the session. QueryStatisticParameterValues
 * passes those, together with the serialized query, to IWebServiceUtility.CallAsync. Its
 * continuation then fills the responses object from the status code and body. Callers read the
 * outcome only through the Perform methods, which select a handler by status.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System.Threading.Tasks;
using System.Threading;
using PELMEDEX.ICWS.Statistics.StatisticParameterValues;

namespace PELMEDEX.ICWS.Statistics.StatisticParameterValues
{
    public class QueriesResource : IResource
    {
        /// <summary>
        /// Supplies session values, URI creation and the HTTP call; every step of a query goes
        /// through this one instance.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public QueriesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        public Task<QueryStatisticParameterValuesResponses> QueryStatisticParameterValues(QueryStatisticParameterValuesRequestParameters requestParameters, ParameterValueQueryDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            
            // This integer copy of the status is what the switch compares against. It starts at -1
            // until a reply arrives.
            int statusCode = -1;
            
            try
            {
                // Allocated before the call and captured by the continuation, so each query fills
                // and returns its own instance.
                var responses = new QueryStatisticParameterValuesResponses();
                var uriResult = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var task = _WebServiceUtility.CallAsync(uriResult, "POST", request.SerializeToJson(), requestHeaders);
                // The returned task completes only after the body has been parsed. Awaiting it
                // yields a filled QueryStatisticParameterValuesResponses, or rethrows when the
                // call faulted.
                return task.ContinueWith<QueryStatisticParameterValuesResponses>(t => 
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // Reading t.Result is reached only when the call did not fault. The using
                    // block disposes the response after the switch, so nothing may keep it.
                    using (var webResponse = t.Result)
                    {
                        responses.StatusCode = webResponse.StatusCode;
                        statusCode = (int) webResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                var json = webResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    // The parsed query results are stored only on a 200 with a
                                    // non-null body; any other path leaves Response200 null.
                                    var object200 = ParameterValueQueryResultsDataContract.CreateFromJson(json);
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
                                // For a 401 the server's challenge is kept separately from the
                                // error body and exposed through the public WWW_Authenticate
                                // property.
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
                                // A 500 is handled like the other error codes: its body is parsed
                                // as an ErrorDataContract rather than raised as an exception. The
                                // returned task still completes normally.
                                var json5 = webResponse.ReadResponseAsString();
                                if (json5 != null)
                                {
                                    var object500 = ErrorDataContract.CreateFromJson(json5);
                                    responses.Response500 = object500;
                                    return responses;
                                }
                                break;
                        }
                        // Codes outside the switch, for example 403, end here with no body slot
                        // set. The caller still sees the code through StatusCode.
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
        /// Holds no state of its own; every value it contributes is read from the session at call
        /// time.
        /// </summary>
        public class QueryStatisticParameterValuesRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Because of 'as', a missing key and a non-string value both end in the
                // ArgumentException below, thrown before any request is sent.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var queryString = GetQueryString();
                // The escaped session id becomes one path segment under /icws/, so a character
                // such as '/' in the id cannot split the path.
                var uriString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/statistics/statistic-parameter-values/queries", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uriString, queryString);
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Missing headers are simply left out rather than sent empty. A session with only a
            /// cookie produces a one-entry dictionary.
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
        /// Each instance describes one finished call. At most one of the five body slots is set,
        /// matching StatusCode, and WWW_Authenticate is set only for 401.
        /// </summary>
        public class QueryStatisticParameterValuesResponses
        {
            public string WWW_Authenticate { get; internal set; }
            
            internal ParameterValueQueryResultsDataContract Response200 { get; set; }
            /// <summary>
            /// The handler runs only for a 200, so it never sees an error body. It can receive null
            /// when the 200 reply had no body.
            /// </summary>
            public void PerformIfResponseIs200(Action<ParameterValueQueryResultsDataContract> handler)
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
            /// Works on the numeric value, so codes without a named HttpStatusCode member are
            /// classified too; for example, 250 counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusNumber = (int) statusCode;
                return statusNumber >= 200 && statusNumber < 300;
            }
            
            /// <summary>
            /// Fires for every 2xx, including codes such as 201 that have no parsed body here. Only
            /// the code is passed on.
            /// </summary>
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
            /// Acts as the fallback for codes without a PerformIfResponseIs method. A 200 or 404
            /// therefore differs here: 200 returns early, while 404 calls the handler.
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
            
            /// <summary>
            /// Written once by the continuation from the reply. A fresh instance holds 0, which
            /// PerformOnFailureResponse and PerformDefault both pass to their handlers.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
