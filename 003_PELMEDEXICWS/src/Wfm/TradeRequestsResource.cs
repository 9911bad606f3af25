using System;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    /// <summary>
    /// Client for the shift trade request endpoints. Every call shares one utility, which supplies
    /// the session values, the URI base and the transport.
    /// </summary>
    public class TradeRequestsResource : PELMEDEX.WebServices.Core.IResource
    {
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public TradeRequestsResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility; 
        }

        /// <summary>
		/// Creates a trade between users for a shift.
		/// </summary>
		public Task<AddShiftTradeResponses> AddShiftTrade(AddShiftTradeRequestParameters requestParameters, ShiftTradeRequestDataContract request)
        {
            // Argument checks throw synchronously, before any task exists, so callers see them at
            // the call rather than when awaiting.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
			if (request == null) throw new ArgumentNullException("request");

            int statusCode = -1;
			try
            {
                var responses = new AddShiftTradeResponses();
                
                // A missing sessionId also throws synchronously from here, before any request is
                // sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var call = _WebServiceUtility.CallAsync(
                    uri,
					"POST",
					request.SerializeToJson(),
					headers);

                // ExecuteSynchronously with the default scheduler runs the mapping on the thread
                // that completed the call, never on a captured UI context. Because the token is
                // None, the mapping always runs once the call completes.
                return call.ContinueWith(t =>
                {
					// A faulted call is rethrown inside the continuation, so the returned task
					// faults with a nested AggregateException rather than yielding a result. If
					// the call was cancelled, t.Result throws instead.
					if(t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
					var response = t.Result;
					// The response is disposed when this block exits, so every body or header read
					// must happen inside it, never in a later callback.
					using(response)
					{
                        // The status is set before any body is read, so even with a null or
                        // unparsed body the PerformIf and PerformDefault checks still see the real
                        // status.
                        responses.StatusCode = response.StatusCode;
						statusCode = (int) response.StatusCode;
						switch(statusCode)
						{
                            case 201:
                            {
                                var json = response.ReadResponseAsString();
								// A null body falls through to the return below with Response201
								// left null; PerformIfResponseIs201 then still calls its handler,
								// with null.
								if(json != null)
                                {
									var response201 = ShiftTradeRequestDataContract.CreateFromJson(json);
									responses.Response201 = response201;
									return responses;
								}
								break;
                            }
                            case 400:
                            {
                                var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response400 = response400;
									return responses;
								}
								break;
                            }
                            case 401:
                            {
								// The header is captured before the body is read, so it is kept
								// even when the 401 body is null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response401 = response401;
									return responses;
								}
								break;
                            }
                            case 403:
                            {
                                var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response403 = response403;
									return responses;
								}
								break;
                            }
                            case 409:
                            {
                                var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response409 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response409 = response409;
									return responses;
								}
								break;
                            }
                            case 410:
                            {
                                var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response410 = response410;
									return responses;
								}
								break;
                            }
                            case 500:
                            {
                                var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response500 = response500;
									return responses;
								}
								break;
                            }
						}
                        // Statuses not listed above, and listed ones without a body, end here.
                        // Only StatusCode is set, and PerformDefault or the success and failure
                        // callbacks are the way to handle them.
                        return responses;
					}
                }, 
                CancellationToken.None, 
                TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
            
        }


        public class AddShiftTradeRequestParameters
        {
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // Replace session identifier
                var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Escaping keeps the session id as one path segment. For example "a/b" becomes
                // "a%2Fb", not two segments.
                var relativePath = string.Format(
                    CultureInfo.InvariantCulture,
                    "/icws/{0}/wfm/trade-requests", 
                    Uri.EscapeDataString(_sessionId));
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

            /// <summary>
            /// No query parameters are defined for this endpoint, so an empty string is passed to
            /// CreateUri.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();
                // The "as string" cast drops a value that is missing or not a string, so the
                // header is simply left out rather than sent empty.
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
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
        /// Result of AddShiftTrade. StatusCode is always set by the mapping, but at most one
        /// ResponseNNN is filled, and it may be null if the body was absent.
        /// </summary>
        public class AddShiftTradeResponses
        {
			/// <summary>
			/// <c>WWW-Authenticate</c> response header
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Success.
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// Location: A URL path to the ShiftTradeRequest resource.
			/// </remarks>
			internal ShiftTradeRequestDataContract Response201 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 201 status code.
            /// </summary>
			/// <remarks>
			/// Success.
			/// </remarks>
            public void PerformIfResponseIs201(Action<ShiftTradeRequestDataContract> handler)
            {
                if (handler == null) return;
                // The handler runs for every 201, even when Response201 is null because the body
                // was empty.
                if (StatusCode != HttpStatusCode.Created) return;
                handler.Invoke(Response201);
            }

			/// <summary>
			/// The request is malformed.
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 400 status code.
            /// </summary>
			/// <remarks>
			/// The request is malformed.
			/// </remarks>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler.Invoke(Response400);
            }

			/// <summary>
			/// Forbidden.
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 403 status code.
            /// </summary>
			/// <remarks>
			/// Forbidden.
			/// </remarks>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler.Invoke(Response403);
            }

			/// <summary>
			/// The request could not be completed due to a conflict.
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response409 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 409 status code.
            /// </summary>
			/// <remarks>
			/// The request could not be completed due to a conflict.
			/// </remarks>
            public void PerformIfResponseIs409(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Conflict) return;
                handler.Invoke(Response409);
            }

			/// <summary>
			/// Unauthorized
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// WWW-Authenticate: Defines the <a href="https://datatracker.ietf.org/doc/html/rfc9110#section-11.6.1">authentication method</a> that should be used to gain access to a resource.
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 401 status code.
            /// </summary>
			/// <remarks>
			/// Unauthorized
			/// </remarks>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler.Invoke(Response401);
            }

			/// <summary>
			/// User cannot be contacted or is not scheduled.
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 410 status code.
            /// </summary>
			/// <remarks>
			/// User cannot be contacted or is not scheduled.
			/// </remarks>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler.Invoke(Response410);
            }

			/// <summary>
			/// Server error.
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 500 status code.
            /// </summary>
			/// <remarks>
			/// Server error.
			/// </remarks>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler.Invoke(Response500);
            }

            /// <summary>
            /// Treats the whole 2xx range as success. For example 201 and 204 give true, and 304
            /// gives false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Performs this <paramref name="handler"/> function if this is a success status code.
            /// </summary>
            /// <param name="handler">The callback invoked when the request is a success.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Performs this <paramref name="handler"/> function if this is a failure/non-success status code.
            /// </summary>
            /// <param name="handler">The callback invoked when the request is not a success.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Performs this <paramref name="handler"/> function when none of the status codes match.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // The list must match the cases handled in AddShiftTrade. A code added there must
                // also be added here, or its callback and the default would both fire.
                if (StatusCode == HttpStatusCode.Created
                    || StatusCode == HttpStatusCode.BadRequest
                    || StatusCode == HttpStatusCode.Forbidden
                    || StatusCode == HttpStatusCode.Conflict
                    || StatusCode == HttpStatusCode.Unauthorized
                    || StatusCode == HttpStatusCode.Gone
                    || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// An instance built outside the mapping keeps the default value 0, which counts as
            /// failure and falls through to PerformDefault.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }




        /// <summary>
		/// Updates a shift trade request by ID.
		/// </summary>
		public Task<UpdateShiftTradeRequestByIdResponses> UpdateShiftTradeRequestById(UpdateShiftTradeRequestByIdRequestParameters requestParameters, ShiftTradeRequestDataContract request)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
			if (request == null) throw new ArgumentNullException("request");

            int statusCode = -1;
			try
            {
                var responses = new UpdateShiftTradeRequestByIdResponses();
                
                var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var call = _WebServiceUtility.CallAsync(
                    uri,
					"PUT",
					request.SerializeToJson(),
					headers);

                return call.ContinueWith(t =>
                {
					// Rethrowing here wraps the antecedent's AggregateException inside the
					// continuation's own AggregateException, so callers must flatten twice to
					// reach the transport error. If the antecedent was cancelled, t.Result below
					// throws instead.
					if(t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
					var response = t.Result;
					using(response)
					{
                        // The status is stored before the body is read, so a body that is absent
                        // or fails to parse still leaves the status set for the PerformIf and
                        // PerformDefault checks.
                        responses.StatusCode = response.StatusCode;
						statusCode = (int) response.StatusCode;
						// A 200 reaches the final return without a body being read.
						// PerformIfResponseIs200 then runs from the status alone.
						switch(statusCode)
						{
                            case 400:
                            {
                                var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response400 = response400;
									return responses;
								}
								break;
                            }
                            case 403:
                            {
                                var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response403 = response403;
									return responses;
								}
								break;
                            }
                            case 404:
                            {
                                var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response404 = response404;
									return responses;
								}
								break;
                            }
                            case 409:
                            {
                                var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response409 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response409 = response409;
									return responses;
								}
								break;
                            }
                            case 401:
                            {
								// The header is captured before the body so it survives a null 401
								// body.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response401 = response401;
									return responses;
								}
								break;
                            }
                            case 410:
                            {
                                var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response410 = response410;
									return responses;
								}
								break;
                            }
                            case 500:
                            {
                                var json = response.ReadResponseAsString();
								if(json != null)
                                {
									var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response500 = response500;
									return responses;
								}
								break;
                            }
						}
                        // Unlisted statuses, and listed ones whose body was null, return with only
                        // StatusCode set.
                        return responses;
					}
                }, 
                CancellationToken.None, 
                TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
            
        }


        public class UpdateShiftTradeRequestByIdRequestParameters
        {
            /// <summary>
            /// Path parameter - 
            /// </summary>
			public string ShiftTradeRequestId { get; set; }


            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // Replace session identifier
                var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
				// The id is required. A null id throws synchronously here, before any request is
				// sent, but an empty id is not rejected at this point.
				var _shiftTradeRequestId = this.ShiftTradeRequestId;
                if (_shiftTradeRequestId == null)
                {
                    throw new ArgumentException("Value for required parameter 'shiftTradeRequestId' was missing or of the wrong type.", "shiftTradeRequestId");
                }
                // Both values are escaped separately, so for example an id of "x y" becomes
                // "x%20y" and stays within its own segment.
                var relativePath = string.Format(
                    CultureInfo.InvariantCulture,
                    "/icws/{0}/wfm/trade-requests/{1}", 
                    Uri.EscapeDataString(_sessionId), 
                    Uri.EscapeDataString(_shiftTradeRequestId));
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

            /// <summary>
            /// This endpoint takes no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();
                // Only string session values are copied into the headers. Anything else is
                // omitted, not converted.
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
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
        /// Result of UpdateShiftTradeRequestById. Success is a bare 200 with no payload, so its
        /// callback takes no argument.
        /// </summary>
        public class UpdateShiftTradeRequestByIdResponses
        {
			/// <summary>
			/// <c>WWW-Authenticate</c> response header
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 200 status code.
            /// </summary>
			/// <remarks>
			/// Success.
			/// </remarks>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null) return;
                // Only exactly 200 triggers this callback. Another 2xx, such as 204, reaches
                // PerformOnSuccessResponse and PerformDefault instead.
                if (StatusCode != HttpStatusCode.OK) return;
                handler.Invoke();
            }

			/// <summary>
			/// The request is malformed.
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 400 status code.
            /// </summary>
			/// <remarks>
			/// The request is malformed.
			/// </remarks>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler.Invoke(Response400);
            }

			/// <summary>
			/// Forbidden.
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 403 status code.
            /// </summary>
			/// <remarks>
			/// Forbidden.
			/// </remarks>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler.Invoke(Response403);
            }

			/// <summary>
			/// Shift trade request not found.
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 404 status code.
            /// </summary>
			/// <remarks>
			/// Shift trade request not found.
			/// </remarks>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                handler.Invoke(Response404);
            }

			/// <summary>
			/// The request could not be completed due to a conflict.
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response409 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 409 status code.
            /// </summary>
			/// <remarks>
			/// The request could not be completed due to a conflict.
			/// </remarks>
            public void PerformIfResponseIs409(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Conflict) return;
                handler.Invoke(Response409);
            }

			/// <summary>
			/// Unauthorized
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// WWW-Authenticate: Defines the <a href="https://datatracker.ietf.org/doc/html/rfc9110#section-11.6.1">authentication method</a> that should be used to gain access to a resource.
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 401 status code.
            /// </summary>
			/// <remarks>
			/// Unauthorized
			/// </remarks>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler.Invoke(Response401);
            }

			/// <summary>
			/// User cannot be contacted or is not scheduled.
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 410 status code.
            /// </summary>
			/// <remarks>
			/// User cannot be contacted or is not scheduled.
			/// </remarks>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler.Invoke(Response410);
            }

			/// <summary>
			/// Server error.
			/// </summary>
			/// <remarks>
			/// Content-Type: application/json
			/// </remarks>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified <paramref name="handler"/> if this is a response with a 500 status code.
            /// </summary>
			/// <remarks>
			/// Server error.
			/// </remarks>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler.Invoke(Response500);
            }

            /// <summary>
            /// 2xx gives true. For example 200 and 204 give true, and 404 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Performs this <paramref name="handler"/> function if this is a success status code.
            /// </summary>
            /// <param name="handler">The callback invoked when the request is a success.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Performs this <paramref name="handler"/> function if this is a failure/non-success status code.
            /// </summary>
            /// <param name="handler">The callback invoked when the request is not a success.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Performs this <paramref name="handler"/> function when none of the status codes match.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This set must stay in step with the switch and the PerformIf methods. Here it
                // includes 404 and 200, where the add result has 201.
                if (StatusCode == HttpStatusCode.OK
                    || StatusCode == HttpStatusCode.BadRequest
                    || StatusCode == HttpStatusCode.Forbidden
                    || StatusCode == HttpStatusCode.NotFound
                    || StatusCode == HttpStatusCode.Conflict
                    || StatusCode == HttpStatusCode.Unauthorized
                    || StatusCode == HttpStatusCode.Gone
                    || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// If it was never set by the mapping, this stays 0, which counts as a failure.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
