/*
 * Wraps a POST call that sends an email through the session's mail configuration endpoint and
 * turns the reply into a typed result. SendEmail serializes the given
 * SendEmailArgumentDataContract to JSON. It asks SendEmailRequestParameters for the session-scoped
 * URI and the CSRF-token and cookie headers, and passes all of them to the IWebServiceUtility. A
 * continuation then records the status code on a SendEmailResponses. For 400, 401, 403, 410 and
 * 500 it also records the parsed error body. Success is represented by 204, which carries no body
 * and which callers detect through PerformIfResponseIs204.
 */
namespace PELMEDEX.ICWS.Configuration.System.Mail
{
    /// <summary>
    /// Provides access to the configuration/mail/send-email WebService on PELMEDEX.ICWS.Managed.Preview. 
    /// </summary>
    public class SendEmailResource : global::PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Shared by every call on this instance; it supplies the session id and headers, builds
        /// the URI and performs the HTTP exchange.
        /// </summary>
        private readonly global::PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Constructs a new instance of SendEmailResource.
        /// </summary>
        /// <param name="webServiceUtility">An instance of object that implements IWebServiceUtility.</param>
        public SendEmailResource(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            // Stored as given; the constructor performs no checks on it.
            _WebServiceUtility = webServiceUtility;
        }

        /// <param name="request">The SendEmailArgument object for this call.</param>
        /// <returns>Task of type SendEmailResponses which is an object representative of the server response.</returns>
        /// <exception cref="System.AggregateException">A task wrapping pelmedexApiExceptions and encapsulating any exceptions thrown by the endpoint.</exception>
        public global::System.Threading.Tasks.Task<SendEmailResponses> SendEmail(SendEmailRequestParameters requestParameters, SendEmailArgumentDataContract request)
        {
            // These checks, the URI building and the JSON serialization all run before the call
            // starts, so their exceptions reach the caller directly instead of faulting the
            // returned task.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new global::System.ArgumentNullException("request");
            }

            // Assigned inside the continuation before the switch reads it; -1 is only an initial
            // value.
            var statusCode = -1;

            try
            {
                // Created once per call and captured by the continuation, which fills it and
                // returns it as the task result.
                var possibleResponses = new SendEmailResponses();

                // Throws ArgumentException if the session holds no string sessionId, before
                // anything is sent.
                global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
                global::System.Collections.Generic.IDictionary<string,object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Serialized once here; the resulting string is the whole request body.
                string jsonBody = request.SerializeToJson();

                // A POST carrying the JSON body and the session headers; the task completes when
                // the reply arrives.
                global::System.Threading.Tasks.Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> response = _WebServiceUtility.CallAsync(uri, "POST", jsonBody, headerParameters);

                // ExecuteSynchronously on the default scheduler runs the parsing on the completing
                // thread when possible and off any captured synchronization context; with no token
                // and no OnlyOn option it runs whatever the outcome of the call.
                return response.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrowing inside the continuation faults the returned task with this
                        // AggregateException nested in another one; the fallback covers a null
                        // Exception.
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    // A canceled call is not faulted, so t.Result throws here and faults the
                    // returned task; otherwise the reply is disposed once its body has been
                    // handled.
                    using (var r = t.Result)
                    {
                        // Set before any body is read so the Perform methods work even when no
                        // body is parsed.
                        possibleResponses.StatusCode = r.StatusCode;
                        statusCode = (int)r.StatusCode;

                        // There is no case for 204: a no-content success falls through to the
                        // final return with only StatusCode set, which is all
                        // PerformIfResponseIs204 checks.
                        switch (statusCode)
                        {
                            case 400:
                                var if400Response = r.ReadResponseAsString();
                                if (if400Response != null)
                                {
                                    var possibleResponse = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(if400Response);
                                    possibleResponses.Response400 = possibleResponse;
                                    return possibleResponses;
                                }
                                // A null error body leaves Response400 null, so
                                // PerformIfResponseIs400 passes null to its handler; each error
                                // case behaves the same.
                                break;
                            case 403:
                                var if403Response = r.ReadResponseAsString();
                                if (if403Response != null)
                                {
                                    var possibleResponse = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(if403Response);
                                    possibleResponses.Response403 = possibleResponse;
                                    return possibleResponses;
                                }
                                break;
                            case 500:
                                var if500Response = r.ReadResponseAsString();
                                if (if500Response != null)
                                {
                                    var possibleResponse = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(if500Response);
                                    possibleResponses.Response500 = possibleResponse;
                                    return possibleResponses;
                                }
                                break;
                            case 401:
                                // Read before the body so the header survives even when the 401
                                // body is null; it stays null for every other status.
                                possibleResponses.WWW_Authenticate = r.GetHeader("WWW-Authenticate");
                                var if401Response = r.ReadResponseAsString();
                                if (if401Response != null)
                                {
                                    var possibleResponse = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(if401Response);
                                    possibleResponses.Response401 = possibleResponse;
                                    return possibleResponses;
                                }
                                break;
                            case 410:
                                var if410Response = r.ReadResponseAsString();
                                if (if410Response != null)
                                {
                                    var possibleResponse = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(if410Response);
                                    possibleResponses.Response410 = possibleResponse;
                                    return possibleResponses;
                                }
                                break;
                        }

                        // Reached for 204 and for any status not listed, such as 404, with all
                        // ResponseNNN properties left null.
                        return possibleResponses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }

            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Takes no query values; it only builds the send-email path from the session id and copies
        /// the headers from the session.
        /// </summary>
        public class SendEmailRequestParameters
        {
            #region URI Parameters
            internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The `as string` cast treats a missing value and a non-string value alike; both
                // raise the ArgumentException below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new global::System.ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Escaping the session id keeps characters such as '/' or '?' from changing the
                // path; the invariant culture makes the formatting independent of the thread
                // culture.
                var path = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture,
                    "/icws/{0}/configuration/mail/send-email", global::System.Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Always empty, since no query values exist for this request, so CreateUri receives an
            /// empty query.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            #endregion

            /// <summary>
            /// Builds a new dictionary on each call holding the CSRF token and cookie, each added
            /// only when the session has it as a string.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                var pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token != null) headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) headerParameters["Cookie"] = cookie;
                return headerParameters;
            }


        }



        /// <summary>
        /// Carries the outcome of one send-email call: the status, the WWW-Authenticate header for
        /// 401, and a parsed error body for the error statuses handled. The bodies are internal and
        /// reached only through the Perform methods.
        /// </summary>
        public class SendEmailResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Takes a parameterless handler because a 204 reply carries no body to pass on; it
            /// runs only when a handler is given and StatusCode is NoContent.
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
            /// Filled only when a 400 reply has a non-null body; PerformIfResponseIs400 passes it
            /// to the handler, null or not, whenever StatusCode is 400.
            /// </summary>
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            /// <summary>
            /// Treats the whole 2xx range as success: 200 and 204 pass, 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var i = (int)statusCode;
                return i >= 200 && i < 300;   
            }

            /// <summary>
            /// For a 204 reply this fires together with PerformIfResponseIs204 when both are
            /// called.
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
            /// Fires for any non-2xx code; for 404 it fires together with PerformDefault, for 500
            /// together with PerformIfResponseIs500.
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

            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // The handler is skipped for the six statuses that have their own
                // PerformIfResponseIs method, so it sees only other codes, for example 200 or 404.
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Set from the reply before the task completes; until then it holds the enum default
            /// of 0.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }

        }
    }
}
