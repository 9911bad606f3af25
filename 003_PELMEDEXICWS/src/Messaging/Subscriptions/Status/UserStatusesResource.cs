#pragma warning disable 1591
#pragma warning disable 1587
#pragma warning disable 1570
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.ICWS.Messaging.Subscriptions;
using PELMEDEX.ICWS.Messaging.Subscriptions.Status;
using PELMEDEX.ICWS.Status;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Status
{
    /// <summary>
    /// Holds one web-service utility and exposes one task-returning method per HTTP verb on the
    /// user-statuses subscription path; the nested classes carry each verb's request building and
    /// response dispatch.
    /// </summary>
    public class UserStatusesResource
        : IResource
    {
		/// <summary>
		/// Supplies session values, URI construction and the HTTP call itself; it is passed into
		/// the request-parameter objects on each call rather than stored in them.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;



		/// <summary>
		/// The utility must be non-null: it is stored unchecked and dereferenced by every request.
		/// </summary>
		public UserStatusesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}




        /// <summary>
        /// Resolves to an UpdateUserStatusSubscriptionResponses describing the outcome. Argument
        /// checks, URI building and header lookup run before any task exists, so their exceptions
        /// are thrown from this call itself; only transport failures and response parsing errors
        /// show up as a faulted task.
        /// </summary>
        public Task<UpdateUserStatusSubscriptionResponses> UpdateUserStatusSubscription(UpdateUserStatusSubscriptionRequestParameters requestParameters, UserStatusSubscriptionDataContract request)
        {
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

            var statusCode = -1;

            try
            {
				// Created before the call and captured by the continuation, which fills it in and
				// returns it as the task's result.
				var responses = new UpdateUserStatusSubscriptionResponses();

                // Throws ArgumentException when the session holds no string sessionId, before
                // anything is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// URI, verb, JSON body and headers are all fixed before the asynchronous call
				// starts.
				var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

				// CancellationToken.None means the continuation runs whenever the call finishes;
				// ExecuteSynchronously lets it run on the completing thread, and
				// TaskScheduler.Default keeps it off the caller's scheduler.
				return task.ContinueWith(
					t =>
					{
						if (t.IsFaulted)
						{
							// Throwing the AggregateException again makes the returned task fault
							// with it nested inside another one, so awaiting callers get an
							// AggregateException whose inner exceptions are the original ones. A
							// cancelled call is not caught here; reading t.Result below throws for
							// it instead.
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}

						// The response is disposed when this block ends, so every body and header
						// read must happen inside it.
						using(var response = t.Result)
						{
							// Recorded for every response, including codes the switch does not
							// handle, because all the Perform methods branch on it.
							responses.StatusCode = response.StatusCode;

							statusCode = (int)response.StatusCode;
							// Only the listed error codes have their body read; a 200 or an
							// unlisted code such as 403 leaves every ResponseNNN property null and
							// returns with just the status.
							switch(statusCode)
							{
								case 404:
								{
                                    var bodyAsString = response.ReadResponseAsString();
									// A null body skips parsing and breaks to the final return, so
									// the caller still sees the 404 status but with a null
									// Response404.
									if (bodyAsString != null)
									{
                                        // An exception from CreateFromJson escapes the
                                        // continuation and faults the returned task instead of
                                        // yielding a partial result.
                                        var responseObject = ErrorDataContract.CreateFromJson(bodyAsString);
										responses.Response404 = responseObject;
										return responses;
									}
									break;
								}
								
								case 400:
								{
                                    var bodyAsString = response.ReadResponseAsString();
									if (bodyAsString != null)
									{
                                        var responseObject = ErrorDataContract.CreateFromJson(bodyAsString);
										responses.Response400 = responseObject;
										return responses;
									}
									break;
								}
								
								case 401:
								{
									// The challenge header is taken before the body is read and is
									// kept even when the body turns out to be null.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                    var bodyAsString = response.ReadResponseAsString();
									if (bodyAsString != null)
									{
                                        var responseObject = ErrorDataContract.CreateFromJson(bodyAsString);
										responses.Response401 = responseObject;
										return responses;
									}
									break;
								}
								
								case 410:
								{
                                    var bodyAsString = response.ReadResponseAsString();
									if (bodyAsString != null)
									{
                                        var responseObject = ErrorDataContract.CreateFromJson(bodyAsString);
										responses.Response410 = responseObject;
										return responses;
									}
									break;
								}
								
								case 500:
								{
                                    var bodyAsString = response.ReadResponseAsString();
									if (bodyAsString != null)
									{
                                        var responseObject = ErrorDataContract.CreateFromJson(bodyAsString);
										responses.Response500 = responseObject;
										return responses;
									}
									break;
								}
							}
						}

						// Reached for codes the switch does not list and for listed codes whose
						// body was null.
						return responses;
					},
					CancellationToken.None,
					TaskContinuationOptions.ExecuteSynchronously,
					TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Follows the same flow as the update but sends no body. A 404 is not among the parsed
        /// codes here, so it only sets StatusCode.
        /// </summary>
        public Task<DeleteUserStatusSubscriptionResponses> DeleteUserStatusSubscription(DeleteUserStatusSubscriptionRequestParameters requestParameters)
        {
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

            var statusCode = -1;

            try
            {
				var responses = new DeleteUserStatusSubscriptionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// Null body: the DELETE carries only the URI and headers.
				var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

				return task.ContinueWith(
					t =>
					{
						if (t.IsFaulted)
						{
							// As in the update, the returned task faults with an
							// AggregateException nesting the original one.
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}

						using(var response = t.Result)
						{
							responses.StatusCode = response.StatusCode;

							statusCode = (int)response.StatusCode;
							// Unlike the update, a 404 falls through here without its body being
							// read.
							switch(statusCode)
							{
								case 400:
								{
                                    var bodyAsString = response.ReadResponseAsString();
									if (bodyAsString != null)
									{
                                        var responseObject = ErrorDataContract.CreateFromJson(bodyAsString);
										responses.Response400 = responseObject;
										return responses;
									}
									break;
								}
								
								case 401:
								{
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                    var bodyAsString = response.ReadResponseAsString();
									if (bodyAsString != null)
									{
                                        var responseObject = ErrorDataContract.CreateFromJson(bodyAsString);
										responses.Response401 = responseObject;
										return responses;
									}
									break;
								}
								
								case 410:
								{
                                    var bodyAsString = response.ReadResponseAsString();
									if (bodyAsString != null)
									{
                                        var responseObject = ErrorDataContract.CreateFromJson(bodyAsString);
										responses.Response410 = responseObject;
										return responses;
									}
									break;
								}
								
								case 500:
								{
                                    var bodyAsString = response.ReadResponseAsString();
									if (bodyAsString != null)
									{
                                        var responseObject = ErrorDataContract.CreateFromJson(bodyAsString);
										responses.Response500 = responseObject;
										return responses;
									}
									break;
								}
							}
						}

						return responses;
					},
					CancellationToken.None,
					TaskContinuationOptions.ExecuteSynchronously,
					TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Has no fields, so the URI and headers are rebuilt from the utility's session values on
        /// every call.
        /// </summary>
        public class UpdateUserStatusSubscriptionRequestParameters
        {

            /// <summary>
            /// Example: a sessionId of "a b/c" is escaped to "a%20b%2Fc", giving the path
            /// /icws/a%20b%2Fc/messaging/subscriptions/status/user-statuses.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
				// Build the path
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                // A missing value and a non-string value both become null after the as cast and
                // are rejected the same way.
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/status/user-statuses", Uri.EscapeDataString(sessionId));

                // Set up common query string parameters
                var queryString = GetQueryString();

                // The utility decides how the relative path and the empty query string are joined
                // into the final URI.
                return webServiceUtility.CreateUri(uri, queryString);
            }

			private string GetQueryString()
			{
				return string.Empty;
			}


            
		    /// <summary>
		    /// Each header is added only when its session value is a string; a missing or
		    /// non-string value is left out without error, so the dictionary may be empty.
		    /// </summary>
		    internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
		    {
			    var headerParameters = new Dictionary<string, object>();
			    
                var tokenHeaderValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (tokenHeaderValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = tokenHeaderValue;
                }
			    
                var tokenHeaderValue1 = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (tokenHeaderValue1 != null)
                {
                    headerParameters["Cookie"] = tokenHeaderValue1;
                }
			    
                return headerParameters;
		    }
	    
        }
        
        /// <summary>
        /// Result of the update: the status plus, for 400, 401, 404, 410 and 500, the parsed error
        /// body when one was present. Each Perform method ignores a null handler and calls a
        /// matching handler once per call.
        /// </summary>
        public class UpdateUserStatusSubscriptionResponses
        {
            /// <summary>
            /// Set only for a 401 response, from its WWW-Authenticate header; null for every other
            /// status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// A 200 has no parsed body, so this handler takes no argument.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler();
            }
            
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// The handler may receive null, because a 404 whose body was null leaves Response404
            /// unset; the same holds for the other error handlers.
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
            /// Counts 200 through 299 as success, so 204 passes while 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeInt = (int)statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;
            }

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
            /// Fires for every non-2xx status, including informational and redirect codes, not only
            /// the error codes that have their own methods.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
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
            
            /// <summary>
            /// Fires only for statuses without a dedicated PerformIfResponseIs method; for example
            /// 201 or 403 reaches the handler, while 200 or 404 does not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // This list must match the PerformIfResponseIs methods above, or a status would
                // reach two handlers or none.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(StatusCode);
            }
            


            /// <summary>
            /// Unlike the error bodies, this has a public setter; the Perform methods read it on
            /// every call, so changing it changes which handlers fire.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }



        /// <summary>
        /// Produces the same URI and headers as the update parameters; only the verb sent with them
        /// differs.
        /// </summary>
        public class DeleteUserStatusSubscriptionRequestParameters
        {

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
				// Build the path
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/status/user-statuses", Uri.EscapeDataString(sessionId));

                // Set up common query string parameters
                var queryString = GetQueryString();

                return webServiceUtility.CreateUri(uri, queryString);
            }

			private string GetQueryString()
			{
				return string.Empty;
			}


            
		    internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
		    {
			    var headerParameters = new Dictionary<string, object>();
			    
                var tokenHeaderValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (tokenHeaderValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = tokenHeaderValue;
                }
			    
                var tokenHeaderValue1 = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (tokenHeaderValue1 != null)
                {
                    headerParameters["Cookie"] = tokenHeaderValue1;
                }
			    
                return headerParameters;
		    }
	    
        }
        
        /// <summary>
        /// Mirrors the update responses, except that success is checked as 204 and there is no 404
        /// body.
        /// </summary>
        public class DeleteUserStatusSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Only 204 matches; a 200 from the server skips this handler and is routed to
            /// PerformDefault instead.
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
            /// Same 200 through 299 range as the update, so both 200 and 204 count as success here.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeInt = (int)statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;
            }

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
            
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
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
            
            /// <summary>
            /// Excludes 204 and the four error codes kept here, so on delete a 200 or a 404 reaches
            /// the default handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(StatusCode);
            }
            


            /// <summary>
            /// The continuation sets this for every completed call.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
#pragma warning restore 1591
#pragma warning restore 1587
#pragma warning restore 1570
