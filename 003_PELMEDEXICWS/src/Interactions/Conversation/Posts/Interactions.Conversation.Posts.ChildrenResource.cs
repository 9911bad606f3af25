/*
 * Wraps one REST path, the direct children of a conversation post, as two asynchronous calls:
 * ConversationGetPosts lists child posts with GET and ConversationSubmitPost adds a child with
 * POST. For each call, a nested request-parameters class builds an escaped URI, an optional query
 * string and optional CSRF and cookie headers. It does this from its own properties plus the
 * session values held by the shared IWebServiceUtility. The call method then sends the request
 * through that same utility. When the response arrives, a continuation records the HTTP status,
 * parses the JSON body for any of seven known codes into the matching slot of a nested responses
 * object, and returns that object. Callers then branch on the result through the PerformIf and
 * PerformOn methods, each of which runs its handler only when the stored status fits.
 */
#pragma warning disable 1591 // Ignore missing xmldoc warnings

using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;

using System.Threading.Tasks;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Interactions.SocialMedia;

namespace PELMEDEX.ICWS.Interactions.Conversation.Posts
{
    /// <summary>
    /// Keeps no state except the injected utility, which supplies session values, builds URIs and
    /// sends requests for both operations. Session values are read anew on every call, so a change
    /// to the session shows up on the next request.
    /// </summary>
    public class ChildrenResource : IResource
    {
        /// <summary>
        /// Passed into every GetUri and GetHeaderParameters call, so both parameter classes read
        /// their session values from the same source the request is sent through.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public ChildrenResource(IWebServiceUtility webServiceUtility)
        {
            // Stored exactly as given; no null check is made at construction time.
            _WebServiceUtility = webServiceUtility;
        }

        //--------------------------------------------------------------------------------
        // Methods
        //--------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------
        /// <param name="requestParameters">Request parameters</param>
        //--------------------------------------------------------------------------------
        public class ConversationGetPostsRequestParameters
        {
            /// <summary>
            /// The interaction id of the conversation.
            /// </summary>
            public string InteractionId { get; set; }
            
            /// <summary>
            /// The post to find child posts of.
            /// </summary>
            public string ConversationPostId { get; set; }
            
            /// <summary>
            /// The latest time to retrieve.
            /// </summary>
            public string StartFrom { get; set; }
            
            /// <summary>
            /// Direction to traverse children 'Descending' or 'Ascending' in time.
            /// </summary>
            public string Direction { get; set; }
            
            /// <summary>
            /// Maximum items to return.
            /// </summary>
            public string Limit { get; set; }

            /// <summary>
            /// Checks the session id, then the interaction id, then the post id, before any
            /// formatting. The first missing value therefore decides which ArgumentException is
            /// thrown. Only null fails these checks; an empty string passes through into the path.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                
                // The placeholders are filled by position: {0} is the session id, {1} the
                // interaction id and {2} the post id.
                var requestUrl = "/icws/{0}/interactions/{1}/conversation/posts/{2}/children";
                
                // The 'as string' cast makes a session value stored under any other type behave
                // exactly like a missing one, so it too reaches the exception below.
                var sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                
                if (sessionIdSessionParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var interactionIdValue = InteractionId;
                
                if (interactionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }

                // The post id comes last in the path, so this is the last required value checked.
                var conversationPostIdValue = ConversationPostId;
                
                if (conversationPostIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'conversationPostId' was missing or of the wrong type.", "conversationPostId");
                }

                // Each segment is percent-escaped before insertion, so reserved characters cannot
                // split the path. For example, an interaction id of 'a/b c' becomes 'a%2Fb%20c'.
                // InvariantCulture keeps the formatting independent of the thread culture.
                var requestUri = string.Format(CultureInfo.InvariantCulture, requestUrl, Uri.EscapeDataString(sessionIdSessionParameter), Uri.EscapeDataString(interactionIdValue), Uri.EscapeDataString(conversationPostIdValue));

                // The path and the separately built query string go to the utility, which combines
                // them into the final Uri.
                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }

            /// <summary>
            /// Appends one '&amp;name=value' pair for each optional property that is not null, in
            /// the order startFrom, direction, limit, and then strips the leading '&amp;'. For
            /// example, StartFrom '5' and Limit '10' with Direction null build
            /// '&amp;startFrom=5&amp;limit=10' and return 'startFrom=5&amp;limit=10'. With all
            /// three null, the result is the empty string.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();

