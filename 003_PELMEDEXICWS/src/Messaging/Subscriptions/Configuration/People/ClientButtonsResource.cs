/*
 * Sends PUT and DELETE requests for one client-buttons configuration subscription and wraps each
 * reply in an object whose methods dispatch on the HTTP status. Each operation builds its URI from
 * the session's "sessionId" parameter and the caller's SubscriptionId. It copies the CSRF token
 * and cookie from session parameters into headers and issues the call through the shared
 * IWebServiceUtility. A continuation records the status code, parses an ErrorDataContract from the
 * body for 400, 401, 404, 410 and 500, keeps the WWW-Authenticate header on 401, and disposes the
 * response. Callers then invoke the Perform methods on the returned object, and each one runs its
 * handler only when the stored status matches.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using System.Globalization;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    /// <summary>
    /// Provides ICWS resource methods by way of deferred execution
    /// </summary>
    public class ClientButtonsResource : IResource
    {
        /// <summary>
        /// Shared by both operations: it supplies session parameters, builds absolute URIs from a
        /// resource path and query, and performs the HTTP call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientButtonsResource" /> class from the specified instances of the <see cref="IWebServiceUtility" /> class.
        /// </summary>
        /// <param name="webServiceUtility">An instance of the <see cref="IWebServiceUtility" /> class which is used to add supporting functionality to the <see cref="ClientButtonsResource" /> class in order to perform specific operations such as make web service calls.</param>
        public ClientButtonsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }


        /// <summary>
        /// Enables clients to register to receive notifications about changes to client button configurations.
        /// </summary>
        /// <param name="requestParameters">Request parameters.</param>
        /// <param name="request"></param>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
        {
            // These checks run before any task is created, so a null argument throws from this
            // call itself rather than through the returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            if (request == null) throw new ArgumentNullException("request");

            int statusCode = -1;
            try
            {
                var responses = new CreateSubscriptionResponses();

                // GetUri throws ArgumentException synchronously, before any network call, if the
                // session has no string "sessionId" or SubscriptionId is null.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                // Headers are read from session parameters at call time, so a token or cookie
                // stored later is picked up on the next request.
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body is the subscription contract serialized to JSON, sent with PUT to the
                // subscription's own URI.
                var task = _WebServiceUtility.CallAsync(uri, 
                    "PUT", 
                    request.SerializeToJson(), 
                    headers);

                // ExecuteSynchronously lets the mapping run on the thread that completed the call,
                // and CancellationToken.None means it cannot be cancelled. The task returned to
                // the caller completes only after the responses object is filled.
                return task.ContinueWith(t => 
                {
                    // Rethrowing faults the returned task as well, with the call's
                    // AggregateException nested inside the continuation's own AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The using block disposes the response on every exit, including the early
                    // returns inside the switch, so each body must be read before leaving this
                    // block.
                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        // The integer form drives the switch below, while the enum form is what
                        // callers compare against in the Perform methods.
                        statusCode = (int)response.StatusCode;

                        // For each listed error code, a non-null body is parsed into the matching
                        // ResponseNNN property. A null body falls through with only StatusCode
                        // set, so that handler later receives null. Other codes, including 200,
                        // read no body at all.
                        switch (statusCode)
                        {
                            case 404:

                                var responseBody404 = response.ReadResponseAsString();
                                if (responseBody404 != null)
                                {
                                    var response404 = ErrorDataContract.CreateFromJson(responseBody404);
                                    responses.Response404 = response404;
                                    return responses;
                                }

                                break;
                            case 500:

                                var responseBody500 = response.ReadResponseAsString();
                                if (responseBody500 != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(responseBody500);
                                    responses.Response500 = response500;
                                    return responses;
                                }

                                break;
                            case 400:

                                var responseBody400 = response.ReadResponseAsString();
                                if (responseBody400 != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(responseBody400);
                                    responses.Response400 = response400;
                                    return responses;
                                }

                                break;
                            case 401:

                                // The header is taken before the body is read, so it is kept even
                                // when the 401 body is null.
                                responses.WWW_Authenticate =  response.GetHeader("WWW-Authenticate");

                                var responseBody401 = response.ReadResponseAsString();
                                if (responseBody401 != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(responseBody401);
                                    responses.Response401 = response401;
                                    return responses;
                                }

                                break;

                            case 410:

                                var responseBody410 = response.ReadResponseAsString();
                                if (responseBody410 != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(responseBody410);
                                    responses.Response410 = response410;
                                    return responses;
                                }

                                break;
                        }

                        // Reached for unlisted codes and for listed codes whose body was null;
                        // StatusCode is always set by this point.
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
        /// Request parameters for CreateSubscription
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            /// <summary>
            /// Required. The client-provided identifier for this subscription.
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Builds the resource path and asks the utility to combine it with the query. For
            /// example, sessionId "a b" and SubscriptionId "x/y" give
            /// /icws/a%20b/messaging/subscriptions/configuration/client-buttons/x%2Fy.
            /// EscapeDataString encodes the slash, so each value stays in its own path segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast means a session value of any other type is treated the same
                // as a missing one.
                var requiredSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (requiredSessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var requiredSubscriptionId = this.SubscriptionId;
                // Only null is rejected; an empty SubscriptionId passes and produces a path ending
                // in "client-buttons/".
                if (requiredSubscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                // InvariantCulture keeps the formatting independent of the thread's culture
                // settings.
                var resource = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/client-buttons/{1}", Uri.EscapeDataString(requiredSessionId), Uri.EscapeDataString(requiredSubscriptionId));
                return webServiceUtility.CreateUri(resource, GetQueryString());
            }

            /// <summary>
            /// This operation defines no query parameters, so the utility receives an empty query.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Each header is optional and is added only when the session holds a string value for
            /// it. A missing CSRF token or cookie just omits that header; no exception is raised.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var webServicesCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (webServicesCookie != null)
                {
                    headers["Cookie"] = webServicesCookie;
                }

                return headers;
            }
        }

        /// <summary>
        /// Response type for CreateSubscription
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// Gets the value returned for the 'WWW-Authenticate' response header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Perform operations if the response code is 200.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				// A null handler is ignored silently here and in every other Perform method, so
				// callers can pass only the handlers they need.
				if (handler == null)
				{
					return;
				}

				// Only an exact 200 matches; another 2xx code such as 201 is skipped here but
				// still reaches PerformOnSuccessResponse and PerformDefault.
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				handler();
			}

            /// <summary>
            /// Set by the continuation only for a 404 whose body was non-null; it stays null in
            /// every other case.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Performs operations if the response code is 404.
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

				// The handler gets null if the 404 reply carried no body.
				handler(Response404);
			}

            /// <summary>
            /// Filled only when a 500 reply had a non-null body.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Performs operations if the response code is 500.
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

				// The argument may be null when the server sent no body with the 500.
				handler(Response500);
			}

            /// <summary>
            /// Filled only when a 400 reply had a non-null body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Performs operations if the response code is 400.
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

            /// <summary>
            /// Filled only when a 401 reply had a non-null body; WWW_Authenticate is captured
            /// independently of it.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Performs operations if the response code is 401.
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

				// The challenge header is available through WWW_Authenticate even when this
				// argument is null.
				handler(Response401);
			}

            /// <summary>
            /// Filled only when a 410 reply had a non-null body.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Performs operations if the response code is 410.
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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
				// The range is half-open: 200 and 299 count as success, while 300 does not.
				var statusCodeValue = (int) statusCode;
				return statusCodeValue >= 200 && statusCodeValue < 300;
			}


			/// <summary>
			/// Performs the operation provided via the parameter when the response code is in the 200-299 range.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Success is judged by range, so unlike PerformIfResponseIs200 this also fires for
				// codes such as 201 or 202.
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Performs the operation provided via the parameter when the response code is outside the 200-299 range.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Any code outside 200–299, including 1xx and 3xx codes, is treated as a failure
				// here.
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Executes the provided handler if none of the response codes specified in the Swagger were received.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Every code that has its own PerformIfResponseIs method is skipped. For example,
				// 403 or 201 reach the handler, while 200 or 410 do not.
				if (StatusCode == HttpStatusCode.OK) { return; }

                if (StatusCode == HttpStatusCode.NotFound) { return; }

                if (StatusCode == HttpStatusCode.InternalServerError) { return; }

                if (StatusCode == HttpStatusCode.BadRequest) { return; }

                if (StatusCode == HttpStatusCode.Unauthorized) { return; }

                if (StatusCode == HttpStatusCode.Gone) { return; }

				handler(StatusCode);
			}

            /// <summary>
            /// Gets or sets the status code of the web service response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Disables access to subscriptions created with this subscription ID.
        /// </summary>
        /// <param name="requestParameters">Request parameters.</param>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            // As with creation, a null argument throws immediately instead of faulting the
            // returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            int statusCode = -1;
            try
            {
                var responses = new DeleteSubscriptionResponses();

                // This is the same path as creation, so a PUT and a DELETE with equal
                // SubscriptionId and session address the same subscription.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE sends no body; the null string is passed explicitly with the method name.
                var task = _WebServiceUtility.CallAsync(uri, 
                    "DELETE", 
                    (string)null,
                    headers);

                // This continuation matches the one in CreateSubscription: faults are rethrown,
                // the status is recorded, and error bodies are parsed for the same five codes.
                return task.ContinueWith(t => 
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // Bodies are read only for 400, 401, 404, 410 and 500; a successful 204
                        // sets nothing but StatusCode.
                        switch (statusCode)
                        {
                            case 404:

                                var responseBody404 = response.ReadResponseAsString();
                                if (responseBody404 != null)
                                {
                                    var response404 = ErrorDataContract.CreateFromJson(responseBody404);
                                    responses.Response404 = response404;
                                    return responses;
                                }

                                break;
                            case 500:

                                var responseBody500 = response.ReadResponseAsString();
                                if (responseBody500 != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(responseBody500);
                                    responses.Response500 = response500;
                                    return responses;
                                }

                                break;
                            case 400:

                                var responseBody400 = response.ReadResponseAsString();
                                if (responseBody400 != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(responseBody400);
                                    responses.Response400 = response400;
                                    return responses;
                                }

                                break;
                            case 401:

                                // The challenge header is stored before the body check, so it
                                // survives a 401 reply with an empty body.
                                responses.WWW_Authenticate =  response.GetHeader("WWW-Authenticate");

                                var responseBody401 = response.ReadResponseAsString();
                                if (responseBody401 != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(responseBody401);
                                    responses.Response401 = response401;
                                    return responses;
                                }

                                break;

                            case 410:

                                var responseBody410 = response.ReadResponseAsString();
                                if (responseBody410 != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(responseBody410);
                                    responses.Response410 = response410;
                                    return responses;
                                }

                                break;
                        }

                        // Reached for unlisted codes and for listed codes whose body was null.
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
        /// Request parameters for DeleteSubscription
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            /// <summary>
            /// Required. The client-provided identifier for this subscription.
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Uses the same validation and path as the create parameters. A missing "sessionId" or
            /// null SubscriptionId throws ArgumentException before any request is sent.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var requiredSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (requiredSessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var requiredSubscriptionId = this.SubscriptionId;
                if (requiredSubscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                // Both values are escaped, so characters such as '/' or '?' in the identifier
                // cannot change the path's structure.
                var resource = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/client-buttons/{1}", Uri.EscapeDataString(requiredSessionId), Uri.EscapeDataString(requiredSubscriptionId));
                return webServiceUtility.CreateUri(resource, GetQueryString());
            }

            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Adds the CSRF token and cookie only when the session holds them as strings, giving
            /// an empty dictionary if neither is present.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var webServicesCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (webServicesCookie != null)
                {
                    headers["Cookie"] = webServicesCookie;
                }

                return headers;
            }
        }

        /// <summary>
        /// Response type for DeleteSubscription
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            /// <summary>
            /// Gets the value returned for the 'WWW-Authenticate' response header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Perform operations if the response code is 204.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				// Deletion signals success with 204 NoContent. A 200 reply would not trigger this
				// handler but would reach PerformOnSuccessResponse and PerformDefault.
				if (StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}

				handler();
			}

            internal ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Performs operations if the response code is 404.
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

				// The argument is null if the 404 reply carried no body.
				handler(Response404);
			}

            internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Performs operations if the response code is 500.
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

            internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Performs operations if the response code is 400.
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
			/// Performs operations if the response code is 401.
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

				// The argument may be null; WWW_Authenticate is set whenever the status was 401.
				handler(Response401);
			}

            internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Performs operations if the response code is 410.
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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
				var statusCodeValue = (int) statusCode;
				// For example, 204 gives true and 404 gives false.
				return statusCodeValue >= 200 && statusCodeValue < 300;
			}


			/// <summary>
			/// Performs the operation provided via the parameter when the response code is in the 200-299 range.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
			/// Performs the operation provided via the parameter when the response code is outside the 200-299 range.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Codes such as 404 or 500 reach this handler, and so do their specific
				// PerformIfResponseIs methods; callers using both will see two calls.
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Executes the provided handler if none of the response codes specified in the Swagger were received.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Here the skipped success code is 204 rather than 200. So a 200 reply to a delete
				// reaches the default handler, while 204 and the five error codes do not.
				if (StatusCode == HttpStatusCode.NoContent) { return; }

                if (StatusCode == HttpStatusCode.NotFound) { return; }

                if (StatusCode == HttpStatusCode.InternalServerError) { return; }

                if (StatusCode == HttpStatusCode.BadRequest) { return; }

                if (StatusCode == HttpStatusCode.Unauthorized) { return; }

                if (StatusCode == HttpStatusCode.Gone) { return; }

				handler(StatusCode);
			}

            /// <summary>
            /// Gets or sets the status code of the web service response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
