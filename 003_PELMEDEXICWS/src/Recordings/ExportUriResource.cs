/*
 * Wraps one GET call that fetches an export URI for a recording, optionally for a single
 * attachment, and turns the HTTP reply into a typed result object. GetExportUri asks
 * GetExportUriRequestParameters for the URI and headers, which are built from session values held
 * by the shared IWebServiceUtility. It sends the request through CallAsync and, in a task
 * continuation, reads the body for each status code it knows into GetExportUriResponses. Callers
 * then branch on the outcome through the Perform... methods, which test only the stored
 * StatusCode. The session must already hold a string session id, or building the URI throws before
 * any request is sent.
 */
namespace PELMEDEX.ICWS.Recordings
{
    /// <summary>
    /// The only state is the readonly utility set in the constructor, and every call reads its
    /// session values and sends through it.
    /// </summary>
    public class ExportUriResource : PELMEDEX.WebServices.Core.IResource
    {
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;
        
        /// <summary>
        /// The argument is not checked here, so a null utility only shows up as a
        /// NullReferenceException once GetExportUri builds the URI.
        /// </summary>
        public ExportUriResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Returns a task that completes after the reply has been read and mapped. A null argument,
        /// a missing session id or a missing RecordingId throws directly from this call rather than
        /// through the task, because these checks run before CallAsync and the catch below rethrows
        /// them as they are.
        /// </summary>
        public global::System.Threading.Tasks.Task<ExportUriResource.GetExportUriResponses> GetExportUri(ExportUriResource.GetExportUriRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                ExportUriResource.GetExportUriResponses responses = new ExportUriResource.GetExportUriResponses();
                // GetUri runs first, so a missing sessionId or RecordingId stops the call before
                // any header is read or anything is sent.
                global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
                global::System.Collections.Generic.IDictionary<string, object> httpHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> webServiceResponseAsync = _WebServiceUtility.CallAsync(uri, "GET", null, httpHeaders);
                // ExecuteSynchronously lets the mapping run on the thread that completed the call
                // where the runtime allows it. TaskScheduler.Default keeps it off the caller's
                // synchronization context.
                return webServiceResponseAsync.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Throwing here makes the returned task fault with the call's
                        // AggregateException instead of producing a result, so awaiting code
                        // receives that AggregateException itself rather than the error inside it.
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }
                    // The reply is disposed when this block ends, so the status, header and body
                    // are all read inside it. If the call was canceled rather than faulted,
                    // reading t.Result throws, and that also faults the returned task.
                    using (PELMEDEX.WebServices.Core.IWebServiceResponse webServiceResponse = t.Result)
                    {
                        // StatusCode is stored before the switch so that every outcome reaches the
                        // caller with its code, including codes that have no case.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        // Each known code reads the body once and parses it into its ResponseNNN
                        // property. If the body is null the case breaks, the result carries only
                        // StatusCode, and the matching handler later receives null.
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    string readResponseAsString = webServiceResponse.ReadResponseAsString();
                                    if (readResponseAsString != null)
                                    {
                                        // A 200 body parses into the export contract; every error
                                        // case below uses the shared error contract instead.
                                        GetExportUriResponseDataContract getExportUriResponseDataContract = GetExportUriResponseDataContract.CreateFromJson(readResponseAsString);
                                        responses.Response200 = getExportUriResponseDataContract;
                                        return responses;
                                    }
                                }
                                break;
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
                                // For 401 the WWW-Authenticate header is taken before the body, so
                                // it is kept even when the body is null.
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
                        // Reached for codes without a case, such as 204 or 404, and for known
                        // codes whose body was null.
                        return responses;
                    }
                }
                , global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception exception)
            {
                // A bare throw keeps the original stack trace. Only errors raised while the
                // request is being built or started arrive here, since failures of the call itself
                // come through the task.
                throw;
            }
        }
        
        /// <summary>
        /// Inputs the caller supplies for one GetExportUri call; the session id and headers come
        /// from the utility, not from this object.
        /// </summary>
        public class GetExportUriRequestParameters
        {
            /// <summary>
            /// Required. A null value makes GetUri throw ArgumentException, and because the value
            /// is escaped into the path, a '/' in it becomes %2F and does not add a path segment.
            /// </summary>
            public string RecordingId
            {
                get;
                set;
            }
            
            /// <summary>
            /// Optional. When it is null the query string is empty; an empty string still sends
            /// attachmentId with no value.
            /// </summary>
            public string AttachmentId
            {
                get;
                set;
            }
            
            /// <summary>
            /// Builds '/icws/{sessionId}/recordings/{recordingId}/export-uri' with both values
            /// escaped: session 'a b' and recording '42' give
            /// '/icws/a%20b/recordings/42/export-uri'. The utility then joins that path with the
            /// query string.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The session value must be a string; a value of any other type is treated as
                // missing and throws.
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
                string resourcePath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/recordings/{1}/export-uri", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(recordingId));
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }
            
            /// <summary>
            /// Each parameter is appended with a leading '&amp;', and the first character is
            /// dropped at the end: AttachmentId 'x y' gives '&amp;attachmentId=x%20y', which is
            /// returned as 'attachmentId=x%20y'.
            /// </summary>
            private string GetQueryString()
            {
                global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
                string attachmentId = AttachmentId;
                if (attachmentId != null)
                {
                    sb.AppendFormat("&attachmentId={0}", global::System.Uri.EscapeDataString(attachmentId));
                }
                // With no parameters the builder is empty and ToString(1, -1) would throw, so an
                // empty string is returned instead.
                if (sb.Length <= 0)
                {
                    return string.Empty;
                }
                return sb.ToString(1, sb.Length - 1);
            }
            
            /// <summary>
            /// Copies the CSRF token and cookie from the session into request headers. Each is sent
            /// only when it is present as a string, so the dictionary may be empty.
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
        /// Result of one GetExportUri call. StatusCode says which outcome happened, and the
        /// internal ResponseNNN properties hold the parsed body for that code, which callers reach
        /// only through the Perform... methods.
        /// </summary>
        public class GetExportUriResponses
        {
            /// <summary>
            /// Set only for 401 replies; for every other code it stays null.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }
            
            internal GetExportUriResponseDataContract Response200
            {
                get;
                set;
            }
            
            /// <summary>
            /// Each PerformIfResponseIs... method does nothing for a null handler or for a
            /// different status code. The contract it passes can be null when the reply had no
            /// body.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action<GetExportUriResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler(Response200);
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
            /// Range check on the numeric code: 200 and 204 count as success, while 199 and 302 do
            /// not.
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
                // Success covers any 2xx code, so a 201 runs this handler even though no
                // PerformIfResponseIs... method matches it.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Every non-2xx code qualifies, including those with their own method, so a 403
                // runs both this handler and PerformIfResponseIs403.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Runs the handler only for codes without a dedicated PerformIfResponseIs... method,
            /// such as 404 or 201. The listed codes are the same set as the cases in GetExportUri's
            /// switch.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }
            
            /// <summary>
            /// The setter is public, so a caller that changes it changes which handlers fire on
            /// this result.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }
    }
}
