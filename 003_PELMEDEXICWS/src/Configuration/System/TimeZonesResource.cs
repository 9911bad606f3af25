/*
 * Sends the GET request for the time zone list and turns the reply into a TimeZonesResponses
 * object. TimeZones gets the URI, including any type filter, and the headers from the request
 * parameters via the shared IWebServiceUtility, which also provides session values. It then starts
 * the call and attaches a continuation that stores the status and, for six known statuses, parses
 * the JSON body into the matching property. Failures while building the request throw directly to
 * the caller, while failures of the call fault the returned task.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    public partial class TimeZonesResource : IResource
    {
        /// <summary>
        /// Used for URI building, header lookup and sending; the constructor stores it without
        /// checking for null.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public TimeZonesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        /// <summary>
        /// Retrieves the list of time zones, optionally filtered by type.
        /// 
        /// Authentication required.
        /// </summary>
        /// <param name="requestParameters">The request parameter object for the REST call corresponding to 
        /// the <see cref="PELMEDEX.ICWS.Configuration.System.TimeZonesResource.TimeZonesRequestParameters"/> class.</param>
        /// <returns>The task for the asynchronous call. Contains an object with properties corresponding to all
        /// of the possible return values for the REST call.</returns>
        public Task<TimeZonesResponses> TimeZones(TimeZonesRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it and
                // returns it as the task result.
                TimeZonesResponses responses = new TimeZonesResponses();
                // Throws ArgumentException before anything is sent when the session has no string
                // sessionId.
                Uri requestUri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary <String, Object> webServiceHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Null body, since this GET carries no payload.
                var webServiceOperation = _WebServiceUtility.CallAsync(requestUri, "GET", null, webServiceHeaders);
                // ExecuteSynchronously allows parsing on the completing thread where possible.
                // TaskScheduler.Default keeps the continuation away from any synchronization
                // context the caller holds.
                return webServiceOperation.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrowing faults the returned task with an AggregateException wrapping
                        // the call's own AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // Reading Result of a cancelled task throws, so cancellation faults the
                    // returned task as well. The response is disposed when the using ends, so
                    // every read happens inside it.
                    using (var response = t.Result)
                    {
                        // The status is saved first, so replies that are not parsed still report
                        // it.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    string stream = response.ReadResponseAsString();
                                    // A null body breaks out of the switch, leaving only
                                    // StatusCode set and Response200 null.
                                    if (stream != null)
                                    {
                                        TimeZonesResultDataContract result = TimeZonesResultDataContract.CreateFromJson(stream);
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
                                // The WWW-Authenticate header is read before the body check, so it
                                // is kept for a 401 with no body.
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
                            // Other codes such as 404 are left unparsed and reach callers only
                            // through PerformDefault or PerformOnFailureResponse.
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
