/*
 * Sends recordings by email through two PUT calls: one for a set of recordings at the collection
 * path, and one for a single recording named in the path. Each method serializes its
 * email-parameters contract to JSON as the request body and gets the URI and headers from its
 * request-parameters class, using session values in the shared IWebServiceUtility. A task
 * continuation then maps the reply into that method's own responses class. A 204 reply is read for
 * its status alone, and only the error codes 400, 401, 403, 410 and 500 have their bodies parsed.
 * Callers inspect the outcome with the Perform... methods, which branch on StatusCode alone.
 */
namespace PELMEDEX.ICWS.Recordings
{
    /// <summary>
    /// The only state is the utility passed to the constructor, which both send methods use for
    /// session values and for the call itself.
    /// </summary>
    public class SendAsEmailResource : PELMEDEX.WebServices.Core.IResource
    {
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;
        
        /// <summary>
        /// The utility is stored without a null check; a null one fails only when a send method
        /// first reads a session value.
        /// </summary>
        public SendAsEmailResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Sends the collection request. The path holds only the session id, so everything else
        /// about the send travels in the JSON body. Both arguments are checked first, and a missing
        /// session id throws from this call rather than through the returned task.
        /// </summary>
        public global::System.Threading.Tasks.Task<SendAsEmailResource.SendRecordingsAsEmailResponses> SendRecordingsAsEmail(SendAsEmailResource.SendRecordingsAsEmailRequestParameters requestParameters, RecordingsEmailParametersDataContract request)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new global::System.ArgumentNullException("request");
            }
            int statusCode = -1;
            try
            {
                SendAsEmailResource.SendRecordingsAsEmailResponses responses = new SendAsEmailResource.SendRecordingsAsEmailResponses();
                global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
                global::System.Collections.Generic.IDictionary<string, object> httpHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is serialized before the call starts, so an error from SerializeToJson
                // is thrown synchronously and leaves through the catch below rather than through
                // the task.
                global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> webServiceResponseAsync = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), httpHeaders);
                return webServiceResponseAsync.ContinueWith(t =>
                {
                    // A faulted call faults the returned task with the call's AggregateException.
                    // A canceled call does not enter this branch; it throws when t.Result is read.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }
                    using (PELMEDEX.WebServices.Core.IWebServiceResponse webServiceResponse = t.Result)
                    {
                        // No case handles 204, so a successful send falls through to the final
                        // return with only StatusCode set, which is all PerformIfResponseIs204
                        // needs.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            // An error body is parsed only when ReadResponseAsString returns
                            // non-null; otherwise the case breaks and the matching ResponseNNN
                            // stays null.
                            case 403:
                                {
                                    string readResponseAsString = webServiceResponse.ReadResponseAsString();
                                    if (readResponseAsString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract errorDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponseAsString);
                                        responses.Response403 = errorDataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    string readResponseAsString = webServiceResponse.ReadResponseAsString();
                                    if (readResponseAsString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract errorDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponseAsString);
                                        responses.Response400 = errorDataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // The challenge header is captured before the body is read, so it
                                // is kept even when the 401 reply has no body.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                {
                                    string readResponseAsString = webServiceResponse.ReadResponseAsString();
                                    if (readResponseAsString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract errorDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponseAsString);
                                        responses.Response401 = errorDataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    string readResponseAsString = webServiceResponse.ReadResponseAsString();
                                    if (readResponseAsString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract errorDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponseAsString);
                                        responses.Response410 = errorDataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    string readResponseAsString = webServiceResponse.ReadResponseAsString();
                                    if (readResponseAsString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract errorDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponseAsString);
                                        responses.Response500 = errorDataContract;
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Covers 204, codes with no case such as 200 or 404, and known error codes
                        // whose body was null.
                        return responses;
                    }
                }
                , global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception exception)
            {
                // Only exceptions raised before the continuation is attached land here, such as
                // those from GetUri, GetHeaderParameters, SerializeToJson or a synchronous throw
                // from CallAsync; they are rethrown unchanged.
                throw;
            }
        }
        
        /// <summary>
        /// Sends one recording identified by RecordingId. The flow matches SendRecordingsAsEmail,
        /// but it takes an EmailParametersDataContract body and a path containing the recording id,
        /// so a null RecordingId throws before the request.
        /// </summary>
        public global::System.Threading.Tasks.Task<SendAsEmailResource.SendRecordingAsEmailResponses> SendRecordingAsEmail(SendAsEmailResource.SendRecordingAsEmailRequestParameters requestParameters, EmailParametersDataContract request)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new global::System.ArgumentNullException("request");
            }
            int statusCode = -1;
            try
            {
                SendAsEmailResource.SendRecordingAsEmailResponses responses = new SendAsEmailResource.SendRecordingAsEmailResponses();
                global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
                global::System.Collections.Generic.IDictionary<string, object> httpHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // PUT with the serialized body; the resulting task is mapped below into
                // SendRecordingAsEmailResponses in the same way as the collection call.
                global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> webServiceResponseAsync = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), httpHeaders);
                return webServiceResponseAsync.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // The ?? fallback applies only when a faulted task reports no exception.
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }
                    // Disposing at the end of this block closes the reply, so the status, header
                    // and body are all taken inside it.
                    using (PELMEDEX.WebServices.Core.IWebServiceResponse webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        // Example: a 410 reply with a JSON error body fills Response410 and
                        // returns at once; a 410 with no body leaves Response410 null, while
                        // StatusCode still reads Gone.
                        switch (statusCode)
                        {
                            case 403:
                                {
                                    string readResponseAsString = webServiceResponse.ReadResponseAsString();
                                    if (readResponseAsString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract errorDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponseAsString);
                                        responses.Response403 = errorDataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    string readResponseAsString = webServiceResponse.ReadResponseAsString();
                                    if (readResponseAsString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract errorDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponseAsString);
                                        responses.Response400 = errorDataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // Stored for every 401 reply, whatever its body holds.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                {
                                    string readResponseAsString = webServiceResponse.ReadResponseAsString();
                                    if (readResponseAsString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract errorDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponseAsString);
                                        responses.Response401 = errorDataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    string readResponseAsString = webServiceResponse.ReadResponseAsString();
                                    if (readResponseAsString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract errorDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponseAsString);
                                        responses.Response410 = errorDataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    string readResponseAsString = webServiceResponse.ReadResponseAsString();
                                    if (readResponseAsString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract errorDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponseAsString);
                                        responses.Response500 = errorDataContract;
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // A 204 from a successful send always ends here, since the switch has no
                        // case for it.
                        return responses;
                    }
                }
                , global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception exception)
            {
                // Rethrows build-time errors, such as a missing session id, unchanged to the
                // caller of SendRecordingAsEmail.
                throw;
            }
        }
        
        /// <summary>
        /// Holds no caller inputs: the URI needs only the session id, and the headers also come
        /// from the session.
        /// </summary>
        public class SendRecordingsAsEmailRequestParameters
        {
            /// <summary>
            /// Produces '/icws/{sessionId}/recordings/send-as-email' with the session id escaped,
            /// so a session 'a/b' becomes 'a%2Fb' and stays one path segment. A missing or
            /// non-string session id throws ArgumentException.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string resourcePath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/recordings/send-as-email", global::System.Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }
            
            /// <summary>
            /// This endpoint takes no query parameters, so the utility always receives an empty
            /// query string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// Only the CSRF token and Cookie session values become headers. A value that is
            /// missing, or is not a string, is left out, and the request goes without that header.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                global::System.Collections.Generic.IDictionary<string, object> httpHeaders = new global::System.Collections.Generic.Dictionary<string, object>();
                string sessionCsrf = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (sessionCsrf != null)
                {
                    httpHeaders["PELMEDEX-ICWS-CSRF-Token"] = sessionCsrf;
                }
                string sessionCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (sessionCookie != null)
                {
                    httpHeaders["Cookie"] = sessionCookie;
                }
                return httpHeaders;
            }
        }
        
        /// <summary>
        /// Outcome of the collection send. A success carries no payload, and only the error codes
        /// store a parsed body in their ResponseNNN property.
        /// </summary>
        public class SendRecordingsAsEmailResponses
        {
            /// <summary>
            /// Filled only when the reply is 401; null for every other code.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }
            
            /// <summary>
            /// Takes a plain Action because a 204 reply carries no body to pass on; a null handler
            /// or any other code does nothing.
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
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
            {
                get;
                set;
            }
            
            /// <summary>
            /// The handler receives the parsed error, or null if the 403 reply had no body.
            /// </summary>
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
            {
                get;
                set;
            }
            
            /// <summary>
            /// Runs only on 400; as with the other error methods, the contract can be null when the
            /// body was missing.
            /// </summary>
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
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
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
            {
                get;
                set;
            }
            
            /// <summary>
            /// Runs only on 500, passing Response500, which is null when the reply had no body.
            /// </summary>
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// True for 200 to 299 inclusive: 204 is success, 400 is not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int value = (int)statusCode;
                return value >= 200 && value < 300;
            }
            
            /// <summary>
            /// Fires for any 2xx code, including 200 or 202, which PerformIfResponseIs204 would
            /// skip.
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
            /// Fires for every non-2xx code, including those with a dedicated method, so a 403 runs
            /// both this handler and PerformIfResponseIs403.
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
            /// Handles codes outside the six that have their own method, such as 200 or 404. A 204
            /// is excluded because PerformIfResponseIs204 covers it.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }
            
            /// <summary>
            /// Written once by SendRecordingsAsEmail after the reply arrives, before any body is
            /// read; the public setter lets a caller change it afterwards.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }
        
        /// <summary>
        /// The caller's only input for SendRecordingAsEmail is RecordingId, which is required.
        /// </summary>
        public class SendRecordingAsEmailRequestParameters
        {
            /// <summary>
            /// Escaped before it goes into the path; null makes GetUri throw ArgumentException
            /// naming 'recordingId'.
            /// </summary>
            public string RecordingId
            {
                get;
                set;
            }
            
            /// <summary>
            /// Checks sessionId first and then RecordingId, so when both are missing the error
            /// names sessionId. It then builds
            /// '/icws/{sessionId}/recordings/{recordingId}/send-as-email': session 's1' and
            /// recording 'r 7' give '/icws/s1/recordings/r%207/send-as-email'.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string recordingId = RecordingId;
                if (recordingId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'recordingId' was missing or of the wrong type.", "recordingId");
                }
                string resourcePath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/recordings/{1}/send-as-email", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(recordingId));
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }
            
            /// <summary>
            /// The single-recording endpoint takes no query parameters either.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// Sends the same session-derived headers as the collection call, the CSRF token and
            /// Cookie, each only when it is set as a string.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                global::System.Collections.Generic.IDictionary<string, object> httpHeaders = new global::System.Collections.Generic.Dictionary<string, object>();
                string sessionCsrf = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (sessionCsrf != null)
                {
                    httpHeaders["PELMEDEX-ICWS-CSRF-Token"] = sessionCsrf;
                }
                string sessionCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (sessionCookie != null)
                {
                    httpHeaders["Cookie"] = sessionCookie;
                }
                return httpHeaders;
            }
        }
        
        /// <summary>
        /// Result of a single-recording send, with the same members and the same branching rules as
        /// SendRecordingsAsEmailResponses.
        /// </summary>
        public class SendRecordingAsEmailResponses
        {
            /// <summary>
            /// Set from the reply header only on 401.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }
            
            /// <summary>
            /// Runs only on 204; a 200 reply reaches PerformOnSuccessResponse and PerformDefault
            /// instead.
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
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
            {
                get;
                set;
            }
            
            /// <summary>
            /// Passes Response403, which is null when the 403 reply had no body.
            /// </summary>
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
            {
                get;
                set;
            }
            
            /// <summary>
            /// The WWW-Authenticate value is held in its own property; this handler receives only
            /// the parsed body, or null.
            /// </summary>
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
            {
                get;
                set;
            }
            
            /// <summary>
            /// Matches InternalServerError only; other 5xx codes reach PerformOnFailureResponse and
            /// PerformDefault.
            /// </summary>
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Range test on the numeric code: 299 passes and 300 fails.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int value = (int)statusCode;
                return value >= 200 && value < 300;
            }
            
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
            /// A 410 runs both this handler and PerformIfResponseIs410, because the two checks are
            /// independent.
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
            /// The excluded codes are exactly those that have a PerformIfResponseIs... method in
            /// this class, so each reply reaches either one of those methods or this one, never
            /// both.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }
            
            /// <summary>
            /// Set from the reply before any body is read, so it holds a real code in every result
            /// the task returns.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }
    }
}
