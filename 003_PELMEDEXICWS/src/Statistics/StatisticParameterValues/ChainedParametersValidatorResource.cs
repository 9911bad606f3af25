/*
 * Posts a chained-parameter validation request as JSON and turns the HTTP reply into a typed
 * result object. ValidateChainedParameters asks the nested request-parameter class for the target
 * URI and headers, both built from session values read through the shared IWebServiceUtility, then
 * sends the serialized request body. A continuation records the status code, parses a JSON body
 * into the slot for 200, 400, 401, 410 or 500, and hands back the responses object. Callers then
 * dispatch on that object through its Perform methods, each of which runs its handler only when
 * the stored status fits.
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
    public class ChainedParametersValidatorResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public ChainedParametersValidatorResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The argument checks and the URI and header building run before any task exists. A null
        /// argument or a missing session id therefore throws straight out of this call instead of
        /// coming back as a faulted task.
        /// </summary>
        public Task<ValidateChainedParametersResponses> ValidateChainedParameters(ValidateChainedParametersRequestParameters requestParameters, ChainedParameterValueQueryDataContract request)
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
                var responses = new ValidateChainedParametersResponses();
                var uriResult = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var task = _WebServiceUtility.CallAsync(uriResult, "POST", request.SerializeToJson(), requestHeaders);
                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call. TaskScheduler.Default keeps it off any scheduler the caller is running
                // under. CancellationToken.None means the continuation cannot be cancelled apart
                // from the call.
                return task.ContinueWith<ValidateChainedParametersResponses>(t => 
                {
                    // Throwing here faults the returned task, so a failed call reaches whoever
                    // awaits it. t.Exception is already an AggregateException, so the
                    // continuation's own exception wraps it one level deeper.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block ends, so its body and headers must
                    // be read inside it; the returned object keeps only parsed results.
                    using (var webResponse = t.Result)
                    {
                        // The status is stored before the switch, so a code with no case, such as
                        // 404, still reaches the caller through PerformDefault or
                        // PerformOnFailureResponse.
                        responses.StatusCode = webResponse.StatusCode;
                        statusCode = (int) webResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                // A null body skips parsing and falls to the break. Response200
                                // then stays unset while StatusCode is still OK, so
                                // PerformIfResponseIs200 would pass null to its handler.
                                var json = webResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    var object200 = ValidatedParameterValueResultsDataContract.CreateFromJson(json);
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
                                // The challenge header is copied before the body is read, so it is
                                // kept even when the 401 body is null.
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
                                var json5 = webResponse.ReadResponseAsString();
                                if (json5 != null)
                                {
                                    var object500 = ErrorDataContract.CreateFromJson(json5);
                                    responses.Response500 = object500;
                                    return responses;
                                }
                                break;
                        }
                        // Reached for any code outside the five cases, and for a listed code whose
                        // body was null. In both cases only StatusCode, plus the header for 401,
                        // is filled.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public class ValidateChainedParametersRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A session value under this key that is not a string becomes null through 'as',
                // so it is reported as missing, just like an absent key.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var queryString = GetQueryString();
                // EscapeDataString keeps the id as a single path segment; for example, an id of
                // "a/b" is inserted as "a%2Fb". The invariant culture keeps the formatting
                // independent of the thread's culture.
                var uriString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/statistics/statistic-parameter-values/chained-parameters-validator", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uriString, queryString);
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is added only when its session value is a non-null string. With neither
            /// value set, the call goes out with an empty dictionary.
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
        /// Holds the outcome of one call: the status code, at most one parsed body (the one for
        /// that code) and, for a 401, the WWW-Authenticate header.
        /// </summary>
        public class ValidateChainedParametersResponses
        {
            public string WWW_Authenticate { get; internal set; }
            
            internal ValidatedParameterValueResultsDataContract Response200 { get; set; }
            /// <summary>
            /// Ignores a null handler and runs only when StatusCode is 200. The 400, 401, 410 and
            /// 500 variants below follow the same pattern, each with its own code and slot.
            /// </summary>
            public void PerformIfResponseIs200(Action<ValidatedParameterValueResultsDataContract> handler)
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
            /// The whole 2xx range counts as success: for example, 204 and 299 pass, while 199 and
            /// 300 do not.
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
            /// This is the complement of PerformOnSuccessResponse. Given a handler, exactly one of
            /// the two runs for any status, so 400 and 404 both land here.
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
            /// Only codes without a dedicated PerformIfResponseIs method reach the handler; for
            /// example, 201, 404 and 503 do. Such a code also triggers the success or failure
            /// handler, so both can run for one reply.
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
            /// A fresh instance holds 0 here. That value is outside the 2xx range and is not one of
            /// the five listed codes.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