                var startFromQueryParameter = StartFrom;

                if (startFromQueryParameter != null)
                {
                    // Values are escaped but otherwise sent as given. Direction and Limit are
                    // strings, so nothing here checks that Limit is numeric or that Direction is
                    // one of the two named values.
                    queryString.AppendFormat("&startFrom={0}", Uri.EscapeDataString(startFromQueryParameter));
                }

                var directionQueryParameter = Direction;

                if (directionQueryParameter != null)
                {
                    queryString.AppendFormat("&direction={0}", Uri.EscapeDataString(directionQueryParameter));
                }

                var limitQueryParameter = Limit;

                if (limitQueryParameter != null)
                {
                    queryString.AppendFormat("&limit={0}", Uri.EscapeDataString(limitQueryParameter));
                }

                // ToString(1, Length - 1) drops the first character, which is always the '&' of
                // the first appended pair. The Length check avoids asking an empty builder for a
                // substring, which would throw.
                return queryString.Length > 0
                    ? queryString.ToString(1, queryString.Length - 1)
                    : string.Empty;
            }

            /// <summary>
            /// Collects optional headers from session values. The CSRF token and the cookie are
            /// each added only when present as a string, so a session holding neither yields an
            /// empty dictionary rather than an error.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                
                var csrfTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                
                if (csrfTokenSessionParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenSessionParameter;
                }

                // Like the token, the cookie is looked up on every call, so the headers reflect
                // whatever the session holds at that moment.
                var cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                
                if (cookieSessionParameter != null)
                {
                    headerParameters["Cookie"] = cookieSessionParameter;
                }

