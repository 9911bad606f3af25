/*
 * Wraps four HTTP operations on a Twitter channel under an account in the ICWS web service: create
 * by POST, read by GET, replace by PUT and remove by DELETE. Each public method takes a nested
 * parameters object, which builds the session-scoped URI and the CSRF and cookie headers from
 * session values held by the shared IWebServiceUtility. The method sends the call through that
 * utility and, in a continuation, maps the HTTP status code onto a nested responses object.
 * Callers then inspect the result through that object's PerformIfResponseIsNNN, success, failure
 * and default callbacks, because the typed bodies are internal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia.Twitter.Account
{
    /// <summary>
    /// Holds no state besides the injected utility, so the session id, CSRF token and cookie are
    /// all read from that utility at call time rather than kept on this object.
    /// </summary>
    public class ChannelResource : IResource
    {
        /// <summary>
        /// Shared by every operation: it supplies session parameters, builds the final URI and
        /// performs the HTTP call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given; a null argument is not checked here and would surface
        /// only when an operation first calls into it.
        /// </summary>
        public ChannelResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }


        /// <summary>
        /// Sends the request body as JSON by POST to the account's channel collection. The returned
        /// task's result holds the status code, plus the deserialized body for 201, 400, 401, 403,
        /// 410 and 500. Argument checks throw synchronously, before any task exists.
        /// </summary>
        public Task<CreateTwitterChannelResponses> CreateTwitterChannel(CreateTwitterChannelRequestParameters requestParameters, TwitterChannelRequestDataContract request)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            if (request == null)
                throw new ArgumentNullException("request");

            // Captured by the continuation and overwritten there with the numeric status; -1 is
            // only its value before a response arrives.
            int statusCode = -1;
            // Only exceptions raised while building the URI or headers, serializing, or starting
            // the call reach this try; failures inside the continuation are stored in the returned
            // task instead.
            try
            {
                var responses = new CreateTwitterChannelResponses();
                // Must run before the call: a missing sessionId or AccountId throws
                // ArgumentException here, so no request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Headers are read from the same session as the URI, at this point rather than
                // later.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Serialization happens on the calling thread before the call starts, so a
                // serialization failure also throws synchronously.
                var callAsyncTask = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                // ExecuteSynchronously lets the mapping run on the thread that completed the call
                // where possible. TaskScheduler.Default keeps it off any scheduler the caller has
                // captured, such as a UI context. CancellationToken.None means the mapping itself
                // cannot be cancelled.
                return callAsyncTask.ContinueWith(t =>
                {
                    // Throwing inside the continuation faults the returned task, so its exception
                    // is an AggregateException wrapping the call's own AggregateException. A
                    // cancelled call is not faulted; it throws instead when t.Result is read
                    // below.
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    // Disposes the response once mapping finishes. Every body and header is read
                    // inside this block, and the responses object keeps only deserialized objects
                    // and strings, not the response itself.
                    using (var webServiceResponse = t.Result)
                    {
                        // Set before the switch, so unlisted codes and empty bodies still leave a
                        // usable status for PerformDefault and the success and failure callbacks.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;
                        // Switching on the int lets the case labels be plain numbers; any
                        // unmatched value, including a nonstandard code, goes to the final return.
                        switch (statusCode)
                        {
							// For 201 the body is parsed as the channel contract; each other
							// listed code parses an error contract into its own property, so at
							// most one body property is filled per call.
							case 201: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							// A null body breaks out of the switch to the final return and leaves
							// Response201 null; PerformIfResponseIs201 still fires for 201 and
							// then passes null to its handler.
							if (responseBody == null)
							    break;

							var deserialized = TwitterChannelResponseDataContract.CreateFromJson(responseBody);
							responses.Response201 = deserialized;
							
							// Returns the same object as the return after the switch; returning
							// early just skips the remaining cases.
							return responses;
						}
						
							case 403: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response403 = deserialized;
							
							return responses;
						}
						
							case 400: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response400 = deserialized;
							
							return responses;
						}
						
							case 401: 
							{
							// The header is captured before the body is read, so it is kept even
							// when the 401 body is null and the switch breaks out.
							responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response401 = deserialized;
							
							return responses;
						}
						
							case 410: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response410 = deserialized;
							
							return responses;
						}
						
							case 500: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response500 = deserialized;
							
							return responses;
						}
						
                        }

                        // Reached for codes with no case (for example 404 or 409 on create) or for
                        // a null body; only StatusCode is set, plus WWW_Authenticate for a 401.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception exception)
            {
                // Rethrows with the original stack trace, so a synchronous ArgumentException or
                // serialization error reaches the caller unchanged.
                throw;
            }
        }
		/// <summary>
		/// Reads one channel by GET with no body. Unlike create it also maps 404, and success is
		/// 200 rather than 201; the null-body and unlisted-code fallbacks are the same.
		/// </summary>
		public Task<GetTwitterChannelResponses> GetTwitterChannel(GetTwitterChannelRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            int statusCode = -1;
            try
            {
                var responses = new GetTwitterChannelResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var callAsyncTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                return callAsyncTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    using (var webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
							// 200 carries the channel contract, the same type that create returns
							// for 201.
							case 200: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = TwitterChannelResponseDataContract.CreateFromJson(responseBody);
							responses.Response200 = deserialized;
							
							return responses;
						}
						
							case 403: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response403 = deserialized;
							
							return responses;
						}
						
							// 404 is mapped here but not in create, whose URI names only the
							// channel collection.
							case 404: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response404 = deserialized;
							
							return responses;
						}
						
							case 400: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response400 = deserialized;
							
							return responses;
						}
						
							case 401: 
							{
							responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response401 = deserialized;
							
							return responses;
						}
						
							case 410: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response410 = deserialized;
							
							return responses;
						}
						
							case 500: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response500 = deserialized;
							
							return responses;
						}
						
                        }

                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception exception)
            {
                throw;
            }
        }
		/// <summary>
		/// Replaces a channel by PUT with a JSON body; the status mapping is identical to
		/// GetTwitterChannel, including 404 and a 200 channel body.
		/// </summary>
		public Task<UpdateTwitterChannelResponses> UpdateTwitterChannel(UpdateTwitterChannelRequestParameters requestParameters, TwitterChannelRequestDataContract request)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            if (request == null)
                throw new ArgumentNullException("request");

            int statusCode = -1;
            try
            {
                var responses = new UpdateTwitterChannelResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Uses the same request contract type as create, but the URI from
                // UpdateTwitterChannelRequestParameters also names the channel.
                var callAsyncTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

                return callAsyncTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    using (var webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
							case 200: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = TwitterChannelResponseDataContract.CreateFromJson(responseBody);
							responses.Response200 = deserialized;
							
							return responses;
						}
						
							case 403: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response403 = deserialized;
							
							return responses;
						}
						
							case 404: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response404 = deserialized;
							
							return responses;
						}
						
							case 400: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response400 = deserialized;
							
							return responses;
						}
						
							case 401: 
							{
							responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response401 = deserialized;
							
							return responses;
						}
						
							case 410: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response410 = deserialized;
							
							return responses;
						}
						
							case 500: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response500 = deserialized;
							
							return responses;
						}
						
                        }

                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception exception)
            {
                throw;
            }
        }
		/// <summary>
		/// Removes a channel by DELETE. There is no case for 204, so a 204 always takes the return
		/// after the switch with only StatusCode set; callers detect it through
		/// PerformIfResponseIs204 or PerformOnSuccessResponse.
		/// </summary>
		public Task<DeleteTwitterChannelResponses> DeleteTwitterChannel(DeleteTwitterChannelRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            int statusCode = -1;
            try
            {
                var responses = new DeleteTwitterChannelResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var callAsyncTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                return callAsyncTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    using (var webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;
                        // Only error codes have cases here; each reads and parses an error body
                        // exactly as the other operations do.
                        switch (statusCode)
                        {
							case 403: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response403 = deserialized;
							
							return responses;
						}
						
							case 404: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response404 = deserialized;
							
							return responses;
						}
						
							case 400: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response400 = deserialized;
							
							return responses;
						}
						
							case 401: 
							{
							responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response401 = deserialized;
							
							return responses;
						}
						
							case 410: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response410 = deserialized;
							
							return responses;
						}
						
							case 500: 
							{
							var responseBody = webServiceResponse.ReadResponseAsString();
							if (responseBody == null)
							    break;

							var deserialized = ErrorDataContract.CreateFromJson(responseBody);
							responses.Response500 = deserialized;
							
							return responses;
						}
						
                        }

                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Supplies the route values for create; only AccountId comes from the caller, while the
        /// session id and headers come from the utility.
        /// </summary>
        public class CreateTwitterChannelRequestParameters
        {
            public string AccountId { get; set; }

            /// <summary>
            /// Checks sessionId first, then the account id, then formats the path, so when both
            /// values are absent the exception names sessionId.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-cast turns a missing value and a non-string value alike into null, so
                // both produce the same ArgumentException.
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // Only null is rejected; an empty string passes and yields an empty path segment,
                // as in .../account//channel.
                var accountIdValue = AccountId;
                if (accountIdValue == null)
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", "accountId");

                // Each value is escaped with Uri.EscapeDataString so it stays one path segment;
                // for example, sessionId s1 and AccountId a/b 1 give
                // /icws/s1/social-media/twitter/account/a%2Fb%201/channel. InvariantCulture keeps
                // the formatting independent of the thread culture.
                var relativePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/twitter/account/{1}/channel", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(accountIdValue));
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

            /// <summary>
            /// This route has no query parameters, so the utility always receives an empty query
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Builds a fresh dictionary on each call. Each header is added only when the session
            /// holds a string value for it, so a session without a CSRF token or cookie sends no
            /// such header rather than an empty one.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The session key and the header name are the same string, so the value is copied
                // across under that name.
                var csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;

                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                    headerParameters["Cookie"] = cookieValue;

                return headerParameters;
            }
        }

        /// <summary>
        /// Result of create: the continuation always sets StatusCode, at most one body property is
        /// filled, and callers register callbacks that run only when the status matches.
        /// </summary>
        public class CreateTwitterChannelResponses
        {
            /// <summary>
            /// Filled only for 401, from the response header; null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Internal, so callers reach the body only through PerformIfResponseIs201; null when
            /// the 201 body was null.
            /// </summary>
            internal TwitterChannelResponseDataContract Response201 { get; set; }
            /// <summary>
            /// Calls the handler synchronously, and only when the status is 201 (Created); a null
            /// handler is ignored rather than rejected.
            /// </summary>
            public void PerformIfResponseIs201(Action<TwitterChannelResponseDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Created)
                    return;

                // The argument may be null if the 201 response had no body.
                handler(Response201);
            }

            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }



            /// <summary>
            /// Treats the 2xx range as success: 201 gives true, 204 true, 301 false and 400 false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int) statusCode;
                return (statusCodeValue >= 200 && statusCodeValue < 300);
            }

            /// <summary>
            /// Can overlap with the code-specific callbacks: a 201 triggers both this and
            /// PerformIfResponseIs201 if both are registered.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Fires for every non-2xx code, listed or not, so a 404 or 500 reaches it as well as
            /// any matching PerformIfResponseIsNNN.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Catch-all for status codes that have no PerformIfResponseIsNNN method in this class.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
					                // The list mirrors this class's callback methods. 404 is
					                // absent, so a 404 from create reaches this handler, as a 409
					                // would.
					                if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                    return;

                handler(StatusCode);
            }


            /// <summary>
            /// Set from the HTTP response before any body is read, so it is valid for every
            /// completed call.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Route values for reading one channel; AccountId and ChannelId are both required.
        /// </summary>
        public class GetTwitterChannelRequestParameters
        {
            public string AccountId { get; set; }
            public string ChannelId { get; set; }

            /// <summary>
            /// Checks run in the order sessionId, accountId, channelId, and the first null found is
            /// the one reported.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                var accountIdValue = AccountId;
                if (accountIdValue == null)
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", "accountId");

                var channelIdValue = ChannelId;
                if (channelIdValue == null)
                    throw new ArgumentException("Value for required parameter 'channelId' was missing or of the wrong type.", "channelId");

                // Three escaped segments; for example, s1, a1 and c 2 give
                // /icws/s1/social-media/twitter/account/a1/channel/c%202.
                var relativePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/twitter/account/{1}/channel/{2}", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(accountIdValue), Uri.EscapeDataString(channelIdValue));
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Produces the same CSRF and cookie headers as every other operation in this class.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;

                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                    headerParameters["Cookie"] = cookieValue;

                return headerParameters;
            }
        }

        /// <summary>
        /// Same pattern as the create result, but success is 200 (OK) and a 404 body is also kept.
        /// </summary>
        public class GetTwitterChannelResponses
        {
            public string WWW_Authenticate { get; internal set; }
            internal TwitterChannelResponseDataContract Response200 { get; set; }
            /// <summary>
            /// Fires only for 200; the channel argument is null if that response had no body.
            /// </summary>
            public void PerformIfResponseIs200(Action<TwitterChannelResponseDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.OK)
                    return;

                handler(Response200);
            }

            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// 404 carries an error body, so a missing channel surfaces here rather than in
            /// PerformDefault.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }



            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int) statusCode;
                return (statusCodeValue >= 200 && statusCodeValue < 300);
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
					                // The seven listed codes match the seven case blocks of
					                // GetTwitterChannel, so only unmapped codes such as 409 reach
					                // the handler.
					                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                    return;

                handler(StatusCode);
            }


            public HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Produces the same URI and headers as the read parameters; UpdateTwitterChannel adds the
        /// PUT method and the JSON body.
        /// </summary>
        public class UpdateTwitterChannelRequestParameters
        {
            public string AccountId { get; set; }
            public string ChannelId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                var accountIdValue = AccountId;
                if (accountIdValue == null)
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", "accountId");

                var channelIdValue = ChannelId;
                if (channelIdValue == null)
                    throw new ArgumentException("Value for required parameter 'channelId' was missing or of the wrong type.", "channelId");

                // The path is identical to the GET and DELETE routes.
                var relativePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/twitter/account/{1}/channel/{2}", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(accountIdValue), Uri.EscapeDataString(channelIdValue));
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;

                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                    headerParameters["Cookie"] = cookieValue;

                return headerParameters;
            }
        }

        /// <summary>
        /// Same shape as the read result; PUT success is reported as 200 with the channel body.
        /// </summary>
        public class UpdateTwitterChannelResponses
        {
            public string WWW_Authenticate { get; internal set; }
            internal TwitterChannelResponseDataContract Response200 { get; set; }
            public void PerformIfResponseIs200(Action<TwitterChannelResponseDataContract> handler)
            {
                if (handler == null)
                    return;
                // Any other 2xx, such as 204, does not fire this callback but still fires
                // PerformOnSuccessResponse and PerformDefault.
                if (StatusCode != HttpStatusCode.OK)
                    return;

                handler(Response200);
            }

            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }



            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int) statusCode;
                return (statusCodeValue >= 200 && statusCodeValue < 300);
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
					                // Matches the switch in UpdateTwitterChannel. A code given its
					                // own case and callback there but not listed here would reach
					                // both its callback and this handler.
					                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                    return;

                handler(StatusCode);
            }


            public HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Route values for deleting one channel; the checks and URI shape are the same as for read
        /// and update.
        /// </summary>
        public class DeleteTwitterChannelRequestParameters
        {
            public string AccountId { get; set; }
            public string ChannelId { get; set; }

            /// <summary>
            /// Throws ArgumentException before any request is made when sessionId, AccountId or
            /// ChannelId is null.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                var accountIdValue = AccountId;
                if (accountIdValue == null)
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", "accountId");

                var channelIdValue = ChannelId;
                if (channelIdValue == null)
                    throw new ArgumentException("Value for required parameter 'channelId' was missing or of the wrong type.", "channelId");

                var relativePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/twitter/account/{1}/channel/{2}", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(accountIdValue), Uri.EscapeDataString(channelIdValue));
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;

                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                    headerParameters["Cookie"] = cookieValue;

                return headerParameters;
            }
        }

        /// <summary>
        /// Delete result: there is no success body property, and no body is read for 204.
        /// </summary>
        public class DeleteTwitterChannelResponses
        {
            /// <summary>
            /// On 401 this may hold the server's challenge header even when the error body was
            /// null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Takes a parameterless handler because the continuation stores nothing for 204; it
            /// fires purely on the status code.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NoContent)
                    return;

                handler();
            }

            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }



            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int) statusCode;
                return (statusCodeValue >= 200 && statusCodeValue < 300);
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
					                // NoContent is listed even though DeleteTwitterChannel has no
					                // 204 case, because PerformIfResponseIs204 already handles
					                // that code.
					                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                    return;

                handler(StatusCode);
            }


            /// <summary>
            /// The only value a 204 sets, so every delete callback depends on it.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
