/*
 * Wraps a GET call on the session's mail directories endpoint and turns the HTTP reply into a
 * typed result. Directories asks the nested DirectoriesRequestParameters for two things, both
 * drawn from the IWebServiceUtility session. The first is the request URI, built from the session
 * id and up to four optional query values. The second is the CSRF-token and cookie headers. It
 * then sends the call through that utility. A continuation fills a DirectoriesResponses with the
 * status code and, for 200, 400, 401, 403, 410 and 500, the parsed JSON body. Callers read the
 * result by passing handlers to its Perform methods, each of which runs its handler only for its
 * own status.
 */
namespace PELMEDEX.ICWS.Configuration.System.Mail
{
    /// <summary>
    /// Provides access to the configuration/mail/directories WebService on PELMEDEX.ICWS.Managed.Preview. 
    /// </summary>
    public class DirectoriesResource : global::PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Shared by every call on this instance; it supplies session values, builds URIs and
        /// performs the HTTP exchange, so each request depends on the session state it holds at
        /// call time.
        /// </summary>
        private readonly global::PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Constructs a new instance of DirectoriesResource.
        /// </summary>
        /// <param name="webServiceUtility">An instance of object that implements IWebServiceUtility.</param>
        public DirectoriesResource(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            // Stored as given; the constructor performs no checks on it.
            _WebServiceUtility = webServiceUtility;
        }

