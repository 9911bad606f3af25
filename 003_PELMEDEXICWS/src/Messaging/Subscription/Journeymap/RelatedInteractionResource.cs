/*
 * Wraps two HTTP calls against one journeymap related-interaction subscription path: a PUT that
 * sends a JSON subscription body, and a DELETE that sends none. Each call takes a
 * request-parameters object. That object builds the URI from the session's sessionId plus its own
 * SubscriptionId, and gathers CSRF and cookie headers from the same session store. The resource
 * hands these to the shared web service utility. A continuation then copies the status code into a
 * responses object, parses the error body for the listed error codes and disposes the raw
 * response. Callers branch on the result through the PerformIf and PerformOn handler methods.
 */
namespace PELMEDEX.ICWS.Messaging.Subscription.Journeymap {
    /// <summary>
    /// Holds only the injected web service utility, so each call reads session values when it is
    /// made rather than when the resource is constructed.
    /// </summary>
    public class RelatedInteractionResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Inputs for the PUT call; SubscriptionId must be set before the call, since GetUri
        /// rejects a null value.
        /// </summary>
        public class RelatedInteractionRequestParameters
        {
            /// <summary>
            /// Set by the caller; after escaping it becomes the last path segment.
            /// </summary>
            public string SubscriptionId { get; set; }
            /// <summary>
            /// Throws synchronously, before any request is sent, when either segment is null; an
            /// empty string passes the check. Both segments are data-escaped, so a subscription id
            /// such as "a/b" becomes the single segment "a%2Fb" instead of adding a path level.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
                // The session value must be a string: the as cast turns any other stored type into
                // null, which then raises the same missing-parameter error.
                var _sessionIdSegment = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (_sessionIdSegment == null) throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var _subscriptionIdSegment = this.SubscriptionId;
                if (_subscriptionIdSegment == null) throw new global::System.ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                string _path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, @"/icws/{0}/messaging/subscription/journeymap/related-interaction/{1}", global::System.Uri.EscapeDataString(_sessionIdSegment), global::System.Uri.EscapeDataString(_subscriptionIdSegment));
                // CreateUri receives the relative path and the query string and returns the Uri
                // that CallAsync is later given.
                return webServiceUtility.CreateUri(_path, GetQueryString());
            }
            /// <summary>
            /// Always empty, because this call defines no query parameters.
            /// </summary>
            private string GetQueryString() {
                return string.Empty;
            }
            /// <summary>
            /// Builds a fresh dictionary per call and adds each header only when the session holds
            /// a string for it. A session without a CSRF token or cookie therefore yields fewer
            /// headers, or none, rather than an error.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
                global::System.Collections.Generic.IDictionary<string, object> _headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                var _CsrfTokenParam = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (_CsrfTokenParam != null) _headerParameters["PELMEDEX-ICWS-CSRF-Token"] = _CsrfTokenParam;
                var _CookieParam = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (_CookieParam != null) _headerParameters["Cookie"] = _CookieParam;
                return _headerParameters;
            }
        }

        /// <summary>
        /// Result of the PUT call. The continuation sets StatusCode on every completed call; at
        /// most one ResponseNNN property is filled, and only when that status came with a non-null
        /// body.
        /// </summary>
        public class RelatedInteractionResponses
        {
            /// <summary>
            /// Filled only for a 401 reply, from its WWW-Authenticate header; stays null for every
            /// other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Each PerformIf method does nothing when the handler is null or the status differs,
            /// so a caller can chain all of them and at most one runs.
            /// </summary>
            public void PerformIfResponseIs204(global::System.Action handler) {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent) return;
                handler();
            }

            /// <summary>
            /// Set only inside this assembly; null when the 400 reply had no body, in which case
            /// the handler receives null.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;
                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response503 { get; set; }
            public void PerformIfResponseIs503(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.ServiceUnavailable) return;
                handler(Response503);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Treats 200 through 299 as success: 204 gives true, while 300 and 199 give false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
                var sc = (int)statusCode;
                return sc >= 200 && sc < 300;
            }
            /// <summary>
            /// Runs alongside any matching PerformIf method, so a 204 triggers both this handler
            /// and PerformIfResponseIs204.
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
                if (handler == null) return;
                if (IsSuccessStatusCode(this.StatusCode))
                    handler(this.StatusCode);
            }
            /// <summary>
            /// Covers every status outside 200–299, including the error codes that also have their
            /// own PerformIf methods, so a 400 fires both this and PerformIfResponseIs400.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
                if (handler == null) return;
                if (!IsSuccessStatusCode(this.StatusCode))
                    handler(this.StatusCode);
            }
            /// <summary>
            /// Catches only statuses that have no PerformIf method in this class. Example: 200 is
            /// not listed, so the handler runs; 204 is listed, so it does not, even though both
            /// count as success.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler) {
                if (handler == null) return;
                switch (this.StatusCode) {
                    case global::System.Net.HttpStatusCode.NoContent:
                    case global::System.Net.HttpStatusCode.BadRequest:
                    case global::System.Net.HttpStatusCode.Forbidden:
                    case global::System.Net.HttpStatusCode.ServiceUnavailable:
                    case global::System.Net.HttpStatusCode.InternalServerError:
                    case global::System.Net.HttpStatusCode.Unauthorized:
                    case global::System.Net.HttpStatusCode.Gone:
                        break;
                    default:
                        handler(this.StatusCode);
                        break;
                }
            }

            /// <summary>
            /// Has a public setter, unlike the response bodies, so it can also be assigned from
            /// outside this assembly.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Same URI and header rules as the PUT parameters; both calls address the same path and
        /// differ only in HTTP method and body.
        /// </summary>
        public class DeleteRelatedInteractionSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
                var _sessionIdSegment = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (_sessionIdSegment == null) throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var _subscriptionIdSegment = this.SubscriptionId;
                if (_subscriptionIdSegment == null) throw new global::System.ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                string _path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, @"/icws/{0}/messaging/subscription/journeymap/related-interaction/{1}", global::System.Uri.EscapeDataString(_sessionIdSegment), global::System.Uri.EscapeDataString(_subscriptionIdSegment));
                return webServiceUtility.CreateUri(_path, GetQueryString());
            }
            private string GetQueryString() {
                return string.Empty;
            }
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
                global::System.Collections.Generic.IDictionary<string, object> _headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                var _CsrfTokenParam = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (_CsrfTokenParam != null) _headerParameters["PELMEDEX-ICWS-CSRF-Token"] = _CsrfTokenParam;
                var _CookieParam = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (_CookieParam != null) _headerParameters["Cookie"] = _CookieParam;
                return _headerParameters;
            }
        }

        /// <summary>
        /// Result of the DELETE call; it has no 403 or 503 branches, unlike the PUT result.
        /// </summary>
        public class DeleteRelatedInteractionSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            public void PerformIfResponseIs204(global::System.Action handler) {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent) return;
                handler();
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler(Response410);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
                var sc = (int)statusCode;
                return sc >= 200 && sc < 300;
            }
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
                if (handler == null) return;
                if (IsSuccessStatusCode(this.StatusCode))
                    handler(this.StatusCode);
            }
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
                if (handler == null) return;
                if (!IsSuccessStatusCode(this.StatusCode))
                    handler(this.StatusCode);
            }
            /// <summary>
            /// With no 403 or 503 cases here, a DELETE answered with either status reaches this
            /// handler, whereas the PUT result excludes both.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler) {
                if (handler == null) return;
                switch (this.StatusCode) {
                    case global::System.Net.HttpStatusCode.NoContent:
                    case global::System.Net.HttpStatusCode.BadRequest:
                    case global::System.Net.HttpStatusCode.Unauthorized:
                    case global::System.Net.HttpStatusCode.Gone:
                    case global::System.Net.HttpStatusCode.InternalServerError:
                        break;
                    default:
                        handler(this.StatusCode);
                        break;
                }
            }

            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Shared by both calls for URI building, session lookups and sending requests.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;
        public RelatedInteractionResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a task whose result is the filled responses object. Null arguments and missing
        /// URI segments are thrown by this method directly, not through the returned task.
        /// </summary>
        public global::System.Threading.Tasks.Task<RelatedInteractionResponses> RelatedInteraction(RelatedInteractionRequestParameters requestParameters, PELMEDEX.ICWS.Journeymap.RelatedInteractionSubscriptionParametersDataContract request) {
            if (requestParameters == null) throw new global::System.ArgumentNullException("requestParameters");
            if (request == null) throw new global::System.ArgumentNullException("request");
            // Written inside the continuation and used only as the switch key.
            var statusCode = -1;
            try {
                // Created before the call and captured by the continuation, which fills and
                // returns this same instance.
                RelatedInteractionResponses _response = new RelatedInteractionResponses();
                var _path = requestParameters.GetUri(_WebServiceUtility);
                var _headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is the JSON form of the request contract, and the header dictionary is
                // passed along with it.
                var t = _WebServiceUtility.CallAsync(_path, "PUT", request.SerializeToJson(), _headerParameters);
                // ExecuteSynchronously lets the parsing run on the thread that completed the call
                // when possible, and TaskScheduler.Default is used instead of the caller's current
                // scheduler. No cancellation token is passed, so the continuation is always
                // scheduled once the call ends.
                return t.ContinueWith(t2 => {
                    // A faulted call makes the returned task fault too, carrying the call's
                    // AggregateException nested inside a new one.
                    if (t2.IsFaulted) throw t2.Exception ?? new global::System.Exception("Unable to execute web service call");
                    // The using block disposes the raw response once its status, header and body
                    // have been copied out, on every path, including the early returns.
                    using (var _returnedResponse = t2.Result) {
                        _response.StatusCode = _returnedResponse.StatusCode;
                        statusCode = (int)_returnedResponse.StatusCode;
                        // Only the error codes below read a body; 204 and any unlisted status
                        // return with just StatusCode set.
                        switch (statusCode) {
                            case 400:
                                {
                                    var dataString = _returnedResponse.ReadResponseAsString();
                                    // A null body skips parsing and falls through the break to the
                                    // final return, leaving Response400 null. Both paths return
                                    // the same object.
                                    if (dataString != null) {
                                        var o = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(dataString);
                                        _response.Response400 = o;
                                        return _response;
                                    }
                                }
                                break;
                            case 403:
                                {
                                    var dataString = _returnedResponse.ReadResponseAsString();
                                    if (dataString != null) {
                                        var o = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(dataString);
                                        _response.Response403 = o;
                                        return _response;
                                    }
                                }
                                break;
                            case 503:
                                {
                                    var dataString = _returnedResponse.ReadResponseAsString();
                                    if (dataString != null) {
                                        var o = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(dataString);
                                        _response.Response503 = o;
                                        return _response;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var dataString = _returnedResponse.ReadResponseAsString();
                                    if (dataString != null) {
                                        var o = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(dataString);
                                        _response.Response500 = o;
                                        return _response;
                                    }
                                }
                                break;
                            case 401:
                                {
                                    // The header is read before the body, so WWW_Authenticate is
                                    // set even when the 401 body is null.
                                    _response.WWW_Authenticate = _returnedResponse.GetHeader("WWW-Authenticate");
                                    var dataString = _returnedResponse.ReadResponseAsString();
                                    if (dataString != null) {
                                        var o = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(dataString);
                                        _response.Response401 = o;
                                        return _response;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var dataString = _returnedResponse.ReadResponseAsString();
                                    if (dataString != null) {
                                        var o = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(dataString);
                                        _response.Response410 = o;
                                        return _response;
                                    }
                                }
                                break;
                        }
                        // Reached for unlisted statuses, and for listed ones whose body was null.
                        return _response;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Mirrors RelatedInteraction but sends no body and parses errors only for 400, 401, 410
        /// and 500. A 403 or 503 reply returns with StatusCode alone.
        /// </summary>
        public global::System.Threading.Tasks.Task<DeleteRelatedInteractionSubscriptionResponses> DeleteRelatedInteractionSubscription(DeleteRelatedInteractionSubscriptionRequestParameters requestParameters) {
            if (requestParameters == null) throw new global::System.ArgumentNullException("requestParameters");
            var statusCode = -1;
            try {
                DeleteRelatedInteractionSubscriptionResponses _response = new DeleteRelatedInteractionSubscriptionResponses();
                var _path = requestParameters.GetUri(_WebServiceUtility);
                var _headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A null body means the DELETE carries only the URI and the session headers.
                var t = _WebServiceUtility.CallAsync(_path, "DELETE", null, _headerParameters);
                return t.ContinueWith(t2 => {
                    if (t2.IsFaulted) throw t2.Exception ?? new global::System.Exception("Unable to execute web service call");
                    using (var _returnedResponse = t2.Result) {
                        _response.StatusCode = _returnedResponse.StatusCode;
                        statusCode = (int)_returnedResponse.StatusCode;
                        // The cases are listed in a different order from the PUT switch; the order
                        // has no effect, since each case matches exactly one code.
                        switch (statusCode) {
                            case 400:
                                {
                                    var dataString = _returnedResponse.ReadResponseAsString();
                                    if (dataString != null) {
                                        var o = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(dataString);
                                        _response.Response400 = o;
                                        return _response;
                                    }
                                }
                                break;
                            case 401:
                                {
                                    _response.WWW_Authenticate = _returnedResponse.GetHeader("WWW-Authenticate");
                                    var dataString = _returnedResponse.ReadResponseAsString();
                                    if (dataString != null) {
                                        var o = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(dataString);
                                        _response.Response401 = o;
                                        return _response;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var dataString = _returnedResponse.ReadResponseAsString();
                                    if (dataString != null) {
                                        var o = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(dataString);
                                        _response.Response410 = o;
                                        return _response;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var dataString = _returnedResponse.ReadResponseAsString();
                                    if (dataString != null) {
                                        var o = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(dataString);
                                        _response.Response500 = o;
                                        return _response;
                                    }
                                }
                                break;
                        }
                        return _response;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception) {
                throw;
            }
        }
    }
}
