/*
 * Wraps create (POST), read (GET), update (PUT) and delete (DELETE) calls for a Facebook channel
 * under a social-media account, each returned as a task through an injected IWebServiceUtility.
 * Each operation pairs a request-parameters class with a responses class. The request-parameters
 * class builds an escaped URI from the session's "sessionId" and the caller's ids, and collects
 * CSRF-token and cookie headers from session state. The public method builds the URI and headers
 * first, then sends the request. A continuation records the status code and parses the body into
 * the matching typed property of the responses class. Callers then branch with the
 * PerformIfResponseIsNNN, success, failure or default methods, and each runs its handler only when
 * the stored StatusCode fits.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia.Facebook.Account
{
    /// <summary>
    /// Holds only the shared web-service utility. Every call reads session values from it at call
    /// time, so a session change between calls is picked up by the next request without rebuilding
    /// this object.
    /// </summary>
    public class ChannelResource : IResource
    {
        /// <summary>
        /// Used for session lookups, for building URIs and for the HTTP call itself; assigned once
        /// in the constructor.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        
        /// <summary>
        /// The utility is stored as given. A null value is accepted here and only surfaces as a
        /// NullReferenceException when an operation first calls through it.
        /// </summary>
        public ChannelResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Input for the POST that creates a channel. Only AccountId goes into the path; the
        /// channel data itself travels separately as the JSON request body.
        /// </summary>
        public class CreateFacebookChannelRequestParameters
        {
            public string AccountId { get; set; }
            
            /// <summary>
            /// Builds the target URI from the session id fetched from the utility and from
            /// AccountId. The session is checked first, so when both are missing the exception
            /// names sessionId. Each segment goes through Uri.EscapeDataString, so reserved
            /// characters cannot split the path. For example, AccountId "a b/c" becomes
            /// "a%20b%2Fc", giving ".../facebook/account/a%20b%2Fc/channel". CreateUri then joins
            /// the escaped path with the empty query string.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast turns a stored value of any other type into null, so a
                // non-string session id is rejected the same way as an absent one. An empty string
                // passes this check.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", nameof(sessionId));
                }
                var accountId = AccountId;
                // Only null is rejected. An empty AccountId escapes to an empty segment, and the
                // formatted path then contains "account//channel".
                if (accountId == null)
                {
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", nameof(accountId));
                }
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/facebook/account/{1}/channel", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(accountId));
                // This operation defines no query parameters, so the query string handed to
                // CreateUri is always empty.
                var queryString = this.GetQueryString();
                return webServiceUtility.CreateUri(path, queryString);
            }
            
            /// <summary>
            /// Returns an empty string whatever the property values are. Nothing on this class
            /// contributes to the query.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// Collects the optional headers from session state. Each header is added only when its
            /// session value is a non-null string. A session holding neither value yields an empty
            /// dictionary rather than an exception, so unlike GetUri this method never throws for
            /// missing data. A new dictionary is built on every call.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                // The CSRF token is sent under the same name it is stored under in the session.
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }
                
                // The stored cookie string is forwarded unchanged as the Cookie header.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Result holder for the create call. The call sets StatusCode, at most one ResponseNNN
        /// property, and for 401 also WWW_Authenticate. More than one Perform method can fire for
        /// the same response: a 201 triggers both PerformIfResponseIs201 and
        /// PerformOnSuccessResponse.
        /// </summary>
        public class CreateFacebookChannelResponses
        {
            /// <summary>
            /// Filled only when the status is 401, from the WWW-Authenticate response header. It
            /// stays null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// The parsed channel returned with a 201. It is null when the status differs or when
            /// the 201 reply had no body.
            /// </summary>
            internal FacebookChannelResponseDataContract Response201 { get; set; }

            /// <summary>
            /// Runs the handler only for 201 Created; a null handler or any other status does
            /// nothing. The handler receives null if the 201 carried no body, because the property
            /// is then never assigned.
            /// </summary>
            public void PerformIfResponseIs201(Action<FacebookChannelResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Created)
                {
                    return;
                }
                
                handler(Response201);
            }

            /// <summary>
            /// Error details parsed from a 403 body. Like the other ResponseNNN properties, it is
            /// set only for its own status code.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Same gate as the 201 branch but for 403 Forbidden, and it passes the parsed
            /// ErrorDataContract.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                
                handler(Response403);
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Branch for 400 Bad Request. The handler sees the parsed error body, or null when the
            /// reply had none.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Branch for 401 Unauthorized. WWW_Authenticate is filled for this status whether or
            /// not a body arrived, so a handler can read it from this object even when its
            /// ErrorDataContract argument is null.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Branch for 410 Gone, receiving the parsed error body.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Branch for 500 Internal Server Error, receiving the parsed error body.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(Response500);
            }
            
            /// <summary>
            /// Treats the whole 2xx range as success, not just the 201 this operation parses.
            /// Casting the enum to int lets codes without a named HttpStatusCode member still
            /// compare: (HttpStatusCode)299 counts as success, while 300 and 199 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code <= 299;
            }
            
            /// <summary>
            /// Runs the handler with the status for any 2xx code. That includes 201 and also an
            /// unparsed 200 or 204.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Complement of the success branch: the handler runs for every code outside 200–299.
            /// This includes 0, the enum default, if StatusCode was never assigned on a hand-built
            /// instance.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!this.IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Catch-all for codes that have no typed branch in this class. The six listed codes
            /// return early. A 409 or a 200 reaches the handler, while a 201 or a 403 does not.
            /// When a PerformIfResponseIsNNN branch is added, its code has to join this list, or
            /// both branches fire for it.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode == HttpStatusCode.Created ||
                   this.StatusCode == HttpStatusCode.Forbidden ||
                   this.StatusCode == HttpStatusCode.BadRequest ||
                   this.StatusCode == HttpStatusCode.Unauthorized ||
                   this.StatusCode == HttpStatusCode.Gone ||
                   this.StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Has a public setter, so it can be assigned outside the call. The call sets it from
            /// the HTTP reply before reading any body.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Parameters for reading one channel. Both ids become path segments, and the GET sends no
        /// body.
        /// </summary>
        public class GetFacebookChannelRequestParameters
        {
            public string AccountId { get; set; }
            
            public string ChannelId { get; set; }
            
            /// <summary>
            /// Checks sessionId, then AccountId, then ChannelId, and throws an ArgumentException
            /// for the first null one. Each value is escaped before formatting. With AccountId "12"
            /// and ChannelId "7", the path ends in "/account/12/channel/7".
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", nameof(sessionId));
                }
                var accountId = AccountId;
                if (accountId == null)
                {
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", nameof(accountId));
                }
                // A null ChannelId is reported only after the session id and AccountId have
                // passed, so one exception never names more than one missing value.
                var channelId = ChannelId;
                if (channelId == null)
                {
                    throw new ArgumentException("Value for required parameter 'channelId' was missing or of the wrong type.", nameof(channelId));
                }
                // The three escaped values fill the placeholders in order: session, account,
                // channel. Swapping the arguments would silently address a different resource
                // rather than fail.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/facebook/account/{1}/channel/{2}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(accountId), Uri.EscapeDataString(channelId));
                var queryString = this.GetQueryString();
                return webServiceUtility.CreateUri(path, queryString);
            }
            
            /// <summary>
            /// Always empty, so the read request never carries a query.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// The same session-driven header set as the create request: the CSRF token and the
            /// cookie, each only when present as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Results of the read call. Unlike the create results, it adds a 404 branch, and its
        /// success branch is 200 rather than 201.
        /// </summary>
        public class GetFacebookChannelResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// The channel parsed from a 200 body. It is null for other codes or for an empty 200
            /// reply.
            /// </summary>
            internal FacebookChannelResponseDataContract Response200 { get; set; }

            /// <summary>
            /// Runs only for 200 OK; any other 2xx code reaches PerformOnSuccessResponse and
            /// PerformDefault instead.
            /// </summary>
            public void PerformIfResponseIs200(Action<FacebookChannelResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                handler(Response200);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                
                handler(Response403);
            }

            /// <summary>
            /// Set only for 404, a status the read call parses and the create call does not.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Branch for 404 Not Found, receiving the parsed error body.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                
                handler(Response404);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Pairs with WWW_Authenticate, which the read call fills from the reply header for
            /// this status.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(Response500);
            }
            
            /// <summary>
            /// The same 2xx test as in the create results. Each results class has its own copy, so
            /// changing the range in one leaves the others unchanged.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code <= 299;
            }
            
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!this.IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Excludes seven codes, one more than the create results because of 404. A 201
            /// arriving for a GET therefore goes to this handler and to PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode == HttpStatusCode.OK ||
                   this.StatusCode == HttpStatusCode.Forbidden ||
                   this.StatusCode == HttpStatusCode.NotFound ||
                   this.StatusCode == HttpStatusCode.BadRequest ||
                   this.StatusCode == HttpStatusCode.Unauthorized ||
                   this.StatusCode == HttpStatusCode.Gone ||
                   this.StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Assigned by the call before any body is parsed, so it is valid even when no
            /// ResponseNNN property is set.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Parameters for replacing a channel with PUT. The path is identical to the read request;
        /// the new channel data travels separately as the request body.
        /// </summary>
        public class UpdateFacebookChannelRequestParameters
        {
            public string AccountId { get; set; }
            
            public string ChannelId { get; set; }
            
            /// <summary>
            /// Uses the same three null checks and the same escaping as the read request. Only the
            /// HTTP method chosen by the caller separates an update from a read.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", nameof(sessionId));
                }
                var accountId = AccountId;
                if (accountId == null)
                {
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", nameof(accountId));
                }
                // A null ChannelId throws here. An empty one passes and yields a path that ends in
                // "/channel/".
                var channelId = ChannelId;
                if (channelId == null)
                {
                    throw new ArgumentException("Value for required parameter 'channelId' was missing or of the wrong type.", nameof(channelId));
                }
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/facebook/account/{1}/channel/{2}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(accountId), Uri.EscapeDataString(channelId));
                var queryString = this.GetQueryString();
                return webServiceUtility.CreateUri(path, queryString);
            }
            
            /// <summary>
            /// Empty for every input; the update carries all its data in the path and the body.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// Headers are gathered the same way for every operation in this class. The CSRF token
            /// goes with the PUT only when the session holds one as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Results of the update call, with the same status set as the read call. A 200 carries the
        /// updated channel, and the other parsed codes carry an error body.
        /// </summary>
        public class UpdateFacebookChannelResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// The channel returned with the 200 reply to the PUT.
            /// </summary>
            internal FacebookChannelResponseDataContract Response200 { get; set; }

            /// <summary>
            /// Runs only for 200 OK. A 204 from the update would not trigger it; it would go to
            /// PerformDefault and PerformOnSuccessResponse instead.
            /// </summary>
            public void PerformIfResponseIs200(Action<FacebookChannelResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                handler(Response200);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                
                handler(Response403);
            }

            /// <summary>
            /// Holds the error body of a 404, for example when the addressed channel id is not
            /// known to the service.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                
                handler(Response404);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// As in the other results classes, WWW_Authenticate is the companion value for this
            /// status.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(Response500);
            }
            
            /// <summary>
            /// Range test used by the success and failure branches: for example 200 is success, and
            /// 404 or 500 is failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code <= 299;
            }
            
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!this.IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Excludes the same seven codes as the read results, since the update call parses the
            /// same statuses.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode == HttpStatusCode.OK ||
                   this.StatusCode == HttpStatusCode.Forbidden ||
                   this.StatusCode == HttpStatusCode.NotFound ||
                   this.StatusCode == HttpStatusCode.BadRequest ||
                   this.StatusCode == HttpStatusCode.Unauthorized ||
                   this.StatusCode == HttpStatusCode.Gone ||
                   this.StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }

            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Parameters for removing a channel. The path is the same as for read and update, and it
        /// is sent with DELETE and no body.
        /// </summary>
        public class DeleteFacebookChannelRequestParameters
        {
            public string AccountId { get; set; }
            
            public string ChannelId { get; set; }
            
            /// <summary>
            /// Same validation order and escaping as the other channel-specific requests, so a
            /// missing session id is reported before any missing id.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", nameof(sessionId));
                }
                var accountId = AccountId;
                if (accountId == null)
                {
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", nameof(accountId));
                }
                // The final required check; once it passes, all three segments are non-null and
                // can be escaped.
                var channelId = ChannelId;
                if (channelId == null)
                {
                    throw new ArgumentException("Value for required parameter 'channelId' was missing or of the wrong type.", nameof(channelId));
                }
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/facebook/account/{1}/channel/{2}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(accountId), Uri.EscapeDataString(channelId));
                var queryString = this.GetQueryString();
                return webServiceUtility.CreateUri(path, queryString);
            }
            
            /// <summary>
            /// Empty for every input; the delete sends neither query nor body.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Results of the delete call. Success is 204 No Content, so there is no success body
        /// property, and the 204 handler takes no argument.
        /// </summary>
        public class DeleteFacebookChannelResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Runs the parameterless handler only for 204. Nothing is parsed for that status, so
            /// the handler has nothing to receive.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
                
                handler();
            }

            /// <summary>
            /// Error body for 403, set only for that code.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                
                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                
                handler(Response404);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Branch for 401 Unauthorized. WWW_Authenticate on this object carries the challenge
            /// header from the reply.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(Response500);
            }
            
            /// <summary>
            /// A 204 falls inside 200–299, so a successful delete triggers PerformOnSuccessResponse
            /// as well as PerformIfResponseIs204.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code <= 299;
            }
            
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!this.IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The excluded codes include 204, so a successful delete never reaches this handler; a
            /// 200 would.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode == HttpStatusCode.NoContent ||
                   this.StatusCode == HttpStatusCode.Forbidden ||
                   this.StatusCode == HttpStatusCode.NotFound ||
                   this.StatusCode == HttpStatusCode.BadRequest ||
                   this.StatusCode == HttpStatusCode.Unauthorized ||
                   this.StatusCode == HttpStatusCode.Gone ||
                   this.StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Set by the call before the switch runs.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Validates both arguments, builds the URI and headers synchronously, starts the POST with
        /// the JSON-serialized body, and returns a continuation that turns the reply into a
        /// CreateFacebookChannelResponses. Argument errors and ArgumentExceptions from GetUri throw
        /// straight out of this method, not through the returned task, because they happen before
        /// the continuation exists. HTTP error statuses do not throw. They come back as a completed
        /// task whose result holds the status and the parsed error body.
        /// </summary>
        public Task<CreateFacebookChannelResponses> CreateFacebookChannel(CreateFacebookChannelRequestParameters requestParameters, FacebookChannelRequestDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException(nameof(requestParameters));
            }
            
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            
            // Declared outside the try and captured by the continuation, which overwrites it with
            // the numeric status before the switch.
            var statusCode = -1;
            try
            {
                // Created before the request is sent. The continuation fills this same instance
                // and returns it.
                var responses = new CreateFacebookChannelResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is serialized before the call starts, so a serialization failure also
                // throws synchronously from this method.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
                
                // With CancellationToken.None and no OnlyOn options, the continuation runs
                // whatever the outcome of the call task. ExecuteSynchronously lets it run on the
                // thread that completes the call task where possible, and TaskScheduler.Default
                // keeps it off any ambient scheduler of the caller.
                return task.ContinueWith(t =>
                {
                    // A faulted call task is rethrown as its AggregateException. The returned task
                    // therefore faults with that exception nested inside its own
                    // AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    // If the call task was canceled rather than faulted, reading Result throws
                    // here, and the returned task faults with that exception.
                    var response = t.Result;
                    // The reply is disposed when this block ends. Everything needed later has to
                    // be copied out inside it: the status, the 401 header and the parsed body.
                    using(response)
                    {
                        // Stored before any body is read, so a status with no matching case, or a
                        // case whose body is null, still reports its code.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Switches on the int value. Each case reads the body as a string and
                        // parses it into its typed property. When the body is null, the case
                        // breaks and the shared return below hands back the object with only
                        // StatusCode set. Statuses without a case, such as 200 or 404 here, also
                        // skip parsing.
                        switch (statusCode)
                        {
                            case 201:
                            {
                                // The body is read only for the statuses this operation parses; a
                                // body sent with any other status is left unread.
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    // Parsing runs inside the continuation, so an exception from
                                    // CreateFromJson faults the returned task instead of reaching
                                    // the caller directly.
                                    var dataItem = FacebookChannelResponseDataContract.CreateFromJson(result);
                                    responses.Response201 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 403:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response403 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response400 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // The header is read before the body, so it is kept even when the
                                // 401 body is null. With a header and no body, WWW_Authenticate is
                                // set and Response401 stays null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response401 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response410 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response500 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Reached for statuses without a case and for cases whose body was null.
                        // StatusCode is already set at this point.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                
                // A bare throw keeps the original stack trace, so exceptions from the synchronous
                // setup reach the caller as they were raised.
                throw;
            }
            
        }

        /// <summary>
        /// Same flow as the create call, but with GET and no body, so only requestParameters is
        /// validated. A 200 is parsed into the channel contract, and 404 joins the parsed error
        /// statuses.
        /// </summary>
        public Task<GetFacebookChannelResponses> GetFacebookChannel(GetFacebookChannelRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException(nameof(requestParameters));
            }
            
            var statusCode = -1;
            try
            {
                var responses = new GetFacebookChannelResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // null is passed as the body because the GET sends none.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrown the same way as in the create call, so network failures appear
                        // as a faulted task, not as a status code.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    var response = t.Result;
                    using(response)
                    {
                        // Recorded first, so PerformDefault and the success and failure branches
                        // work even when no body was parsed.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            // A read succeeds with 200. A 201 or 204 here has no case and returns
                            // without a parsed channel.
                            case 200:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = FacebookChannelResponseDataContract.CreateFromJson(result);
                                    responses.Response200 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 403:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response403 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            // 404 is parsed into its own property; the create call has no such
                            // case.
                            case 404:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response404 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response400 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // As in the create call, the challenge header is captured before
                                // the body is read.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response401 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response410 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response500 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Shared exit for statuses without a case and for empty bodies.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                
                throw;
            }
            
        }

        /// <summary>
        /// Validates both arguments and sends the serialized request with PUT to the
        /// channel-specific URI. Response handling matches the read call: a 200 yields the updated
        /// channel, and 400, 401, 403, 404, 410 and 500 yield ErrorDataContract values.
        /// </summary>
        public Task<UpdateFacebookChannelResponses> UpdateFacebookChannel(UpdateFacebookChannelRequestParameters requestParameters, FacebookChannelRequestDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException(nameof(requestParameters));
            }
            
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            
            var statusCode = -1;
            try
            {
                var responses = new UpdateFacebookChannelResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request is serialized before the call starts, so a failure there throws from
                // this method rather than through the task.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    var response = t.Result;
                    // Disposal at the end of this block means the returned responses object never
                    // holds the reply itself, only values copied out of it.
                    using(response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            // A 200 body is parsed with the same contract type the read call uses.
                            case 200:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = FacebookChannelResponseDataContract.CreateFromJson(result);
                                    responses.Response200 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 403:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response403 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            // A 404 on update is parsed into Response404 and surfaces through
                            // PerformIfResponseIs404.
                            case 404:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response404 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response400 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // The challenge header is kept for 401 even if the body turns out
                                // to be null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response401 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response410 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response500 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // An update answered with 204, or with any other status that has no case,
                        // leaves here with only StatusCode set.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                
                throw;
            }
            
        }

        /// <summary>
        /// Sends DELETE with no body. There is no case for 204, so a successful delete leaves every
        /// ResponseNNN property null and is reported only through StatusCode and
        /// PerformIfResponseIs204.
        /// </summary>
        public Task<DeleteFacebookChannelResponses> DeleteFacebookChannel(DeleteFacebookChannelRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException(nameof(requestParameters));
            }
            
            var statusCode = -1;
            try
            {
                var responses = new DeleteFacebookChannelResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The DELETE carries no body, so no serialization step precedes the call.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Transport failures fault the returned task just as for the other three
                        // operations.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    var response = t.Result;
                    using(response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Only error statuses have cases here. A 204, and any other status without
                        // a case, goes straight to the final return without its body being read.
                        switch (statusCode)
                        {
                            case 403:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response403 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 404:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response404 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response400 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // The challenge header is copied before the reply is disposed, as
                                // in the other operations.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response401 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response410 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var result = response.ReadResponseAsString();
                                if (result != null)
                                {
                                    var dataItem = ErrorDataContract.CreateFromJson(result);
                                    responses.Response500 = dataItem;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // A 204 reply leaves here with only StatusCode set, which is all that
                        // PerformIfResponseIs204 checks.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                
                // Rethrows setup exceptions, such as a missing session id from GetUri, unchanged
                // to the caller.
                throw;
            }
            
        }
    }
}
