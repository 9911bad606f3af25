/*
 * Wraps two calls on a session's memo alerts: creating a memo with POST and deleting one by id
 * with DELETE. Each call pairs a request-parameter class with a responses class. The
 * request-parameter class builds the URI path and the header dictionary from session values held
 * by the web service utility. The responses class records the HTTP status and any parsed body. The
 * resource method checks its arguments, builds the URI and headers, sends through the utility, and
 * in a continuation fills the responses object according to the status code. Callers then branch
 * on that object through its Perform methods, each of which runs its handler only when the stored
 * status matches.
 */
using System.Net;

namespace PELMEDEX.ICWS.Alerts
{
    public class MemosResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Used by both CreateMemo and DeleteMemo for session lookups, URI building and sending, so
        /// both calls depend on whatever session state this utility holds.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public MemosResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
		
        /// <summary>
        /// Has no settable members; everything the create request needs comes from session values
        /// looked up through the utility at call time.
        /// </summary>
        public class CreateMemoRequestParameters
        {
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
                // The `as string` cast means a session value of another type counts as missing, so
                // both cases throw the same ArgumentException naming sessionId.
                string sessionIdSessionVariable = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionIdSessionVariable == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                global::System.Text.StringBuilder pathBuilder = new global::System.Text.StringBuilder();
                // The session id is escaped as a single path segment, so an id of "a/b" gives the
                // path "/icws/a%2Fb/alerts/memos" instead of adding an extra path level.
                pathBuilder.AppendFormat(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/alerts/memos", global::System.Uri.EscapeDataString(sessionIdSessionVariable));
                return webServiceUtility.CreateUri(pathBuilder.ToString(), GetQueryString());
            }

            /// <summary>
            /// Always returns an empty string, because this call takes no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Unlike sessionId, both headers are optional. Each is added only when the session
            /// holds a string for it, and a missing one is silently left out.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                global::System.Collections.Generic.IDictionary<string, object> parameters = new global::System.Collections.Generic.Dictionary<string, object>();
                
                string ININICWSCSRFTokenSessionVariable = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if(ININICWSCSRFTokenSessionVariable != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFTokenSessionVariable;
                }
                