        /// <returns>Task of type DirectoriesResponses which is an object representative of the server response.</returns>
        /// <exception cref="System.AggregateException">A task wrapping pelmedexApiExceptions and encapsulating any exceptions thrown by the endpoint.</exception>
        public global::System.Threading.Tasks.Task<DirectoriesResponses> Directories(DirectoriesRequestParameters requestParameters)
        {
            // This check and the URI and header building below all run before any task exists, so
            // their exceptions reach the caller directly rather than through the returned task.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            // Receives the numeric status inside the continuation so the switch can match integer
            // cases; -1 is only an initial value and is always overwritten before the switch reads
            // it.
            var statusCode = -1;

            try
            {
                // Created once per call and captured by the continuation, which fills it and
                // returns it as the task result.
                var possibleResponses = new DirectoriesResponses();

                // Throws ArgumentException here if the session holds no string sessionId, before
                // any request is sent.
                global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
                global::System.Collections.Generic.IDictionary<string,object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);


                // A GET with a null body; the returned task completes when the utility has the
                // server reply.
                global::System.Threading.Tasks.Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> response = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // ExecuteSynchronously on the default scheduler lets the parsing run on the thread
                // that completes the call when possible and keeps it off any captured
                // synchronization context; with no cancellation token and no OnlyOn option, the
                // continuation runs whatever the outcome of the call.
                return response.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrows the call's AggregateException, so the returned task faults with
                        // it nested inside another AggregateException; the fallback message covers
                        // an Exception that is null.
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    // A canceled call is not faulted, so it reaches here and t.Result throws,
                    // which faults the returned task. The using block disposes the reply once its
                    // body has been read and parsed.
                    using (var r = t.Result)
                    {
                        // Recorded before any body is read so that the Perform methods can
                        // dispatch on it even when no body is parsed.
                        possibleResponses.StatusCode = r.StatusCode;
                        statusCode = (int)r.StatusCode;

                        switch (statusCode)
                        {
                            // Only a 200 body is parsed as a directories result; every error
                            // status below parses into the shared error contract.
                            case 200:
                                var if200Response = r.ReadResponseAsString();
                                if (if200Response != null)
                                {
                                    var possibleResponse = DirectoriesResultDataContract.CreateFromJson(if200Response);
                                    possibleResponses.Response200 = possibleResponse;
                                    return possibleResponses;
                                }
                                // A null body leaves Response200 null while StatusCode is still
                                // OK, so PerformIfResponseIs200 then calls its handler with null;
                                // the same holds for each error case.
                                break;
                            case 400:
                                var if400Response = r.ReadResponseAsString();
                                if (if400Response != null)
                                {
                                    var possibleResponse = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(if400Response);
                                    possibleResponses.Response400 = possibleResponse;
                                    return possibleResponses;
                                }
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
                            // The WWW-Authenticate header is captured before the body is read, so
                            // it is kept even when the 401 body is null; for every other status it
                            // stays null.
                            case 401:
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

                        // Any other status, such as 404, returns with only StatusCode set and
                        // every ResponseNNN property null; PerformDefault is the hook for these.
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
        /// Holds the optional query values for one directories request and, together with the
        /// session data in the web service utility, produces the URI and headers.
        /// </summary>
        public class DirectoriesRequestParameters
        {
            #region URI Parameters
            /// <summary>
            /// Each of the four values is optional: null leaves it out of the query string, while
            /// an empty string still sends the parameter with an empty value. All are sent as
            /// strings after escaping, with no other checks.
            /// </summary>
            public string SearchTerm { get; set; }

            public string SearchType { get; set; }

            public string Directory { get; set; }

            public string ShowDistributionLists { get; set; }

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
                // The session id is percent-escaped so characters such as '/' or '?' cannot change
                // the path; the invariant culture keeps the formatting independent of the thread
                // culture.
                var path = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture,
                    "/icws/{0}/configuration/mail/directories", global::System.Uri.EscapeDataString(sessionId));
                // The utility combines the relative path with the query; an empty query string is
                // passed when no optional value is set.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Each present value is escaped with Uri.EscapeDataString and appended after a leading
            /// '&amp;', then the first '&amp;' is dropped. For SearchTerm 'a b' and Directory 'x'
            /// the builder holds '&amp;searchTerm=a%20b&amp;directory=x' and the method returns
            /// 'searchTerm=a%20b&amp;directory=x'.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();
                var s = SearchTerm;
                if (s != null)
                {
                    queryString.AppendFormat("&searchTerm={0}", global::System.Uri.EscapeDataString(s));
                }
                var s1 = SearchType;
                if (s1 != null)
                {
                    queryString.AppendFormat("&searchType={0}", global::System.Uri.EscapeDataString(s1));
                }
                var d = Directory;
                if (d != null)
                {
                    queryString.AppendFormat("&directory={0}", global::System.Uri.EscapeDataString(d));
                }
                var s2 = ShowDistributionLists;
                if (s2 != null)
                {
                    queryString.AppendFormat("&showDistributionLists={0}", global::System.Uri.EscapeDataString(s2));
                }

                // Skips index 0, the leading '&'; with no values set the builder is empty and an
                // empty string is returned instead of calling ToString with a negative length.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length-1) : string.Empty;
            }
            #endregion

            /// <summary>
            /// Copies the CSRF token and the cookie from the session into a new dictionary on each
            /// call, adding each only when it is present as a string, so a session without them
            /// yields an empty dictionary.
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
        /// Carries the outcome of one directories call: the status code, the WWW-Authenticate
        /// header for 401, and the parsed body for the statuses the method handles. The bodies are
        /// internal, so callers reach them only through the Perform methods.
        /// </summary>
        public class DirectoriesResponses
        {
            public string WWW_Authenticate { get; internal set; }

            internal DirectoriesResultDataContract Response200 { get; set; }

            /// <summary>
            /// Runs the handler only when one is given and StatusCode is 200; the value passed is
            /// Response200, which is null when the reply had no body. The other PerformIfResponseIs
            /// methods follow the same pattern for their own status.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action<DirectoriesResultDataContract> handler)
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
            /// Fires for any 2xx code, so for a 200 reply this and PerformIfResponseIs200 both run
            /// their handlers when both are called.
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
            /// The complement of PerformOnSuccessResponse; for 404 it fires together with
            /// PerformDefault, and for 400 together with PerformIfResponseIs400.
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

                // Returns without calling the handler for the six statuses that have their own
                // PerformIfResponseIs method, so the handler sees only other codes, for example
                // 201 or 404.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Set from the reply in the continuation before the task completes; until then it
            /// holds the enum default of 0.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }

        }
    }
}
