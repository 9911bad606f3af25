/*
 * Builds the request pieces and holds the outcome for two calls on a session's user-memo alert
 * subscription. UpdateUserMemoSubscription and DeleteUserMemoSubscription, in the other part of
 * this partial class, send these as PUT and DELETE. Each request-parameters class reads the
 * session id, CSRF token and cookie from the shared IWebServiceUtility to produce a URI and a
 * header map; the session id is required and the other two are optional. Each responses class is
 * filled by that method's continuation with the status code, plus a parsed error body for 400,
 * 401, 410 and 500. Callers then use it to run handlers chosen by status.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Alerts
{
    public partial class UserMemosResource : IResource
    {
        /// <summary>
        /// Both operations pass the utility given here to GetUri and GetHeaderParameters and send
        /// through its CallAsync, so its session parameters decide which session the calls address.
        /// </summary>
        public UserMemosResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        private readonly IWebServiceUtility _WebServiceUtility;
    
        #region Update User Memo Subscription

        /// <summary>
        /// creates a user memo subscription
        /// </summary>
        public class UpdateUserMemoSubscriptionRequestParameters
        {
            /// <summary>
            /// Throws ArgumentException before any request is made when the session has no
            /// sessionId or holds a non-string under that key, since the as-cast turns either case
            /// into null. The id is percent-escaped so characters such as spaces or '/' cannot
            /// reshape the path: an id of "a b" gives
            /// /icws/a%20b/messaging/subscriptions/alerts/user-memos.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as global::System.String;
                if (_sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                
                
                var resourceUriPath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/messaging/subscriptions/alerts/user-memos", Uri.EscapeDataString(_sessionId));

                return webServiceUtility.CreateUri(resourceUriPath, GetQueryString());
            }

            /// <summary>
            /// The call takes no query parameters, so an empty string is handed to CreateUri.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Copies the CSRF token and cookie from the session into a new header map. Each is
            /// added only when the session stores it as a string, so a session holding neither
            /// yields an empty dictionary rather than an error.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();

                var _iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as global::System.String;
                if (_iNINICWSCSRFToken != null) { result[@"PELMEDEX-ICWS-CSRF-Token"] = _iNINICWSCSRFToken; }

                var _cookie = webServiceUtility.GetSessionParameter("Cookie") as global::System.String;
                if (_cookie != null) { result[@"Cookie"] = _cookie; }

                return result;
            }
        }

        /// <summary>
        /// creates a user memo subscription
        /// </summary>
        public class UpdateUserMemoSubscriptionResponses
        {
            /// <summary>
            /// Set by UpdateUserMemoSubscription from the reply's WWW-Authenticate header only when
            /// the status is 401; it stays null for every other status.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
        
            /// <summary>
            /// Each PerformIfResponseIsNNN method does nothing for a null handler or a different
            /// StatusCode. Each one checks a distinct code, so callers may invoke all of them in a
            /// row and at most one handler runs.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.OK) { return; }
                handler();
            }

            /// <summary>
            /// Parsed error body for a 400 reply. It stays null when the reply had no body, so the
            /// 400 handler can receive null.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            /// <summary>
            /// Counts 200 through 299 as success: 204 passes, 199 and 300 do not.
            /// PerformOnSuccessResponse and PerformOnFailureResponse test this in opposite ways, so
            /// for any StatusCode exactly one of them calls its non-null handler.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var number = (int)statusCode;
                return number >= 200 && number < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Fallback for statuses that have no dedicated PerformIfResponseIs method: the five
            /// listed codes return early, and any other code, such as 404, is passed to the
            /// handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
            
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {                           
                    return; 
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Defaults to 0 until assigned; UpdateUserMemoSubscription sets it from the reply
            /// before its returned task completes. With 0, only PerformOnFailureResponse and
            /// PerformDefault would call their handlers.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion Update User Memo Subscription

        #region Delete User Memo Subscription

        /// <summary>
        /// deletes the user memo subscription
        /// </summary>
        public class DeleteUserMemoSubscriptionRequestParameters
        {
            /// <summary>
            /// Builds the same path as the update request; only the HTTP method chosen by
            /// DeleteUserMemoSubscription tells the two calls apart. A missing or non-string
            /// sessionId throws ArgumentException here as well.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as global::System.String;
                if (_sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                
                
                var resourceUriPath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/messaging/subscriptions/alerts/user-memos", Uri.EscapeDataString(_sessionId));

                return webServiceUtility.CreateUri(resourceUriPath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Adds the CSRF token and cookie on the same terms as the update request: a header
            /// that is absent or not a string is left out.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();

                var _iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as global::System.String;
                if (_iNINICWSCSRFToken != null) { result[@"PELMEDEX-ICWS-CSRF-Token"] = _iNINICWSCSRFToken; }

                var _cookie = webServiceUtility.GetSessionParameter("Cookie") as global::System.String;
                if (_cookie != null) { result[@"Cookie"] = _cookie; }

                return result;
            }
        }

        /// <summary>
        /// deletes the user memo subscription
        /// </summary>
        public class DeleteUserMemoSubscriptionResponses
        {
            /// <summary>
            /// Filled only when the delete reply is 401.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
        
            /// <summary>
            /// The expected success for delete is 204 No Content rather than 200, so a 200 reply
            /// runs none of the PerformIfResponseIs methods. It reaches PerformDefault instead.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NoContent) { return; }
                handler();
            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            /// <summary>
            /// Same 200–299 range check as the update responses, so 204 counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var number = (int)statusCode;
                return number >= 200 && number < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Works like the update fallback but is keyed to 204, so here a 200 reply is handed to
            /// the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
            
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {                           
                    return; 
                }
                handler(StatusCode);
            }

            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion Delete User Memo Subscription


    }
}
