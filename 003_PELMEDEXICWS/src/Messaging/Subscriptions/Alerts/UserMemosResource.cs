/*
 * Sends the two user-memo subscription calls through the injected IWebServiceUtility and turns
 * each reply into the matching responses object from the other part of this partial class. Each
 * operation builds its URI and headers synchronously, starts CallAsync with PUT or DELETE and no
 * body, and returns a continuation task. That continuation records the status, parses an error
 * body for 400, 401, 410 and 500, captures WWW-Authenticate on 401, and disposes the reply. A null
 * argument or a missing session id throws from the method itself; a failed call surfaces through
 * the returned task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Alerts
{
    public partial class UserMemosResource : IResource
    {
        /// <summary>
        /// creates a user memo subscription
        /// </summary>
        public Task<UpdateUserMemoSubscriptionResponses> UpdateUserMemoSubscription(UpdateUserMemoSubscriptionRequestParameters requestParameters)
        {
            // A null argument throws at call time, not through the returned task.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            // Captured by the continuation, which sets it to the reply's numeric status before
            // switching on it.
            int? statusCode = -1;
            try
            {
                var responses = new UpdateUserMemoSubscriptionResponses();
                // GetUri throws ArgumentException here, synchronously, when the session lacks a
                // string sessionId. The catch below rethrows it unchanged, so the caller receives
                // it directly and no request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // PUT with a null body: the update carries only the session path and the headers.
                var requestTask = _WebServiceUtility.CallAsync(uri, "PUT", null, headerParameters);
                // ExecuteSynchronously lets the status mapping run on the thread that completed
                // the call. TaskScheduler.Default keeps it off any ambient scheduler, and
                // CancellationToken.None means the mapping itself cannot be cancelled.
                return requestTask.ContinueWith(t =>
                {
                    // A faulted call throws its exception out of the continuation, so the returned
                    // task faults as well. Callers learn of transport failures by observing the
                    // task, not through the responses object.
                    if (t.IsFaulted)
                    {
                        throw (t.Exception ?? new Exception("Unable to execute web service call"));
                    }

                    var response = t.Result;
                    responses.StatusCode = response.StatusCode;
                    statusCode = (Int32)response.StatusCode;

                    // The reply is disposed when this block ends, which is why each body is read
                    // inside it; the responses object keeps only the parsed results.
                    using (response)
                    {
                        switch (statusCode)
                        {
                            case 400:
                                {
                                    // When the body is null, Response400 stays null and the
                                    // responses object is still returned with StatusCode 400.
                                    var membersJson = response.ReadResponseAsString();
                                    if (membersJson != null)
                                    {
                                        var modelObject = ErrorDataContract.CreateFromJson(membersJson);
                                        responses.Response400 = modelObject;
                                        return responses;
                                    }
                                    return responses;
                                }
                            case 401:
                                {
                                    // Only the 401 branch reads this header, and it is stored even
                                    // when the body turns out to be null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var membersJson = response.ReadResponseAsString();
                                    if (membersJson != null)
                                    {
                                        var modelObject = ErrorDataContract.CreateFromJson(membersJson);
                                        responses.Response401 = modelObject;
                                        return responses;
                                    }
                                    return responses;
                                }
                            case 410:
                                {
                                    var membersJson = response.ReadResponseAsString();
                                    if (membersJson != null)
                                    {
                                        var modelObject = ErrorDataContract.CreateFromJson(membersJson);
                                        responses.Response410 = modelObject;
                                        return responses;
                                    }
                                    return responses;
                                }
                            case 500:
                                {
                                    var membersJson = response.ReadResponseAsString();
                                    if (membersJson != null)
                                    {
                                        var modelObject = ErrorDataContract.CreateFromJson(membersJson);
                                        responses.Response500 = modelObject;
                                        return responses;
                                    }
                                    return responses;
                                }
                            default:
                                // A 200 reply, or any code without a case such as 404, returns
                                // with only StatusCode set, and no body is read.
                                return responses;
                        }
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// deletes the user memo subscription
        /// </summary>
        public Task<DeleteUserMemoSubscriptionResponses> DeleteUserMemoSubscription(DeleteUserMemoSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            int? statusCode = -1;
            try
            {
                var responses = new DeleteUserMemoSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE with no body, sent to the same path as the update.
                var requestTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                return requestTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw (t.Exception ?? new Exception("Unable to execute web service call"));
                    }

                    var response = t.Result;
                    responses.StatusCode = response.StatusCode;
                    // Set before the switch, so PerformDefault and the success and failure helpers
                    // work for every code, including codes the switch does not handle.
                    statusCode = (Int32)response.StatusCode;

                    using (response)
                    {
                        switch (statusCode)
                        {
                            case 400:
                                {
                                    var membersJson = response.ReadResponseAsString();
                                    if (membersJson != null)
                                    {
                                        var modelObject = ErrorDataContract.CreateFromJson(membersJson);
                                        responses.Response400 = modelObject;
                                        return responses;
                                    }
                                    return responses;
                                }
                            case 401:
                                {
                                    // As in the update, WWW_Authenticate is filled only on 401.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var membersJson = response.ReadResponseAsString();
                                    if (membersJson != null)
                                    {
                                        var modelObject = ErrorDataContract.CreateFromJson(membersJson);
                                        responses.Response401 = modelObject;
                                        return responses;
                                    }
                                    return responses;
                                }
                            case 410:
                                {
                                    var membersJson = response.ReadResponseAsString();
                                    if (membersJson != null)
                                    {
                                        var modelObject = ErrorDataContract.CreateFromJson(membersJson);
                                        responses.Response410 = modelObject;
                                        return responses;
                                    }
                                    return responses;
                                }
                            case 500:
                                {
                                    var membersJson = response.ReadResponseAsString();
                                    if (membersJson != null)
                                    {
                                        var modelObject = ErrorDataContract.CreateFromJson(membersJson);
                                        responses.Response500 = modelObject;
                                        return responses;
                                    }
                                    return responses;
                                }
                            default:
                                // A 204 reply, the expected delete success, and any other unlisted
                                // code return with only StatusCode set.
                                return responses;
                        }
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
