/*
 * Issues the four Facebook account calls (authorize by POST, read by GET, update by PUT, delete by
 * DELETE) through a shared IWebServiceUtility and turns each reply into a typed responses object.
 * Each method checks its arguments, asks its parameters object for the URI and headers, and starts
 * CallAsync. It then attaches a continuation that records the status, parses the body for the
 * codes it knows, and returns the responses object. Argument and session-parameter failures are
 * thrown synchronously, while a faulted CallAsync task faults the returned task. The utility is
 * the only state, and every call shares it.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.SocialMedia.Facebook
{
    public partial class AccountResource : IResource
    {
        /// <summary>
        /// Supplies session parameters, URI construction and the HTTP call to every method; it is
        /// assigned once, in the constructor.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public AccountResource(IWebServiceUtility webServiceUtility)
        {
            // Stores the utility that every request method below uses.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Sends request as JSON in a POST to the session's account collection URI. The returned
        /// task completes with the responses object, whose StatusCode is set whenever the task
        /// succeeds and whose body property matches that code when a body string was read.
        /// </summary>
        public Task<AuthorizeFacebookAccountResponses> AuthorizeFacebookAccount(AuthorizeFacebookAccountRequestParameters requestParameters, FacebookAccountRequestDataContract request)
        {
            // Both null checks throw before any request work begins, so the caller sees
            // ArgumentNullException directly rather than through the task.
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
                // Created outside the continuation and captured by it, so the lambda fills and
                // returns this same instance.
                AuthorizeFacebookAccountResponses responses = new AuthorizeFacebookAccountResponses();

                // GetUri throws ArgumentException when the session has no string sessionId. That
                // exception leaves this method synchronously, before CallAsync is reached.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is serialized here, on the caller's thread, before the call starts.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // HTTP task where possible. TaskScheduler.Default keeps it on the thread pool
                // rather than whatever scheduler is current.
                return task.ContinueWith(t =>
                {
                    // Rethrowing inside the continuation faults the returned task, whose exception
                    // is an AggregateException wrapping the one from the HTTP task.
                    if (t.IsFaulted)
                    {
                        // The fallback exception is used only if a faulted task reports no
                        // exception object.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // Reading Result of a cancelled HTTP task throws here, which also faults the
                    // returned task.
                    IWebServiceResponse response = t.Result;
                    // The using block disposes the response after the switch, whether the body is
                    // parsed, skipped, or parsing throws.
                    using (response)
                    {
                        // Recorded before the body is read, so even an unparsed or unlisted status
                        // is visible to the caller's Perform methods.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Statuses without a case, such as 200 or 302, skip the body entirely and
                        // fall through to the final return with only StatusCode set.
                        switch ((int)response.StatusCode)
                        {
                            case 201:
                                string response201 = response.ReadResponseAsString();
                                // When no body string is returned, break leads to the final return
                                // with Response201 left null. The caller still matches
                                // PerformIfResponseIs201 and receives null.
                                if (response201 != null)
                                {
                                    // Any exception from CreateFromJson escapes the lambda and
                                    // faults the returned task; the response is still disposed.
                                    FacebookAccountResponseDataContract response201DataContract =  FacebookAccountResponseDataContract.CreateFromJson(response201);
                                    responses.Response201 = response201DataContract;
                                    return responses;
                                }
                                      break;

                            case 403:
                                string response403 = response.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    ErrorDataContract response403DataContract =  ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = response403DataContract;
                                    return responses;
                                }
                                      break;

                            case 400:
                                string response400 = response.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    ErrorDataContract response400DataContract =  ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = response400DataContract;
                                    return responses;
                                }
                                      break;

                            case 401:
                                // Only the 401 case reads the WWW-Authenticate header, and it does
                                // so before the body, so the header is kept even when the body is
                                // null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                string response401 = response.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    ErrorDataContract response401DataContract =  ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = response401DataContract;
                                    return responses;
                                }
                                      break;

                            case 410:
                                string response410 = response.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    ErrorDataContract response410DataContract =  ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = response410DataContract;
                                    return responses;
                                }
                                      break;

                            case 500:
                                string response500 = response.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    ErrorDataContract response500DataContract =  ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = response500DataContract;
                                    return responses;
                                }
                                      break;

                        }
                    }
                    // Reached for unlisted statuses and for listed ones whose body read returned
                    // null.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads one account with a GET and no body. AccountId on requestParameters selects the
        /// account, and GetUri throws if it or the session id is missing.
        /// </summary>
        public Task<GetFacebookAccountResponses> GetFacebookAccount(GetFacebookAccountRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                GetFacebookAccountResponses responses = new GetFacebookAccountResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET sends no body, so null is passed in its place and only the headers go with
                // it.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                return task.ContinueWith(t =>
                {
                    // As in the authorize call, a faulted HTTP task is rethrown here, and the
                    // returned task faults with a nested AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    IWebServiceResponse response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Same dispatch as the authorize call, with 200 in place of 201 and an
                        // extra 404 case that fills Response404.
                        switch ((int)response.StatusCode)
                        {
                            // A 200 with a JSON body ends with Response200 set and
                            // PerformIfResponseIs200 matching. A 200 whose body read returns null
                            // yields the same object with Response200 null.
                            case 200:
                                string response200 = response.ReadResponseAsString();
                                if (response200 != null)
                                {
                                    // Parsing errors from CreateFromJson propagate out of the
                                    // lambda and fault the returned task, and the using block
                                    // still disposes the response.
                                    FacebookAccountResponseDataContract response200DataContract =  FacebookAccountResponseDataContract.CreateFromJson(response200);
                                    responses.Response200 = response200DataContract;
                                    return responses;
                                }
                                      break;

                            case 403:
                                string response403 = response.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    ErrorDataContract response403DataContract =  ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = response403DataContract;
                                    return responses;
                                }
                                      break;

                            case 404:
                                string response404 = response.ReadResponseAsString();
                                if (response404 != null)
                                {
                                    ErrorDataContract response404DataContract =  ErrorDataContract.CreateFromJson(response404);
                                    responses.Response404 = response404DataContract;
                                    return responses;
                                }
                                      break;

                            case 400:
                                string response400 = response.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    ErrorDataContract response400DataContract =  ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = response400DataContract;
                                    return responses;
                                }
                                      break;

                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                string response401 = response.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    ErrorDataContract response401DataContract =  ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = response401DataContract;
                                    return responses;
                                }
                                      break;

                            case 410:
                                string response410 = response.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    ErrorDataContract response410DataContract =  ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = response410DataContract;
                                    return responses;
                                }
                                      break;

                            case 500:
                                string response500 = response.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    ErrorDataContract response500DataContract =  ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = response500DataContract;
                                    return responses;
                                }
                                      break;

                        }
                    }
                    // Also the path for any status outside the seven cases, which leaves every
                    // body property null.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Updates the account named by requestParameters.AccountId with a PUT carrying request
        /// serialized as JSON; both arguments are checked for null first.
        /// </summary>
        public Task<UpdateFacebookAccountResponses> UpdateFacebookAccount(UpdateFacebookAccountRequestParameters requestParameters, FacebookAccountRequestDataContract request)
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
                // Each call gets a new responses object, so concurrent updates through the same
                // resource do not share results.
                UpdateFacebookAccountResponses responses = new UpdateFacebookAccountResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Same URI form as GET and DELETE; only the "PUT" method and the body set this
                // call apart.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    IWebServiceResponse response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Handles the same seven codes as the GET call and parses a 200 body into
                        // FacebookAccountResponseDataContract.
                        switch ((int)response.StatusCode)
                        {
                            case 200:
                                string response200 = response.ReadResponseAsString();
                                if (response200 != null)
                                {
                                    FacebookAccountResponseDataContract response200DataContract =  FacebookAccountResponseDataContract.CreateFromJson(response200);
                                    responses.Response200 = response200DataContract;
                                    return responses;
                                }
                                      break;

                            case 403:
                                string response403 = response.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    ErrorDataContract response403DataContract =  ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = response403DataContract;
                                    return responses;
                                }
                                      break;

                            case 404:
                                string response404 = response.ReadResponseAsString();
                                if (response404 != null)
                                {
                                    ErrorDataContract response404DataContract =  ErrorDataContract.CreateFromJson(response404);
                                    responses.Response404 = response404DataContract;
                                    return responses;
                                }
                                      break;

                            case 400:
                                string response400 = response.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    ErrorDataContract response400DataContract =  ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = response400DataContract;
                                    return responses;
                                }
                                      break;

                            case 401:
                                // The header is captured before the body read, as in the other
                                // methods, so a 401 without a body still exposes WWW_Authenticate.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                string response401 = response.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    ErrorDataContract response401DataContract =  ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = response401DataContract;
                                    return responses;
                                }
                                      break;

                            case 410:
                                string response410 = response.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    ErrorDataContract response410DataContract =  ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = response410DataContract;
                                    return responses;
                                }
                                      break;

                            case 500:
                                string response500 = response.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    ErrorDataContract response500DataContract =  ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = response500DataContract;
                                    return responses;
                                }
                                      break;

                        }
                    }
                    // Statuses without a case, such as 201 or 204, return here with no body
                    // property set.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the account named by requestParameters.AccountId. The request has no body, and
        /// its success handler, PerformIfResponseIs204, takes no argument.
        /// </summary>
        public Task<DeleteFacebookAccountResponses> DeleteFacebookAccount(DeleteFacebookAccountRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                // One fresh DeleteFacebookAccountResponses is created per call and captured by the
                // continuation.
                DeleteFacebookAccountResponses responses = new DeleteFacebookAccountResponses();

                // GetUri and GetHeaderParameters both run before CallAsync, so a missing session
                // id or AccountId stops the delete before any request is sent.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Sent as a DELETE with a null body, like the GET call.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    IWebServiceResponse response = t.Result;
                    using (response)
                    {
                        // This assignment is what lets a 204 be recognized later, since no body
                        // property exists for that status.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // There is no 204 case. A 204 reply is never read and falls to the final
                        // return, where StatusCode alone is enough for PerformIfResponseIs204 to
                        // match.
                        switch ((int)response.StatusCode)
                        {
                            // Each error case parses an ErrorDataContract into the property for
                            // its code and returns at once.
                            case 403:
                                string response403 = response.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    ErrorDataContract response403DataContract =  ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = response403DataContract;
                                    return responses;
                                }
                                      break;

                            case 404:
                                string response404 = response.ReadResponseAsString();
                                if (response404 != null)
                                {
                                    ErrorDataContract response404DataContract =  ErrorDataContract.CreateFromJson(response404);
                                    responses.Response404 = response404DataContract;
                                    return responses;
                                }
                                      break;

                            case 400:
                                string response400 = response.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    ErrorDataContract response400DataContract =  ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = response400DataContract;
                                    return responses;
                                }
                                      break;

                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                string response401 = response.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    ErrorDataContract response401DataContract =  ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = response401DataContract;
                                    return responses;
                                }
                                      break;

                            case 410:
                                string response410 = response.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    ErrorDataContract response410DataContract =  ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = response410DataContract;
                                    return responses;
                                }
                                      break;

                            case 500:
                                string response500 = response.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    ErrorDataContract response500DataContract =  ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = response500DataContract;
                                    return responses;
                                }
                                      break;

                        }
                    }
                    // Reached for 204 and every other status without a case, and for error
                    // statuses whose body read returned null.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
