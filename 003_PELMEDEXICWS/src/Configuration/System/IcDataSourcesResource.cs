using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// Resource for `/icws/{sessionId}/configuration/ic-data-sources`.
	/// </summary>
	public class IcDataSourcesResource : global::PELMEDEX.WebServices.Core.IResource
	{
		/// <summary>
		/// Supplies both the HTTP transport and the session values (session id, CSRF token, cookie)
		/// that every request below reads at call time.
		/// </summary>
		readonly global::PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Instantiates a new IcDataSourcesResource class.
		/// </summary>
		/// <param name="webServiceUtility"></param>
		public IcDataSourcesResource(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			// Session values are looked up per request rather than copied here, so one resource
			// instance follows the current state of the utility.
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Get the IC data sources.
		/// </summary>
		/// <param name="requestParameters">Request parameters.</param>
		public Task<GetIcDataSourcesResponses> GetIcDataSources(GetIcDataSourcesRequestParameters requestParameters)
		{
			// Argument checks run before any task is created, so a null argument throws
			// synchronously to the caller instead of faulting the returned task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;

			try
			{
				var responses = new GetIcDataSourcesResponses();

				// GetUri throws ArgumentException when the session has no string "sessionId"; that
				// also happens synchronously, before any network call.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				var task = _WebServiceUtility.CallAsync(uri, "GET", null, requestHeaderParameters);
				// The continuation maps the raw response onto the typed responses object.
				// CancellationToken.None means the mapping is always scheduled once the call
				// completes. ExecuteSynchronously with TaskScheduler.Default runs it inline on the
				// completing thread, or on the thread pool, never on the caller's synchronization
				// context.
				return task.ContinueWith((t) =>
				{
					// Throw for faulted/cancelled
					if (t.IsFaulted)
					{
						// t.Exception is already an AggregateException, so the returned task
						// faults with the transport failure nested one level deeper.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					// If the call task was cancelled rather than faulted, reading Result throws
					// here, so the returned task faults instead of completing.
					var response = t.Result;
					// The response is disposed when the mapping ends, so every header and the body
					// must be read inside this block; nothing read lazily can escape.
					using (response)
					{
						// StatusCode is set before the switch so that an undocumented status, or a
						// documented one with no body, still reaches PerformDefault,
						// PerformOnSuccessResponse or PerformOnFailureResponse.
						responses.StatusCode = response.StatusCode;
						statusCode = (int) response.StatusCode;

						// Only the statuses listed here get a parsed payload. Any other status
						// returns with every ResponseXXX left null. This list must stay in step
						// with the one in PerformDefault.
						switch (statusCode)
						{
							case 200 /*200*/:
								// Content-Range is read before the body and regardless of whether
								// a body follows. It lets the caller see which slice of a ranged
								// listing came back.
								var _content_Range = response.GetHeader("Content-Range");
								responses.Content_Range = _content_Range;

								var _json_200 = response.ReadResponseAsString();
								// With a null body the case falls through to the final return, so
								// the matching PerformIfResponseIsXXX handler receives null
								// instead of a parsed contract.
								if (_json_200 != null)
								{
									var _response_200 = IcDataSourcesDataContract.CreateFromJson(_json_200);
									responses.Response200 = _response_200;

									return responses;
								}
								break;
							case 400 /*400*/:
								var _json_400 = response.ReadResponseAsString();
								if (_json_400 != null)
								{
									var _response_400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_400);
									responses.Response400 = _response_400;

									return responses;
								}
								break;
							case 500 /*500*/:
								var _json_500 = response.ReadResponseAsString();
								if (_json_500 != null)
								{
									var _response_500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_500);
									responses.Response500 = _response_500;

									return responses;
								}
								break;
							case 401 /*401*/:
								// WWW-Authenticate is captured before the body, so it is available
								// even when the 401 body is absent.
								var _www_Authenticate = response.GetHeader("WWW-Authenticate");
								responses.WWW_Authenticate = _www_Authenticate;

								var _json_401 = response.ReadResponseAsString();
								if (_json_401 != null)
								{
									var _response_401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_401);
									responses.Response401 = _response_401;

									return responses;
								}
								break;
							case 410 /*410*/:
								var _json_410 = response.ReadResponseAsString();
								if (_json_410 != null)
								{
									var _response_410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_410);
									responses.Response410 = _response_410;

									return responses;
								}
								break;
						}

						// Reached for undocumented statuses and for documented ones whose body was
						// null; the caller sees only StatusCode and any headers already captured.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Create a new IC data source.
		/// </summary>
		/// <param name="requestParameters">Request parameters.</param>
		/// <param name="request">The IC data source to create.</param>
		public Task<CreateIcDataSourceResponses> CreateIcDataSource(CreateIcDataSourceRequestParameters requestParameters, IcDataSourceDataContract request)
		{
			// Both arguments are checked before serialization, so a null request body never
			// reaches SerializeToJson.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			int statusCode = -1;

			try
			{
				var responses = new CreateIcDataSourceResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				// The request is serialized now, on the calling thread, so later changes to the
				// request object do not affect what is sent.
				var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), requestHeaderParameters);
				return task.ContinueWith((t) =>
				{
					// Throw for faulted/cancelled
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					var response = t.Result;
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int) response.StatusCode;

						switch (statusCode)
						{
							// Create reports success as 201 with an operation result rather than
							// the created data source, and a 200 is treated as undocumented.
							case 201 /*201*/:
								var _json_201 = response.ReadResponseAsString();
								if (_json_201 != null)
								{
									var _response_201 = UpdateOperationResultDataContract.CreateFromJson(_json_201);
									responses.Response201 = _response_201;

									return responses;
								}
								break;
							case 400 /*400*/:
								var _json_400 = response.ReadResponseAsString();
								if (_json_400 != null)
								{
									var _response_400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_400);
									responses.Response400 = _response_400;

									return responses;
								}
								break;
							case 403 /*403*/:
								var _json_403 = response.ReadResponseAsString();
								if (_json_403 != null)
								{
									var _response_403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_403);
									responses.Response403 = _response_403;

									return responses;
								}
								break;
							case 500 /*500*/:
								var _json_500 = response.ReadResponseAsString();
								if (_json_500 != null)
								{
									var _response_500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_500);
									responses.Response500 = _response_500;

									return responses;
								}
								break;
							case 401 /*401*/:
								var _www_Authenticate = response.GetHeader("WWW-Authenticate");
								responses.WWW_Authenticate = _www_Authenticate;

								var _json_401 = response.ReadResponseAsString();
								if (_json_401 != null)
								{
									var _response_401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_401);
									responses.Response401 = _response_401;

									return responses;
								}
								break;
							case 410 /*410*/:
								var _json_410 = response.ReadResponseAsString();
								if (_json_410 != null)
								{
									var _response_410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_410);
									responses.Response410 = _response_410;

									return responses;
								}
								break;
						}

						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Get the specified IC data source.
		/// </summary>
		/// <param name="requestParameters">Request parameters.</param>
		public Task<GetIcDataSourceResponses> GetIcDataSource(GetIcDataSourceRequestParameters requestParameters)
		{
			// Unlike the listing call, this one has a 404 case and reads no Content-Range, because
			// it addresses a single data source by Id.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;

			try
			{
				var responses = new GetIcDataSourceResponses();

				// Throws ArgumentException synchronously when either the session id or Id is
				// missing.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				var task = _WebServiceUtility.CallAsync(uri, "GET", null, requestHeaderParameters);
				return task.ContinueWith((t) =>
				{
					// Throw for faulted/cancelled
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					var response = t.Result;
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int) response.StatusCode;

						switch (statusCode)
						{
							case 200 /*200*/:
								var _json_200 = response.ReadResponseAsString();
								if (_json_200 != null)
								{
									var _response_200 = IcDataSourceDataContract.CreateFromJson(_json_200);
									responses.Response200 = _response_200;

									return responses;
								}
								break;
							case 400 /*400*/:
								var _json_400 = response.ReadResponseAsString();
								if (_json_400 != null)
								{
									var _response_400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_400);
									responses.Response400 = _response_400;

									return responses;
								}
								break;
							case 403 /*403*/:
								var _json_403 = response.ReadResponseAsString();
								if (_json_403 != null)
								{
									var _response_403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_403);
									responses.Response403 = _response_403;

									return responses;
								}
								break;
							case 404 /*404*/:
								var _json_404 = response.ReadResponseAsString();
								if (_json_404 != null)
								{
									var _response_404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_404);
									responses.Response404 = _response_404;

									return responses;
								}
								break;
							case 500 /*500*/:
								var _json_500 = response.ReadResponseAsString();
								if (_json_500 != null)
								{
									var _response_500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_500);
									responses.Response500 = _response_500;

									return responses;
								}
								break;
							case 401 /*401*/:
								var _www_Authenticate = response.GetHeader("WWW-Authenticate");
								responses.WWW_Authenticate = _www_Authenticate;

								var _json_401 = response.ReadResponseAsString();
								if (_json_401 != null)
								{
									var _response_401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_401);
									responses.Response401 = _response_401;

									return responses;
								}
								break;
							case 410 /*410*/:
								var _json_410 = response.ReadResponseAsString();
								if (_json_410 != null)
								{
									var _response_410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_410);
									responses.Response410 = _response_410;

									return responses;
								}
								break;
						}

						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Delete the identified IC data source.
		/// </summary>
		/// <param name="requestParameters">Request parameters.</param>
		public Task<DeleteIcDataSourceResponses> DeleteIcDataSource(DeleteIcDataSourceRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;

			try
			{
				var responses = new DeleteIcDataSourceResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				// DELETE sends no body. The 204 success has no switch case because it carries no
				// payload to parse; it falls through to the final return.
				var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, requestHeaderParameters);
				return task.ContinueWith((t) =>
				{
					// Throw for faulted/cancelled
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					var response = t.Result;
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int) response.StatusCode;

						switch (statusCode)
						{
							case 403 /*403*/:
								var _json_403 = response.ReadResponseAsString();
								if (_json_403 != null)
								{
									var _response_403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_403);
									responses.Response403 = _response_403;

									return responses;
								}
								break;
							case 404 /*404*/:
								var _json_404 = response.ReadResponseAsString();
								if (_json_404 != null)
								{
									var _response_404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_404);
									responses.Response404 = _response_404;

									return responses;
								}
								break;
							case 500 /*500*/:
								var _json_500 = response.ReadResponseAsString();
								if (_json_500 != null)
								{
									var _response_500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_500);
									responses.Response500 = _response_500;

									return responses;
								}
								break;
							case 400 /*400*/:
								var _json_400 = response.ReadResponseAsString();
								if (_json_400 != null)
								{
									var _response_400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_400);
									responses.Response400 = _response_400;

									return responses;
								}
								break;
							case 401 /*401*/:
								var _www_Authenticate = response.GetHeader("WWW-Authenticate");
								responses.WWW_Authenticate = _www_Authenticate;

								var _json_401 = response.ReadResponseAsString();
								if (_json_401 != null)
								{
									var _response_401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_401);
									responses.Response401 = _response_401;

									return responses;
								}
								break;
							case 410 /*410*/:
								var _json_410 = response.ReadResponseAsString();
								if (_json_410 != null)
								{
									var _response_410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_410);
									responses.Response410 = _response_410;

									return responses;
								}
								break;
						}

						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Update an existing IC data source.
		/// </summary>
		/// <param name="requestParameters">Request parameters.</param>
		/// <param name="request">The updated IC data source.</param>
		public Task<UpdateIcDataSourceResponses> UpdateIcDataSource(UpdateIcDataSourceRequestParameters requestParameters, IcDataSourceDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			int statusCode = -1;

			try
			{
				var responses = new UpdateIcDataSourceResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				// PUT replaces the data source named by the parameters' Id with the serialized
				// request. Success is 200 with an operation result.
				var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), requestHeaderParameters);
				return task.ContinueWith((t) =>
				{
					// Throw for faulted/cancelled
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					var response = t.Result;
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int) response.StatusCode;

						switch (statusCode)
						{
							case 200 /*200*/:
								var _json_200 = response.ReadResponseAsString();
								if (_json_200 != null)
								{
									var _response_200 = UpdateOperationResultDataContract.CreateFromJson(_json_200);
									responses.Response200 = _response_200;

									return responses;
								}
								break;
							case 400 /*400*/:
								var _json_400 = response.ReadResponseAsString();
								if (_json_400 != null)
								{
									var _response_400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_400);
									responses.Response400 = _response_400;

									return responses;
								}
								break;
							case 403 /*403*/:
								var _json_403 = response.ReadResponseAsString();
								if (_json_403 != null)
								{
									var _response_403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_403);
									responses.Response403 = _response_403;

									return responses;
								}
								break;
							case 404 /*404*/:
								var _json_404 = response.ReadResponseAsString();
								if (_json_404 != null)
								{
									var _response_404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_404);
									responses.Response404 = _response_404;

									return responses;
								}
								break;
							case 500 /*500*/:
								var _json_500 = response.ReadResponseAsString();
								if (_json_500 != null)
								{
									var _response_500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_500);
									responses.Response500 = _response_500;

									return responses;
								}
								break;
							case 401 /*401*/:
								var _www_Authenticate = response.GetHeader("WWW-Authenticate");
								responses.WWW_Authenticate = _www_Authenticate;

								var _json_401 = response.ReadResponseAsString();
								if (_json_401 != null)
								{
									var _response_401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_401);
									responses.Response401 = _response_401;

									return responses;
								}
								break;
							case 410 /*410*/:
								var _json_410 = response.ReadResponseAsString();
								if (_json_410 != null)
								{
									var _response_410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_json_410);
									responses.Response410 = _response_410;

									return responses;
								}
								break;
						}

						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch
			{
				throw;
			}
		}
		
		
		/// <summary>
		/// Request parameters for GetIcDataSources.
		/// </summary>
		public class GetIcDataSourcesRequestParameters
		{
			/// <summary>
			/// Optional range parameter.
			/// </summary>
			public global::PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }
			
			/// <summary>
			/// Select properties. If not specified, all properties will be returned.  Specify '{'o'}' to select only object links.
			/// </summary>
			public string Select { get; set; }

			/// <summary>
			/// Where filter for URI encoded SQL-92 style WHERE object.
			/// </summary>
			public string Where { get; set; }

			/// <summary>
			/// OrderBy should be a property name followed by \&quot;asc\&quot; or \&quot;desc\&quot;.
			/// </summary>
			public string OrderBy { get; set; }

			/// <summary>
			/// Rights filter (null:AccessFilterNone, Programmatic:AccessFilterProgrammatic, Basic:AccessFilterBasic, User:AccessFilterUser, Administration:AccessFilterAdministration).
			/// </summary>
			public string RightsFilter { get; set; }

			/// <summary>
			/// Builds "/icws/{sessionId}/configuration/ic-data-sources" plus the optional query.
			/// The session id is percent-escaped, so a value like "a/b" becomes "a%2Fb" and stays a
			/// single path segment.
			/// </summary>
			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				// The "as string" cast means a session value of any other type counts as missing
				// and triggers the exception below.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var relativePath = string.Format(CultureInfo.InvariantCulture, 
					"/icws/{0}/configuration/ic-data-sources", 
					Uri.EscapeDataString(sessionId)
				);

				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}

			/// <summary>
			/// Appends each non-null filter in a fixed order (select, where, orderBy, rightsFilter)
			/// with a leading '&amp;' on every item, then drops the first '&amp;'. For example,
			/// Select "a" and Where "x=1" give "&amp;select=a&amp;where=x%3D1", which returns as
			/// "select=a&amp;where=x%3D1". An empty string is not null, so it is still sent, as
			/// "select=".
			/// </summary>
			private string GetQueryString()
			{
				var queryStringBuilder = new StringBuilder();
				
				var _select = Select;
				if (_select != null)
				{
					// EscapeDataString keeps reserved characters such as '&', '=' and spaces
					// inside a value from splitting or corrupting the query.
					queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(_select));
				}
	
				var _where = Where;
				if (_where != null)
				{
					queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(_where));
				}
	
				var _orderBy = OrderBy;
				if (_orderBy != null)
				{
					queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(_orderBy));
				}
	
				var _rightsFilter = RightsFilter;
				if (_rightsFilter != null)
				{
					queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(_rightsFilter));
				}

				// When no filter is set, the builder is empty and an empty query string is
				// returned, so no '?' content is produced from here.
				if (queryStringBuilder.Length > 0)
				{
					// Trim off leading '&' char
					return queryStringBuilder.ToString(1, queryStringBuilder.Length-1);
				}
				return string.Empty;
			}

			/// <summary>
			/// Builds the per-request headers from the session. A missing CSRF token or cookie is
			/// silently left out rather than rejected, so an unauthenticated session surfaces as a
			/// server status such as 401 rather than as an exception here.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
	
				// The CSRF token and cookie are re-read from the session on every call, so a
				// re-login that updates them takes effect on the next request.
				var _icws_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (_icws_CSRF_Token != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = _icws_CSRF_Token;
				}
	
				var _cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (_cookie != null)
				{
					headerParameters["Cookie"] = _cookie;
				}
	
				var _range = Range;
				if (_range != null)
				{
					// Range is passed as the RangeParameter object itself; turning it into header
					// text is left to the web service utility.
					headerParameters["Range"] = _range;
				}

				return headerParameters;
			}
		}
		
		/// <summary>
		/// Responses for GetIcDataSources.
		/// </summary>
		public class GetIcDataSourcesResponses
		{
			/// <summary>
			/// Gets the Content-Range response header.  Valid for: 200.
			/// </summary>
			public string Content_Range { get; internal set; }

			/// <summary>
			/// Gets the WWW-Authenticate response header.  Valid for: 401.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			/// <summary>
			/// Set only when the status was 200 and a body was present; otherwise null.
			/// </summary>
			internal IcDataSourcesDataContract Response200 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 200.
			/// </summary>
			public void PerformIfResponseIs200(Action<IcDataSourcesDataContract> handler)
			{
				// A null handler is ignored rather than rejected, so callers can chain all
				// handlers without checks.
				if (handler == null)
				{
					return;
				}

				// The handler runs only for an exact 200. Other 2xx statuses reach only
				// PerformOnSuccessResponse or PerformDefault.
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				handler(Response200);
			}

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			/// <summary>
			/// Treats the whole 2xx range as success: 200 and 204 pass, while 199 and 300 do not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var value = (int) statusCode;
				return 200 <= value && value < 300;
			}

			/// <summary>
			/// Perform an action in the event the request was successful.
			/// </summary>
			/// <param name="handler"></param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This is independent of the documented statuses, so an undocumented 2xx such as
				// 202 still counts as success.
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Perform an action in the event the request was not successful.
			/// </summary>
			/// <param name="handler"></param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Any status outside 2xx counts as failure, including documented error statuses
				// that already have their own handler. A caller using both kinds of handler gets
				// two calls.
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Perform an action in the event the status code did not match one of the documented responses.
			/// </summary>
			/// <param name="handler"></param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				// Runs the handler only for statuses that have no PerformIfResponseIsXXX method on
				// this class.
				if (handler == null)
				{
					return;
				}
				// This set must match the switch cases in GetIcDataSources; a status added there
				// but not here would trigger both its own handler and the default.
				if (StatusCode == HttpStatusCode.OK || 
				    StatusCode == HttpStatusCode.BadRequest || 
				    StatusCode == HttpStatusCode.InternalServerError || 
				    StatusCode == HttpStatusCode.Unauthorized || 
				    StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Gets or sets the actual response status code.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		
		/// <summary>
		/// Request parameters for CreateIcDataSource.
		/// </summary>
		public class CreateIcDataSourceRequestParameters
		{
	
			/// <summary>
			/// Create posts to the collection path with no query parameters, so only the session id
			/// is required.
			/// </summary>
			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var relativePath = string.Format(CultureInfo.InvariantCulture, 
					"/icws/{0}/configuration/ic-data-sources", 
					Uri.EscapeDataString(sessionId)
				);

				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}

			/// <summary>
			/// Always empty; create takes no query options.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Sends only the CSRF token and cookie; create has no Range header.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
	
				var _icws_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (_icws_CSRF_Token != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = _icws_CSRF_Token;
				}
	
				var _cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (_cookie != null)
				{
					headerParameters["Cookie"] = _cookie;
				}

				return headerParameters;
			}
		}
		
		/// <summary>
		/// Responses for CreateIcDataSource.
		/// </summary>
		public class CreateIcDataSourceResponses
		{
			/// <summary>
			/// Gets the WWW-Authenticate response header.  Valid for: 401.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			internal UpdateOperationResultDataContract Response201 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 201.
			/// </summary>
			public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Only an exact 201 runs this handler; a 200 from the server would go to
				// PerformDefault.
				if (StatusCode != HttpStatusCode.Created)
				{
					return;
				}

				handler(Response201);
			}

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 403.
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
				var value = (int) statusCode;
				return 200 <= value && value < 300;
			}

			/// <summary>
			/// Perform an action in the event the request was successful.
			/// </summary>
			/// <param name="handler"></param>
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
			/// Perform an action in the event the request was not successful.
			/// </summary>
			/// <param name="handler"></param>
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
			/// Perform an action in the event the status code did not match one of the documented responses.
			/// </summary>
			/// <param name="handler"></param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Must mirror the status cases in CreateIcDataSource.
				if (StatusCode == HttpStatusCode.Created || 
				    StatusCode == HttpStatusCode.BadRequest || 
				    StatusCode == HttpStatusCode.Forbidden || 
				    StatusCode == HttpStatusCode.InternalServerError || 
				    StatusCode == HttpStatusCode.Unauthorized || 
				    StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Gets or sets the actual response status code.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		
		/// <summary>
		/// Request parameters for GetIcDataSource.
		/// </summary>
		public class GetIcDataSourceRequestParameters
		{
			/// <summary>
			/// The ID of this IC data source.
			/// </summary>
			public string Id { get; set; }

			/// <summary>
			/// Select properties. If not specified, all properties will be returned.  Specify '{'o'}' to select only object links.
			/// </summary>
			public string Select { get; set; }

			/// <summary>
			/// Rights filter (null:AccessFilterNone, Programmatic:AccessFilterProgrammatic, Basic:AccessFilterBasic, User:AccessFilterUser, Administration:AccessFilterAdministration).
			/// </summary>
			public string RightsFilter { get; set; }

			/// <summary>
			/// Builds ".../ic-data-sources/{id}". Both parts are escaped separately, so an Id
			/// containing '/' stays one segment. An empty Id passes the null check and yields a
			/// path ending in "/".
			/// </summary>
			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var id = Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}


				var relativePath = string.Format(CultureInfo.InvariantCulture, 
					"/icws/{0}/configuration/ic-data-sources/{1}", 
					Uri.EscapeDataString(sessionId), 
					Uri.EscapeDataString(id)
				);

				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}

			/// <summary>
			/// Same leading-'&amp;' trimming as the listing parameters. Only select and
			/// rightsFilter apply to a single item; with Select "o" and no rights filter, the
			/// result is "select=o".
			/// </summary>
			private string GetQueryString()
			{
				var queryStringBuilder = new StringBuilder();
				
				var _select = Select;
				if (_select != null)
				{
					queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(_select));
				}
	
				var _rightsFilter = RightsFilter;
				if (_rightsFilter != null)
				{
					queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(_rightsFilter));
				}

				if (queryStringBuilder.Length > 0)
				{
					// Trim off leading '&' char
					return queryStringBuilder.ToString(1, queryStringBuilder.Length-1);
				}
				return string.Empty;
			}

			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
	
				var _icws_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (_icws_CSRF_Token != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = _icws_CSRF_Token;
				}
	
				var _cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (_cookie != null)
				{
					headerParameters["Cookie"] = _cookie;
				}

				return headerParameters;
			}
		}
		
		/// <summary>
		/// Responses for GetIcDataSource.
		/// </summary>
		public class GetIcDataSourceResponses
		{
			/// <summary>
			/// Gets the WWW-Authenticate response header.  Valid for: 401.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			internal IcDataSourceDataContract Response200 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 200.
			/// </summary>
			public void PerformIfResponseIs200(Action<IcDataSourceDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 403.
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 404.
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
				var value = (int) statusCode;
				return 200 <= value && value < 300;
			}

			/// <summary>
			/// Perform an action in the event the request was successful.
			/// </summary>
			/// <param name="handler"></param>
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
			/// Perform an action in the event the request was not successful.
			/// </summary>
			/// <param name="handler"></param>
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
			/// Perform an action in the event the status code did not match one of the documented responses.
			/// </summary>
			/// <param name="handler"></param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Must mirror the status cases in GetIcDataSource, including 403 and 404.
				if (StatusCode == HttpStatusCode.OK || 
				    StatusCode == HttpStatusCode.BadRequest || 
				    StatusCode == HttpStatusCode.Forbidden || 
				    StatusCode == HttpStatusCode.NotFound || 
				    StatusCode == HttpStatusCode.InternalServerError || 
				    StatusCode == HttpStatusCode.Unauthorized || 
				    StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Gets or sets the actual response status code.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		
		/// <summary>
		/// Request parameters for DeleteIcDataSource.
		/// </summary>
		public class DeleteIcDataSourceRequestParameters
		{
			/// <summary>
			/// The ID of this IC data source.
			/// </summary>
			public string Id { get; set; }

			/// <summary>
			/// Same path shape and Id rules as GetIcDataSource, without a query.
			/// </summary>
			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var id = Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}


				var relativePath = string.Format(CultureInfo.InvariantCulture, 
					"/icws/{0}/configuration/ic-data-sources/{1}", 
					Uri.EscapeDataString(sessionId), 
					Uri.EscapeDataString(id)
				);

				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Sends only the CSRF token and cookie.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
	
				var _icws_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (_icws_CSRF_Token != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = _icws_CSRF_Token;
				}
	
				var _cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (_cookie != null)
				{
					headerParameters["Cookie"] = _cookie;
				}

				return headerParameters;
			}
		}
		
		/// <summary>
		/// Responses for DeleteIcDataSource.
		/// </summary>
		public class DeleteIcDataSourceResponses
		{
			/// <summary>
			/// Gets the WWW-Authenticate response header.  Valid for: 401.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Perform an action in the event the status code is 204.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				// Only an exact 204 runs this handler; a 200 reply would reach
				// PerformOnSuccessResponse and PerformDefault instead.
				if (StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}

				handler();
			}

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 403.
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 404.
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
				var value = (int) statusCode;
				return 200 <= value && value < 300;
			}

			/// <summary>
			/// Perform an action in the event the request was successful.
			/// </summary>
			/// <param name="handler"></param>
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
			/// Perform an action in the event the request was not successful.
			/// </summary>
			/// <param name="handler"></param>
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
			/// Perform an action in the event the status code did not match one of the documented responses.
			/// </summary>
			/// <param name="handler"></param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Must mirror the status cases in DeleteIcDataSource, plus 204, which has no
				// switch case but has its own handler.
				if (StatusCode == HttpStatusCode.NoContent || 
				    StatusCode == HttpStatusCode.Forbidden || 
				    StatusCode == HttpStatusCode.NotFound || 
				    StatusCode == HttpStatusCode.InternalServerError || 
				    StatusCode == HttpStatusCode.BadRequest || 
				    StatusCode == HttpStatusCode.Unauthorized || 
				    StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Gets or sets the actual response status code.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		
		/// <summary>
		/// Request parameters for UpdateIcDataSource.
		/// </summary>
		public class UpdateIcDataSourceRequestParameters
		{
			/// <summary>
			/// The ID of this IC data source.
			/// </summary>
			public string Id { get; set; }

			/// <summary>
			/// Same path shape and Id rules as GetIcDataSource. The Id in the path, not any id
			/// inside the request body, selects the data source to update.
			/// </summary>
			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var id = Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}


				var relativePath = string.Format(CultureInfo.InvariantCulture, 
					"/icws/{0}/configuration/ic-data-sources/{1}", 
					Uri.EscapeDataString(sessionId), 
					Uri.EscapeDataString(id)
				);

				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Sends only the CSRF token and cookie.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
	
				var _icws_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (_icws_CSRF_Token != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = _icws_CSRF_Token;
				}
	
				var _cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (_cookie != null)
				{
					headerParameters["Cookie"] = _cookie;
				}

				return headerParameters;
			}
		}
		
		/// <summary>
		/// Responses for UpdateIcDataSource.
		/// </summary>
		public class UpdateIcDataSourceResponses
		{
			/// <summary>
			/// Gets the WWW-Authenticate response header.  Valid for: 401.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			internal UpdateOperationResultDataContract Response200 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 200.
			/// </summary>
			public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 403.
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 404.
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform an action in the event the status code is 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
				var value = (int) statusCode;
				return 200 <= value && value < 300;
			}

			/// <summary>
			/// Perform an action in the event the request was successful.
			/// </summary>
			/// <param name="handler"></param>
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
			/// Perform an action in the event the request was not successful.
			/// </summary>
			/// <param name="handler"></param>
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
			/// Perform an action in the event the status code did not match one of the documented responses.
			/// </summary>
			/// <param name="handler"></param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Must mirror the status cases in UpdateIcDataSource.
				if (StatusCode == HttpStatusCode.OK || 
				    StatusCode == HttpStatusCode.BadRequest || 
				    StatusCode == HttpStatusCode.Forbidden || 
				    StatusCode == HttpStatusCode.NotFound || 
				    StatusCode == HttpStatusCode.InternalServerError || 
				    StatusCode == HttpStatusCode.Unauthorized || 
				    StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Gets or sets the actual response status code.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
