using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
    public class MediaDetailsResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public MediaDetailsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        public Task<GetMediaDetailsResponses> GetMediaDetails(GetMediaDetailsRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new GetMediaDetailsResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameterValues = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameterValues);

                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var webServiceResponse = t.Result;

                    using (webServiceResponse)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;

                        statusCode = (int)webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            case 200:
                                {
                                    var response200AsJson = webServiceResponse.ReadResponseAsString();

                                    if (response200AsJson != null)
                                    {
                                        var response200 = GetMediaDetailsResponseDataContract.CreateFromJson(response200AsJson);
                                        responses.Response200 = response200;
                                        return responses;
                                    }

                                    break;
                                }
                            case 403:
                                {
                                    var response403AsJson = webServiceResponse.ReadResponseAsString();

                                    if (response403AsJson != null)
                                    {
                                        var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403AsJson);
                                        responses.Response403 = response403;
                                        return responses;
                                    }

                                    break;
                                }
                            case 400:
                                {
                                    var response400AsJson = webServiceResponse.ReadResponseAsString();

                                    if (response400AsJson != null)
                                    {
                                        var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400AsJson);
                                        responses.Response400 = response400;
                                        return responses;
                                    }

                                    break;
                                }
                            case 401:
                                {
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                    var response401AsJson = webServiceResponse.ReadResponseAsString();

                                    if (response401AsJson != null)
                                    {
                                        var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401AsJson);
                                        responses.Response401 = response401;
                                        return responses;
                                    }

                                    break;
                                }
                            case 410:
                                {
                                    var response410AsJson = webServiceResponse.ReadResponseAsString();

                                    if (response410AsJson != null)
                                    {
                                        var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410AsJson);
                                        responses.Response410 = response410;
                                        return responses;
                                    }

                                    break;
                                }
                            case 500:
                                {
                                    var response500AsJson = webServiceResponse.ReadResponseAsString();

                                    if (response500AsJson != null)
                                    {
                                        var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500AsJson);
                                        responses.Response500 = response500;
                                        return responses;
                                    }

                                    break;
                                }
                        }

                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public class GetMediaDetailsRequestParameters
        {
            public string RecordingId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var recordingId = RecordingId;

                if (recordingId == null)
                {
                    throw new ArgumentException("Value for required parameter 'recordingId' was missing or of the wrong type.", "recordingId");
                }

                var path = string.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/recordings/{1}/media-details",
                    Uri.EscapeDataString(sessionId),
                    Uri.EscapeDataString(recordingId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameterValues = new Dictionary<string, object>();

                var csrfHeaderParameterValue = webServiceUtility.GetSessionParameter(
                    "PELMEDEX-ICWS-CSRF-Token") as string;

                if (csrfHeaderParameterValue != null)
                {
                    headerParameterValues["PELMEDEX-ICWS-CSRF-Token"]
                        = csrfHeaderParameterValue;
                }

                var cookieHeaderParameterValue = webServiceUtility.GetSessionParameter(
                    "Cookie") as string;

                if (cookieHeaderParameterValue != null)
                {
                    headerParameterValues["Cookie"]
                        = cookieHeaderParameterValue;
                }

                return headerParameterValues;
            }
        }

        public class GetMediaDetailsResponses
        {
            public string WWW_Authenticate { get; internal set; }

            internal GetMediaDetailsResponseDataContract Response200 { get; set; }
            public void PerformIfResponseIs200(Action<GetMediaDetailsResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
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
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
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
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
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
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInteger = (int)statusCode;
                return statusCodeAsInteger >= 200 && statusCodeAsInteger < 300;
            }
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

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.OK
                    || StatusCode == HttpStatusCode.Forbidden
                    || StatusCode == HttpStatusCode.BadRequest
                    || StatusCode == HttpStatusCode.Unauthorized
                    || StatusCode == HttpStatusCode.Gone
                    || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
