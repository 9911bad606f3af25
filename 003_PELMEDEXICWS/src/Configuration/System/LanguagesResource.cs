/*
 * Sends the GET request that lists configured languages and converts the reply into a
 * LanguagesResponses object. Languages obtains the URI and headers from the request parameters
 * through the shared IWebServiceUtility, which also supplies session values. It then starts the
 * call and continues with a step that records the status and, for six known statuses, parses the
 * JSON body into the matching property. Problems while building the request are thrown straight to
 * the caller, while failures of the call itself fault the returned task.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    public partial class LanguagesResource : IResource
    {
        /// <summary>
        /// Serves URI building, header lookup and the call itself; the constructor keeps whatever
        /// it receives without a null check.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public LanguagesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        /// <summary>
        /// Retrieves the list of configured languages.
        /// 
        /// Authentication required.
        /// </summary>
        /// <param name="requestParameters">The request parameter object for the REST call corresponding to 
        /// the <see cref="PELMEDEX.ICWS.Configuration.System.LanguagesResource.LanguagesRequestParameters"/> class.</param>
        /// <returns>The task for the asynchronous call. Contains an object with properties corresponding to all
        /// of the possible return values for the REST call.</returns>
        public Task<LanguagesResponses> Languages(LanguagesRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                // Allocated up front and captured by the continuation, which fills it in and
                // returns it as the task's result.
                LanguagesResponses responses = new LanguagesResponses();
                // Throws ArgumentException before any request is sent if the session lacks a
                // string sessionId.
                Uri requestUri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary <String, Object> webServiceHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // No request body is passed for this GET.
                var webServiceOperation = _WebServiceUtility.CallAsync(requestUri, "GET", null, webServiceHeaders);
                // ExecuteSynchronously lets parsing run inline on the completing thread where
                // possible. TaskScheduler.Default avoids posting back to any synchronization
                // context the caller holds.
                return webServiceOperation.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Throwing here makes the returned task fault with an AggregateException
                        // that wraps the call's own AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // Result throws on a cancelled task, so cancellation also faults the returned
                    // task. Body reading stays inside the using because the response is disposed
                    // when the block exits.
                    using (var response = t.Result)
                    {
                        // The status is recorded before any body handling, so even unparsed
                        // replies expose it.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    string stream = response.ReadResponseAsString();
                                    // With a null body the switch breaks and only StatusCode is
                                    // set, so Response200 stays null.
                                    if (stream != null)
                                    {
                                        LanguagesResultDataContract result = LanguagesResultDataContract.CreateFromJson(stream);
                                        responses.Response200 = result;
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    string stream = response.ReadResponseAsString();
                                    if (stream != null)
                                    {
                                        ErrorDataContract result = ErrorDataContract.CreateFromJson(stream);
                                        responses.Response400 = result;
                                        return responses;
                                    }
                                }
                                break;
                            case 403:
                                {
                                    string stream = response.ReadResponseAsString();
                                    if (stream != null)
                                    {
                                        ErrorDataContract result = ErrorDataContract.CreateFromJson(stream);
                                        responses.Response403 = result;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    string stream = response.ReadResponseAsString();
                                    if (stream != null)
                                    {
                                        ErrorDataContract result = ErrorDataContract.CreateFromJson(stream);
                                        responses.Response500 = result;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // The WWW-Authenticate header is captured ahead of the body check,
                                // so it survives a 401 with an empty body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                {
                                    string stream = response.ReadResponseAsString();
                                    if (stream != null)
                                    {
                                        ErrorDataContract result = ErrorDataContract.CreateFromJson(stream);
                                        responses.Response401 = result;
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    string stream = response.ReadResponseAsString();
                                    if (stream != null)
                                    {
                                        ErrorDataContract result = ErrorDataContract.CreateFromJson(stream);
                                        responses.Response410 = result;
                                        return responses;
                                    }
                                }
                                break;
                            // Unlisted codes such as 404 are not parsed; they show up only through
                            // PerformDefault or PerformOnFailureResponse.
                            default:
                                break;
                        }

                        // Reached for unlisted codes and for listed codes whose body was null.
                        return responses;

                    }
                }, 
                CancellationToken.None, 
                TaskContinuationOptions.ExecuteSynchronously, 
                TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