                string CookieSessionVariable = webServiceUtility.GetSessionParameter("Cookie") as string;
                if(CookieSessionVariable != null)
                {
                    parameters["Cookie"] = CookieSessionVariable;
                }
                return parameters;
            }
        }
        
        /// <summary>
        /// Filled by CreateMemo's continuation. StatusCode is always set from the response, and at
        /// most one Response field is set: the one matching that status. All the others stay null.
        /// </summary>
        public class CreateMemoResponses
        {
            public global::System.Net.HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// Set only for a 401 response, from its WWW-Authenticate header; for every other
            /// status it remains null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            
            /// <summary>
            /// Can be null even when StatusCode is 201, if reading the body returned null;
            /// PerformIfResponseIs201 then passes null to the handler.
            /// </summary>
            internal CreateMemoResponseDataContract Response201 { get; set; }
            /// <summary>
            /// A null handler is ignored. The handler runs only when StatusCode is Created (201)
            /// and receives the parsed result.
            /// </summary>
            public void PerformIfResponseIs201(global::System.Action<CreateMemoResponseDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

                if(StatusCode != global::System.Net.HttpStatusCode.Created)
                {
                    return;
                }

                handler(Response201);
            }
            
            /// <summary>
            /// Holds the parsed error body of a 400 response, or null if the body read returned
            /// null.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

                if(StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }
            
            /// <summary>
            /// Holds the parsed error body of a 401 response; the challenge header is kept
            /// separately in WWW_Authenticate.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

                if(StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }
            
            /// <summary>
            /// Holds the parsed error body of a 410 (Gone) response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

                if(StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }
            
            /// <summary>
            /// Holds the parsed error body of a 500 response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

                if(StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }

            /// <summary>
            /// Treats the whole 2xx range as success. For example, 201 and 204 give true, while 199
            /// and 300 give false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int checkedStatusCode = (int)statusCode;
                return checkedStatusCode >= 200 && checkedStatusCode < 300;
            }

            /// <summary>
            /// Covers more than the decoded 201 case. A 202 reply, for example, also calls the
            /// handler, although no body was parsed for it.
            /// </summary>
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
            /// Failure means anything outside 200–299, so 1xx and 3xx codes such as 304 call this
            /// handler as well as 4xx and 5xx codes.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Acts as the fallback for statuses that no PerformIfResponseIs method handles, such
            /// as 200 or 403. The five specific codes are skipped here so that a caller using both
            /// does not handle one response twice.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == global::System.Net.HttpStatusCode.Created || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }
        }
        
        /// <summary>
        /// Creates a memo alert.
        /// </summary>
        public global::System.Threading.Tasks.Task<CreateMemoResponses> CreateMemo(CreateMemoRequestParameters requestParameters, CreateMemoRequestDataContract request)
        {
            // Both arguments are checked before anything is sent, so a null argument throws
            // straight from CreateMemo and not through the returned task.
            if(requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            if(request == null)
            {
                throw new global::System.ArgumentNullException("request");
            }

            // Captured by the continuation, which stores the integer form of the response status
            // here and switches on it.
            int statusCode = -1;
            try
            {
                // Created before sending and captured by the continuation, which fills it in and
                // returns it as the task result.
                CreateMemoResponses responses = new CreateMemoResponses();
                
                // If the session has no sessionId, GetUri throws here, before any request is made,
                // and the exception comes straight out of CreateMemo.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request body is serialized to JSON before sending; the header dictionary can
                // be empty if neither session header exists.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                // CancellationToken.None means the continuation is never skipped, and
                // ExecuteSynchronously lets it run on the thread that completes the send. A
                // cancelled send is not IsFaulted, so reading t.Result below throws and the
                // returned task faults.
                return task.ContinueWith(t =>
                {
                    if(t.IsFaulted)
                    {
                        // t.Exception is an AggregateException, and throwing it inside the
                        // continuation wraps it again. The returned task's exception is therefore
                        // an AggregateException that contains the original one.
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block ends, so the body must be read and
                    // parsed inside it; the parsed objects outlive it.
                    using(var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // For each listed status, the body is read as a string and parsed into the
                        // matching contract. Any other status, such as 202, leaves every Response
                        // field null and records only StatusCode.
                        switch (statusCode)
                        {
                            
                            case 201:
                            {
                                // Only the 201 body is parsed into CreateMemoResponseDataContract;
                                // every error status below uses the shared ErrorDataContract.
                                var result201 = response.ReadResponseAsString();
                                if(result201 != null)
                                {
                                    var informationResult201 = CreateMemoResponseDataContract.CreateFromJson(result201);
                                    responses.Response201 = informationResult201;
                                    return responses;
                                }
                                // A null body falls out of the switch to the final return, so the
                                // caller still gets StatusCode with Response201 left null.
                                break;
                            }
                            
                            case 400:
                            {
                                var result400 = response.ReadResponseAsString();
                                if(result400 != null)
                                {
                                    var informationResult400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result400);
                                    responses.Response400 = informationResult400;
                                    return responses;
                                }
                                break;
                            }
                            
                            case 401:
                            {
                                // The header is read before the body, so WWW_Authenticate is set
                                // even when the 401 body turns out to be null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var result401 = response.ReadResponseAsString();
                                if(result401 != null)
                                {
                                    var informationResult401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result401);
                                    responses.Response401 = informationResult401;
                                    return responses;
                                }
                                break;
                            }
                            
                            case 410:
                            {
                                var result410 = response.ReadResponseAsString();
                                if(result410 != null)
                                {
                                    var informationResult410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result410);
                                    responses.Response410 = informationResult410;
                                    return responses;
                                }
                                break;
                            }
                            
                            case 500:
                            {
                                var result500 = response.ReadResponseAsString();
                                if(result500 != null)
                                {
                                    var informationResult500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result500);
                                    responses.Response500 = informationResult500;
                                    return responses;
                                }
                                break;
                            }
                        }

                        // Reached for statuses not listed in the switch and for listed ones whose
                        // body read returned null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                // Rethrows with the original stack trace. Only exceptions raised before the
                // continuation is attached reach this point; later failures surface through the
                // returned task.
                throw;
            }
        }
		
        
        /// <summary>
        /// MemoId must be set before DeleteMemo is called, because it forms the last path segment.
        /// </summary>
        public class DeleteMemoRequestParameters
        {
            public string MemoId { get; set; }

            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
                string sessionIdSessionVariable = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionIdSessionVariable == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // A null MemoId throws an ArgumentException naming memoId. An empty string is not
                // rejected here and passes through to the path.
                string memoIdVar = MemoId;
                if(memoIdVar == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'memoId' was missing or of the wrong type.", "memoId");
                }
                
                global::System.Text.StringBuilder pathBuilder = new global::System.Text.StringBuilder();
                // Both values are escaped separately. For example, session "s1" and memo id "m 2"
                // give "/icws/s1/alerts/memos/m%202".
                pathBuilder.AppendFormat(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/alerts/memos/{1}", global::System.Uri.EscapeDataString(sessionIdSessionVariable), global::System.Uri.EscapeDataString(memoIdVar));
                return webServiceUtility.CreateUri(pathBuilder.ToString(), GetQueryString());
            }

            /// <summary>
            /// Always returns an empty string, because deletion takes no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Builds the same optional CSRF-token and cookie headers as the create call. Each is
            /// included only when present in the session as a string.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                global::System.Collections.Generic.IDictionary<string, object> parameters = new global::System.Collections.Generic.Dictionary<string, object>();
                
                string ININICWSCSRFTokenSessionVariable = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if(ININICWSCSRFTokenSessionVariable != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFTokenSessionVariable;
                }
                
                string CookieSessionVariable = webServiceUtility.GetSessionParameter("Cookie") as string;
                if(CookieSessionVariable != null)
                {
                    parameters["Cookie"] = CookieSessionVariable;
                }
                return parameters;
            }
        }
        
        /// <summary>
        /// Matches the create responses, except that a successful delete (204) carries no body, so
        /// there is no Response204 field.
        /// </summary>
        public class DeleteMemoResponses
        {
            public global::System.Net.HttpStatusCode StatusCode { get; set; }

            public string WWW_Authenticate { get; internal set; }

            
            /// <summary>
            /// Takes a handler with no argument, because a 204 reply has no body to pass on; the
            /// handler runs only when StatusCode is NoContent.
            /// </summary>
            public void PerformIfResponseIs204(global::System.Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }
            
            /// <summary>
            /// Holds the parsed error body of a 400 response, or null if the body read returned
            /// null.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

                if(StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }
            
            /// <summary>
            /// Holds the parsed error body of a 401 response; WWW_Authenticate holds the challenge
            /// header.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

                if(StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }
            
            /// <summary>
            /// Holds the parsed error body of a 410 response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

                if(StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }
            
            /// <summary>
            /// Holds the parsed error body of a 500 response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

                if(StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }

            /// <summary>
            /// Success is any code from 200 to 299, so 204 counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int checkedStatusCode = (int)statusCode;
                return checkedStatusCode >= 200 && checkedStatusCode < 300;
            }

            /// <summary>
            /// Runs for any 2xx status, including codes other than 204 that this call does not
            /// decode.
            /// </summary>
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
            /// Runs for every status outside 200–299, redirects and informational codes included.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// The fallback skips 204 and the four error codes that have their own methods. A 200
            /// or 403, for example, reaches the handler.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }
        }
        
        /// <summary>
        /// Deletes a memo alert.
        /// </summary>
        public global::System.Threading.Tasks.Task<DeleteMemoResponses> DeleteMemo(DeleteMemoRequestParameters requestParameters)
        {
            // Only the parameter object is checked here; a null MemoId is caught later by GetUri,
            // which is still before sending.
            if(requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            // Captured by the continuation below, which sets it to the response status before the
            // switch.
            int statusCode = -1;
            try
            {
                DeleteMemoResponses responses = new DeleteMemoResponses();
                
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
                // DELETE is sent with a null body; only the URI and the session headers identify
                // the memo.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                // Same continuation setup as CreateMemo: it always runs, runs synchronously where
                // possible, and faults the returned task if the send failed or was cancelled.
                return task.ContinueWith(t =>
                {
                    if(t.IsFaulted)
                    {
                        // Rethrowing the AggregateException inside the continuation nests it
                        // inside the returned task's own AggregateException.
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block ends, after any error body has been
                    // parsed.
                    using(var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // There is no case for 204. A successful delete only records StatusCode,
                        // which is all PerformIfResponseIs204 needs.
                        switch (statusCode)
                        {                            
                            case 400:
                            {
                                var result400 = response.ReadResponseAsString();
                                if(result400 != null)
                                {
                                    var informationResult400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result400);
                                    responses.Response400 = informationResult400;
                                    return responses;
                                }
                                break;
                            }
                            
                            case 401:
                            {
                                // The challenge header is stored before the body is read, so it is
                                // kept even when the 401 body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var result401 = response.ReadResponseAsString();
                                if(result401 != null)
                                {
                                    var informationResult401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result401);
                                    responses.Response401 = informationResult401;
                                    return responses;
                                }
                                break;
                            }
                            
                            case 410:
                            {
                                var result410 = response.ReadResponseAsString();
                                if(result410 != null)
                                {
                                    var informationResult410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result410);
                                    responses.Response410 = informationResult410;
                                    return responses;
                                }
                                break;
                            }
                            
                            case 500:
                            {
                                var result500 = response.ReadResponseAsString();
                                if(result500 != null)
                                {
                                    var informationResult500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result500);
                                    responses.Response500 = informationResult500;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Reached for 204, for any unlisted status, and for listed error statuses
                        // whose body read returned null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                // Rethrows synchronous failures, such as a missing sessionId or memoId, unchanged
                // to the caller of DeleteMemo.
                throw;
            }
        }
    }
}
