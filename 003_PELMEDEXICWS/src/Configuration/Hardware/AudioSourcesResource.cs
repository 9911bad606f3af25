/*
 * Wraps five REST operations on audio-source configuration: list, create, fetch one, delete and
 * update. Each operation turns a typed request-parameter object into a URI and a header
 * dictionary, sends them through the shared web service utility, and maps the reply onto a typed
 * responses object. The parameter classes read the session ID, CSRF token and cookie from the
 * utility's session parameters, so a session must be set up there before any call; a missing
 * session ID throws before anything is sent. Each operation returns a task whose continuation
 * records the HTTP status, deserializes the body for the codes that operation expects, and
 * disposes the reply. Callers then use the responses object's PerformIfResponseIs handlers, its
 * success and failure handlers, or PerformDefault for codes outside the expected set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    /// <summary>
    /// This resource manages the hardware configuration of server-side media audio sources.
    /// </summary>
    public class AudioSourcesResource : IResource
    {
        /// <summary>
        /// Shared by every operation and passed into each request-parameter object. It supplies
        /// session values, builds URIs and performs the HTTP call, so all requests from one
        /// resource instance read their session values from this one object at the moment each call
        /// is prepared.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes the "AudioSources" resource.
        /// </summary>
        /// <param name="webServiceUtility">
        /// Client helper this resource consumes for making web service calls and accessing common session parameters.
        /// </param>
        public AudioSourcesResource(IWebServiceUtility webServiceUtility)
        {
            // The utility is stored as given; every operation dereferences it while building the
            // request, so it must be non-null before any operation is called.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Sends a GET for the audio-source list and resolves to a GetAudioSourcesResponses whose
        /// StatusCode is set for any reply that arrives. A body is deserialized only for 200, 400,
        /// 401, 410 and 500. For 200 the Content-Range header is also copied, which, together with
        /// the Range request header, lets a caller see which slice of the list came back.
        /// </summary>
        public Task<GetAudioSourcesResponses> GetAudioSources(GetAudioSourcesRequestParameters requestParameters)
        {
            // The check runs eagerly, so a null argument throws synchronously to the caller
            // instead of faulting the returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");



            // Captured by the continuation and assigned the integer form of the reply's status so
            // the switch can match numeric codes. It is always overwritten before the switch reads
            // it, so its starting value never picks a case.
            int statusCode = -1;

            // Exceptions thrown while building the URI or headers, such as the ArgumentException
            // for a missing session ID, or thrown synchronously by CallAsync, surface here on the
            // calling thread rather than through the returned task.
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // hands it back as the task's result.
                var responses = new GetAudioSourcesResponses();

                // Both the URI and the header dictionary read session parameters now. A session
                // value changed after these two lines does not alter the values already placed in
                // them.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET carries no body, hence the null content argument.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // ExecuteSynchronously lets the mapping run on the thread that completes the call
                // when possible. TaskScheduler.Default keeps it off any ambient scheduler, such as
                // a UI context, and CancellationToken.None means the continuation itself cannot be
                // cancelled.
                return task.ContinueWith(t =>
                {
                    // A faulted call is rethrown so the returned task also faults. Because
                    // t.Exception is an AggregateException, the caller finds it nested inside the
                    // returned task's own AggregateException. A cancelled call is not caught here;
                    // reading t.Result then throws, which faults the returned task as well.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var response = t.Result;

                    // The using block disposes the reply on every path out of the switch,
                    // including the early returns and any exception from deserialization. For that
                    // reason the body is read fully into a string before the block is left.
                    using (response)
                    {
                        // The typed status is stored before anything else so it is present even
                        // when the code is unexpected or the body is missing. Every handler on the
                        // responses object keys off this value.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // Only the listed codes have their bodies deserialized. Any other code,
                        // such as 206 or 404, skips every case and yields a responses object
                        // holding only StatusCode, which PerformDefault reports.
                        switch (statusCode)
                        {
                            // Content-Range is read before the body so it is kept even when the
                            // body turns out to be null.
                            case 200:
                                responses.Content_Range = response.GetHeader("Content-Range");
                                var response200Content = response.ReadResponseAsString();
                                // A null body leaves Response200 unset and breaks out to the
                                // shared return. A 200 with no content still yields a result, and
                                // its 200 handler receives null.
                                if (response200Content != null)
                                {
                                    // Parse errors are not caught inside the continuation; they
                                    // escape it and fault the returned task. The using block still
                                    // disposes the reply.
                                    var dataContract = AudioSourcesDataContract.CreateFromJson(response200Content);
                                    responses.Response200 = dataContract;
                                    return responses;
                                }
                                break;
                            // Error replies carry an ErrorDataContract body, and each error case
                            // stores it only in the property that matches its own code.
                            case 400:
                                var response400Content = response.ReadResponseAsString();
                                if (response400Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response400Content);
                                    responses.Response400 = dataContract;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500Content = response.ReadResponseAsString();
                                if (response500Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response500Content);
                                    responses.Response500 = dataContract;
                                    return responses;
                                }
                                break;
                            // The WWW-Authenticate header is captured before the body, so the
                            // challenge is available to the caller even when the 401 body is
                            // empty.
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401Content = response.ReadResponseAsString();
                                if (response401Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response401Content);
                                    responses.Response401 = dataContract;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410Content = response.ReadResponseAsString();
                                if (response410Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response410Content);
                                    responses.Response410 = dataContract;
                                    return responses;
                                }
                                break;
                        }

                        // Reached both for unlisted status codes and for listed codes whose body
                        // was null. In either case the result carries StatusCode and whatever
                        // headers were read before the break.
                        return responses;
                    }

                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception restException)
            {
                // Rethrows unchanged and keeps the original stack trace. Exceptions raised inside
                // the continuation never reach this block, because they happen after the method
                // has already returned the task.
                throw;
            }
        }

        /// <summary>
        /// Sends a POST carrying the serialized audio source and resolves to a
        /// CreateAudioSourceResponses. Bodies are deserialized for 201, 400, 401, 403, 410 and 500.
        /// A 201 yields an UpdateOperationResultDataContract, not the created audio source.
        /// </summary>
        public Task<CreateAudioSourceResponses> CreateAudioSource(CreateAudioSourceRequestParameters requestParameters, AudioSourceDataContract request)
        {
            // Both arguments are checked before anything is built or sent; the request object is
            // required because it becomes the POST content.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");



            int statusCode = -1;

            try
            {
                var responses = new CreateAudioSourceResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Serialization runs before CallAsync on the calling thread, so any exception it
                // raises is thrown synchronously through the catch below rather than faulting the
                // task.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                // Same continuation settings as the list operation: faults are rethrown into the
                // returned task, and the reply is disposed once mapping ends.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var response = t.Result;

                    using (response)
                    {
                        // Recorded before the switch so an unexpected code, such as 200 or 204 for
                        // a create, is still visible to PerformDefault and the success handler.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        switch (statusCode)
                        {
                            // 201 Created is the only success code mapped for creation; its body
                            // is an operation result rather than an audio source.
                            case 201:
                                var response201Content = response.ReadResponseAsString();
                                if (response201Content != null)
                                {
                                    var dataContract = UpdateOperationResultDataContract.CreateFromJson(response201Content);
                                    responses.Response201 = dataContract;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400Content = response.ReadResponseAsString();
                                if (response400Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response400Content);
                                    responses.Response400 = dataContract;
                                    return responses;
                                }
                                break;
                            // Unlike the list operation, creation also maps 403 Forbidden to an
                            // error body.
                            case 403:
                                var response403Content = response.ReadResponseAsString();
                                if (response403Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response403Content);
                                    responses.Response403 = dataContract;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500Content = response.ReadResponseAsString();
                                if (response500Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response500Content);
                                    responses.Response500 = dataContract;
                                    return responses;
                                }
                                break;
                            case 401:
                                // As in the other operations, the challenge header is read first
                                // so it survives an empty 401 body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401Content = response.ReadResponseAsString();
                                if (response401Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response401Content);
                                    responses.Response401 = dataContract;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410Content = response.ReadResponseAsString();
                                if (response410Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response410Content);
                                    responses.Response410 = dataContract;
                                    return responses;
                                }
                                break;
                        }

                        // Unmapped codes and empty bodies both end here. Only StatusCode is
                        // populated, plus WWW_Authenticate when the code was 401.
                        return responses;
                    }

                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception restException)
            {
                // Covers synchronous failures only, such as a missing session ID or a
                // serialization error; the original exception is rethrown as is.
                throw;
            }
        }

        /// <summary>
        /// Fetches one audio source by Id with a GET. A 200 body becomes an
        /// AudioSourceDataContract, the same type the create and update operations send. The set of
        /// mapped error codes is the one creation uses, plus 404.
        /// </summary>
        public Task<GetAudioSourceResponses> GetAudioSource(GetAudioSourceRequestParameters requestParameters)
        {
            // Id itself is checked later, inside GetUri, so a null Id also throws synchronously
            // before any call.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");



            int statusCode = -1;

            try
            {
                var responses = new GetAudioSourceResponses();

                // GetUri throws ArgumentException when either the session ID or Id is null; both
                // checks happen before CallAsync runs.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // Runs with the same scheduler and synchronous-execution options as the other
                // operations, so mapping usually happens on the thread that completed the call.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var response = t.Result;

                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        switch (statusCode)
                        {
                            // The 200 body is parsed as a single audio source rather than a list,
                            // and no Content-Range header is read for a single item.
                            case 200:
                                var response200Content = response.ReadResponseAsString();
                                if (response200Content != null)
                                {
                                    var dataContract = AudioSourceDataContract.CreateFromJson(response200Content);
                                    responses.Response200 = dataContract;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400Content = response.ReadResponseAsString();
                                if (response400Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response400Content);
                                    responses.Response400 = dataContract;
                                    return responses;
                                }
                                break;
                            case 403:
                                var response403Content = response.ReadResponseAsString();
                                if (response403Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response403Content);
                                    responses.Response403 = dataContract;
                                    return responses;
                                }
                                break;
                            // 404 is mapped here and in the delete and update operations, but not
                            // in the list or create operations, whose unexpected 404 would reach
                            // only PerformDefault.
                            case 404:
                                var response404Content = response.ReadResponseAsString();
                                if (response404Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response404Content);
                                    responses.Response404 = dataContract;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500Content = response.ReadResponseAsString();
                                if (response500Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response500Content);
                                    responses.Response500 = dataContract;
                                    return responses;
                                }
                                break;
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401Content = response.ReadResponseAsString();
                                if (response401Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response401Content);
                                    responses.Response401 = dataContract;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410Content = response.ReadResponseAsString();
                                if (response410Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response410Content);
                                    responses.Response410 = dataContract;
                                    return responses;
                                }
                                break;
                        }

                        // A 200 with no body also ends here with Response200 unset, so the 200
                        // handler receives null.
                        return responses;
                    }

                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception restException)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends a DELETE for one audio source by Id. The switch maps only error codes. A
        /// successful 204 reply has no case and therefore returns a responses object carrying just
        /// StatusCode, which PerformIfResponseIs204 recognizes without needing a body.
        /// </summary>
        public Task<DeleteAudioSourceResponses> DeleteAudioSource(DeleteAudioSourceRequestParameters requestParameters)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");



            int statusCode = -1;

            try
            {
                var responses = new DeleteAudioSourceResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE carries no body, hence the null content argument.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var response = t.Result;

                    using (response)
                    {
                        // For 204 this assignment is the only information the result carries, so
                        // it must stay before the switch.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        switch (statusCode)
                        {
                            // The cases appear in a different order from the other operations.
                            // Each case returns or breaks on its own, so the order has no effect
                            // on the result.
                            case 403:
                                var response403Content = response.ReadResponseAsString();
                                if (response403Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response403Content);
                                    responses.Response403 = dataContract;
                                    return responses;
                                }
                                break;
                            case 404:
                                var response404Content = response.ReadResponseAsString();
                                if (response404Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response404Content);
                                    responses.Response404 = dataContract;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500Content = response.ReadResponseAsString();
                                if (response500Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response500Content);
                                    responses.Response500 = dataContract;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400Content = response.ReadResponseAsString();
                                if (response400Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response400Content);
                                    responses.Response400 = dataContract;
                                    return responses;
                                }
                                break;
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401Content = response.ReadResponseAsString();
                                if (response401Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response401Content);
                                    responses.Response401 = dataContract;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410Content = response.ReadResponseAsString();
                                if (response410Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response410Content);
                                    responses.Response410 = dataContract;
                                    return responses;
                                }
                                break;
                        }

                        // Reached for 204 and for every other code that no case maps.
                        return responses;
                    }

                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception restException)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends a PUT replacing the audio source with the given Id. A 200 yields an
        /// UpdateOperationResultDataContract, and the mapped error codes match those of the
        /// single-item fetch.
        /// </summary>
        public Task<UpdateAudioSourceResponses> UpdateAudioSource(UpdateAudioSourceRequestParameters requestParameters, AudioSourceDataContract request)
        {
            // Both the parameters and the replacement body are required; the Id inside the
            // parameters is validated later by GetUri.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");



            int statusCode = -1;

            try
            {
                var responses = new UpdateAudioSourceResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // PUT carries the full serialized audio source. Serialization happens before the
                // call, so its exceptions throw synchronously.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var response = t.Result;

                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        switch (statusCode)
                        {
                            // Unlike creation, a successful update is reported as 200 rather than
                            // 201, and its body is an operation result rather than the stored
                            // audio source.
                            case 200:
                                var response200Content = response.ReadResponseAsString();
                                if (response200Content != null)
                                {
                                    var dataContract = UpdateOperationResultDataContract.CreateFromJson(response200Content);
                                    responses.Response200 = dataContract;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400Content = response.ReadResponseAsString();
                                if (response400Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response400Content);
                                    responses.Response400 = dataContract;
                                    return responses;
                                }
                                break;
                            case 403:
                                var response403Content = response.ReadResponseAsString();
                                if (response403Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response403Content);
                                    responses.Response403 = dataContract;
                                    return responses;
                                }
                                break;
                            case 404:
                                var response404Content = response.ReadResponseAsString();
                                if (response404Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response404Content);
                                    responses.Response404 = dataContract;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500Content = response.ReadResponseAsString();
                                if (response500Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response500Content);
                                    responses.Response500 = dataContract;
                                    return responses;
                                }
                                break;
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401Content = response.ReadResponseAsString();
                                if (response401Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response401Content);
                                    responses.Response401 = dataContract;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410Content = response.ReadResponseAsString();
                                if (response410Content != null)
                                {
                                    var dataContract = ErrorDataContract.CreateFromJson(response410Content);
                                    responses.Response410 = dataContract;
                                    return responses;
                                }
                                break;
                        }

                        // A 200 without a body, or any unmapped code, returns a result whose only
                        // populated property is StatusCode.
                        return responses;
                    }

                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception restException)
            {
                // Synchronous failures from Id checks, header building or serialization are
                // rethrown here unchanged.
                throw;
            }
        }

        /// <summary>Encapsulates the request parameters for a 'GetAudioSources' operation.</summary>
        public class GetAudioSourcesRequestParameters
        {
            /// <summary>A Range header defining which portion of the list should be returned to the client.</summary>
            public RangeParameter Range { get; set; }

            /// <summary>A query string parameter used to control which fields are returned in the response.</summary>
            public String Select { get; set; }

            /// <summary>A query string parameter used to control which objects are returned in the response.</summary>
            public String Where { get; set; }

            /// <summary>A query string parameter used to control the sort order of the objects returned in the response.</summary>
            public String OrderBy { get; set; }

            /// <summary>A query string parameter used to control which rights are returned in the response.</summary>
            public String RightsFilter { get; set; }

            /// <summary>
            /// Builds the list URI from the session ID alone and hands the query string to
            /// CreateUri separately. Example: a session ID of "a b" becomes "a%20b" in its path
            /// segment, followed by the configuration/audio-sources segments.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-cast turns both a missing session value and a non-string one into null,
                // so both cases throw the same ArgumentException.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // InvariantCulture keeps the formatting independent of the current culture.
                // EscapeDataString encodes reserved characters such as '/', so the session ID
                // always stays a single path segment.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/audio-sources", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Each non-null filter is appended with a leading '&amp;', and the first character is
            /// dropped at the end. Example: Select "name" and OrderBy "id" give
            /// "&amp;select=name&amp;orderBy=id", which is returned as
            /// "select=name&amp;orderBy=id". With all four filters null, the result is the empty
            /// string. An empty-string filter is still emitted, as "select=" for instance.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                var selectValue = Select;
                // Values are percent-encoded, so a space or '&' inside a Where or Select value
                // becomes %20 or %26 instead of splitting the query into extra parameters.
                if (selectValue != null) queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));

                var whereValue = Where;
                if (whereValue != null) queryString.AppendFormat("&where={0}", Uri.EscapeDataString(whereValue));

                var orderByValue = OrderBy;
                if (orderByValue != null) queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByValue));

                var rightsFilterValue = RightsFilter;
                if (rightsFilterValue != null) queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));

                // ToString(1, Length - 1) skips the leading '&' of the first parameter. The Length
                // check avoids calling it on an empty builder, where a length of -1 would throw
                // ArgumentOutOfRangeException.
                var returnValue = queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
                return returnValue;
            }

            /// <summary>
            /// Collects the request headers. The CSRF token and cookie come from the session, and
            /// Range comes from this object. An entry whose source is null, or whose session value
            /// is not a string, is left out rather than sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // Read with an as-cast, so a session value of any other type is dropped silently
                // instead of failing the request.
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token")
                    as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie")
                    as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                // Stored as the RangeParameter object itself rather than as text, which is why the
                // dictionary's values are typed object.
                var rangeValue = this.Range;
                if (rangeValue != null)
                {
                    headerParameters["Range"] = rangeValue;
                }

                return headerParameters;
            }
        }

        /// <summary>Encapsulates the results of a 'GetAudioSources' operation.</summary>
        public class GetAudioSourcesResponses
        {
            /// <summary>
            /// Set only for a 200 reply, from its Content-Range header, and null otherwise. A
            /// caller paging with Range reads it to learn which slice of the list was returned.
            /// </summary>
            public string Content_Range { get; internal set; }

            /// <summary>
            /// Set only when the reply is 401, from its WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Internal, so callers reach the body only through PerformIfResponseIs200. It is null
            /// when the reply was not 200 or the 200 body was null.
            /// </summary>
            internal AudioSourcesDataContract Response200 { get; set; }
            /// <summary>
            /// Informational - The request parameters are valid.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 200.</param>
            public void PerformIfResponseIs200(Action<AudioSourcesDataContract> handler)
            {
                // A null handler is ignored. The handler runs only when StatusCode is exactly 200,
                // so a 206 partial reply would not trigger it.
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.OK) return;

                    // Response200 can still be null here if the 200 reply had no body, so the
                    // handler must accept null.
                    handler(Response200);
                }
            }

            /// <summary>
            /// Filled only by a 400 reply that had a body; its handler below is gated on the same
            /// code.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Informational - The request is invalid.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 400.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    // Comparing against the enum value keeps this gate aligned with the numeric
                    // case 400 in the operation's switch.
                    if (statusCode != HttpStatusCode.BadRequest) return;

                    handler(Response400);
                }
            }

            /// <summary>
            /// Filled only by a 500 reply that had a body.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Informational - The operation cannot be completed.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 500.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.InternalServerError) return;

                    handler(Response500);
                }
            }

            /// <summary>
            /// Filled only by a 401 reply that had a body. WWW_Authenticate on this object is set
            /// for every 401, with or without a body.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Informational - The session has not been established, is no longer valid, or
            /// authentication failed.
            /// 
            /// In case of authentication failure, the HTTP 'WWW-Authenticate' response header will
            /// contain an 'PELMEDEX-SDK' parameter with the SDK token triplet which can be used by an
            /// authenticating client to generate an 'PELMEDEX-SDK-RESPONSE' header value.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 401.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Unauthorized) return;

                    // The challenge header is not passed to the handler; read it from
                    // WWW_Authenticate on this object.
                    handler(Response401);
                }
            }

            /// <summary>
            /// Filled only by a 410 reply that had a body.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Informational - The object is not available.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 410.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Gone) return;

                    handler(Response410);
                }
            }



            /// <summary>
            /// Treats the whole 2xx range as success. Example: 200 and 204 return true, while 199
            /// and 300 return false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// Runs the handler for any 2xx status, whether or not that code has its own handler
            /// method. A 200 therefore fires both this handler and PerformIfResponseIs200.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    if (IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }
            }

            /// <summary>
            /// The exact complement of the success check: any status outside 200 to 299, including
            /// 1xx and 3xx codes, reaches this handler.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    if (!IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }
            }

            /// <summary>
            /// Catches status codes that have no specific handler method. Example: a 404 or 206
            /// reply reaches the handler, while a 200 or 410 does not. The list mirrors the cases
            /// in the list operation's switch, so a code added to one should be added to the other.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    var possibleCodes = new[]
                    {
                        HttpStatusCode.OK,
                        HttpStatusCode.BadRequest,
                        HttpStatusCode.InternalServerError,
                        HttpStatusCode.Unauthorized,
                        HttpStatusCode.Gone,
                    };
                    // Contains is a LINQ linear search over the five codes and compares the enum
                    // values directly.
                    if (possibleCodes.Contains(StatusCode) == false)
                    {
                        handler(StatusCode);
                    }
                }
            }

            /// <summary>
            /// Assigned by the operation before the result is returned, and read by every handler
            /// method. On a responses object that was never filled it stays 0, which counts as a
            /// failure and also reaches PerformDefault.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>Encapsulates the request parameters for a 'CreateAudioSource' operation.</summary>
        public class CreateAudioSourceRequestParameters
        {
            /// <summary>
            /// Create targets the same collection path as the list operation and needs only the
            /// session ID; an absent or non-string session value throws ArgumentException.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/audio-sources", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Create takes no query parameters, so this returns the empty string and CreateUri
            /// receives no query.
            /// </summary>
            private string GetQueryString()
            {
                var returnValue = String.Empty;
                return returnValue;
            }

            /// <summary>
            /// Carries the same session-derived CSRF token and cookie as the list request, but no
            /// Range header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token")
                    as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie")
                    as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>Encapsulates the results of a 'CreateAudioSource' operation.</summary>
        public class CreateAudioSourceResponses
        {
            /// <summary>
            /// Set only for a 401 reply, from its WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Holds the operation result from a 201 reply, not the created audio source. It stays
            /// null for every other code or an empty body.
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }
            /// <summary>
            /// Informational - The resource was created successfully.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 201.</param>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                // Runs only for 201 Created; a 200 or 204 reply would not trigger it.
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Created) return;

                    handler(Response201);
                }
            }

            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Informational - The request is invalid.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 400.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.BadRequest) return;

                    handler(Response400);
                }
            }

            /// <summary>
            /// Filled by a 403 reply with a body, a code the create operation maps and the list
            /// operation does not.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Informational - The action is forbidden.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 403.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Forbidden) return;

                    handler(Response403);
                }
            }

            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Informational - The operation cannot be completed.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 500.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.InternalServerError) return;

                    handler(Response500);
                }
            }

            /// <summary>
            /// Filled only by a 401 reply with a body; the challenge header is on WWW_Authenticate.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Informational - The session has not been established, is no longer valid, or
            /// authentication failed.
            /// 
            /// In case of authentication failure, the HTTP 'WWW-Authenticate' response header will
            /// contain an 'PELMEDEX-SDK' parameter with the SDK token triplet which can be used by an
            /// authenticating client to generate an 'PELMEDEX-SDK-RESPONSE' header value.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 401.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Unauthorized) return;

                    handler(Response401);
                }
            }

            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Informational - The object is not available.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 410.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Gone) return;

                    handler(Response410);
                }
            }



            /// <summary>
            /// A 201 from creation falls in the 2xx range, so PerformOnSuccessResponse and
            /// PerformIfResponseIs201 both fire for it.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    if (IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }
            }

            /// <summary>
            /// Fires for every non-2xx code, including the mapped error codes, so it can run
            /// alongside a specific PerformIfResponseIs handler.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    if (!IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }
            }

            /// <summary>
            /// The six listed codes are exactly those the create switch maps. PerformDefault
            /// therefore fires for anything else, such as 200 or 404.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    var possibleCodes = new[]
                    {
                        HttpStatusCode.Created,
                        HttpStatusCode.BadRequest,
                        HttpStatusCode.Forbidden,
                        HttpStatusCode.InternalServerError,
                        HttpStatusCode.Unauthorized,
                        HttpStatusCode.Gone,
                    };
                    if (possibleCodes.Contains(StatusCode) == false)
                    {
                        handler(StatusCode);
                    }
                }
            }

            /// <summary>
            /// Set by CreateAudioSource for every reply and read by all handler methods above.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>Encapsulates the request parameters for a 'GetAudioSource' operation.</summary>
        public class GetAudioSourceRequestParameters
        {
            /// <summary>The ID for the resource.</summary>
            public String Id { get; set; }

            /// <summary>A query string parameter used to control which fields are returned in the response.</summary>
            public String Select { get; set; }

            /// <summary>A query string parameter used to control which rights are returned in the response.</summary>
            public String RightsFilter { get; set; }

            /// <summary>
            /// Builds the item path from both the session ID and Id; either one being null throws
            /// ArgumentException before any request is made. Example: an Id of "a/b" is escaped to
            /// "a%2Fb", so it stays one path segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                var id = Id;
                // Only null is rejected. An empty Id passes and produces a path that ends in a
                // slash after audio-sources.
                if (id == null) throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/audio-sources/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Uses the same trim-the-leading-'&amp;' scheme as the list query, but only select and
            /// rightsFilter apply. Example: RightsFilter "view" alone gives "rightsFilter=view".
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                var selectValue = Select;
                if (selectValue != null) queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));

                var rightsFilterValue = RightsFilter;
                if (rightsFilterValue != null) queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));

                // The length guard avoids ToString(1, -1), which would throw when neither value is
                // set.
                var returnValue = queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
                return returnValue;
            }

            /// <summary>
            /// Carries only the session-derived CSRF token and cookie; unlike the list request
            /// there is no Range entry.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token")
                    as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie")
                    as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>Encapsulates the results of a 'GetAudioSource' operation.</summary>
        public class GetAudioSourceResponses
        {
            /// <summary>
            /// Set only for a 401 reply, from its WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Null unless the reply was 200 and had a body.
            /// </summary>
            internal AudioSourceDataContract Response200 { get; set; }
            /// <summary>
            /// Informational - The request was valid.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 200.</param>
            public void PerformIfResponseIs200(Action<AudioSourceDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.OK) return;

                    // The handler receives the fetched audio source, which can be null if the 200
                    // reply had no body.
                    handler(Response200);
                }
            }

            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Informational - The request is invalid.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 400.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.BadRequest) return;

                    handler(Response400);
                }
            }

            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Informational - The action is forbidden.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 403.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Forbidden) return;

                    handler(Response403);
                }
            }

            /// <summary>
            /// Filled by a 404 reply with a body. 404 and 410 reach different handlers and
            /// different properties.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Informational - The object cannot be found.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 404.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.NotFound) return;

                    handler(Response404);
                }
            }

            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Informational - The operation cannot be completed.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 500.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.InternalServerError) return;

                    handler(Response500);
                }
            }

            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Informational - The session has not been established, is no longer valid, or
            /// authentication failed.
            /// 
            /// In case of authentication failure, the HTTP 'WWW-Authenticate' response header will
            /// contain an 'PELMEDEX-SDK' parameter with the SDK token triplet which can be used by an
            /// authenticating client to generate an 'PELMEDEX-SDK-RESPONSE' header value.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 401.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Unauthorized) return;

                    handler(Response401);
                }
            }

            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Informational - The object is not available.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 410.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Gone) return;

                    handler(Response410);
                }
            }



            /// <summary>
            /// Same 2xx test as the other response classes, so 200 is the only mapped code for this
            /// operation that counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    if (IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    if (!IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }
            }

            /// <summary>
            /// The seven listed codes mirror the GetAudioSource switch. Any other code, such as 204
            /// or 206, goes to the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    var possibleCodes = new[]
                    {
                        HttpStatusCode.OK,
                        HttpStatusCode.BadRequest,
                        HttpStatusCode.Forbidden,
                        HttpStatusCode.NotFound,
                        HttpStatusCode.InternalServerError,
                        HttpStatusCode.Unauthorized,
                        HttpStatusCode.Gone,
                    };
                    if (possibleCodes.Contains(StatusCode) == false)
                    {
                        handler(StatusCode);
                    }
                }
            }

            /// <summary>
            /// Set by GetAudioSource for every reply that arrives; 0 on an unfilled object.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>Encapsulates the request parameters for a 'DeleteAudioSource' operation.</summary>
        public class DeleteAudioSourceRequestParameters
        {
            /// <summary>The id for the resource.</summary>
            public String Id { get; set; }

            /// <summary>
            /// Uses the same item path as fetch and update, so the same Id addresses the same
            /// object in all three. A null session ID or Id throws ArgumentException.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                var id = Id;
                if (id == null) throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/audio-sources/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Delete takes no query parameters, so this returns the empty string.
            /// </summary>
            private string GetQueryString()
            {
                var returnValue = String.Empty;
                return returnValue;
            }

            /// <summary>
            /// Only the session's CSRF token and cookie are sent; values missing from the session
            /// are omitted.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token")
                    as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie")
                    as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>Encapsulates the results of a 'DeleteAudioSource' operation.</summary>
        public class DeleteAudioSourceResponses
        {
            /// <summary>
            /// Set only for a 401 reply, from its WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Informational - The audio source; and any hardware audio devices, media sources,
            /// and playback channels that were created as a result of the audio source having
            /// been configured; were deleted.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 204.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                // Takes a parameterless handler because a 204 reply has no body and there is no
                // Response204 property. It fires whenever StatusCode is 204, which the operation
                // records even though its switch has no 204 case.
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.NoContent) return;

                    handler();
                }
            }

            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Informational - The action is forbidden.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 403.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Forbidden) return;

                    handler(Response403);
                }
            }

            /// <summary>
            /// Filled by a 404 reply with a body, for example when the Id names no audio source.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Informational - The object cannot be found.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 404.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.NotFound) return;

                    handler(Response404);
                }
            }

            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Informational - The operation cannot be completed.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 500.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.InternalServerError) return;

                    handler(Response500);
                }
            }

            /// <summary>
            /// Filled by a 400 reply with a body. Its position among the other properties does not
            /// matter, since each is set independently.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Informational - The request is invalid.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 400.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.BadRequest) return;

                    handler(Response400);
                }
            }

            /// <summary>
            /// Filled only by a 401 reply with a body; the challenge header is on WWW_Authenticate.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Informational - The session has not been established, is no longer valid, or
            /// authentication failed.
            /// 
            /// In case of authentication failure, the HTTP 'WWW-Authenticate' response header will
            /// contain an 'PELMEDEX-SDK' parameter with the SDK token triplet which can be used by an
            /// authenticating client to generate an 'PELMEDEX-SDK-RESPONSE' header value.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 401.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Unauthorized) return;

                    handler(Response401);
                }
            }

            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Informational - The object is not available.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 410.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Gone) return;

                    handler(Response410);
                }
            }



            /// <summary>
            /// 204 No Content falls in the 2xx range, so a successful delete also reaches
            /// PerformOnSuccessResponse.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    if (IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    if (!IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }
            }

            /// <summary>
            /// Includes 204 even though the delete switch has no case for it. A successful delete
            /// counts as an expected code and does not reach this handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    var possibleCodes = new[]
                    {
                        HttpStatusCode.NoContent,
                        HttpStatusCode.Forbidden,
                        HttpStatusCode.NotFound,
                        HttpStatusCode.InternalServerError,
                        HttpStatusCode.BadRequest,
                        HttpStatusCode.Unauthorized,
                        HttpStatusCode.Gone,
                    };
                    if (possibleCodes.Contains(StatusCode) == false)
                    {
                        handler(StatusCode);
                    }
                }
            }

            /// <summary>
            /// For a successful delete this is the only value the operation sets, so it alone
            /// decides which handlers fire.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>Encapsulates the request parameters for a 'UpdateAudioSource' operation.</summary>
        public class UpdateAudioSourceRequestParameters
        {
            /// <summary>The ID for the resource.</summary>
            public String Id { get; set; }

            /// <summary>
            /// Uses the same item path as fetch and delete. The replacement body is not built here;
            /// the operation serializes it and passes it separately.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                var id = Id;
                if (id == null) throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/audio-sources/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Update takes no query parameters, so this returns the empty string.
            /// </summary>
            private string GetQueryString()
            {
                var returnValue = String.Empty;
                return returnValue;
            }

            /// <summary>
            /// Only the session's CSRF token and cookie become headers; there is no Range entry for
            /// a single item.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token")
                    as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie")
                    as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>Encapsulates the results of a 'UpdateAudioSource' operation.</summary>
        public class UpdateAudioSourceResponses
        {
            /// <summary>
            /// Set only for a 401 reply, from its WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Holds the operation result of a successful update rather than the audio source
            /// itself. It is null for other codes or an empty 200 body.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }
            /// <summary>
            /// Informational - The resource was updated successfully.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 200.</param>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                // Runs only for 200; an update reported with 201 or 204 would go to PerformDefault
                // instead.
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.OK) return;

                    handler(Response200);
                }
            }

            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Informational - The request is invalid.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 400.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.BadRequest) return;

                    handler(Response400);
                }
            }

            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Informational - The action is forbidden.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 403.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Forbidden) return;

                    handler(Response403);
                }
            }

            /// <summary>
            /// Filled by a 404 reply with a body, for example when the Id in the request path names
            /// no audio source.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Informational - The object cannot be found.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 404.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.NotFound) return;

                    handler(Response404);
                }
            }

            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Informational - The operation cannot be completed.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 500.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.InternalServerError) return;

                    handler(Response500);
                }
            }

            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Informational - The session has not been established, is no longer valid, or
            /// authentication failed.
            /// 
            /// In case of authentication failure, the HTTP 'WWW-Authenticate' response header will
            /// contain an 'PELMEDEX-SDK' parameter with the SDK token triplet which can be used by an
            /// authenticating client to generate an 'PELMEDEX-SDK-RESPONSE' header value.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 401.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Unauthorized) return;

                    handler(Response401);
                }
            }

            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Informational - The object is not available.
            /// </summary>
            /// <param name="handler">The action to be performed if the response was a 410.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler != null)
                {
                    var statusCode = this.StatusCode;

                    if (statusCode != HttpStatusCode.Gone) return;

                    handler(Response410);
                }
            }



            /// <summary>
            /// Same 2xx test as the other response classes; of the codes this operation maps, only
            /// 200 passes it.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    if (IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    if (!IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }
            }

            /// <summary>
            /// The seven listed codes mirror the UpdateAudioSource switch. Any other code, such as
            /// 201 or 204, goes to the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    var possibleCodes = new[]
                    {
                        HttpStatusCode.OK,
                        HttpStatusCode.BadRequest,
                        HttpStatusCode.Forbidden,
                        HttpStatusCode.NotFound,
                        HttpStatusCode.InternalServerError,
                        HttpStatusCode.Unauthorized,
                        HttpStatusCode.Gone,
                    };
                    if (possibleCodes.Contains(StatusCode) == false)
                    {
                        handler(StatusCode);
                    }
                }
            }

            /// <summary>
            /// Set by UpdateAudioSource for every reply that arrives and read by all handler
            /// methods above.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
