using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Wfm
{
    /// <summary>
    /// Provides methods for the 'Data' Resource
    /// </summary>
    public class  DataResource : PELMEDEX.WebServices.Core.IResource
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor and shared by all calls, so every request uses the same
        /// session's id, token and cookie.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DataResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility; 
        }

        #endregion

        #region Methods

        /// <summary>
        /// This implements getWfmData from Data into C#
        /// </summary>
        /// <param name="requestParameters">The request parameters.</param>
        public Task<GetWfmDataResponses> GetWfmData(GetWfmDataRequestParameters requestParameters)
        {
            // Overwritten inside the continuation with the numeric status, which the switch below
            // sorts on.
            int statusCode = -1;

            // Checked before any work, so a null throws synchronously instead of faulting the
            // returned task.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            try
            {
                GetWfmDataResponses responses = new GetWfmDataResponses();
                // Fails with ArgumentException before any request is sent if no string session id
                // is stored.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var parameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET carries no body, so null content is passed.
                var request = _WebServiceUtility.CallAsync(uri, "GET", null, parameters);

                // ExecuteSynchronously on the default scheduler runs the sorting on the completing
                // thread, without capturing the caller's synchronization context.
                return request.ContinueWith(t =>
                {
                    // A faulted call is rethrown, so the returned task faults with an
                    // AggregateException wrapping the original.
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }

                    // The response is disposed when this block ends, so the body has to be fully
                    // read and parsed inside it.
                    using (var requestResult = t.Result)
                    {
                        // The status is recorded before the body is read, so routing by status
                        // still works when the body is null.
                        responses.StatusCode =  requestResult.StatusCode;
                        statusCode = (int)requestResult.StatusCode;

                        switch (statusCode)
                        {
                            // On 200 the body is parsed as WfmDataDataContract. A null body breaks
                            // out, leaving Response200 null while StatusCode is still OK.
                            case 200:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Wfm.WfmDataDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Wfm.WfmDataDataContract.CreateFromJson(contentAsString);
                            responses.Response200 = deserializedContentAsString;

                            return responses;
                            }

                            case 403:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            // Error bodies are parsed as ErrorDataContract. A parse failure faults
                            // the returned task.
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response403 = deserializedContentAsString;

                            return responses;
                            }

                            case 404:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response404 = deserializedContentAsString;

                            return responses;
                            }

                            // 416 is handled only by this resource, presumably for the time range
                            // given by startUtc and endUtc. It is parsed like the other errors.
                            case 416:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response416 = deserializedContentAsString;

                            return responses;
                            }

                            case 400:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response400 = deserializedContentAsString;

                            return responses;
                            }

                            case 401:
                            {
                            // The challenge header is read before the body, so it survives even if
                            // the body is null and the case breaks.
                            responses.WWW_Authenticate = requestResult.GetHeader("WWW-Authenticate");

                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response401 = deserializedContentAsString;

                            return responses;
                            }

                            case 410:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response410 = deserializedContentAsString;

                            return responses;
                            }

                            case 500:
                            {
                            // IWebServiceResponse.ReadResponseAsString extension method
                            var contentAsString = requestResult.ReadResponseAsString();

                            // The response is Common.ErrorDataContract in the case of a string, just read it as 'contentAsString'
                            if (contentAsString == null) { break; }
                            var deserializedContentAsString = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                            responses.Response500 = deserializedContentAsString;

                            return responses;
                            }


                            // Any other status comes back with only StatusCode set. Callers can
                            // reach it through PerformDefault or PerformOnFailureResponse.
                            default:
                                return responses;
                        }
                    }

                    // Reached only when a listed case broke on a null body. The typed response is
                    // left null.
                    return responses;


                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }

        #endregion Methods
        #region Nested Types
        /// <summary>
        /// Holds the request parameters.
        /// </summary>
        public class GetWfmDataRequestParameters
        {

            // queryString Parameters
            public string Select { get; set; }

            /// <summary>
            /// Passed to the server exactly as given. Nothing here checks its format, and the
            /// server decides how it is read.
            /// </summary>
            public string StartUtc { get; set; }

            public string EndUtc { get; set; }

            /// <summary>
            /// Path is /icws/{sessionId}/wfm/data. The selection and the time range go in the query
            /// string, not the path.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var path_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (path_sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                var pathString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/wfm/data", Uri.EscapeDataString(path_sessionId));
                return webServiceUtility.CreateUri(pathString, GetQueryString());
            }

            /// <summary>
            /// Each non-null parameter is added as "&amp;name=value" in a fixed order, and the
            /// first "&amp;" is dropped at the end. An empty string is still sent, as "name=".
            /// </summary>
            private string GetQueryString()
            {
                StringBuilder queryStringBuilder = new StringBuilder();

                var parameter_select = Select;
                if (parameter_select != null) { queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(parameter_select)); }

                var parameter_startUtc = StartUtc;
                if (parameter_startUtc != null) { queryStringBuilder.AppendFormat("&startUtc={0}", Uri.EscapeDataString(parameter_startUtc)); }

                var parameter_endUtc = EndUtc;
                if (parameter_endUtc != null) { queryStringBuilder.AppendFormat("&endUtc={0}", Uri.EscapeDataString(parameter_endUtc)); }

                // For example, Select "a" and EndUtc "b" build "&select=a&endUtc=b", which becomes
                // "select=a&endUtc=b". With every parameter null the result is an empty string,
                // not "&".
                return queryStringBuilder.Length > 0
                           ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1)
                           : string.Empty;
            }

            /// <summary>
            /// Both headers are optional. A session value that is missing or not a string is left
            /// out instead of being sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                var parameter_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (parameter_PELMEDEX_ICWS_CSRF_Token != null) { headers["PELMEDEX-ICWS-CSRF-Token"] = parameter_PELMEDEX_ICWS_CSRF_Token; }

                var parameter_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (parameter_Cookie != null) { headers["Cookie"] = parameter_Cookie; }

                return headers;
            }


        }

        /// <summary>
        /// Holds the responses.
        /// </summary>
        public class GetWfmDataResponses
        {

            /// <summary>
            /// Filled only on a 401 reply.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            // Response Property
            internal PELMEDEX.ICWS.Wfm.WfmDataDataContract Response200 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 200.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs200(Action<PELMEDEX.ICWS.Wfm.WfmDataDataContract> handler)
            {
                // A null handler is ignored instead of throwing, in this and in every PerformIf
                // helper.
                if (handler == null)
                {
                    return;
                }
                // Runs only on exactly 200. Other 2xx codes reach only PerformOnSuccessResponse.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                // This can be null when the 200 reply had an empty body, so handlers must allow
                // for that.
                handler(Response200);
            }

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 403.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler(Response403);
            }

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 404.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                handler(Response404);
            }

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response416 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 416.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs416(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // RequestedRangeNotSatisfiable is the enum name for 416.
                if (StatusCode != global::System.Net.HttpStatusCode.RequestedRangeNotSatisfiable)
                {
                    return;
                }
                handler(Response416);
            }

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 400.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 401.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 410.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            // Response Property
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Convenience method to perform a specific action when the status code is 500.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }

        /// <summary>
        /// Success means 200 to 299 inclusive. For example, 206 is success and 416 is not.
        /// </summary>
        private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
        {
        var statusCodeInt = (int)statusCode;
        return statusCodeInt >= 200 && statusCodeInt <= 299;
        }

        /// <summary>
        /// Convenience method to perform a specific action when the status code is from 200 - 299.
        /// </summary>
        /// <param name="handler">The action to perform.</param>
        public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
        /// Convenience method to perform a specific action when the status code is not from 200 - 299.
        /// </summary>
        /// <param name="handler">The action to perform.</param>
        public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            // Every listed error status also fires here, so using this together with the PerformIf
            // helpers runs handlers twice.
            if (!IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }
        /// <summary>
        /// Convenience method to perform a specific action when the status code is not in the known range.
        /// </summary>
        /// <param name="handler">The action to perform.</param>
        public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }

            // This list must match the statuses that have PerformIf helpers, including 416. Any
            // code left off this list also reaches the default handler.
            switch (StatusCode)
            {
                case global::System.Net.HttpStatusCode.OK:
                case global::System.Net.HttpStatusCode.Forbidden:
                case global::System.Net.HttpStatusCode.NotFound:
                case global::System.Net.HttpStatusCode.RequestedRangeNotSatisfiable:
                case global::System.Net.HttpStatusCode.BadRequest:
                case global::System.Net.HttpStatusCode.Unauthorized:
                case global::System.Net.HttpStatusCode.Gone:
                case global::System.Net.HttpStatusCode.InternalServerError:
                    return;
                default:
                    break;
            }

            // Fires only for codes with no dedicated helper, such as 204 or 503.
            handler(StatusCode);
        }

        /// <summary>
        /// The status code of the response
        /// </summary>
        public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        #endregion Nested Types
    }
}
