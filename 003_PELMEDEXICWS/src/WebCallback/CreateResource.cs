/*
 * Sends a web-callback create request and turns the HTTP reply into a typed result. CallbackCreate
 * asks the parameter object for the URI and headers, then posts the request's JSON through the
 * injected IWebServiceUtility. A continuation records the status code and parses the body into the
 * contract that matches 200, 400, 410 or 500. Callers act on the returned CallbackCreateResponses
 * through its Perform methods, each of which runs its handler only when the stored status code
 * fits.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebCallback
{
    public class CreateResource : IResource
    {
        public CreateResource(IWebServiceUtility webServiceUtility)
        {
            // Stored once and used both to build the URI and to make the call in CallbackCreate.
            _WebServiceUtility = webServiceUtility;
        }

        public class CallbackCreateRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The path has no placeholders, so formatting it with the invariant culture
                // returns it unchanged.
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/web-callback/create");
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            private string GetQueryString()
            {
                // This call has no query parameters, so CreateUri receives an empty query string.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Returns a fresh, empty dictionary on every call, so this request adds no header
                // parameters.
                IDictionary<string, object> param = new Dictionary<string, object>();
                return param;
            }
        }

        public class CallbackCreateResponses
        {
            /// <summary>
            /// Stays null unless the status was 200 and the body was non-null, so a handler passed
            /// to PerformIfResponseIs200 can receive null.
            /// </summary>
            internal CallbackCreateResponseDataContract Response200 { get; set; }
            public void PerformIfResponseIs200(Action<CallbackCreateResponseDataContract> handler)
            {
                if (handler == null) return;
                // The null-handler check comes first, so a null handler is ignored whatever the
                // status.
                if (StatusCode != HttpStatusCode.OK) return;
                handler(Response200);
            }
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            /// <summary>
            /// A range test on the numeric code. For example, 204 counts as success even though
            /// only 200 has a parsed body, while 301 and 404 count as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeNumber = (int)statusCode;
                return statusCodeNumber >= 200 && statusCodeNumber < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            /// <summary>
            /// Covers every status that has no dedicated PerformIfResponseIs method. For example,
            /// 404 or 204 reaches the handler, while 200, 400, 410 and 500 do not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (StatusCode == HttpStatusCode.OK) return;
                if (StatusCode == HttpStatusCode.BadRequest) return;
                if (StatusCode == HttpStatusCode.Gone) return;
                if (StatusCode == HttpStatusCode.InternalServerError) return;
                handler(StatusCode);
            }
            public HttpStatusCode StatusCode { get; set; }
        }

        public Task<CallbackCreateResponses> CallbackCreate(CallbackCreateRequestParameters requestParameters, CallbackCreateRequestDataContract request)
        {
            // The argument checks sit before the try, so they throw synchronously instead of
            // faulting the returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");
            // Assigned inside the continuation from the reply, then used to choose the switch
            // case.
            var statusCode = -1;
            try
            {
                var responses = new CallbackCreateResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var param = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Only the call is started here. Everything after the reply arrives runs in the
                // continuation, and the task returned to the caller is that continuation's task.
                var response = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), param);
                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call. TaskScheduler.Default keeps it off any scheduler the caller may be running
                // on.
                return response.ContinueWith(t =>
                {
                    // Throwing here faults the continuation's task, so a failed call reaches the
                    // caller through the returned task rather than as a result.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                    var result = t.Result;
                    // The reply is disposed when the continuation leaves this block. The body is
                    // read and parsed inside the block, so the returned responses hold only parsed
                    // contracts and the status code.
                    using(result)
                    {
                    // The status code is recorded before the switch, so it is set even when the
                    // code is unhandled or the body is null.
                    responses.StatusCode = result.StatusCode;
                    statusCode = (int)result.StatusCode;
                    switch (statusCode)
                    {
                        case 200:
                        {
                            var jsonResponseString = result.ReadResponseAsString();
                            // A null body breaks out of the case and returns responses that carry
                            // only the status code, leaving Response200 null.
                            if (jsonResponseString != null)
                            {
                                var dataContract = CallbackCreateResponseDataContract.CreateFromJson(jsonResponseString);
                                responses.Response200 = dataContract;
                                return responses;
                            }
                            break;
                        }
                        case 400:
                        {
                            var jsonResponseString = result.ReadResponseAsString();
                            if (jsonResponseString != null)
                            {
                                var dataContract = ErrorDataContract.CreateFromJson(jsonResponseString);
                                responses.Response400 = dataContract;
                                return responses;
                            }
                            break;
                        }
                        case 410:
                        {
                            var jsonResponseString = result.ReadResponseAsString();
                            if (jsonResponseString != null)
                            {
                                var dataContract = ErrorDataContract.CreateFromJson(jsonResponseString);
                                responses.Response410 = dataContract;
                                return responses;
                            }
                            break;
                        }
                        case 500:
                        {
                            var jsonResponseString = result.ReadResponseAsString();
                            if (jsonResponseString != null)
                            {
                                var dataContract = ErrorDataContract.CreateFromJson(jsonResponseString);
                                responses.Response500 = dataContract;
                                return responses;
                            }
                            break;
                        }
                    }
                    // Reached for any status outside the four cases, and for handled cases whose
                    // body was null.
                    return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // The catch only rethrows. Exceptions from building the URI or starting the call
                // propagate synchronously and unchanged, while failures of the call itself arrive
                // through the returned task.
                throw;
            }
        }

        private readonly IWebServiceUtility _WebServiceUtility;
    }
}
