/*
 * Sends the GET request that lists configured IVR handlers and turns the reply into an
 * IvrHandlersResponses object. IvrHandlers first asks the nested request parameters for the URI
 * and headers. Both come from the shared IWebServiceUtility, which also supplies the session
 * values. It then starts the call and attaches a continuation that records the status and, for six
 * known statuses, parses the JSON body into the matching property. Errors while building the
 * request reach the caller directly, while errors from the call itself arrive through the returned
 * task.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    public partial class IvrHandlersResource : IResource
    {
        /// <summary>
        /// Used for URI building, header lookup and the call itself; the constructor stores
        /// whatever it is given without a null check.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public IvrHandlersResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        /// <summary>
        /// Retrieves the list of configured IVR handlers.
        /// 
        /// Authentication required.
        /// </summary>
        /// <param name="requestParameters">The request parameter object for the REST call corresponding to 
        /// the <see cref="PELMEDEX.ICWS.Configuration.System.IvrHandlersResource.IvrHandlersRequestParameters"/> class.</param>
        /// <returns>The task for the asynchronous call. Contains an object with properties corresponding to all
        /// of the possible return values for the REST call.</returns>
        public Task<IvrHandlersResponses> IvrHandlers(IvrHandlersRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // hands it back as the task result.
                IvrHandlersResponses responses = new IvrHandlersResponses();
                // Throws ArgumentException here, before any network traffic, when the session has
                // no string sessionId.
                Uri requestUri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary <String, Object> webServiceHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body argument is null because this GET sends no payload.
                var webServiceOperation = _WebServiceUtility.CallAsync(requestUri, "GET", null, webServiceHeaders);
                // ExecuteSynchronously lets the parsing run on the thread that completes the call
                // where possible. TaskScheduler.Default keeps the continuation off any
                // synchronization context the caller holds.
                return webServiceOperation.ContinueWith(t =>
                {
                    // Rethrowing inside the continuation faults the returned task, so callers see
                    // an AggregateException wrapping the call's own AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // Reading Result on a cancelled task throws, so cancellation also faults the
                    // returned task. The using disposes the response when this block ends, which
                    // is why all body reading happens inside it.
                    using (var response = t.Result)
                    {
                        // The status is stored first, so unlisted codes and empty bodies still
                        // leave a usable StatusCode.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    string stream = response.ReadResponseAsString();
                                    // A null body skips parsing and breaks out of the switch, so
                                    // the object is returned with only StatusCode set and
                                    // Response200 left null.
                                    if (stream != null)
                                    {
                                        IvrHandlersResultDataContract result = IvrHandlersResultDataContract.CreateFromJson(stream);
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
                                // The challenge header is read before the body check, so it is
                                // kept even when the 401 carries no body.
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
                            // Codes such as 404 get no body parsing; callers reach them through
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
