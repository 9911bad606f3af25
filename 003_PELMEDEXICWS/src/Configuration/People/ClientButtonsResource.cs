/*
 * Wraps a client-buttons configuration endpoint as five typed asynchronous calls: list, create,
 * fetch one, delete and update, sent as GET, POST, GET, DELETE and PUT. Each call gives its nested
 * request-parameter object the shared IWebServiceUtility. From it the object reads the "sessionId"
 * session value for the URI path and the CSRF-token and cookie session values for the headers, and
 * the call then sends the request through CallAsync. A continuation copies the status code, chosen
 * headers and the JSON body (parsed into the contract for that status) into a per-operation
 * responses object, then disposes the raw response. Callers branch on that object through its
 * Perform helpers, each of which runs its handler only when the stored status code matches.
 */
using System;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Holds no per-call state of its own, so one instance can serve several calls. Each method
    /// builds a fresh responses object, and all session data is read from the utility at the moment
    /// the call is made.
    /// </summary>
    public class ClientButtonsResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// The only dependency. It supplies session parameters, builds URIs, performs the HTTP call
        /// and returns a disposable response whose status, headers and body text the continuations
        /// read.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility as given. A null here is not rejected now, and only surfaces when an
        /// operation first calls GetUri on it.
        /// </summary>
        public ClientButtonsResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Lists client buttons. Range, Select, Where, OrderBy, RightsFilter and MultiLanguage
        /// travel as the Range header and query-string values. The task completes with a
        /// GetClientButtonsResponses whose StatusCode is always set, and whose payload property
        /// matching that code is filled only when the body text was non-null.
        /// </summary>
        public global::System.Threading.Tasks.Task<ClientButtonsResource.GetClientButtonsResponses> GetClientButtons(ClientButtonsResource.GetClientButtonsRequestParameters requestParameters)
        {
            // Checked before the try block, so a null argument throws synchronously from this
            // method instead of faulting the returned task.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
	        
            // Captured by the continuation's closure, which overwrites it with the numeric
            // response code before switching on it.
            int statusCode = -1;
            
            // Covers only the synchronous part of the method. A missing session id, a missing id
            // or a failing CallAsync throws from here to the caller directly, while errors raised
            // inside the continuation are stored in the returned task.
            try
            {
                // Created before the request is sent and filled in later by the continuation. The
                // caller only reaches it through the task result, so it is never seen half-filled.
                var responses = new ClientButtonsResource.GetClientButtonsResponses();
                
                // Throws ArgumentException when the "sessionId" session parameter is absent or not
                // a string, so no request is sent without a session path segment.
                var uri = requestParameters.GetUri(this._WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // A GET carries no body, so null is passed for the payload.
                var task = this._WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // HTTP task, where the runtime allows it. TaskScheduler.Default keeps it off any
                // scheduler the caller happens to be running under. CancellationToken.None means
                // the parsing step cannot be cancelled apart from the request.
                return task.ContinueWith(t =>
                {
                    // Rethrowing the antecedent's AggregateException faults the returned task. A
                    // caller that awaits it therefore receives that AggregateException, with the
                    // transport error nested inside it, not the inner exception itself.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }
                    // If the HTTP task was cancelled rather than faulted, IsFaulted is false and
                    // reading Result throws an AggregateException around a TaskCanceledException.
                    // The returned task then ends faulted, not cancelled.
                    var response = t.Result;

                    // Every way out of this block disposes the response: the early returns inside
                    // the cases, the final return, and an exception thrown by CreateFromJson. All
                    // reading of headers and body must therefore happen inside it.
                    using (response)
                    {
                        // Stored before the switch so that codes with no case, such as 409 or 204,
                        // still reach the caller with StatusCode set and every payload property
                        // left null.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch(statusCode) {
                            // The Content-Range header is copied before the body is read. It is
                            // therefore kept on a 200 even when the body text is null and no
                            // contract is parsed. For example, a header value of "items 0-9/42" is
                            // passed on as is.
                            case 200:
                                // [Content-Range] => Content_Range
                                responses.Content_Range = response.GetHeader(@"Content-Range");
                                {
                                    // A null body leaves Response200 unset and falls through to
                                    // the break, so a handler given to PerformIfResponseIs200 can
                                    // receive null even though the status was 200.
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Configuration.People.ClientButtonsDataContract.CreateFromJson(responseText);	                            
                                        responses.Response200 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                // Leaving the switch here still returns the same responses object
                                // below, now carrying only the status code and the Content-Range
                                // header.
                                break;
                            // A 400, 500 and 410 body are parsed with the shared error contract,
                            // and each lands in its own ResponseNNN property. The property chosen
                            // depends only on the numeric code.
                            case 400:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response400 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            // WWW-Authenticate is read only in the 401 case. For any other status
                            // the property on the responses object stays null.
                            case 401:
                                // [WWW-Authenticate] => WWW_Authenticate
                                responses.WWW_Authenticate = response.GetHeader(@"WWW-Authenticate");
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response401 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            // Cases are matched by value, so the order in which the codes appear
                            // in this switch has no effect on which one runs.
                            case 500:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response500 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response410 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Reached for codes without a case and for listed codes whose body text
                        // was null. In both situations the caller gets the status code and no
                        // parsed payload.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                // A bare throw keeps the original stack trace. The catch does nothing else, so
                // synchronous failures reach the caller unchanged.
                throw;
            }
        }
        /// <summary>
        /// Creates a client button by POSTing the given contract serialized as JSON. On 201 the
        /// task result carries an UpdateOperationResultDataContract, and the error codes 400, 401,
        /// 403, 410 and 500 carry the shared error contract.
        /// </summary>
        public global::System.Threading.Tasks.Task<ClientButtonsResource.CreateClientButtonResponses> CreateClientButton(ClientButtonsResource.CreateClientButtonRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.People.ClientButtonDataContract request)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
	        // Both arguments are checked up front. Because serialization happens before CallAsync,
	        // a null request would otherwise fail inside the argument list rather than with a
	        // named ArgumentNullException.
	        if (request == null)
	        {
	            throw new global::System.ArgumentNullException("request");
	        }
            
            int statusCode = -1;
            
            try
            {
                var responses = new ClientButtonsResource.CreateClientButtonResponses();
                
                // Uses the same collection path as the list call. Only the HTTP verb and the body
                // tell the two requests apart.
                var uri = requestParameters.GetUri(this._WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // SerializeToJson runs on the calling thread before the request starts. An
                // exception from it therefore escapes synchronously through the catch rather than
                // faulting the task.
                var task = this._WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
                // Same continuation shape as the list call: rethrow on fault, dispose the
                // response, record the status, then parse the body for the listed codes.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }
                    var response = t.Result;

                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch(statusCode) {
                            // A 201 is the only success code given a case here. A 200 from the
                            // server would fall to the final return with no parsed payload.
                            case 201:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = UpdateOperationResultDataContract.CreateFromJson(responseText);	                            
                                        responses.Response201 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response400 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            // 403 is handled for create, update, fetch and delete but not for the
                            // list call, where it would reach PerformDefault instead.
                            case 403:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response403 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response500 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            // Like every 401 case in this class, this one copies the
                            // WWW-Authenticate header before the body, so the header survives even
                            // if the body text is null.
                            case 401:
                                // [WWW-Authenticate] => WWW_Authenticate
                                responses.WWW_Authenticate = response.GetHeader(@"WWW-Authenticate");
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response401 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response410 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Any status without a case, including a 200, returns here with StatusCode
                        // set and Response201 still null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Fetches one client button by Id. On 200 the result carries a single
        /// ClientButtonDataContract rather than the collection contract used by the list call. 403
        /// and 404 are parsed as errors here but are not cases in the list call.
        /// </summary>
        public global::System.Threading.Tasks.Task<ClientButtonsResource.GetClientButtonResponses> GetClientButton(ClientButtonsResource.GetClientButtonRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
	        
            int statusCode = -1;
            
            try
            {
                var responses = new ClientButtonsResource.GetClientButtonResponses();
                
                // Throws ArgumentException before any request when either the session id or Id is
                // null, so a missing identifier never becomes a request for the collection path.
                var uri = requestParameters.GetUri(this._WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // A GET with no body. Only Select, RightsFilter and MultiLanguage reach the query
                // string for this operation.
                var task = this._WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }
                    var response = t.Result;

                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Handles seven codes: 200, 400, 401, 403, 404, 410 and 500. The matching
                        // PerformDefault list holds the same seven.
                        switch(statusCode) {
                            case 200:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Configuration.People.ClientButtonDataContract.CreateFromJson(responseText);	                            
                                        responses.Response200 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response400 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // [WWW-Authenticate] => WWW_Authenticate
                                responses.WWW_Authenticate = response.GetHeader(@"WWW-Authenticate");
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response401 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 403:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response403 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            // A 404 body is parsed with the shared error contract, just like the
                            // other failure codes, and stored only in Response404.
                            case 404:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response404 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response410 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response500 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                        }
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Deletes a client button by Id. A successful delete carries no parsed payload, so callers
        /// detect it through StatusCode or PerformIfResponseIs204 rather than through a ResponseNNN
        /// property.
        /// </summary>
        public global::System.Threading.Tasks.Task<ClientButtonsResource.DeleteClientButtonResponses> DeleteClientButton(ClientButtonsResource.DeleteClientButtonRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
	        
            int statusCode = -1;
            
            try
            {
                var responses = new ClientButtonsResource.DeleteClientButtonResponses();
                
                var uri = requestParameters.GetUri(this._WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // DELETE sends no body. The identifier travels only in the path.
                var task = this._WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }
                    var response = t.Result;

                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // There is no case for 204. A successful delete always leaves through the
                        // final return with only StatusCode set, which is exactly what
                        // PerformIfResponseIs204 checks.
                        switch(statusCode) {
                            case 403:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response403 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 404:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response404 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response500 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response400 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // [WWW-Authenticate] => WWW_Authenticate
                                responses.WWW_Authenticate = response.GetHeader(@"WWW-Authenticate");
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response401 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response410 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Reached for every 204 and for any other code outside the six handled
                        // error cases.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Replaces a client button identified by Id with the given contract sent as JSON over PUT.
        /// On 200 the result carries an UpdateOperationResultDataContract, the same contract type
        /// that create returns on 201.
        /// </summary>
        public global::System.Threading.Tasks.Task<ClientButtonsResource.UpdateClientButtonResponses> UpdateClientButton(ClientButtonsResource.UpdateClientButtonRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.People.ClientButtonDataContract request)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
	        // The request body is required even though the Id in the path already picks the
	        // target.
	        if (request == null)
	        {
	            throw new global::System.ArgumentNullException("request");
	        }
            
            int statusCode = -1;
            
            try
            {
                var responses = new ClientButtonsResource.UpdateClientButtonResponses();
                
                var uri = requestParameters.GetUri(this._WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // As with create, the body is serialized before CallAsync, so a serialization
                // error surfaces synchronously.
                var task = this._WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }
                    var response = t.Result;

                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch(statusCode) {
                            // Update expects 200 where create expects 201. A 201 from this
                            // endpoint would have no case and would fall to the final return.
                            case 200:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = UpdateOperationResultDataContract.CreateFromJson(responseText);	                            
                                        responses.Response200 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response400 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 403:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response403 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 404:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response404 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response500 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // [WWW-Authenticate] => WWW_Authenticate
                                responses.WWW_Authenticate = response.GetHeader(@"WWW-Authenticate");
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response401 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var responseText = response.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);	                            
                                        responses.Response410 = responseContent;                                        
                                        return responses;
                                    }
                                }
                                break;
                        }
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }


		/// <summary>
		/// Inputs for the list call. Every property is optional; a null value is simply left out of
		/// the query string or the headers.
		/// </summary>
		public class GetClientButtonsRequestParameters
		{
			/// <summary>
			/// Sent as the "Range" request header rather than in the query. The response's
			/// Content-Range header reports the range the server actually returned.
			/// </summary>
			public PELMEDEX.WebServices.Core.RangeParameter Range
			{
				get;
				set;
			}

			/// <summary>
			/// Select, Where, OrderBy, RightsFilter and MultiLanguage are sent as given apart from
			/// URI escaping. Only null omits a value; an empty string still produces, for example,
			/// "select=".
			/// </summary>
			public string Select
			{
				get;
				set;
			}

			public string Where
			{
				get;
				set;
			}

			public string OrderBy
			{
				get;
				set;
			}

			public string RightsFilter
			{
				get;
				set;
			}

			public string MultiLanguage
			{
				get;
				set;
			}

			/// <summary>
			/// Builds the collection path from the session id and appends the query string through
			/// the utility's CreateUri, which joins the two parts.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
        		// The "as string" cast means a session value of any other type counts as missing
        		// and throws the same ArgumentException as an absent one.
        		var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as string;
        		if (sessionId == null)
        		{
        		    throw new global::System.ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
        		}

				// EscapeDataString keeps the session id a single path segment. For example, "a/b
				// c" becomes "a%2Fb%20c", so a slash in the value cannot add a path level.
				string resourcePath = string.Format(
					@"/icws/{0}/configuration/client-buttons",
					global::System.Uri.EscapeDataString(sessionId));
				
				string queryString = this.GetQueryString();
				return webServiceUtility.CreateUri(resourcePath, queryString);
			}

			/// <summary>
			/// Each present parameter is appended with a leading '&amp;' and the first character is
			/// dropped at the end. This avoids tracking whether a value is the first one written.
			/// </summary>
			private string GetQueryString()
			{
			    var queryString = new global::System.Text.StringBuilder();
				var select = this.Select;
				if (select != null)
				{
				    // For example, with Select "id,text" and OrderBy "id" this writes
				    // "&select=id%2Ctext&orderBy=id". The values are always written in the order
				    // select, where, orderBy, rightsFilter, multiLanguage.
				    queryString.AppendFormat(@"&select={0}", global::System.Uri.EscapeDataString(select));
				}
				var where = this.Where;
				if (where != null)
				{
				    queryString.AppendFormat(@"&where={0}", global::System.Uri.EscapeDataString(where));
				}
				var orderBy = this.OrderBy;
				if (orderBy != null)
				{
				    queryString.AppendFormat(@"&orderBy={0}", global::System.Uri.EscapeDataString(orderBy));
				}
				var rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
				{
				    queryString.AppendFormat(@"&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilter));
				}
				var multiLanguage = this.MultiLanguage;
				if (multiLanguage != null)
				{
				    queryString.AppendFormat(@"&multiLanguage={0}", global::System.Uri.EscapeDataString(multiLanguage));
				}
			    // Drops the leading '&' from the example above, giving
			    // "select=id%2Ctext&orderBy=id". With no parameters set the builder is empty and
			    // the result is the empty string, not null.
			    return (queryString.Length > 0) ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
			}
			
	        /// <summary>
	        /// Copies session-level credentials into the request headers, then adds the Range
	        /// parameter. A header whose session value is absent, or not a string, is left out and
	        /// does not raise an error.
	        /// </summary>
	        internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
	        {
	            var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
	            // The CSRF token is forwarded under the same name it is stored under in the
	            // session parameters.
	            var cSRFToken = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as string;
	            if (cSRFToken != null)
	            {
	                headerParameters[@"PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
	            }
	            // The session cookie string is passed as a single Cookie header value.
	            var cookie = webServiceUtility.GetSessionParameter(@"Cookie") as string;
	            if (cookie != null)
	            {
	                headerParameters[@"Cookie"] = cookie;
	            }
				var range = this.Range;
				if (range != null)
				{
				    // Stored as the RangeParameter object itself, not as a string. The dictionary
				    // holds object values, and turning it into header text is left to the utility.
				    headerParameters[@"Range"] = range;
				}
	            return headerParameters;
	        }
		}

		/// <summary>
		/// Result of the list call. The continuation fills it once, and afterwards it is read
		/// through the Perform helpers and the public header properties.
		/// </summary>
		public class GetClientButtonsResponses
		{
		
			/// <summary>
			/// Filled only on a 200 response. For every other status, and before the continuation
			/// runs, it stays null.
			/// </summary>
			public string Content_Range
			{
				get;
				internal set;
			}

			/// <summary>
			/// Filled only on a 401 response, from the WWW-Authenticate header, so callers can see
			/// the challenge the server sent.
			/// </summary>
			public string WWW_Authenticate
			{
				get;
				internal set;
			}

			/// <summary>
			/// Internal, so callers outside the assembly reach the parsed list only through
			/// PerformIfResponseIs200.
			/// </summary>
			internal PELMEDEX.ICWS.Configuration.People.ClientButtonsDataContract Response200
			{
				get;
				set;
			}

			/// <summary>
			/// The handler is skipped when it is null or when StatusCode is not OK. It can receive
			/// null if the 200 response had no body text.
			/// </summary>
			public void PerformIfResponseIs200(global::System.Action<PELMEDEX.ICWS.Configuration.People.ClientButtonsDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler(this.Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
			{
				get;
				set;
			}

			/// <summary>
			/// The same guard applies to every PerformIfResponseIsNNN method: a null handler or a
			/// different status is ignored silently. Several of these helpers can be called in a
			/// row, and at most one of them runs.
			/// </summary>
			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
			{
				get;
				set;
			}

			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
			{
				get;
				set;
			}

			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
			{
				get;
				set;
			}

			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.Response410);
			}
			
			/// <summary>
			/// Uses the 200–299 range rather than the listed codes. For example, 204 counts as
			/// success and 410 does not.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var statusCodeToInt = (int)statusCode;
				return statusCodeToInt >= 200 && statusCodeToInt <= 299;
			}

			/// <summary>
			/// Passes the status code rather than a payload, so it also fires for 2xx codes that
			/// this class never parses.
			/// </summary>
			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Fires for every status outside 200–299, including codes that also have their own
			/// PerformIfResponseIsNNN helper. A caller that uses both runs both handlers for such a
			/// response.
			/// </summary>
			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Fires only for codes without their own helper on this class. For example, a 403 or a
			/// 404 reaches the handler here, while a 401 does not.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.StatusCode);
			}

			/// <summary>
			/// Holds the raw status code set by the continuation. Before that it is the enum's
			/// default of zero, which none of the helpers match.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode
			{
				get;
				set;
			}
			
		}
		/// <summary>
		/// Carries no inputs. The session id comes from the utility, and the body is passed
		/// separately to CreateClientButton.
		/// </summary>
		public class CreateClientButtonRequestParameters
		{
			/// <summary>
			/// Builds the same collection path as the list call and throws the same
			/// ArgumentException when the session id is missing or not a string.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
        		var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as string;
        		if (sessionId == null)
        		{
        		    throw new global::System.ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
        		}

				string resourcePath = string.Format(
					@"/icws/{0}/configuration/client-buttons",
					global::System.Uri.EscapeDataString(sessionId));
				
				string queryString = this.GetQueryString();
				return webServiceUtility.CreateUri(resourcePath, queryString);
			}

			/// <summary>
			/// Nothing is ever appended to the builder, so this always returns the empty string.
			/// </summary>
			private string GetQueryString()
			{
			    var queryString = new global::System.Text.StringBuilder();
			    return (queryString.Length > 0) ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
			}
			
	        /// <summary>
	        /// Adds only the CSRF token and Cookie headers. This operation has no Range header.
	        /// </summary>
	        internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
	        {
	            var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
	            var cSRFToken = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as string;
	            if (cSRFToken != null)
	            {
	                headerParameters[@"PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
	            }
	            var cookie = webServiceUtility.GetSessionParameter(@"Cookie") as string;
	            if (cookie != null)
	            {
	                headerParameters[@"Cookie"] = cookie;
	            }
	            return headerParameters;
	        }
		}

		/// <summary>
		/// Result of the create call. Response201 holds the operation result, and each handled
		/// error code has its own error contract property.
		/// </summary>
		public class CreateClientButtonResponses
		{
		
			public string WWW_Authenticate
			{
				get;
				internal set;
			}

			internal UpdateOperationResultDataContract Response201
			{
				get;
				set;
			}

			/// <summary>
			/// Runs the handler only on Created. A server that answers with 200 leaves this silent
			/// and triggers PerformDefault instead.
			/// </summary>
			public void PerformIfResponseIs201(global::System.Action<UpdateOperationResultDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Created)
				{
					return;
				}
				handler(this.Response201);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
			{
				get;
				set;
			}

			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
			{
				get;
				set;
			}

			public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(this.Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
			{
				get;
				set;
			}

			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
			{
				get;
				set;
			}

			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
			{
				get;
				set;
			}

			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.Response410);
			}
			
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var statusCodeToInt = (int)statusCode;
				return statusCodeToInt >= 200 && statusCodeToInt <= 299;
			}

			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// The excluded set is Created, BadRequest, Forbidden, InternalServerError,
			/// Unauthorized and Gone. For example, a 404 on create reaches this handler.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Created || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Forbidden || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.StatusCode);
			}

			public global::System.Net.HttpStatusCode StatusCode
			{
				get;
				set;
			}
			
		}
		/// <summary>
		/// Id is the only required input. Select, RightsFilter and MultiLanguage are optional and
		/// go into the query string.
		/// </summary>
		public class GetClientButtonRequestParameters
		{
			public string Id
			{
				get;
				set;
			}

			public string Select
			{
				get;
				set;
			}

			public string RightsFilter
			{
				get;
				set;
			}

			public string MultiLanguage
			{
				get;
				set;
			}

			/// <summary>
			/// Checks the session id before Id, so when both are missing the exception names
			/// sessionId.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
        		var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as string;
        		if (sessionId == null)
        		{
        		    throw new global::System.ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
        		}

				// Only null is rejected. An empty Id passes the check and produces a path ending
				// in "client-buttons/", which points at the collection rather than at one item.
				string id = this.Id;
				if (id == null)
				{
				    throw new global::System.ArgumentException(@"Value for required parameter 'id' was missing or of the wrong type.", @"id");
				}

				// For example, session "s1" and Id "btn 1" give
				// "/icws/s1/configuration/client-buttons/btn%201".
				string resourcePath = string.Format(
					@"/icws/{0}/configuration/client-buttons/{1}",
					global::System.Uri.EscapeDataString(sessionId),
					global::System.Uri.EscapeDataString(id));
				
				string queryString = this.GetQueryString();
				return webServiceUtility.CreateUri(resourcePath, queryString);
			}

			/// <summary>
			/// Works like the list call's builder but with three parameters. For example,
			/// RightsFilter "view" alone yields "rightsFilter=view".
			/// </summary>
			private string GetQueryString()
			{
			    var queryString = new global::System.Text.StringBuilder();
				var select = this.Select;
				if (select != null)
				{
				    queryString.AppendFormat(@"&select={0}", global::System.Uri.EscapeDataString(select));
				}
				var rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
				{
				    queryString.AppendFormat(@"&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilter));
				}
				var multiLanguage = this.MultiLanguage;
				if (multiLanguage != null)
				{
				    queryString.AppendFormat(@"&multiLanguage={0}", global::System.Uri.EscapeDataString(multiLanguage));
				}
			    return (queryString.Length > 0) ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
			}
			
	        /// <summary>
	        /// The same two session headers as create, with no Range header.
	        /// </summary>
	        internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
	        {
	            var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
	            var cSRFToken = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as string;
	            if (cSRFToken != null)
	            {
	                headerParameters[@"PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
	            }
	            var cookie = webServiceUtility.GetSessionParameter(@"Cookie") as string;
	            if (cookie != null)
	            {
	                headerParameters[@"Cookie"] = cookie;
	            }
	            return headerParameters;
	        }
		}

		/// <summary>
		/// Result of the fetch-one call. It differs from the list result by having no
		/// Content_Range, by holding a single ClientButtonDataContract, and by handling 403 and
		/// 404.
		/// </summary>
		public class GetClientButtonResponses
		{
		
			public string WWW_Authenticate
			{
				get;
				internal set;
			}

			internal PELMEDEX.ICWS.Configuration.People.ClientButtonDataContract Response200
			{
				get;
				set;
			}

			/// <summary>
			/// The handler receives the single parsed button, or null when the 200 response had no
			/// body text.
			/// </summary>
			public void PerformIfResponseIs200(global::System.Action<PELMEDEX.ICWS.Configuration.People.ClientButtonDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler(this.Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
			{
				get;
				set;
			}

			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
			{
				get;
				set;
			}

			public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(this.Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404
			{
				get;
				set;
			}

			/// <summary>
			/// Runs only on NotFound and receives the parsed error body, which is null if the body
			/// text was null.
			/// </summary>
			public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}
				handler(this.Response404);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
			{
				get;
				set;
			}

			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
			{
				get;
				set;
			}

			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
			{
				get;
				set;
			}

			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.Response410);
			}
			
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var statusCodeToInt = (int)statusCode;
				return statusCodeToInt >= 200 && statusCodeToInt <= 299;
			}

			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// The excluded set matches the seven cases the fetch continuation handles, so only
			/// unexpected codes such as 409 or 204 reach this handler.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Forbidden || this.StatusCode == global::System.Net.HttpStatusCode.NotFound || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.StatusCode);
			}

			public global::System.Net.HttpStatusCode StatusCode
			{
				get;
				set;
			}
			
		}
		/// <summary>
		/// Only Id is needed. There are no query parameters, and no body is sent.
		/// </summary>
		public class DeleteClientButtonRequestParameters
		{
			public string Id
			{
				get;
				set;
			}

			/// <summary>
			/// Throws ArgumentException for a null session id or a null Id before any request goes
			/// out.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
        		var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as string;
        		if (sessionId == null)
        		{
        		    throw new global::System.ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
        		}

				string id = this.Id;
				if (id == null)
				{
				    throw new global::System.ArgumentException(@"Value for required parameter 'id' was missing or of the wrong type.", @"id");
				}

				string resourcePath = string.Format(
					@"/icws/{0}/configuration/client-buttons/{1}",
					global::System.Uri.EscapeDataString(sessionId),
					global::System.Uri.EscapeDataString(id));
				
				string queryString = this.GetQueryString();
				return webServiceUtility.CreateUri(resourcePath, queryString);
			}

			/// <summary>
			/// Nothing is ever appended, so the result is always the empty string and CreateUri
			/// receives no query.
			/// </summary>
			private string GetQueryString()
			{
			    var queryString = new global::System.Text.StringBuilder();
			    return (queryString.Length > 0) ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
			}
			
	        internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
	        {
	            var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
	            var cSRFToken = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as string;
	            if (cSRFToken != null)
	            {
	                headerParameters[@"PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
	            }
	            var cookie = webServiceUtility.GetSessionParameter(@"Cookie") as string;
	            if (cookie != null)
	            {
	                headerParameters[@"Cookie"] = cookie;
	            }
	            return headerParameters;
	        }
		}

		/// <summary>
		/// Result of the delete call. It has no payload property for success, since a 204 body is
		/// never read.
		/// </summary>
		public class DeleteClientButtonResponses
		{
		
			public string WWW_Authenticate
			{
				get;
				internal set;
			}

			/// <summary>
			/// Takes a parameterless Action because no payload exists. It fires purely on
			/// StatusCode being NoContent, which the continuation always stores even though its
			/// switch has no 204 case.
			/// </summary>
			public void PerformIfResponseIs204(global::System.Action handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent)
				{
					return;
				}
				handler();
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
			{
				get;
				set;
			}

			/// <summary>
			/// Receives the error contract parsed in the delete continuation's 403 case, or null if
			/// the body text was null.
			/// </summary>
			public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(this.Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404
			{
				get;
				set;
			}

			public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}
				handler(this.Response404);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
			{
				get;
				set;
			}

			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
			{
				get;
				set;
			}

			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
			{
				get;
				set;
			}

			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
			{
				get;
				set;
			}

			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.Response410);
			}
			
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var statusCodeToInt = (int)statusCode;
				return statusCodeToInt >= 200 && statusCodeToInt <= 299;
			}

			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// 204 is in the excluded list, so a successful delete never reaches this handler. A
			/// 200 reply to a delete would.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.NoContent || this.StatusCode == global::System.Net.HttpStatusCode.Forbidden || this.StatusCode == global::System.Net.HttpStatusCode.NotFound || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.StatusCode);
			}

			public global::System.Net.HttpStatusCode StatusCode
			{
				get;
				set;
			}
			
		}
		/// <summary>
		/// Only Id is needed here. The replacement body is passed separately to UpdateClientButton.
		/// </summary>
		public class UpdateClientButtonRequestParameters
		{
			public string Id
			{
				get;
				set;
			}

			/// <summary>
			/// Same session-id and Id checks as fetch and delete, producing the same item path. The
			/// PUT verb is what makes this an update.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
        		var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as string;
        		if (sessionId == null)
        		{
        		    throw new global::System.ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
        		}

				string id = this.Id;
				if (id == null)
				{
				    throw new global::System.ArgumentException(@"Value for required parameter 'id' was missing or of the wrong type.", @"id");
				}

				string resourcePath = string.Format(
					@"/icws/{0}/configuration/client-buttons/{1}",
					global::System.Uri.EscapeDataString(sessionId),
					global::System.Uri.EscapeDataString(id));
				
				string queryString = this.GetQueryString();
				return webServiceUtility.CreateUri(resourcePath, queryString);
			}

			/// <summary>
			/// Nothing is ever appended, so this always returns the empty string.
			/// </summary>
			private string GetQueryString()
			{
			    var queryString = new global::System.Text.StringBuilder();
			    return (queryString.Length > 0) ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
			}
			
	        /// <summary>
	        /// The same two session headers as the other single-item calls, with no Range header.
	        /// </summary>
	        internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
	        {
	            var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
	            var cSRFToken = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as string;
	            if (cSRFToken != null)
	            {
	                headerParameters[@"PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
	            }
	            var cookie = webServiceUtility.GetSessionParameter(@"Cookie") as string;
	            if (cookie != null)
	            {
	                headerParameters[@"Cookie"] = cookie;
	            }
	            return headerParameters;
	        }
		}

		/// <summary>
		/// Result of the update call. It mirrors the fetch result's status codes, but Response200
		/// holds an UpdateOperationResultDataContract rather than the button itself.
		/// </summary>
		public class UpdateClientButtonResponses
		{
		
			public string WWW_Authenticate
			{
				get;
				internal set;
			}

			internal UpdateOperationResultDataContract Response200
			{
				get;
				set;
			}

			/// <summary>
			/// Fires only on OK and hands over the operation result parsed in the continuation's
			/// 200 case.
			/// </summary>
			public void PerformIfResponseIs200(global::System.Action<UpdateOperationResultDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler(this.Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
			{
				get;
				set;
			}

			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
			{
				get;
				set;
			}

			public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(this.Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404
			{
				get;
				set;
			}

			public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}
				handler(this.Response404);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
			{
				get;
				set;
			}

			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
			{
				get;
				set;
			}

			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
			{
				get;
				set;
			}

			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.Response410);
			}
			
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var statusCodeToInt = (int)statusCode;
				return statusCodeToInt >= 200 && statusCodeToInt <= 299;
			}

			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// The excluded set matches the update continuation's seven cases. For example, a 201
			/// or 204 reply reaches this handler, and PerformOnSuccessResponse fires for it as
			/// well.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Forbidden || this.StatusCode == global::System.Net.HttpStatusCode.NotFound || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.StatusCode);
			}

			/// <summary>
			/// Set from the response before any body is parsed. It is the only property that is
			/// filled for every status the server returns.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode
			{
				get;
				set;
			}
			
		}
    }
}
