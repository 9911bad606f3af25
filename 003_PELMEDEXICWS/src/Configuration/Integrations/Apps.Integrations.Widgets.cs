/*
 * Wraps the widget configuration endpoints of a session-scoped web service as five asynchronous
 * calls that list, create, read, delete and replace widgets. Each call asks its nested parameters
 * object for a URI and a header dictionary, and both are built from session values held by the
 * injected IWebServiceUtility. The call then hands the verb, URI, optional JSON body and headers
 * to CallAsync. A continuation copies the reply's status code, a few headers and the deserialized
 * body into a fresh per-call responses object, and then disposes the reply. Callers read the
 * outcome by passing handlers to that object's Perform methods, because the typed payloads are
 * internal. The session value named sessionId must be set before any call, or building the URI
 * throws.
 */
namespace PELMEDEX.ICWS.Configuration.Integrations
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Globalization;
	using global::System.Linq;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	using PELMEDEX.ICWS.Common;
	using PELMEDEX.WebServices.Core;
	using global::System.Net;
	
	/// <summary>
	/// widgets.
	/// </summary>
	public class WidgetsResource : IResource
	{
		/// <summary>
		/// Every operation uses this one instance and passes it into its parameters object, so
		/// session lookups, URI building and the HTTP transport all go through it.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;
		
		/// <summary>
		/// Stores the utility exactly as given, and every operation later dereferences it. It has
		/// to be non-null before the first call.
		/// </summary>
		public WidgetsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		/// <summary>
		/// Get Widgets.
		/// </summary>
		public Task<GetWidgetsResponses> GetWidgets(GetWidgetsRequestParameters requestParameters)
		{
			// Checked before any work starts, so a missing parameters object fails synchronously
			// with ArgumentNullException instead of faulting the returned task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			int statusCode = -1;
			try
			{
				// Created before the request and captured by the continuation, so each invocation
				// fills its own instance and concurrent calls never write to the same object.
				var responses = new GetWidgetsResponses();
				// GetUri runs before the task exists. When sessionId is missing it throws
				// ArgumentException straight to the caller, and the rethrowing catch below passes
				// that through unchanged. Only failures after CallAsync starts arrive through the
				// returned task.
				var getUri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				// GET carries no body, hence the null content argument.
				var getResponse = _WebServiceUtility.CallAsync(getUri, "GET", null, headerParameters);
				// ExecuteSynchronously with the default scheduler lets the status mapping run on
				// whichever thread completes the request. CancellationToken.None means the
				// continuation itself is never skipped.
				return getResponse.ContinueWith(t =>
				{
					// A faulted request is rethrown inside the continuation, so the returned task
					// faults with an AggregateException that wraps the original
					// AggregateException. A cancelled request is not faulted and falls through to
					// t.Result. That read throws, which also faults the returned task.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					var webserviceResponse = t.Result;
					// The reply is disposed once its status, headers and body have been read. The
					// returned responses object keeps only copied strings and parsed contracts,
					// never the reply itself.
					using (webserviceResponse)
					{
						// StatusCode is stored before the switch. A status with no case, or a case
						// whose body is null, still yields an object whose Perform methods can
						// dispatch on it.
						responses.StatusCode = webserviceResponse.StatusCode;
						statusCode = (int)webserviceResponse.StatusCode;
						switch (statusCode)
						{
							case 200:
								// Only the 200 branch copies Content-Range, so for every other
								// status that property stays null.
								responses.Content_Range = webserviceResponse.GetHeader("Content-Range");
								var response200 = webserviceResponse.ReadResponseAsString();
								// A null body leaves the if, and the break lands on the final
								// return. The caller then gets StatusCode 200 with Response200
								// null, and a 200 handler is invoked with null.
								if (response200 != null)
								{
									var responseAsObject200 = WidgetsDataContract.CreateFromJson(response200);
									responses.Response200 = responseAsObject200;
									return responses;
								}
								break;
							case 400:
								var response400 = webserviceResponse.ReadResponseAsString();
								if (response400 != null)
								{
									// Each error status parses its body into the same
									// ErrorDataContract type; the cases differ only in which
									// property receives it.
									var responseAsObject400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
									responses.Response400 = responseAsObject400;
									return responses;
								}
								break;
							case 401:
								// WWW-Authenticate is copied only for 401, so it is null after any
								// other outcome.
								responses.WWW_Authenticate = webserviceResponse.GetHeader("WWW-Authenticate");
								var response401 = webserviceResponse.ReadResponseAsString();
								if (response401 != null)
								{
									var responseAsObject401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
									responses.Response401 = responseAsObject401;
									return responses;
								}
								break;
							case 500:
								var response500 = webserviceResponse.ReadResponseAsString();
								if (response500 != null)
								{
									var responseAsObject500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
									responses.Response500 = responseAsObject500;
									return responses;
								}
								break;
							case 410:
								var response410 = webserviceResponse.ReadResponseAsString();
								if (response410 != null)
								{
									var responseAsObject410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
									responses.Response410 = responseAsObject410;
									return responses;
								}
								break;
						}
						// Reached for statuses with no case, such as 403 or 404 for this listing
						// call, and for null bodies. The caller tells these apart through
						// StatusCode and PerformDefault.
						return responses;
					}
				}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Create a new widget in the system. The response either contains the newly created widget or contains an error object.
		/// </summary>
		public Task<CreateWidgetResponses> CreateWidget(CreateWidgetRequestParameters requestParameters, WidgetDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			// The widget body is checked up front as well, because it is serialized before the
			// request is sent.
			if ((request == null)) 
			{
				throw new ArgumentNullException("request");
			}
			int statusCode = -1;
			try
			{
				var responses = new CreateWidgetResponses();
				var postUri = requestParameters.GetUri(_WebServiceUtility);
				// Headers are read only after GetUri succeeds, so a missing sessionId throws
				// before any session header is consulted.
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				// SerializeToJson runs synchronously here, outside the continuation, so a
				// serialization failure is thrown straight from CreateWidget rather than through
				// the task.
				var postResponse = _WebServiceUtility.CallAsync(postUri, "POST", request.SerializeToJson(), headerParameters);
				return postResponse.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					var webserviceResponse = t.Result;
					using (webserviceResponse)
					{
						responses.StatusCode = webserviceResponse.StatusCode;
						statusCode = (int)webserviceResponse.StatusCode;
						switch (statusCode)
						{
							// Creation succeeds with 201, not 200. A 200 reply has no case here,
							// so it comes back with only StatusCode set and is reported by
							// PerformDefault.
							case 201:
								var response201 = webserviceResponse.ReadResponseAsString();
								if (response201 != null)
								{
									// The created result is parsed as
									// UpdateOperationResultDataContract, the same type
									// UpdateWidget uses for its 200 reply, and not as a
									// WidgetDataContract.
									var responseAsObject201 = UpdateOperationResultDataContract.CreateFromJson(response201);
									responses.Response201 = responseAsObject201;
									return responses;
								}
								break;
							case 400:
								var response400 = webserviceResponse.ReadResponseAsString();
								if (response400 != null)
								{
									var responseAsObject400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
									responses.Response400 = responseAsObject400;
									return responses;
								}
								break;
							// Unlike the listing call, this operation maps 403 to a typed error.
							case 403:
								var response403 = webserviceResponse.ReadResponseAsString();
								if (response403 != null)
								{
									var responseAsObject403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
									responses.Response403 = responseAsObject403;
									return responses;
								}
								break;
							case 500:
								var response500 = webserviceResponse.ReadResponseAsString();
								if (response500 != null)
								{
									var responseAsObject500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
									responses.Response500 = responseAsObject500;
									return responses;
								}
								break;
							case 401:
								// As in every operation, the challenge header is captured before
								// the body, and only on 401.
								responses.WWW_Authenticate = webserviceResponse.GetHeader("WWW-Authenticate");
								var response401 = webserviceResponse.ReadResponseAsString();
								if (response401 != null)
								{
									var responseAsObject401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
									responses.Response401 = responseAsObject401;
									return responses;
								}
								break;
							case 410:
								var response410 = webserviceResponse.ReadResponseAsString();
								if (response410 != null)
								{
									var responseAsObject410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
									responses.Response410 = responseAsObject410;
									return responses;
								}
								break;
						}
						// Any status outside the six cases, such as 404 or 409, returns here
						// carrying just its StatusCode.
						return responses;
					}
				}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Retrieve the data for this widget.
		/// </summary>
		public Task<GetWidgetResponses> GetWidget(GetWidgetRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			int statusCode = -1;
			try
			{
				var responses = new GetWidgetResponses();
				// GetUri throws ArgumentException when either sessionId or Id is missing, before
				// any request is issued.
				var getUri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				// No body is sent; the widget is chosen only by the id in the path.
				var getResponse = _WebServiceUtility.CallAsync(getUri, "GET", null, headerParameters);
				return getResponse.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					var webserviceResponse = t.Result;
					using (webserviceResponse)
					{
						responses.StatusCode = webserviceResponse.StatusCode;
						statusCode = (int)webserviceResponse.StatusCode;
						switch (statusCode)
						{
							case 200:
								var response200 = webserviceResponse.ReadResponseAsString();
								if (response200 != null)
								{
									// A single widget parses as WidgetDataContract, whereas the
									// listing call parses WidgetsDataContract.
									var responseAsObject200 = WidgetDataContract.CreateFromJson(response200);
									responses.Response200 = responseAsObject200;
									return responses;
								}
								break;
							case 400:
								var response400 = webserviceResponse.ReadResponseAsString();
								if (response400 != null)
								{
									var responseAsObject400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
									responses.Response400 = responseAsObject400;
									return responses;
								}
								break;
							case 403:
								var response403 = webserviceResponse.ReadResponseAsString();
								if (response403 != null)
								{
									var responseAsObject403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
									responses.Response403 = responseAsObject403;
									return responses;
								}
								break;
							// 404 has a typed case here and in delete and update, but not in the
							// listing or create calls.
							case 404:
								var response404 = webserviceResponse.ReadResponseAsString();
								if (response404 != null)
								{
									var responseAsObject404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
									responses.Response404 = responseAsObject404;
									return responses;
								}
								break;
							case 500:
								var response500 = webserviceResponse.ReadResponseAsString();
								if (response500 != null)
								{
									var responseAsObject500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
									responses.Response500 = responseAsObject500;
									return responses;
								}
								break;
							case 401:
								responses.WWW_Authenticate = webserviceResponse.GetHeader("WWW-Authenticate");
								var response401 = webserviceResponse.ReadResponseAsString();
								if (response401 != null)
								{
									var responseAsObject401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
									responses.Response401 = responseAsObject401;
									return responses;
								}
								break;
							case 410:
								var response410 = webserviceResponse.ReadResponseAsString();
								if (response410 != null)
								{
									var responseAsObject410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
									responses.Response410 = responseAsObject410;
									return responses;
								}
								break;
						}
						// Statuses without a case, such as 409, return with only StatusCode set.
						return responses;
					}
				}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Delete this widget.
		/// </summary>
		public Task<DeleteWidgetResponses> DeleteWidget(DeleteWidgetRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			int statusCode = -1;
			try
			{
				var responses = new DeleteWidgetResponses();
				var deleteUri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				// DELETE sends no body; the target comes only from the id in the path.
				var deleteResponse = _WebServiceUtility.CallAsync(deleteUri, "DELETE", null, headerParameters);
				return deleteResponse.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					var webserviceResponse = t.Result;
					using (webserviceResponse)
					{
						responses.StatusCode = webserviceResponse.StatusCode;
						statusCode = (int)webserviceResponse.StatusCode;
						// There is no case for 204. A successful delete falls through with only
						// StatusCode set, and that is all PerformIfResponseIs204 checks.
						switch (statusCode)
						{
							case 403:
								var response403 = webserviceResponse.ReadResponseAsString();
								if (response403 != null)
								{
									var responseAsObject403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
									responses.Response403 = responseAsObject403;
									return responses;
								}
								break;
							case 404:
								var response404 = webserviceResponse.ReadResponseAsString();
								if (response404 != null)
								{
									var responseAsObject404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
									responses.Response404 = responseAsObject404;
									return responses;
								}
								break;
							case 500:
								var response500 = webserviceResponse.ReadResponseAsString();
								if (response500 != null)
								{
									var responseAsObject500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
									responses.Response500 = responseAsObject500;
									return responses;
								}
								break;
							case 400:
								var response400 = webserviceResponse.ReadResponseAsString();
								if (response400 != null)
								{
									var responseAsObject400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
									responses.Response400 = responseAsObject400;
									return responses;
								}
								break;
							case 401:
								responses.WWW_Authenticate = webserviceResponse.GetHeader("WWW-Authenticate");
								var response401 = webserviceResponse.ReadResponseAsString();
								if (response401 != null)
								{
									var responseAsObject401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
									responses.Response401 = responseAsObject401;
									return responses;
								}
								break;
							case 410:
								var response410 = webserviceResponse.ReadResponseAsString();
								if (response410 != null)
								{
									var responseAsObject410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
									responses.Response410 = responseAsObject410;
									return responses;
								}
								break;
						}
						// Also reached on 204, which is the expected success path for this
						// operation.
						return responses;
					}
				}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Update Widget.
		/// </summary>
		public Task<UpdateWidgetResponses> UpdateWidget(UpdateWidgetRequestParameters requestParameters, WidgetDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			// The replacement widget is required because it becomes the PUT body.
			if ((request == null)) 
			{
				throw new ArgumentNullException("request");
			}
			int statusCode = -1;
			try
			{
				var responses = new UpdateWidgetResponses();
				var putUri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				// PUT sends the serialized widget as the body. Serialization happens
				// synchronously, before the request starts.
				var putResponse = _WebServiceUtility.CallAsync(putUri, "PUT", request.SerializeToJson(), headerParameters);
				return putResponse.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					var webserviceResponse = t.Result;
					using (webserviceResponse)
					{
						responses.StatusCode = webserviceResponse.StatusCode;
						statusCode = (int)webserviceResponse.StatusCode;
						switch (statusCode)
						{
							// Update succeeds with 200 and an UpdateOperationResultDataContract,
							// while create succeeds with 201.
							case 200:
								var response200 = webserviceResponse.ReadResponseAsString();
								if (response200 != null)
								{
									var responseAsObject200 = UpdateOperationResultDataContract.CreateFromJson(response200);
									responses.Response200 = responseAsObject200;
									return responses;
								}
								break;
							case 400:
								var response400 = webserviceResponse.ReadResponseAsString();
								if (response400 != null)
								{
									var responseAsObject400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
									responses.Response400 = responseAsObject400;
									return responses;
								}
								break;
							case 403:
								var response403 = webserviceResponse.ReadResponseAsString();
								if (response403 != null)
								{
									var responseAsObject403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
									responses.Response403 = responseAsObject403;
									return responses;
								}
								break;
							case 404:
								var response404 = webserviceResponse.ReadResponseAsString();
								if (response404 != null)
								{
									var responseAsObject404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
									responses.Response404 = responseAsObject404;
									return responses;
								}
								break;
							case 500:
								var response500 = webserviceResponse.ReadResponseAsString();
								if (response500 != null)
								{
									var responseAsObject500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
									responses.Response500 = responseAsObject500;
									return responses;
								}
								break;
							case 401:
								responses.WWW_Authenticate = webserviceResponse.GetHeader("WWW-Authenticate");
								var response401 = webserviceResponse.ReadResponseAsString();
								if (response401 != null)
								{
									var responseAsObject401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
									responses.Response401 = responseAsObject401;
									return responses;
								}
								break;
							case 410:
								var response410 = webserviceResponse.ReadResponseAsString();
								if (response410 != null)
								{
									var responseAsObject410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
									responses.Response410 = responseAsObject410;
									return responses;
								}
								break;
						}
						// Statuses without a case, such as 201 or 409, return with only StatusCode
						// set.
						return responses;
					}
				}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parameters for invocation of GetWidgets.
		/// </summary>
		public class GetWidgetsRequestParameters
		{
			/// <summary>
			/// Range never appears in the URI. When set, the object itself goes into the header
			/// dictionary under Range for CallAsync to send.
			/// </summary>
			public RangeParameter Range
			{
				get;
				set;
			}
			
			/// <summary>
			/// Select, Where, OrderBy and RightsFilter each become a query parameter only when
			/// non-null. An empty string still produces the parameter with an empty value, for
			/// example select=.
			/// </summary>
			public string Select
			{
				get;
				set;
			}
			
			public string Where
			{
				get;
				set;
			}
			
			public string OrderBy
			{
				get;
				set;
			}
			
			public string RightsFilter
			{
				get;
				set;
			}
			
			/// <summary>
			/// The session id comes from the utility's session values, not from this object, so the
			/// object carries no session state. A missing or non-string value throws
			/// ArgumentException.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// The id is escaped as one path segment. A session id of ab/c becomes ab%2Fc,
				// giving /icws/ab%2Fc/configuration/widgets.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/widgets", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			/// <summary>
			/// Each present value is appended with a leading ampersand in a fixed order: select,
			/// where, orderBy, rightsFilter. With Select set to a b and OrderBy set to name, the
			/// builder holds &amp;select=a%20b&amp;orderBy=name.
			/// </summary>
			private string GetQueryString()
			{
				var builder = new global::System.Text.StringBuilder();
				var select = this.Select;
				if (select != null)
				{
					builder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
				}
				var where = this.Where;
				if (where != null)
				{
					builder.AppendFormat("&where={0}", Uri.EscapeDataString(where));
				}
				var orderBy = this.OrderBy;
				if (orderBy != null)
				{
					builder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
				}
				var rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
				{
					builder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
				}
				// Dropping the first character removes the leading ampersand, so the example
				// returns select=a%20b&orderBy=name. An empty builder returns string.Empty
				// instead, because ToString(1, Length - 1) needs at least one character.
				return builder.Length > 0 ? builder.ToString(1, builder.Length - 1) : string.Empty;
			}
			
			/// <summary>
			/// Builds a new dictionary on every call. The CSRF token and Cookie are added only when
			/// the session stores them as strings, and Range only when it is set.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				// Session headers are read per request, so a token or cookie stored in the session
				// later is picked up by the next call without rebuilding this object.
				var iCWSCSRFTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iCWSCSRFTokenValue != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = iCWSCSRFTokenValue;
				}
				var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieValue != null)
				{
					headers["Cookie"] = cookieValue;
				}
				var rangeValue = this.Range;
				if ((rangeValue != null))
				{
					headers["Range"] = rangeValue;
				}
				return headers;
			}
		}
		
		/// <summary>
		/// Responses from invocation of GetWidgets.
		/// </summary>
		public class GetWidgetsResponses
		{
			/// <summary>
			/// Set only from a 200 reply; otherwise it stays null.
			/// </summary>
			public string Content_Range
			{
				get;
				internal set;
			}
			
			public string WWW_Authenticate
			{
				get;
				internal set;
			}
			
			/// <summary>
			/// The payload properties are internal, so outside code reaches them only through the
			/// matching PerformIfResponseIs method.
			/// </summary>
			internal WidgetsDataContract Response200
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 200. (OK)
			/// </summary>
			public void PerformIfResponseIs200(Action<WidgetsDataContract> handler)
			{
				// A null handler is ignored. The handler runs only when StatusCode is 200 and
				// receives Response200, which is null if the reply had no body.
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 400. (Bad Request)
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Dispatch depends on StatusCode alone, never on whether Response400 was filled.
				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 500. (Internal Server Error)
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 401. (Unauthorized)
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 410. (Gone)
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}
			
			/// <summary>
			/// Treats 200 through 299 inclusive as success: 204 counts, while 199 and 300 do not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var numericStatusCode = (int)statusCode;
				return numericStatusCode >= 200 && numericStatusCode < 300;
			}
			
			/// <summary>
			/// Performs logic if response status code indicates a success response.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				// For a success status, the handler receives the status code and no payload.
				if (handler == null)
				{
					return;
				}
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>
			/// Performs logic if response status code indicates a failure response.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Fires for every status outside 200 through 299. That includes redirects such as
				// 304, and StatusCode 0 on an object that GetWidgets never filled.
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>
			/// Performs logic if the status code was not expected by the code generator.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// The handler is suppressed for the five statuses GetWidgets maps; any other
				// status, for example 403, reaches it. A 403 therefore triggers both this handler
				// and PerformOnFailureResponse.
				if ((this.StatusCode == HttpStatusCode.OK || (this.StatusCode == HttpStatusCode.BadRequest || (this.StatusCode == HttpStatusCode.InternalServerError || (this.StatusCode == HttpStatusCode.Unauthorized || this.StatusCode == HttpStatusCode.Gone)))))
				{
					return;
				}
				handler(this.StatusCode);
			}
			
			/// <summary>
			/// Assigned from the reply inside GetWidgets. The setter is public, so the Perform
			/// methods dispatch on whatever value was assigned last.
			/// </summary>
			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
		}
		
		/// <summary>
		/// Parameters for invocation of CreateWidget.
		/// </summary>
		public class CreateWidgetRequestParameters
		{
			/// <summary>
			/// Create has no id segment; it posts to the same collection path that the listing call
			/// reads.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/widgets", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			/// <summary>
			/// This operation has no query parameters, so the builder stays empty and the method
			/// always returns string.Empty.
			/// </summary>
			private string GetQueryString()
			{
				var builder = new global::System.Text.StringBuilder();
				return builder.Length > 0 ? builder.ToString(1, builder.Length - 1) : string.Empty;
			}
			
			/// <summary>
			/// Only the session CSRF token and Cookie are sent. There is no Range header for
			/// create.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				var iCWSCSRFTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iCWSCSRFTokenValue != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = iCWSCSRFTokenValue;
				}
				var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieValue != null)
				{
					headers["Cookie"] = cookieValue;
				}
				return headers;
			}
		}
		
		/// <summary>
		/// Responses from invocation of CreateWidget.
		/// </summary>
		public class CreateWidgetResponses
		{
			public string WWW_Authenticate
			{
				get;
				internal set;
			}
			
			/// <summary>
			/// Holds the parsed 201 body; it is null for every other status or when the body was
			/// null.
			/// </summary>
			internal UpdateOperationResultDataContract Response201
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 201. (Created)
			/// </summary>
			public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
			{
				// Fires only on 201, so a 200 reply to a create never reaches this handler.
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Created)
				{
					return;
				}
				handler(Response201);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 400. (Bad Request)
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 403. (Forbidden)
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(Response403);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 500. (Internal Server Error)
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 401. (Unauthorized)
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 410. (Gone)
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}
			
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var numericStatusCode = (int)statusCode;
				return numericStatusCode >= 200 && numericStatusCode < 300;
			}
			
			/// <summary>
			/// Performs logic if response status code indicates a success response.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// A 201 satisfies both this check and PerformIfResponseIs201.
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>
			/// Performs logic if response status code indicates a failure response.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>
			/// Performs logic if the status code was not expected by the code generator.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Six statuses count as expected here. 404, which create has no case for, goes to
				// the default handler.
				if ((this.StatusCode == HttpStatusCode.Created || (this.StatusCode == HttpStatusCode.BadRequest || (this.StatusCode == HttpStatusCode.Forbidden || (this.StatusCode == HttpStatusCode.InternalServerError || (this.StatusCode == HttpStatusCode.Unauthorized || this.StatusCode == HttpStatusCode.Gone))))))
				{
					return;
				}
				handler(this.StatusCode);
			}
			
			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
		}
		
		/// <summary>
		/// Parameters for invocation of GetWidget.
		/// </summary>
		public class GetWidgetRequestParameters
		{
			/// <summary>
			/// Required: GetUri throws ArgumentException when it is null. It is escaped into the
			/// path, so an id of a b is sent as a%20b.
			/// </summary>
			public string Id
			{
				get;
				set;
			}
			
			public string Select
			{
				get;
				set;
			}
			
			public string RightsFilter
			{
				get;
				set;
			}
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var id = this.Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// For example, sessionId s1 and Id w 1 yield /icws/s1/configuration/widgets/w%201.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/widgets/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			/// <summary>
			/// Only select and rightsFilter exist here, in that order. Setting RightsFilter alone
			/// to x returns rightsFilter=x once the leading ampersand is dropped.
			/// </summary>
			private string GetQueryString()
			{
				var builder = new global::System.Text.StringBuilder();
				var select = this.Select;
				if (select != null)
				{
					builder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
				}
				var rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
				{
					builder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
				}
				return builder.Length > 0 ? builder.ToString(1, builder.Length - 1) : string.Empty;
			}
			
			/// <summary>
			/// Read operations still forward the CSRF token and Cookie whenever the session holds
			/// them.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				var iCWSCSRFTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iCWSCSRFTokenValue != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = iCWSCSRFTokenValue;
				}
				var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieValue != null)
				{
					headers["Cookie"] = cookieValue;
				}
				return headers;
			}
		}
		
		/// <summary>
		/// Responses from invocation of GetWidget.
		/// </summary>
		public class GetWidgetResponses
		{
			public string WWW_Authenticate
			{
				get;
				internal set;
			}
			
			/// <summary>
			/// Holds a single WidgetDataContract from a 200 reply, or null.
			/// </summary>
			internal WidgetDataContract Response200
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 200. (OK)
			/// </summary>
			public void PerformIfResponseIs200(Action<WidgetDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 400. (Bad Request)
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 403. (Forbidden)
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(Response403);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 404. (Not Found)
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Fires on 404, which GetWidget maps but the listing call does not.
				if (this.StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}
				handler(Response404);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 500. (Internal Server Error)
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 401. (Unauthorized)
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 410. (Gone)
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}
			
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var numericStatusCode = (int)statusCode;
				return numericStatusCode >= 200 && numericStatusCode < 300;
			}
			
			/// <summary>
			/// Performs logic if response status code indicates a success response.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>
			/// Performs logic if response status code indicates a failure response.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>
			/// Performs logic if the status code was not expected by the code generator.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Seven statuses are expected here; any other, such as 409, goes to the handler.
				if ((this.StatusCode == HttpStatusCode.OK || (this.StatusCode == HttpStatusCode.BadRequest || (this.StatusCode == HttpStatusCode.Forbidden || (this.StatusCode == HttpStatusCode.NotFound || (this.StatusCode == HttpStatusCode.InternalServerError || (this.StatusCode == HttpStatusCode.Unauthorized || this.StatusCode == HttpStatusCode.Gone)))))))
				{
					return;
				}
				handler(this.StatusCode);
			}
			
			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
		}
		
		/// <summary>
		/// Parameters for invocation of DeleteWidget.
		/// </summary>
		public class DeleteWidgetRequestParameters
		{
			/// <summary>
			/// Required: GetUri throws ArgumentException when it is null.
			/// </summary>
			public string Id
			{
				get;
				set;
			}
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var id = this.Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// Builds the same item path as GetWidget, so the same session id and Id address
				// the same resource for both verbs.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/widgets/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			/// <summary>
			/// No query parameters exist for delete, so the builder stays empty and the method
			/// always returns string.Empty.
			/// </summary>
			private string GetQueryString()
			{
				var builder = new global::System.Text.StringBuilder();
				return builder.Length > 0 ? builder.ToString(1, builder.Length - 1) : string.Empty;
			}
			
			/// <summary>
			/// The delete request carries only the session CSRF token and Cookie.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				var iCWSCSRFTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iCWSCSRFTokenValue != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = iCWSCSRFTokenValue;
				}
				var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieValue != null)
				{
					headers["Cookie"] = cookieValue;
				}
				return headers;
			}
		}
		
		/// <summary>
		/// Responses from invocation of DeleteWidget.
		/// </summary>
		public class DeleteWidgetResponses
		{
			public string WWW_Authenticate
			{
				get;
				internal set;
			}
			
			/// <summary>
			/// Performs logic if response is 204. (No Content)
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				// Takes no argument because DeleteWidget stores no payload for 204. The handler
				// runs only when StatusCode is 204.
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}
				handler();
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 403. (Forbidden)
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(Response403);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 404. (Not Found)
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}
				// Receives the parsed error from a 404 reply, or null if that reply had no body.
				handler(Response404);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 500. (Internal Server Error)
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 400. (Bad Request)
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 401. (Unauthorized)
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 410. (Gone)
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}
			
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var numericStatusCode = (int)statusCode;
				return numericStatusCode >= 200 && numericStatusCode < 300;
			}
			
			/// <summary>
			/// Performs logic if response status code indicates a success response.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// A 204 satisfies both this check and PerformIfResponseIs204.
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>
			/// Performs logic if response status code indicates a failure response.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>
			/// Performs logic if the status code was not expected by the code generator.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// 204 is treated as expected even though DeleteWidget has no switch case for it,
				// so a successful delete never reaches the default handler.
				if ((this.StatusCode == HttpStatusCode.NoContent || (this.StatusCode == HttpStatusCode.Forbidden || (this.StatusCode == HttpStatusCode.NotFound || (this.StatusCode == HttpStatusCode.InternalServerError || (this.StatusCode == HttpStatusCode.BadRequest || (this.StatusCode == HttpStatusCode.Unauthorized || this.StatusCode == HttpStatusCode.Gone)))))))
				{
					return;
				}
				handler(this.StatusCode);
			}
			
			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
		}
		
		/// <summary>
		/// Parameters for invocation of UpdateWidget.
		/// </summary>
		public class UpdateWidgetRequestParameters
		{
			/// <summary>
			/// Required: GetUri throws ArgumentException when it is null. It selects the widget
			/// whose data the PUT body replaces.
			/// </summary>
			public string Id
			{
				get;
				set;
			}
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var id = this.Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// Same item path as GetWidget and DeleteWidget: escaped session id, then escaped
				// widget id.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/widgets/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			/// <summary>
			/// Update takes no query parameters, so the method always returns string.Empty.
			/// </summary>
			private string GetQueryString()
			{
				var builder = new global::System.Text.StringBuilder();
				return builder.Length > 0 ? builder.ToString(1, builder.Length - 1) : string.Empty;
			}
			
			/// <summary>
			/// As with create, only the session CSRF token and Cookie are sent alongside the body.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				var iCWSCSRFTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iCWSCSRFTokenValue != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = iCWSCSRFTokenValue;
				}
				var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieValue != null)
				{
					headers["Cookie"] = cookieValue;
				}
				return headers;
			}
		}
		
		/// <summary>
		/// Responses from invocation of UpdateWidget.
		/// </summary>
		public class UpdateWidgetResponses
		{
			public string WWW_Authenticate
			{
				get;
				internal set;
			}
			
			/// <summary>
			/// Holds the parsed 200 body from an update, the same contract type that create returns
			/// on 201.
			/// </summary>
			internal UpdateOperationResultDataContract Response200
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 200. (OK)
			/// </summary>
			public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Fires only on 200, so a 201 or 204 reply to an update does not reach this
				// handler.
				if (this.StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 400. (Bad Request)
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 403. (Forbidden)
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(Response403);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 404. (Not Found)
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}
				handler(Response404);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 500. (Internal Server Error)
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 401. (Unauthorized)
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
			{
				get;
				set;
			}
			
			/// <summary>
			/// Performs logic if response is 410. (Gone)
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}
			
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var numericStatusCode = (int)statusCode;
				return numericStatusCode >= 200 && numericStatusCode < 300;
			}
			
			/// <summary>
			/// Performs logic if response status code indicates a success response.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>
			/// Performs logic if response status code indicates a failure response.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Any non-2xx status, including those with typed handlers such as 404, also
				// reaches this handler.
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>
			/// Performs logic if the status code was not expected by the code generator.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Seven statuses are expected. A 201 or 204 from the service is not among them and
				// goes to the default handler.
				if ((this.StatusCode == HttpStatusCode.OK || (this.StatusCode == HttpStatusCode.BadRequest || (this.StatusCode == HttpStatusCode.Forbidden || (this.StatusCode == HttpStatusCode.NotFound || (this.StatusCode == HttpStatusCode.InternalServerError || (this.StatusCode == HttpStatusCode.Unauthorized || this.StatusCode == HttpStatusCode.Gone)))))))
				{
					return;
				}
				handler(this.StatusCode);
			}
			
			/// <summary>
			/// Assigned from the reply inside UpdateWidget. It is 0 until then, which the Perform
			/// methods treat as an unexpected failure.
			/// </summary>
			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
		}
	}
}
