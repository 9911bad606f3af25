/*
 * Sends a GET request for the Facebook channels of a social media account and turns the reply into
 * an object keyed by HTTP status code. GetFacebookChannels asks the nested request-parameters
 * class for the URI and headers, both built from session parameters held by the web service
 * utility, and then starts the call through that utility. A continuation reads the status code,
 * parses the body of each recognized code into a data contract and stores it on a
 * GetFacebookChannelsResponses instance, which becomes the task's result. Callers then register
 * handlers on that object, and each PerformIfResponseIs handler runs only when the stored status
 * code is its own.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia.Facebook.Account
{
    /// <summary>
    /// Resource for the Facebook channels of a social media account.
    /// </summary>
    public class ChannelsResource : IResource
    {
        /// <summary>
        /// Used for reading session parameters, building the URI and making the call. The
        /// constructor does not check it, so a null utility only shows up as an exception on the
        /// first GetFacebookChannels call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Creates the resource using the given web service utility.
        /// </summary>
        public ChannelsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        #region Get{FacebookChannels}(...)

        /// <summary>
        /// Get Facebook channels from Interaction Edge.
        /// </summary>
        public Task<GetFacebookChannelsResponses> GetFacebookChannels(GetFacebookChannelsRequestParameters requestParameters)
        {
            // Thrown synchronously, before any task exists, so the caller gets it directly rather
            // than through a faulted task.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            // Starts at -1 and is only assigned inside the continuation, where it holds the
            // integer form of the status code for the switch.
            var statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns it as the task result.
                var responses = new GetFacebookChannelsResponses();

                // GetUri throws ArgumentException when the session id or AccountId is missing.
                // That happens synchronously, before any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET carries no body, hence the null content argument.
                var asyncResponse = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call where possible, and TaskScheduler.Default keeps it off any captured
                // synchronization context. An exception thrown inside it faults the returned task.
                return asyncResponse.ContinueWith(
                    t =>  {
                        if (t.IsFaulted)
                        {
                            // Rethrowing the AggregateException makes the returned task fault with
                            // an AggregateException that wraps it. A cancelled call is not handled
                            // here, but reading t.Result then throws, which also faults the
                            // returned task.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        // The response is disposed once the status, header and body have been
                        // read, so nothing stored on the result may refer back to it.
                        using (var response = t.Result)
                        {
                        // Set before the switch, so unlisted codes and empty bodies still leave a
                        // status that PerformDefault and PerformOnFailureResponse can act on.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                        case 200:
                            {
                                var responseContent = response.ReadResponseAsString();
                                // With a null body the code falls through to break and the final
                                // return, leaving Response200 null. PerformIfResponseIs200 would
                                // still call its handler, passing null.
                                if (responseContent != null)
                                {
                                    var responseObject = FacebookChannelsResponseDataContract.CreateFromJson(responseContent);
                                    responses.Response200 = responseObject;
                                    return responses;
                                }
                            }
                            break;
                        
                        // Every error code listed here parses its body into the same common
                        // ErrorDataContract. The cases differ only in which property they fill.
                        case 403:
                            {
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    responses.Response403 = responseObject;
                                    return responses;
                                }
                            }
                            break;
                        
                        case 404:
                            {
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    responses.Response404 = responseObject;
                                    return responses;
                                }
                            }
                            break;
                        
                        case 400:
                            {
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    responses.Response400 = responseObject;
                                    return responses;
                                }
                            }
                            break;
                        
                        case 401:
                            {
                                // Read before the body, so the header is recorded even when the
                                // 401 body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    responses.Response401 = responseObject;
                                    return responses;
                                }
                            }
                            break;
                        
                        case 410:
                            {
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    responses.Response410 = responseObject;
                                    return responses;
                                }
                            }
                            break;
                        
                        case 500:
                            {
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    responses.Response500 = responseObject;
                                    return responses;
                                }
                            }
                            break;
                        
                        }

                        // Reached for codes outside the switch and for listed codes with a null
                        // body. The result then carries only the status code, plus
                        // WWW_Authenticate for a 401.
                        return responses;
                        }
                    }, 
                    CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                // Rethrows with the stack trace intact. Only exceptions raised before the
                // continuation is attached land here, because failures inside the continuation go
                // into the returned task instead.
                throw;
            }
        }

        #endregion
        
        /// <summary>
        /// Parameters of a request for the Facebook channels of an account.
        /// </summary>
        public class GetFacebookChannelsRequestParameters
        {
			/// <summary>
			/// The ID of the account.
			/// </summary>
			public string AccountId { get; set; }

            /// <summary>
            /// Both ids are escaped as path segments. For example, a sessionId of "abc" and an
            /// AccountId of "a/b" give "/icws/abc/social-media/facebook/account/a%2Fb/channels".
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdTemp = webServiceUtility.GetSessionParameter("sessionId");
                var sessionId = sessionIdTemp as string;
                // Because of the "as string" cast, a session value of another type is rejected
                // just like a missing one.
                if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

                var accountId = AccountId;
                // Only null is rejected. An empty AccountId passes and yields an empty path
                // segment.
                if (accountId == null) { throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", "accountId"); }


                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/facebook/account/{1}/channels", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(accountId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// This request has no query parameters, so CreateUri receives an empty query string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// A header is added only when the matching session parameter exists as a string.
            /// Absent values are left out rather than sent empty, and each header uses the same
            /// name as its session key.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                var xinincsrftoken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (xinincsrftoken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = xinincsrftoken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }
                return headers;
            }

        }
        
		/// <summary>
		/// The responses to a request for the Facebook channels of an account.
		/// </summary>
		public class GetFacebookChannelsResponses
		{
            /// <summary>
            /// The WWW-Authenticate header of a 401 response.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Its setter is internal, so only the continuation in GetFacebookChannels fills it.
			/// The handler below reads it without checking whether it was set.
			/// </summary>
			internal FacebookChannelsResponseDataContract Response200 { get; set; }
			/// <summary>
			/// Get the Facebook channels for the specified account.
            /// <para>HTTP Response Code = 200 (OK)</para>
			/// </summary>
			public void PerformIfResponseIs200(Action<FacebookChannelsResponseDataContract> handler)
			{
				if (handler == null) return;
                // The check uses StatusCode, not whether Response200 holds a value.
                if (StatusCode != HttpStatusCode.OK) return;
				handler(Response200);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// The user is not authorized to view the specified account.
            /// <para>HTTP Response Code = 403 (Forbidden)</para>
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
				handler(Response403);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// The specified account was not found.
            /// <para>HTTP Response Code = 404 (NotFound)</para>
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
				handler(Response404);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// The specified account is not a Facebook account.
            /// <para>HTTP Response Code = 400 (BadRequest)</para>
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
				handler(Response400);
			}
			/// <summary>
			/// Only this status also records a header, exposed through WWW_Authenticate.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Authentication credentials were not provided or were invalid.
            /// <para>HTTP Response Code = 401 (Unauthorized)</para>
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// The session has ended. Send a 'POST /icws/connection/session' request to start a new session.
            /// <para>HTTP Response Code = 410 (Gone)</para>
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
				handler(Response410);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// A server error occurred.
            /// <para>HTTP Response Code = 500 (InternalServerError)</para>
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}
            
            /// <summary>
            /// Treats the whole 2xx range as success. For example, 204 gives true, while 199 and
            /// 300 give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var s = (int)statusCode;
                return s >= 200 && s < 300;
            }

			/// <summary>
			/// A success response (status code in the range of 200-299) was received. 
            /// This handler will be called for the following HTTP response codes: 200
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
                // Fires for any 2xx code, not just 200. A 201 would run this handler and
                // PerformDefault, but no PerformIfResponseIs handler.
                if (IsSuccessStatusCode(StatusCode)) handler(StatusCode);
			}

			/// <summary>
			/// A failure response (status code not in the range of 200-299) was received. 
            /// This handler will be called for the following HTTP response codes: 403, 404, 400, 401, 410, 500
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
                // Fires for every non-2xx code, including ones the switch does not parse. For a
                // 404, both this handler and PerformIfResponseIs404 run.
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
			}

			/// <summary>
			/// A response whose status code is none of 200, 403, 404, 400, 401, 410, 500 was received.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
                // Returns early for the seven parsed codes only. A 503, for example, passes this
                // check and triggers the handler, and it also triggers PerformOnFailureResponse.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError) return;
				handler(StatusCode);
			}

			/// <summary>
			/// The HTTP status code that defines this response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
    }
}