                return headerParameters;
            }
        }

        //--------------------------------------------------------------------------------
        /// <param name="requestParameters">Request parameters</param>
        //--------------------------------------------------------------------------------
        public class ConversationGetPostsResponses
        {
            /// <summary>
            /// Set only when the status is 401, from the WWW-Authenticate response header; it stays
            /// null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Parsed body for status 200, written only by ConversationGetPosts. It stays null when
            /// the 200 body string was null.
            /// </summary>
            internal NillablePostsIdsDataContract Response200 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 200 - OK.
            /// Parameter is: NillablePostsIdsDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs200(Action<NillablePostsIdsDataContract> handler)
            {
                // A null handler is ignored rather than rejected, so callers can chain every
                // PerformIf call and pass null for the cases they skip.
                if (handler == null)
                {
                    return;
                }

                // Dispatch depends on StatusCode alone, so the handler still runs, with a null
                // argument, when the 200 body was absent.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            /// <summary>
            /// Every error status uses ErrorDataContract but keeps its own slot.
            /// ConversationGetPosts fills at most one slot per response: the one whose code matches
            /// StatusCode.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 404 - NotFound.
            /// Parameter is: PELMEDEX.ICWS.Common.ErrorDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                // StatusCode holds a single value, so at most one of the PerformIfResponseIs
                // methods runs its handler for a given response.
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 403 - Forbidden.
            /// Parameter is: PELMEDEX.ICWS.Common.ErrorDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 400 - BadRequest.
            /// Parameter is: PELMEDEX.ICWS.Common.ErrorDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            /// <summary>
            /// The 401 body is paired with WWW_Authenticate, which ConversationGetPosts reads from
            /// the header before it parses this body.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 401 - Unauthorized.
            /// Parameter is: PELMEDEX.ICWS.Common.ErrorDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 410 - Gone.
            /// Parameter is: PELMEDEX.ICWS.Common.ErrorDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// A 500 reaches this slot and handler as a completed task with a parsed body, not as
            /// an exception from the call.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 500 - InternalServerError.
            /// Parameter is: PELMEDEX.ICWS.Common.ErrorDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Classifies by the numeric code: 200 through 299 count as success, so 204 is a
            /// success while 199 and 304 are not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var codeAsInt = (int) statusCode;
                return codeAsInt >= 200 && codeAsInt < 300;
            }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the status code of the response was within the 200 - 299 range.
            /// Parameter is: HttpStatusCode
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Success and failure are exact complements, so for any StatusCode exactly one of
                // PerformOnSuccessResponse and PerformOnFailureResponse runs its handler. Either
                // one can run alongside a matching PerformIfResponseIs handler.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the status code of the response was NOT within the 200 - 299 range.
            /// Parameter is: HttpStatusCode
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // A 404 or 500 runs both this handler and its PerformIfResponseIs handler, if both
                // are given.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit extra response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response does not match any of the explicitly covered responses.
            /// Parameter is: HttpStatusCode
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // These seven codes match the seven switch cases in ConversationGetPosts. A status
                // such as 409 or 503 skips every PerformIfResponseIs method and reaches only this
                // handler. Keep this list in step with the switch, or a code would run two
                // handlers or none.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Set by the continuation in ConversationGetPosts before any body is read; every
            /// Perform method decides from this value alone.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// GET /interactions/{interactionId}/conversation/posts/{conversationPostId}/children
        /// <span class="permissions-block" >
        ///  <div class="client-div" onmouseover="Tip('This operation requires the following permissions:<br /><br />- <code>interaction</code>')" onmouseout="UnTip()" onmousedown="updateFeedback('permission', this);"><span class="permissions">permissions </span><span class="permissions-caret-down">&#9660;</span></div>
        /// </span>
        /// <span class="code-SummaryComment"><summary></span>
        /// Retrieves the direct list of child conversation items of a conversation item
        /// <span class="code-SummaryComment"></summary></span>
        //--------------------------------------------------------------------------------
        public Task<ConversationGetPostsResponses> ConversationGetPosts(ConversationGetPostsRequestParameters requestParameters)
        {
            // A null parameter object fails here, synchronously, before any request is built.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation and overwritten with the numeric status, which the
            // switch below uses to choose a case.
            var statusCode = -1;

            // GetUri and GetHeaderParameters run synchronously inside this block. A missing
            // session id, interaction id or post id therefore throws from this method itself
            // rather than faulting the returned task.
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns it as the task's result.
                var responses = new ConversationGetPostsResponses();

                var requestUri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET carries no body, hence the null content argument.
                var task = _WebServiceUtility.CallAsync(requestUri, "GET", null, headerParameters);

                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call when possible. TaskScheduler.Default keeps it off any ambient scheduler,
                // such as a UI context.
                return task.ContinueWith(t =>
                {
                    // Throwing the faulted task's exception inside the continuation faults the
                    // returned task, so an awaiting caller sees the transport failure instead of a
                    // responses object. The '??' fallback supplies an exception if none is
                    // attached.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // Reading t.Result rethrows if the call was canceled. The using block disposes
                    // the response after the body is read, so nothing outside this lambda keeps a
                    // reference to it.
                    using (var webServiceResponse = t.Result)
                    {
                        // The status is recorded first, for every code, so the Perform methods
                        // work even when no body is parsed.
                        responses.StatusCode = webServiceResponse.StatusCode;

                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            // Each listed case reads the body as a string and parses it only when
                            // it is not null. A null body leaves the slot null and breaks to the
                            // shared return, which yields the same object with only StatusCode
                            // set.
                            case 200:
                                var Response200Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response200Raw != null)
                                {
                                    // Any exception thrown while parsing propagates out of the
                                    // continuation and faults the returned task.
                                    var Response200 = NillablePostsIdsDataContract.CreateFromJson(Response200Raw);

                                    responses.Response200 = Response200;
                                    return responses;
                                }
                                break;

                            case 404:
                                // 404 and the other error cases follow the same read, parse and
                                // store pattern as 200, with ErrorDataContract as the body type.
                                var Response404Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response404Raw != null)
                                {
                                    var Response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response404Raw);

                                    responses.Response404 = Response404;
                                    return responses;
                                }
                                break;

                            case 403:
                                var Response403Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response403Raw != null)
                                {
                                    var Response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response403Raw);

                                    responses.Response403 = Response403;
                                    return responses;
                                }
                                break;

                            case 400:
                                var Response400Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response400Raw != null)
                                {
                                    var Response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response400Raw);

                                    responses.Response400 = Response400;
                                    return responses;
                                }
                                break;

                            case 401:
                                // The header is read before the body, so WWW_Authenticate is set
                                // even when the 401 body is null.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

                                var Response401Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response401Raw != null)
                                {
                                    var Response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response401Raw);

                                    responses.Response401 = Response401;
                                    return responses;
                                }
                                break;

                            case 410:
                                var Response410Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response410Raw != null)
                                {
                                    var Response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response410Raw);

                                    responses.Response410 = Response410;
                                    return responses;
                                }
                                break;

                            case 500:
                                var Response500Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response500Raw != null)
                                {
                                    var Response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response500Raw);

                                    responses.Response500 = Response500;
                                    return responses;
                                }
                                break;

                        }
                        // Reached for unlisted status codes and for listed codes whose body was
                        // null. Callers tell these apart only by StatusCode and the empty slot.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // 'throw;' with no operand rethrows the same exception with its original stack
                // trace.
                throw;
            }
        }

        //--------------------------------------------------------------------------------
        /// <param name="requestParameters">Request parameters</param>
        //--------------------------------------------------------------------------------
        public class ConversationSubmitPostRequestParameters
        {
            /// <summary>
            /// The interaction id of the conversation.
            /// </summary>
            public string InteractionId { get; set; }
            
            /// <summary>
            /// The parent post the posted content is a response to.
            /// </summary>
            public string ConversationPostId { get; set; }

            /// <summary>
            /// Builds the same path as the listing call, with the same null checks in the same
            /// order. The two operations share this URI and differ only in verb, body and reply
            /// type.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                
                var requestUrl = "/icws/{0}/interactions/{1}/conversation/posts/{2}/children";
                
                // As in the listing call, a session id missing or stored as a non-string throws
                // ArgumentException before anything is sent.
                var sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                
                if (sessionIdSessionParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var interactionIdValue = InteractionId;
                
                if (interactionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }

                var conversationPostIdValue = ConversationPostId;
                
                if (conversationPostIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'conversationPostId' was missing or of the wrong type.", "conversationPostId");
                }

                // Segments are escaped and placed by position exactly as for the GET, so the same
                // ids give the same path for both verbs.
                var requestUri = string.Format(CultureInfo.InvariantCulture, requestUrl, Uri.EscapeDataString(sessionIdSessionParameter), Uri.EscapeDataString(interactionIdValue), Uri.EscapeDataString(conversationPostIdValue));

                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }

            /// <summary>
            /// This operation has no optional query parameters, so the query string is always
            /// empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Adds the same optional CSRF-token and cookie headers as the listing call, each only
            /// when the session holds it as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                
                var csrfTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                
                if (csrfTokenSessionParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenSessionParameter;
                }

                var cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                
                if (cookieSessionParameter != null)
                {
                    headerParameters["Cookie"] = cookieSessionParameter;
                }

                return headerParameters;
            }
        }

        //--------------------------------------------------------------------------------
        /// <param name="requestParameters">Request parameters</param>
        //--------------------------------------------------------------------------------
        public class ConversationSubmitPostResponses
        {
            /// <summary>
            /// As for the listing call, this is filled only on a 401, from the WWW-Authenticate
            /// header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// PostedIdDataContract parsed from a 200 body, written only by ConversationSubmitPost;
            /// it stays null when that body was null.
            /// </summary>
            internal PostedIdDataContract Response200 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 200 - OK.
            /// Parameter is: PostedIdDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs200(Action<PostedIdDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Only an exact 200 fires this handler. A reply such as 201 goes to
                // PerformOnSuccessResponse and PerformDefault instead.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            /// <summary>
            /// Each error slot is written only when its code is the reply status, so at most one of
            /// these is non-null.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 404 - NotFound.
            /// Parameter is: PELMEDEX.ICWS.Common.ErrorDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 403 - Forbidden.
            /// Parameter is: PELMEDEX.ICWS.Common.ErrorDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 400 - BadRequest.
            /// Parameter is: PELMEDEX.ICWS.Common.ErrorDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            /// <summary>
            /// Paired with WWW_Authenticate, which is read from the header before this body is
            /// parsed.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 401 - Unauthorized.
            /// Parameter is: PELMEDEX.ICWS.Common.ErrorDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 410 - Gone.
            /// Parameter is: PELMEDEX.ICWS.Common.ErrorDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response is 500 - InternalServerError.
            /// Parameter is: PELMEDEX.ICWS.Common.ErrorDataContract
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Applies the same 200 to 299 rule as the listing responses: 201 counts as success
            /// even though PerformIfResponseIs200 does not fire for it.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var codeAsInt = (int) statusCode;
                return codeAsInt >= 200 && codeAsInt < 300;
            }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the status code of the response was within the 200 - 299 range.
            /// Parameter is: HttpStatusCode
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Together with PerformOnFailureResponse, this splits every StatusCode into
                // exactly one of the two groups.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit covered response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the status code of the response was NOT within the 200 - 299 range.
            /// Parameter is: HttpStatusCode
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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

            //--------------------------------------------------------------------------------
            /// <param name="handler">A delegate method that will handle the implicit extra response.</param>
            /// <span class="code-SummaryComment"><summary></span>
            /// Performs an action if the response does not match any of the explicitly covered responses.
            /// Parameter is: HttpStatusCode
            /// <span class="code-SummaryComment"></summary></span>
            //--------------------------------------------------------------------------------
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // The list matches the switch in ConversationSubmitPost. A 201 or 204 reply lands
                // in this handler, because only an exact 200 is among the listed codes.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// POST /interactions/{interactionId}/conversation/posts/{conversationPostId}/children
        /// <span class="permissions-block" >
        ///  <div class="client-div" onmouseover="Tip('This operation requires the following permissions:<br /><br />- <code>interaction</code>')" onmouseout="UnTip()" onmousedown="updateFeedback('permission', this);"><span class="permissions">permissions </span><span class="permissions-caret-down">&#9660;</span></div>
        /// </span>
        /// <span class="code-SummaryComment"><summary></span>
        /// Adds a new SocialMediaTextDataContract as a child of the conversation item
        /// <span class="code-SummaryComment"></summary></span>
        //--------------------------------------------------------------------------------
        public Task<ConversationSubmitPostResponses> ConversationSubmitPost(ConversationSubmitPostRequestParameters requestParameters, SocialMediaTextDataContract request)
        {
            // Both arguments are checked synchronously, before any URI or body is built.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // The body object is required; a null request throws here.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;

            // Errors from GetUri and GetHeaderParameters throw from this method directly rather
            // than through the returned task.
            try
            {
                var responses = new ConversationSubmitPostResponses();

                var requestUri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // SerializeToJson is evaluated here, when the call is issued, and its result is
                // passed as the POST content along with the session headers.
                var task = _WebServiceUtility.CallAsync(requestUri, "POST", request.SerializeToJson(), headerParameters);

                // Handles the response case for case like ConversationGetPosts, except that a 200
                // body is parsed as PostedIdDataContract.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call faults the returned task, so no responses object is
                        // produced for a transport failure.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var webServiceResponse = t.Result)
                    {
                        // Recorded before any body is read, so the Perform methods can dispatch
                        // even when every body slot stays null.
                        responses.StatusCode = webServiceResponse.StatusCode;

                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            case 200:
                                var Response200Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response200Raw != null)
                                {
                                    var Response200 = PostedIdDataContract.CreateFromJson(Response200Raw);

                                    responses.Response200 = Response200;
                                    return responses;
                                }
                                break;

                            case 404:
                                var Response404Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response404Raw != null)
                                {
                                    var Response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response404Raw);

                                    responses.Response404 = Response404;
                                    return responses;
                                }
                                break;

                            case 403:
                                var Response403Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response403Raw != null)
                                {
                                    var Response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response403Raw);

                                    responses.Response403 = Response403;
                                    return responses;
                                }
                                break;

                            case 400:
                                var Response400Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response400Raw != null)
                                {
                                    var Response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response400Raw);

                                    responses.Response400 = Response400;
                                    return responses;
                                }
                                break;

                            case 401:
                                // Read ahead of the body, so the challenge header is kept even
                                // when the 401 body is null.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

                                var Response401Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response401Raw != null)
                                {
                                    var Response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response401Raw);

                                    responses.Response401 = Response401;
                                    return responses;
                                }
                                break;

                            case 410:
                                var Response410Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response410Raw != null)
                                {
                                    var Response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response410Raw);

                                    responses.Response410 = Response410;
                                    return responses;
                                }
                                break;

                            case 500:
                                var Response500Raw = webServiceResponse.ReadResponseAsString();
                                 
                                if (Response500Raw != null)
                                {
                                    var Response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response500Raw);

                                    responses.Response500 = Response500;
                                    return responses;
                                }
                                break;

                        }
                        // Same fallback as the listing call: unlisted codes and null bodies return
                        // an object with only StatusCode, and possibly WWW_Authenticate, set.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows the synchronous argument errors unchanged.
                throw;
            }
        }
    }
}

#pragma warning restore 1591 // Restore missing xmldoc warnings
