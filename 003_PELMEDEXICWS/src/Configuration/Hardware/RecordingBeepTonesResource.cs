/*
 * Wraps five REST operations on recording beep tone configuration: list, create, fetch one, delete
 * and update. Each public operation checks its arguments and asks its nested request-parameters
 * class for a session-scoped URI and a header dictionary, both read from the shared web service
 * utility. It then sends the call with the matching HTTP verb, and a continuation maps the status
 * code, selected headers and JSON body onto a nested responses object. Callers inspect that object
 * through its Perform methods, each of which runs a handler only when the stored status code
 * qualifies. A string session id must be present among the utility's session parameters before any
 * operation runs, or URI building throws before a request is sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    #region Resource

    /// <summary>
    /// Provides access to Recording Beep Tone resources.
    /// </summary>
    public class RecordingBeepTonesResource : IResource
    {
        /// <summary>
        /// Shared by every operation and passed into each nested parameter class, which reads the
        /// session id, CSRF token and cookie from it. The constructor does not check it for null,
        /// so a null utility fails only on the first operation, when GetUri reads the session id.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Creates a new instance of RecordingBeepTonesResource, using the supplied web service utility to communicate with the web service.
        /// </summary>
        /// <param name="webServiceUtility">This service's web service utility.</param>
        public RecordingBeepTonesResource(IWebServiceUtility webServiceUtility)
        {
			// Stored as given. The resource holds no other state. Each operation call builds its
			// own responses object, so results from separate calls never share storage here.
			_WebServiceUtility = webServiceUtility;
		}

        #region GetRecordingBeepTones

        /// <summary>
        /// Get a collection of recording beep tones matching the specified parameters.
        /// </summary>
        public Task<GetRecordingBeepTonesResponses> GetRecordingBeepTones(GetRecordingBeepTonesRequestParameters requestParameters)
        {
            // A null argument is rejected before any URI, header or network work. This
            // ArgumentNullException is therefore thrown directly from the method, not delivered
            // through the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Assigned only inside the continuation, from the response's status, and used to
            // choose the switch case below. The initial -1 is never compared against.
            int statusCode = -1;
			
            // Building the URI and headers runs synchronously on the caller's thread. An
            // ArgumentException from GetUri for a missing session id therefore leaves this method
            // directly, and the catch below rethrows it unchanged instead of wrapping it in a
            // task.
            try
            {
				// Created before the call and captured by the continuation, which fills it and
				// hands it back as the task's result.
				GetRecordingBeepTonesResponses responses = new GetRecordingBeepTonesResponses();

                // The collection path, plus any select, where, orderBy and rightsFilter query
                // values set on the parameters. Throws ArgumentException when the session holds no
                // string sessionId.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                // Beyond the optional session CSRF token and cookie, this is the only operation
                // whose headers can include Range. It is added only when requestParameters.Range
                // is set.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A GET carries no body, so null is passed as the content.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // The continuation runs synchronously on the thread that completes the call where
                // the runtime allows it, on the default scheduler rather than any captured
                // context. It uses CancellationToken.None, so it cannot be cancelled separately.
                // Whatever it returns or throws becomes the outcome of the task handed to the
                // caller.
                return task.ContinueWith(t =>
                {
					// A faulted call's AggregateException is rethrown from inside the
					// continuation, so the returned task faults with that exception nested inside
					// another AggregateException. A cancelled call is not faulted. For a cancelled
					// call, reading t.Result below throws instead, and that also faults the
					// returned task.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

				    // The response is disposed when this block ends, so every header and body read
				    // must happen inside it. Moving a read after the block would touch a disposed
				    // response.
				    using (var response = t.Result)
				    {
						// Recorded before the switch for every status, including codes with no
						// case. This way PerformDefault and the success and failure helpers can
						// still act on them.
						responses.StatusCode = response.StatusCode;

				        statusCode = (int) response.StatusCode;

						// Each handled code reads the body once and stores the parsed contract on
						// its own property. If the body read returns null, the case breaks and the
						// object is returned with only the status and any header filled, so the
						// matching PerformIf handler then receives null. Codes without a case
						// here, such as 403 or 404, leave every Response property null.
						switch (statusCode)
						{
							case 200:
								// Content-Range is read only on 200, ahead of the body, so paging
								// information from the server sits alongside the parsed list. For
								// every other status the property stays null.
								responses.Content_Range = response.GetHeader("Content-Range");

                                var json200 = response.ReadResponseAsString();
								if (json200 != null)
								{
									// Parses into the collection contract. Any exception thrown
									// while parsing escapes the continuation and faults the
									// returned task.
									var dataContract = RecordingBeepTonesDataContract.CreateFromJson(json200);

									responses.Response200 = dataContract;
									// Returning here skips the shared return at the end; both
									// paths hand back the same object.
									return responses;
								}
								break;
							case 400:
                                var json400 = response.ReadResponseAsString();
								if (json400 != null)
								{
									// The error bodies for 400, 401, 410 and 500 all parse into
									// the common error contract. The cases differ only in which
									// property receives it.
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json400);

									responses.Response400 = dataContract;
									return responses;
								}
								break;
							case 401:
								// WWW-Authenticate is captured only on 401, before the body is
								// read. Under every other status the property stays null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var json401 = response.ReadResponseAsString();
								if (json401 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json401);

									responses.Response401 = dataContract;
									return responses;
								}
								break;
							case 410:
                                var json410 = response.ReadResponseAsString();
								if (json410 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json410);

									responses.Response410 = dataContract;
									return responses;
								}
								break;
							case 500:
                                var json500 = response.ReadResponseAsString();
								if (json500 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json500);

									responses.Response500 = dataContract;
									return responses;
								}
								break;
						}
				        
				        // Reached for codes without a case and for handled codes whose body read
				        // returned null. In both situations the only reliable information is
				        // StatusCode.
				        return responses;
					}
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                // Rethrows with the original stack trace intact. Only exceptions raised before the
                // task is returned pass through here; failures of the call itself arrive through
                // the task.
                throw;
            }
        }

        #endregion

        #region CreateRecordingBeepTone

        /// <summary>
        /// Create a new recording beep tone resource.
        /// </summary>
        public Task<CreateRecordingBeepToneResponses> CreateRecordingBeepTone(CreateRecordingBeepToneRequestParameters requestParameters, RecordingBeepToneDataContract request)
        {
            // Both the parameters and the body are required. Either one being null throws
            // synchronously before any URI is built.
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
				CreateRecordingBeepToneResponses responses = new CreateRecordingBeepToneResponses();

                // Creation posts to the same collection path the list operation uses, with no id
                // segment and, from these parameters, no query values.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                // Only the session CSRF token and cookie can appear here; the create parameters
                // carry no Range.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The contract is serialized before the call starts. An exception from
                // SerializeToJson is therefore thrown from this method directly, not through the
                // task.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                // Uses the same continuation settings as the list operation: synchronous execution
                // where possible, the default scheduler and no cancellation token.
                return task.ContinueWith(t =>
                {
					// Faults and cancellations of the call propagate exactly as in
					// GetRecordingBeepTones: a faulted call nests its exception one level deeper,
					// and a cancelled one throws when t.Result is read.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

				    using (var response = t.Result)
				    {
						responses.StatusCode = response.StatusCode;

				        statusCode = (int) response.StatusCode;

						// Creation treats 201 as its success code. A 200 or any other unlisted
						// status leaves every Response property null, and it is visible only
						// through StatusCode, the success and failure helpers and PerformDefault.
						switch (statusCode)
						{
							case 201:
                                var json201 = response.ReadResponseAsString();
								if (json201 != null)
								{
									// A successful create yields an update-operation result
									// contract, not a copy of the created beep tone.
									var dataContract = UpdateOperationResultDataContract.CreateFromJson(json201);

									responses.Response201 = dataContract;
									return responses;
								}
								break;
							case 400:
                                var json400 = response.ReadResponseAsString();
								if (json400 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json400);

									responses.Response400 = dataContract;
									return responses;
								}
								break;
							case 401:
								// As in every operation, the WWW-Authenticate header is stored
								// before the body is read, so it is kept even when the body read
								// returns null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var json401 = response.ReadResponseAsString();
								if (json401 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json401);

									responses.Response401 = dataContract;
									return responses;
								}
								break;
							// Create handles 403 with its own case, which the list operation does
							// not.
							case 403:
                                var json403 = response.ReadResponseAsString();
								if (json403 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json403);

									responses.Response403 = dataContract;
									return responses;
								}
								break;
							case 410:
                                var json410 = response.ReadResponseAsString();
								if (json410 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json410);

									responses.Response410 = dataContract;
									return responses;
								}
								break;
							case 500:
                                var json500 = response.ReadResponseAsString();
								if (json500 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json500);

									responses.Response500 = dataContract;
									return responses;
								}
								break;
						}
				        
				        // Shared exit for unlisted codes and for handled codes whose body read
				        // returned null.
				        return responses;
					}
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region GetRecordingBeepTone

        /// <summary>
        /// Get a recording beep tone resource.
        /// </summary>
        public Task<GetRecordingBeepToneResponses> GetRecordingBeepTone(GetRecordingBeepToneRequestParameters requestParameters)
        {
            // Only the parameters object is checked here. The Id inside it is checked later in
            // GetUri, which throws ArgumentException synchronously when Id is null.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
			
            try
            {
				GetRecordingBeepToneResponses responses = new GetRecordingBeepToneResponses();

                // Builds the item path from the escaped session id and Id, plus any select and
                // rightsFilter query values.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The fetch sends no body; the server's choice of fields comes only from the query
                // string.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                return task.ContinueWith(t =>
                {
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

				    using (var response = t.Result)
				    {
						responses.StatusCode = response.StatusCode;

				        statusCode = (int) response.StatusCode;

						// The same mapping as the list operation, with 403 and 404 added. A single
						// item reads no Content-Range header.
						switch (statusCode)
						{
							case 200:
                                var json200 = response.ReadResponseAsString();
								if (json200 != null)
								{
									// A 200 body parses into the single-item contract, unlike the
									// collection contract that GetRecordingBeepTones uses.
									var dataContract = RecordingBeepToneDataContract.CreateFromJson(json200);

									responses.Response200 = dataContract;
									return responses;
								}
								break;
							case 400:
                                var json400 = response.ReadResponseAsString();
								if (json400 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json400);

									responses.Response400 = dataContract;
									return responses;
								}
								break;
							case 401:
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var json401 = response.ReadResponseAsString();
								if (json401 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json401);

									responses.Response401 = dataContract;
									return responses;
								}
								break;
							case 403:
                                var json403 = response.ReadResponseAsString();
								if (json403 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json403);

									responses.Response403 = dataContract;
									return responses;
								}
								break;
							// A 404 error body lands on Response404, which lets a caller tell an
							// unknown id apart from other failures through PerformIfResponseIs404.
							case 404:
                                var json404 = response.ReadResponseAsString();
								if (json404 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json404);

									responses.Response404 = dataContract;
									return responses;
								}
								break;
							case 410:
                                var json410 = response.ReadResponseAsString();
								if (json410 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json410);

									responses.Response410 = dataContract;
									return responses;
								}
								break;
							case 500:
                                var json500 = response.ReadResponseAsString();
								if (json500 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json500);

									responses.Response500 = dataContract;
									return responses;
								}
								break;
						}
				        
				        return responses;
					}
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region DeleteRecordingBeepTone

        /// <summary>
        /// Delete a recording beep tone resource.
        /// </summary>
        public Task<DeleteRecordingBeepToneResponses> DeleteRecordingBeepTone(DeleteRecordingBeepToneRequestParameters requestParameters)
        {
            // The Id inside the parameters is also required, but GetUri enforces that; a null Id
            // raises ArgumentException from this method before any request is sent.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
			
            try
            {
				DeleteRecordingBeepToneResponses responses = new DeleteRecordingBeepToneResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE sends no body; the target is named entirely by the item path.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                return task.ContinueWith(t =>
                {
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

				    using (var response = t.Result)
				    {
						responses.StatusCode = response.StatusCode;

				        statusCode = (int) response.StatusCode;

						switch (statusCode)
						{
							// A 204 has no body to read, so this case breaks straight to the final
							// return with only StatusCode set. For the same reason,
							// PerformIfResponseIs204 takes a handler with no argument.
							case 204:
								break;
							case 400:
                                var json400 = response.ReadResponseAsString();
								if (json400 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json400);

									responses.Response400 = dataContract;
									return responses;
								}
								break;
							case 401:
								// The 401 case still captures WWW-Authenticate first, even though
								// its body may be absent.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var json401 = response.ReadResponseAsString();
								if (json401 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json401);

									responses.Response401 = dataContract;
									return responses;
								}
								break;
							case 403:
                                var json403 = response.ReadResponseAsString();
								if (json403 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json403);

									responses.Response403 = dataContract;
									return responses;
								}
								break;
							// 404 is handled for delete, so removing an id the server does not
							// know gives a parsed error on Response404, not a bare status.
							case 404:
                                var json404 = response.ReadResponseAsString();
								if (json404 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json404);

									responses.Response404 = dataContract;
									return responses;
								}
								break;
							case 410:
                                var json410 = response.ReadResponseAsString();
								if (json410 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json410);

									responses.Response410 = dataContract;
									return responses;
								}
								break;
							case 500:
                                var json500 = response.ReadResponseAsString();
								if (json500 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json500);

									responses.Response500 = dataContract;
									return responses;
								}
								break;
						}
				        
				        // Both a successful 204 and any unlisted code end here.
				        return responses;
					}
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region UpdateRecordingBeepTone

        /// <summary>
        /// Update a recording beep tone resource.
        /// </summary>
        public Task<UpdateRecordingBeepToneResponses> UpdateRecordingBeepTone(UpdateRecordingBeepToneRequestParameters requestParameters, RecordingBeepToneDataContract request)
        {
            // Both the parameters and the replacement contract are required. The Id is checked
            // afterwards in GetUri.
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
				UpdateRecordingBeepToneResponses responses = new UpdateRecordingBeepToneResponses();

                // Targets the same item path as fetch and delete for the given Id.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // PUT sends the whole serialized contract as the body. Serialization runs before
                // the call, so its failures surface synchronously from this method.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

                return task.ContinueWith(t =>
                {
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

				    using (var response = t.Result)
				    {
						responses.StatusCode = response.StatusCode;

				        statusCode = (int) response.StatusCode;

						switch (statusCode)
						{
							// Update succeeds with 200, where create uses 201. A 201, a 204 or any
							// other unlisted code leaves every Response property null.
							case 200:
                                var json200 = response.ReadResponseAsString();
								if (json200 != null)
								{
									// Like create, a successful update returns an operation result
									// contract rather than the stored beep tone.
									var dataContract = UpdateOperationResultDataContract.CreateFromJson(json200);

									responses.Response200 = dataContract;
									return responses;
								}
								break;
							case 400:
                                var json400 = response.ReadResponseAsString();
								if (json400 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json400);

									responses.Response400 = dataContract;
									return responses;
								}
								break;
							case 401:
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var json401 = response.ReadResponseAsString();
								if (json401 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json401);

									responses.Response401 = dataContract;
									return responses;
								}
								break;
							case 403:
                                var json403 = response.ReadResponseAsString();
								if (json403 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json403);

									responses.Response403 = dataContract;
									return responses;
								}
								break;
							// 404 is handled, so updating an unknown id yields a parsed error on
							// Response404.
							case 404:
                                var json404 = response.ReadResponseAsString();
								if (json404 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json404);

									responses.Response404 = dataContract;
									return responses;
								}
								break;
							case 410:
                                var json410 = response.ReadResponseAsString();
								if (json410 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json410);

									responses.Response410 = dataContract;
									return responses;
								}
								break;
							case 500:
                                var json500 = response.ReadResponseAsString();
								if (json500 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json500);

									responses.Response500 = dataContract;
									return responses;
								}
								break;
						}
				        
				        return responses;
					}
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                throw;
            }
        }

        #endregion
        
        #region Operations

        #region GetRecordingBeepTones
        
        /// <summary>
        /// Parameters for the GetRecordingBeepTones method.
        /// </summary>
        public class GetRecordingBeepTonesRequestParameters
		{
            /// <summary>
            /// RangeParameter.
            /// </summary>
            public RangeParameter  Range { get; set;  }

            /// <summary>
            /// The queryable parameter 'select'.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// The queryable parameter 'where'.
            /// </summary>
            public string Where { get; set; }

            /// <summary>
            /// The queryable parameter 'orderBy'.
            /// </summary>
            public string OrderBy { get; set; }

            /// <summary>
            /// The queryable parameter 'rightsFilter'.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Reads the session id with an 'as string' cast. A missing value and a value of
            /// another type both become null and throw ArgumentException, and the calling operation
            /// lets that escape before any request is sent.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {                
                var session_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (session_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }                
                // Escaping keeps the session id inside a single path segment; for example, an id
                // of "a/b" becomes "a%2Fb". The invariant culture only pins the formatting, since
                // both arguments are already strings.
                var uri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/recording-beep-tones", Uri.EscapeDataString(session_sessionId));

				// The query string goes in without a leading '?'; joining path and query is left
				// to CreateUri.
				return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            private string GetQueryString()
            {
                // Each value that is set is appended as "&name=escaped value", in a fixed order:
                // select, where, orderBy, rightsFilter. Only null skips a value; an empty string
                // still adds a pair such as "where=".
                var sb = new StringBuilder();

                if (Select != null)
                {
                    sb.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }

                if (Where != null)
                {
                    sb.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
                }

                if (OrderBy != null)
                {
                    sb.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
                }

                if (RightsFilter != null)
                {
                    sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }

                // Drops the leading '&' of the first pair. For Select = "name" and OrderBy = "id
                // desc", the builder holds "&select=name&orderBy=id%20desc" and the result is
                // "select=name&orderBy=id%20desc".
                if (sb.Length > 0)
                {
                    return sb.ToString(1, sb.Length - 1);
                }

                // With nothing set, the result is the empty string, never null.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary is built on every call, so headers from one request never carry
                // into the next.
                var returnValue = new Dictionary<string, object>();
                
                // The CSRF token and cookie are optional. A session value that is missing or not a
                // string is left out without raising an error, and the request is sent without
                // that header.
                var session_CsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (session_CsrfToken != null)
                {
                    returnValue["PELMEDEX-ICWS-CSRF-Token"] = session_CsrfToken;
                }
                
                var session_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (session_Cookie != null)
                {
                    returnValue["Cookie"] = session_Cookie;
                }
                // Range is stored as the RangeParameter object itself, not as text. Turning it
                // into a header value is left to whatever consumes this dictionary.
                if (Range != null)
                {
                    returnValue["Range"] = Range;
                }

                return returnValue;
            }
		}
        
        /// <summary>
        /// Value returned by the GetRecordingBeepTones method.
        /// </summary>
        public class GetRecordingBeepTonesResponses
        {

            /// <summary>
            /// The value of the 'Content-Range' response header.
            /// </summary>
            public string Content_Range { get; internal set; }            
            /// <summary>
            /// The value of the 'WWW-Authenticate' response header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Set only by the continuation, on a 200 whose body read returned non-null; otherwise
            /// it stays null. The internal setter keeps code outside this assembly from filling it.
            /// </summary>
            internal RecordingBeepTonesDataContract  Response200 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is OK (200).
            /// </summary>
            public void PerformIfResponseIs200(Action<RecordingBeepTonesDataContract> handler)
            {
                // A null handler is ignored rather than rejected. Every Perform method in these
                // response classes behaves the same way.
                if (handler == null) return;

                // Matching looks at StatusCode alone. A 200 whose body read returned null still
                // runs the handler, which then receives null.
                if (StatusCode != HttpStatusCode.OK) return;

                handler(Response200);
            }            

            /// <summary>
            /// Filled only on a 400 with a body; the same rule applies to the 500, 401 and 410
            /// properties below.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response400 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is BadRequest (400).
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.BadRequest) return;

                handler(Response400);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response500 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is InternalServerError (500).
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }            

            /// <summary>
            /// Holds the error body of a 401; the challenge itself is on WWW_Authenticate.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response401 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Unauthorized (401).
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response410 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Gone (410).
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // Treats 200 through 299 as success. For example, 200, 204 and 299 pass and 300
                // fails. An unset StatusCode is 0 and counts as failure.
                var code = (int) statusCode;

                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Perform the provided handler if the response status is between 200 and 299, inclusive.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // A 200 triggers both this helper and PerformIfResponseIs200. The helpers are
                // independent, so a caller that registers several can see more than one run for
                // the same response.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform the provided handler if the response status is not between 200 and 299, inclusive.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Covers every code outside 200–299, handled ones such as 401 and unhandled ones
                // such as 404 alike. It therefore overlaps with both the specific handlers and
                // PerformDefault.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform the provided handler if no response was defined for the response status.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // These five codes are exactly the cases in the GetRecordingBeepTones switch. A
                // 403 or 404 is not listed, so PerformDefault runs for it. A code that gains a
                // switch case but is missing here would fire both its specific handler and this
                // one.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets the status code for the web service response.
            /// </summary>
            /// <remarks>This code is a member of the HttpStatusCode enumeration.</remarks>
            public HttpStatusCode StatusCode { get; set; }
		}

        #endregion

        #region CreateRecordingBeepTone
        
        /// <summary>
        /// Parameters for the CreateRecordingBeepTone method.
        /// </summary>
        public class CreateRecordingBeepToneRequestParameters
		{
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {                
                // Creation needs only the session id, which goes through the same
                // missing-or-wrong-type check as in the other parameter classes.
                var session_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (session_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }                
                // The same collection path as the list parameters, with the session id escaped
                // into one segment.
                var uri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/recording-beep-tones", Uri.EscapeDataString(session_sessionId));

				return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            private string GetQueryString()
            {
                // Nothing is ever appended, so the length check below is never true and the result
                // is always the empty string.
                var sb = new StringBuilder();
        
                if (sb.Length > 0)
                {
                    return sb.ToString(1, sb.Length - 1);
                }

                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Only the session CSRF token and cookie can appear, each only when present as a
                // string; there is no Range here.
                var returnValue = new Dictionary<string, object>();
                
                var session_CsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (session_CsrfToken != null)
                {
                    returnValue["PELMEDEX-ICWS-CSRF-Token"] = session_CsrfToken;
                }
                
                var session_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (session_Cookie != null)
                {
                    returnValue["Cookie"] = session_Cookie;
                }

                return returnValue;
            }
		}
        
        /// <summary>
        /// Value returned by the CreateRecordingBeepTone method.
        /// </summary>
        public class CreateRecordingBeepToneResponses
        {
            /// <summary>
            /// The value of the 'WWW-Authenticate' response header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Filled only on a 201 whose body read returned non-null.
            /// </summary>
            internal UpdateOperationResultDataContract  Response201 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Created (201).
            /// </summary>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;

                // Created is the one success code the create continuation parses; a 200 does not
                // trigger this handler.
                if (StatusCode != HttpStatusCode.Created) return;

                handler(Response201);
            }            

            /// <summary>
            /// Holds the error body of a 400; the 403, 500, 401 and 410 properties follow the same
            /// pattern.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response400 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is BadRequest (400).
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.BadRequest) return;

                handler(Response400);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response403 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Forbidden (403).
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Forbidden) return;

                handler(Response403);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response500 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is InternalServerError (500).
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response401 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Unauthorized (401).
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response410 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Gone (410).
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // The same 200–299 rule as in the other response classes, so a 201 counts as
                // success.
                var code = (int) statusCode;

                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Perform the provided handler if the response status is between 200 and 299, inclusive.
            /// </summary>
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

            /// <summary>
            /// Perform the provided handler if the response status is not between 200 and 299, inclusive.
            /// </summary>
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

            /// <summary>
            /// Perform the provided handler if no response was defined for the response status.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // These six codes match every case in the CreateRecordingBeepTone switch. A 200,
                // 204 or 404 falls through to the handler.
                if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets the status code for the web service response.
            /// </summary>
            /// <remarks>This code is a member of the HttpStatusCode enumeration.</remarks>
            public HttpStatusCode StatusCode { get; set; }
		}

        #endregion

        #region GetRecordingBeepTone
        
        /// <summary>
        /// Parameters for the GetRecordingBeepTone method.
        /// </summary>
        public class GetRecordingBeepToneRequestParameters
		{
            /// <summary>
            /// The parameter path variable 'id'.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// The queryable parameter 'select'.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// The queryable parameter 'rightsFilter'.
            /// </summary>
            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {                
                // The session id check comes first, so a request missing both values reports
                // sessionId rather than id.
                var session_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (session_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Id is read once into a local, so the null check and the formatted path use the
                // same value.
                var id = Id;
                // Only null is rejected. An empty Id passes and leaves the final segment empty,
                // giving a path ending in "recording-beep-tones/".
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // Both values are escaped separately; an Id of "x y" becomes "x%20y", and any '/'
                // inside it becomes "%2F", so it stays one segment.
                var uri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/recording-beep-tones/{1}", Uri.EscapeDataString(session_sessionId), Uri.EscapeDataString(id));

				return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            private string GetQueryString()
            {
                // Only select and rightsFilter exist for a single item. The leading '&' is trimmed
                // as in the list parameters, so with only RightsFilter = "view" set, the result is
                // "rightsFilter=view".
                var sb = new StringBuilder();

                if (Select != null)
                {
                    sb.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }

                if (RightsFilter != null)
                {
                    sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }

                if (sb.Length > 0)
                {
                    return sb.ToString(1, sb.Length - 1);
                }

                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // No Range header here; only the session CSRF token and cookie, each only when
                // present as a string.
                var returnValue = new Dictionary<string, object>();
                
                var session_CsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (session_CsrfToken != null)
                {
                    returnValue["PELMEDEX-ICWS-CSRF-Token"] = session_CsrfToken;
                }
                
                var session_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (session_Cookie != null)
                {
                    returnValue["Cookie"] = session_Cookie;
                }

                return returnValue;
            }
		}
        
        /// <summary>
        /// Value returned by the GetRecordingBeepTone method.
        /// </summary>
        public class GetRecordingBeepToneResponses
        {
            /// <summary>
            /// The value of the 'WWW-Authenticate' response header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Filled only on a 200 whose body read returned non-null, holding one beep tone rather
            /// than a collection.
            /// </summary>
            internal RecordingBeepToneDataContract  Response200 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is OK (200).
            /// </summary>
            public void PerformIfResponseIs200(Action<RecordingBeepToneDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.OK) return;

                handler(Response200);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response400 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is BadRequest (400).
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.BadRequest) return;

                handler(Response400);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response403 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Forbidden (403).
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Forbidden) return;

                handler(Response403);
            }            

            /// <summary>
            /// Filled on a 404 with a body. The list responses have no such property because their
            /// switch has no 404 case.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response404 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is NotFound (404).
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.NotFound) return;

                handler(Response404);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response500 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is InternalServerError (500).
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response401 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Unauthorized (401).
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response410 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Gone (410).
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // The same 200–299 rule as the other response classes, so 200 counts as success
                // and 404 as failure.
                var code = (int) statusCode;

                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Perform the provided handler if the response status is between 200 and 299, inclusive.
            /// </summary>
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

            /// <summary>
            /// Perform the provided handler if the response status is not between 200 and 299, inclusive.
            /// </summary>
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

            /// <summary>
            /// Perform the provided handler if no response was defined for the response status.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // These seven codes match every case in the GetRecordingBeepTone switch, so
                // PerformDefault runs only for codes such as 201, 204 or 409.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets the status code for the web service response.
            /// </summary>
            /// <remarks>This code is a member of the HttpStatusCode enumeration.</remarks>
            public HttpStatusCode StatusCode { get; set; }
		}

        #endregion

        #region DeleteRecordingBeepTone
        
        /// <summary>
        /// Parameters for the DeleteRecordingBeepTone method.
        /// </summary>
        public class DeleteRecordingBeepToneRequestParameters
		{
            /// <summary>
            /// The parameter path variable 'id'.
            /// </summary>
            public string Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {                
                // The same session id and Id checks as for fetching one beep tone, producing the
                // same item path.
                var session_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (session_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                var uri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/recording-beep-tones/{1}", Uri.EscapeDataString(session_sessionId), Uri.EscapeDataString(id));

				return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            private string GetQueryString()
            {
                // Delete takes no query values, so this always returns the empty string.
                var sb = new StringBuilder();
        
                if (sb.Length > 0)
                {
                    return sb.ToString(1, sb.Length - 1);
                }

                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Only the session CSRF token and cookie, each added only when the session holds
                // it as a string.
                var returnValue = new Dictionary<string, object>();
                
                var session_CsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (session_CsrfToken != null)
                {
                    returnValue["PELMEDEX-ICWS-CSRF-Token"] = session_CsrfToken;
                }
                
                var session_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (session_Cookie != null)
                {
                    returnValue["Cookie"] = session_Cookie;
                }

                return returnValue;
            }
		}
        
        /// <summary>
        /// Value returned by the DeleteRecordingBeepTone method.
        /// </summary>
        public class DeleteRecordingBeepToneResponses
        {
            /// <summary>
            /// The value of the 'WWW-Authenticate' response header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Perform the provided handler if the response status is NoContent (204).
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                // A 204 carries no payload, so the handler takes no argument and no contract
                // property exists for it.
                if (handler == null) return;

                // Fires for NoContent only. A 200 from the server would reach
                // PerformOnSuccessResponse and PerformDefault instead.
                if (StatusCode != HttpStatusCode.NoContent) return;

                handler();
            }            

            /// <summary>
            /// Filled on a 403 with a body; the 404, 500, 400, 401 and 410 properties follow the
            /// same rule.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response403 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Forbidden (403).
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Forbidden) return;

                handler(Response403);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response404 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is NotFound (404).
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.NotFound) return;

                handler(Response404);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response500 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is InternalServerError (500).
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response400 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is BadRequest (400).
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.BadRequest) return;

                handler(Response400);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response401 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Unauthorized (401).
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response410 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Gone (410).
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // A 204 falls inside 200–299, so a successful delete also triggers
                // PerformOnSuccessResponse.
                var code = (int) statusCode;

                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Perform the provided handler if the response status is between 200 and 299, inclusive.
            /// </summary>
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

            /// <summary>
            /// Perform the provided handler if the response status is not between 200 and 299, inclusive.
            /// </summary>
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

            /// <summary>
            /// Perform the provided handler if no response was defined for the response status.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // NoContent is listed, so a successful delete does not also trigger
                // PerformDefault. These seven codes match the cases in the DeleteRecordingBeepTone
                // switch.
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets the status code for the web service response.
            /// </summary>
            /// <remarks>This code is a member of the HttpStatusCode enumeration.</remarks>
            public HttpStatusCode StatusCode { get; set; }
		}

        #endregion

        #region UpdateRecordingBeepTone
        
        /// <summary>
        /// Parameters for the UpdateRecordingBeepTone method.
        /// </summary>
        public class UpdateRecordingBeepToneRequestParameters
		{
            /// <summary>
            /// The parameter path variable 'id'.
            /// </summary>
            public string Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {                
                // The same session id and Id checks as fetch and delete; both must be present
                // before the PUT is sent.
                var session_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (session_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // The same item path as fetch and delete, with each value escaped into its own
                // segment.
                var uri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/recording-beep-tones/{1}", Uri.EscapeDataString(session_sessionId), Uri.EscapeDataString(id));

				return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            private string GetQueryString()
            {
                // Update takes no query values, so this always returns the empty string.
                var sb = new StringBuilder();
        
                if (sb.Length > 0)
                {
                    return sb.ToString(1, sb.Length - 1);
                }

                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Only the session CSRF token and cookie; an update carries its data in the body,
                // not the headers.
                var returnValue = new Dictionary<string, object>();
                
                var session_CsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (session_CsrfToken != null)
                {
                    returnValue["PELMEDEX-ICWS-CSRF-Token"] = session_CsrfToken;
                }
                
                var session_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (session_Cookie != null)
                {
                    returnValue["Cookie"] = session_Cookie;
                }

                return returnValue;
            }
		}
        
        /// <summary>
        /// Value returned by the UpdateRecordingBeepTone method.
        /// </summary>
        public class UpdateRecordingBeepToneResponses
        {
            /// <summary>
            /// The value of the 'WWW-Authenticate' response header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Filled only on a 200 whose body read returned non-null. It holds the same result
            /// contract type that create fills on 201.
            /// </summary>
            internal UpdateOperationResultDataContract  Response200 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is OK (200).
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;

                // Only OK triggers this handler. A 201 or 204 from the server leaves Response200
                // null and reaches PerformOnSuccessResponse and PerformDefault instead.
                if (StatusCode != HttpStatusCode.OK) return;

                handler(Response200);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response400 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is BadRequest (400).
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.BadRequest) return;

                handler(Response400);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response403 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Forbidden (403).
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Forbidden) return;

                handler(Response403);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response404 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is NotFound (404).
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.NotFound) return;

                handler(Response404);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response500 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is InternalServerError (500).
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }            

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response401 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Unauthorized (401).
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract  Response410 { get; set;  }            
            
            /// <summary>
            /// Perform the provided handler if the response status is Gone (410).
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // The same 200–299 rule as the other response classes.
                var code = (int) statusCode;

                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Perform the provided handler if the response status is between 200 and 299, inclusive.
            /// </summary>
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

            /// <summary>
            /// Perform the provided handler if the response status is not between 200 and 299, inclusive.
            /// </summary>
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

            /// <summary>
            /// Perform the provided handler if no response was defined for the response status.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // These seven codes match every case in the UpdateRecordingBeepTone switch, so a
                // 201 or 204 falls through to the handler.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets the status code for the web service response.
            /// </summary>
            /// <remarks>This code is a member of the HttpStatusCode enumeration.</remarks>
            public HttpStatusCode StatusCode { get; set; }
		}

        #endregion
        #endregion
    }
	
    #endregion
}
