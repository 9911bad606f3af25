namespace PELMEDEX.ICWS.Configuration.People
{
	// ReSharper disable ConvertPropertyToExpressionBody
	// ReSharper disable DoNotCallOverridableMethodsInConstructor
	// ReSharper disable InconsistentNaming
	// ReSharper disable PartialMethodParameterNameMismatch
	// ReSharper disable RedundantNameQualifier
	// ReSharper disable RedundantOverridenMember
	// ReSharper disable UseNameofExpression
	#pragma warning disable 108
	#pragma warning disable 162
	#pragma warning disable 219

	using PELMEDEX.ICWS.Common;
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Globalization;
	using global::System.Net;
	using global::System.Text;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	using PELMEDEX.WebServices.Core;

	#region ResourceClasses

	/// <summary>
	/// <para>This resource represents a column of information that is available for display in a list
	/// of queues viewed as a list.</para>
	/// </summary>
	public class QueueColumnsResource : IResource
	{
		/// <summary>
		/// Shared by every operation. It supplies session values (session id, CSRF token, cookie),
		/// builds absolute URIs and performs the HTTP call.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Creates a new instance of the <see cref="QueueColumnsResource"/> class using the specified <see cref="IWebServiceUtility"/>.
		/// </summary>
		public QueueColumnsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// <para>Gets a list of all queue columns.</para>
		/// <para>Required Rights:</para>
		/// <list type="bullet">
		/// <item>Admin: Read queue property definitions</item>
		/// </list>
		/// </summary>
		public Task<GetQueueColumnsResponses> GetQueueColumns(GetQueueColumnsRequestParameters requestParameters)
		{
			// Argument checks, and the ArgumentException from GetUri when the session id is
			// missing, are thrown straight from this method before any task exists. Callers see
			// them as ordinary exceptions, not as a faulted task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;
			try
			{
				var responses = new GetQueueColumnsResponses();
				// The URI and headers are built before the call starts. A missing session
				// parameter therefore stops the request before anything is sent.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var @headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(uri, "GET", null, @headers);
				// ExecuteSynchronously runs the continuation on the thread that completed the call
				// when it can. TaskScheduler.Default keeps it off any UI scheduler the caller may
				// be on. Passing CancellationToken.None means the continuation always runs, so
				// faults always reach it.
				return task.ContinueWith(t =>
				{
					// A faulted call is rethrown as its AggregateException, so the returned task
					// faults too. A canceled call is not faulted. It surfaces when t.Result is
					// read below, which throws an AggregateException wrapping the cancellation.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
			
					// The service response is disposed when the block exits, so its body and
					// headers must be read inside this block. Read them before the return, not
					// later from the responses object.
					using (var serviceResponse = t.Result)
					{
						// StatusCode is always set, even for codes the switch does not list. The
						// Perform* helpers branch only on this value, never on which Response
						// property is filled.
						responses.StatusCode = serviceResponse.StatusCode;
						statusCode = (int)serviceResponse.StatusCode;
						switch (statusCode)
						{
							case 200:
								// Content-Range is read before the body and kept even if the body
								// is null. It is the only record of which slice of the list came
								// back when a Range header was sent.
								responses.Content_Range = serviceResponse.GetHeader("Content-Range");
								{
									var response = serviceResponse.ReadResponseAsString();
									// When the body is null, the case falls through to break and
									// the method returns the object with only StatusCode (and any
									// header) set. Response200 then stays null and
									// PerformIfResponseIs200 passes null to the handler.
									if (response != null)
									{
										var deserializeResponse200 = QueueColumnsDataContract.CreateFromJson(response);
										responses.Response200 = deserializeResponse200;
										return responses;
									}
								}
								break;
							case 400:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response400 = deserializeResponse400;
										return responses;
									}
								}
								break;
							case 500:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response500 = deserializeResponse500;
										return responses;
									}
								}
								break;
							case 401:
								// WWW-Authenticate is captured before the body, so it is available
								// even when the 401 body is empty.
								responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response401 = deserializeResponse401;
										return responses;
									}
								}
								break;
							case 410:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response410 = deserializeResponse410;
										return responses;
									}
								}
								break;
						}
						// Reached for status codes with no case, and for listed codes whose body
						// was null. Only StatusCode and any headers read so far are populated.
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
		/// <para>Provides the ability to create a queue column.</para>
		/// <para>Required Rights:</para>
		/// <list type="bullet">
		/// <item>Admin: Update queue property definitions</item>
		/// </list>
		/// </summary>
		public Task<CreateQueueColumnResponses> CreateQueueColumn(CreateQueueColumnRequestParameters requestParameters, QueueColumnDataContract request)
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
				var responses = new CreateQueueColumnResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var @headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The request body is serialized here, on the calling thread, before the call
				// starts. Later changes to the request object do not affect what is sent.
				var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), @headers);
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
			
					using (var serviceResponse = t.Result)
					{
						responses.StatusCode = serviceResponse.StatusCode;
						statusCode = (int)serviceResponse.StatusCode;
						switch (statusCode)
						{
							// Creation is reported only as 201. A 200 from this endpoint matches
							// no case and returns with StatusCode set and no typed response.
							case 201:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse201 = UpdateOperationResultDataContract.CreateFromJson(response);
										responses.Response201 = deserializeResponse201;
										return responses;
									}
								}
								break;
							case 400:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response400 = deserializeResponse400;
										return responses;
									}
								}
								break;
							case 403:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response403 = deserializeResponse403;
										return responses;
									}
								}
								break;
							case 500:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response500 = deserializeResponse500;
										return responses;
									}
								}
								break;
							case 401:
								responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response401 = deserializeResponse401;
										return responses;
									}
								}
								break;
							case 410:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response410 = deserializeResponse410;
										return responses;
									}
								}
								break;
						}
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
		/// <para>Gets the queue column with the specified identifier.</para>
		/// <para>Required Rights:</para>
		/// <list type="bullet">
		/// <item>Admin: Read queue property definitions</item>
		/// </list>
		/// </summary>
		public Task<GetQueueColumnResponses> GetQueueColumn(GetQueueColumnRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;
			try
			{
				var responses = new GetQueueColumnResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var @headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(uri, "GET", null, @headers);
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
			
					using (var serviceResponse = t.Result)
					{
						responses.StatusCode = serviceResponse.StatusCode;
						statusCode = (int)serviceResponse.StatusCode;
						switch (statusCode)
						{
							case 200:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse200 = QueueColumnDataContract.CreateFromJson(response);
										responses.Response200 = deserializeResponse200;
										return responses;
									}
								}
								break;
							case 400:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response400 = deserializeResponse400;
										return responses;
									}
								}
								break;
							case 403:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response403 = deserializeResponse403;
										return responses;
									}
								}
								break;
							case 404:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response404 = deserializeResponse404;
										return responses;
									}
								}
								break;
							case 500:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response500 = deserializeResponse500;
										return responses;
									}
								}
								break;
							case 401:
								responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response401 = deserializeResponse401;
										return responses;
									}
								}
								break;
							case 410:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response410 = deserializeResponse410;
										return responses;
									}
								}
								break;
						}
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
		/// <para>Deletes the queue column with the specified identifier.</para>
		/// <para>Required Rights:</para>
		/// <list type="bullet">
		/// <item>Admin: Update queue property definitions</item>
		/// </list>
		/// </summary>
		public Task<DeleteQueueColumnResponses> DeleteQueueColumn(DeleteQueueColumnRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;
			try
			{
				var responses = new DeleteQueueColumnResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var @headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// DELETE sends no body.
				var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, @headers);
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
			
					using (var serviceResponse = t.Result)
					{
						responses.StatusCode = serviceResponse.StatusCode;
						statusCode = (int)serviceResponse.StatusCode;
						// There is no case for 204. A successful delete has no body to read and
						// returns through the final return with only StatusCode set, which is what
						// PerformIfResponseIs204 checks.
						switch (statusCode)
						{
							case 403:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response403 = deserializeResponse403;
										return responses;
									}
								}
								break;
							case 404:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response404 = deserializeResponse404;
										return responses;
									}
								}
								break;
							case 500:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response500 = deserializeResponse500;
										return responses;
									}
								}
								break;
							case 400:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response400 = deserializeResponse400;
										return responses;
									}
								}
								break;
							case 401:
								responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response401 = deserializeResponse401;
										return responses;
									}
								}
								break;
							case 410:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response410 = deserializeResponse410;
										return responses;
									}
								}
								break;
						}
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
		/// <para>Updates the queue column with the specified identifier.</para>
		/// <para>Required Rights:</para>
		/// <list type="bullet">
		/// <item>Admin: Update queue property definitions</item>
		/// </list>
		/// </summary>
		public Task<UpdateQueueColumnResponses> UpdateQueueColumn(UpdateQueueColumnRequestParameters requestParameters, QueueColumnDataContract request)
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
				var responses = new UpdateQueueColumnResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var @headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// PUT replaces the column named by Id with the serialized request. The Id in the
				// URI, not anything inside the body, selects the target.
				var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), @headers);
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
			
					using (var serviceResponse = t.Result)
					{
						responses.StatusCode = serviceResponse.StatusCode;
						statusCode = (int)serviceResponse.StatusCode;
						switch (statusCode)
						{
							case 200:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse200 = UpdateOperationResultDataContract.CreateFromJson(response);
										responses.Response200 = deserializeResponse200;
										return responses;
									}
								}
								break;
							case 400:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response400 = deserializeResponse400;
										return responses;
									}
								}
								break;
							case 403:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response403 = deserializeResponse403;
										return responses;
									}
								}
								break;
							case 404:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response404 = deserializeResponse404;
										return responses;
									}
								}
								break;
							case 500:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response500 = deserializeResponse500;
										return responses;
									}
								}
								break;
							case 401:
								responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response401 = deserializeResponse401;
										return responses;
									}
								}
								break;
							case 410:
								{
									var response = serviceResponse.ReadResponseAsString();
									if (response != null)
									{
										var deserializeResponse410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response);
										responses.Response410 = deserializeResponse410;
										return responses;
									}
								}
								break;
						}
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
		/// Request parameters for the GetQueueColumns operation.
		/// </summary>
		public class GetQueueColumnsRequestParameters
		{
			/// <summary>
			/// Sent as a Range request header, not in the query string. It is only added when
			/// non-null, and the dictionary holds the object itself.
			/// </summary>
			public RangeParameter Range { get; set; }

			/// <summary>
			/// Comma separated list of columns for each entity.
			/// To see the list of available columns for an entity, leave the value empty, and an exception will be
			/// returned with the valid columns as an inner exception.
			/// </summary>
			public string Select { get; set; }

			/// <summary>
			/// Filter expression of the form: (&lt;PropertyName1&gt; &lt;operator&gt; &lt;value1&gt;) and/or (&lt;PropertyName2&gt; &lt;operator&gt; &lt;value2&gt;) and/or ...
			/// </summary>
			public string Where { get; set; }

			/// <summary>
			/// Comma separated list of column names to sort on.
			/// Append ASC or DESC to each column for ascending or descending sorts respectively.
			/// </summary>
			public string OrderBy { get; set; }

			public string RightsFilter { get; set; }

			/// <summary>
			/// Used to retrieve names of an object in a selected language.
			/// </summary>
			public string MultiLanguage { get; set; }

			/// <summary>
			/// The session id is required and must be a string. A value of any other type is
			/// treated as missing. It is escaped into the path, so characters such as '/' cannot
			/// split the route.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if ((sessionId == null))
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/queue-columns", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			/// <summary>
			/// Each present parameter is appended with a leading '&amp;', and the first character
			/// is cut off at the end. For example, Select = "id,name" and OrderBy = "name ASC"
			/// build "&amp;select=id%2Cname&amp;orderBy=name%20ASC", which is returned as
			/// "select=id%2Cname&amp;orderBy=name%20ASC".
			/// </summary>
			private string GetQueryString()
			{
				var sb = new StringBuilder();
				var select = this.@Select;
				// Only null skips a parameter. An empty string is still sent, as "select=", which
				// the Select documentation describes as the way to list available columns.
				if ((select != null))
				{
					sb.AppendFormat("&select={0}", Uri.EscapeDataString(select));
				}
				var @where = this.@Where;
				if ((@where != null))
				{
					sb.AppendFormat("&where={0}", Uri.EscapeDataString(@where));
				}
				var orderBy = this.@OrderBy;
				if ((orderBy != null))
				{
					sb.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
				}
				var rightsFilter = this.@RightsFilter;
				if ((rightsFilter != null))
				{
					sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
				}
				var multiLanguage = this.@MultiLanguage;
				if ((multiLanguage != null))
				{
					sb.AppendFormat("&multiLanguage={0}", Uri.EscapeDataString(multiLanguage));
				}
				// The Length check guards the Substring-style call. With no parameters,
				// ToString(1, -1) would throw, so an empty string is returned instead.
				if (sb.Length > 0)
				{
					return sb.ToString(1, sb.Length - 1);
				}
				return string.Empty;
			}

			/// <summary>
			/// Each header is added only when its session value is a non-null string, so a session
			/// without a CSRF token or cookie sends neither header rather than an empty one.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();
				string tokenFromSessionWorkflow;
				tokenFromSessionWorkflow = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (tokenFromSessionWorkflow != null)
				{
					result["PELMEDEX-ICWS-CSRF-Token"] = tokenFromSessionWorkflow;
				}
				string cookieFromSessionWorkflow;
				cookieFromSessionWorkflow = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieFromSessionWorkflow != null)
				{
					result["Cookie"] = cookieFromSessionWorkflow;
				}
				var rangeValue = Range;
				if (rangeValue != null)
				{
					result["Range"] = rangeValue;
				}
				return result;
			}
		}

		/// <summary>
		/// Container for all possible responses from the GetQueueColumns operation.
		/// </summary>
		public class GetQueueColumnsResponses
		{
			/// <summary>
			/// Set only for a 200 response, and only when the server sent the header. Otherwise it
			/// is null.
			/// </summary>
			public string Content_Range { get; internal set; }

			/// <summary>
			/// Set only for a 401 response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Internal so callers reach it only through PerformIfResponseIs200, which checks
			/// StatusCode first.
			/// </summary>
			internal QueueColumnsDataContract Response200 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 200.
			/// </summary>
			public void PerformIfResponseIs200(Action<QueueColumnsDataContract> handler)
			{
				// A null handler is ignored rather than rejected, so callers can chain these
				// helpers unconditionally.
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				// The handler may receive null when the server returned 200 with no body.
				handler(this.Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 400.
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
				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 500.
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
				handler(this.Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 401.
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
				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 410.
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
				handler(this.Response410);
			}

			/// <summary>
			/// Covers 200 through 299 inclusive. 300 and above, including redirects, count as
			/// failure.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (int) statusCode;
				return code >= 200 && code < 300;
			}

			/// <summary>
			/// Perform the action indicated by the handler if the response is considered to be a success (a status code between 200-299).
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
			/// Perform the action indicated by the handler if the response is not a success (not a status code between 200-299).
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
			/// Perform the action indicated by the handler if the response status code was not defined in the API documentation.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// The leading false lets each listed code sit on its own "||" line. This list must
				// name exactly the codes the operation's switch handles, otherwise PerformDefault
				// and a PerformIfResponseIs* helper could both fire, or neither.
				if (false
					|| this.StatusCode == HttpStatusCode.OK
					|| this.StatusCode == HttpStatusCode.BadRequest
					|| this.StatusCode == HttpStatusCode.InternalServerError
					|| this.StatusCode == HttpStatusCode.Unauthorized
					|| this.StatusCode == HttpStatusCode.Gone
					)
				{
					return;
				}
				// Runs for any code outside the list, including success codes such as 201 or 204
				// that this operation does not expect.
				handler(this.StatusCode);
			}

			/// <summary>
			/// The <see cref="HttpStatusCode">status code</see> of the response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Request parameters for the CreateQueueColumn operation.
		/// </summary>
		public class CreateQueueColumnRequestParameters
		{
			/// <summary>
			/// Creation targets the collection path. The new column's identifier comes back in the
			/// 201 result, not from this request.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if ((sessionId == null))
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/queue-columns", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			/// <summary>
			/// This operation takes no query parameters.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();
				string tokenFromSessionWorkflow;
				tokenFromSessionWorkflow = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (tokenFromSessionWorkflow != null)
				{
					result["PELMEDEX-ICWS-CSRF-Token"] = tokenFromSessionWorkflow;
				}
				string cookieFromSessionWorkflow;
				cookieFromSessionWorkflow = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieFromSessionWorkflow != null)
				{
					result["Cookie"] = cookieFromSessionWorkflow;
				}
				return result;
			}
		}

		/// <summary>
		/// Container for all possible responses from the CreateQueueColumn operation.
		/// </summary>
		public class CreateQueueColumnResponses
		{
			public string WWW_Authenticate { get; internal set; }

			internal UpdateOperationResultDataContract Response201 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 201.
			/// </summary>
			public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.Created)
				{
					return;
				}
				handler(this.Response201);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 400.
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
				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 403.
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
				handler(this.Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 500.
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
				handler(this.Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 401.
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
				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 410.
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
				handler(this.Response410);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (int) statusCode;
				return code >= 200 && code < 300;
			}

			/// <summary>
			/// Perform the action indicated by the handler if the response is considered to be a success (a status code between 200-299).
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
			/// Perform the action indicated by the handler if the response is not a success (not a status code between 200-299).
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
			/// Perform the action indicated by the handler if the response status code was not defined in the API documentation.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Same list as the CreateQueueColumn switch: 201, 400, 403, 500, 401 and 410.
				if (false
					|| this.StatusCode == HttpStatusCode.Created
					|| this.StatusCode == HttpStatusCode.BadRequest
					|| this.StatusCode == HttpStatusCode.Forbidden
					|| this.StatusCode == HttpStatusCode.InternalServerError
					|| this.StatusCode == HttpStatusCode.Unauthorized
					|| this.StatusCode == HttpStatusCode.Gone
					)
				{
					return;
				}
				handler(this.StatusCode);
			}

			/// <summary>
			/// The <see cref="HttpStatusCode">status code</see> of the response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Request parameters for the GetQueueColumn operation.
		/// </summary>
		public class GetQueueColumnRequestParameters
		{
			/// <summary>
			/// Unique identifier for the column
			/// </summary>
			public string Id { get; set; }

			/// <summary>
			/// Comma separated list of columns for each entity.
			/// To see the list of available columns for an entity, leave the value empty, and an exception will be
			/// returned with the valid columns as an inner exception.
			/// </summary>
			public string Select { get; set; }

			public string RightsFilter { get; set; }

			/// <summary>
			/// Used to retrieve names of an object in a selected language.
			/// </summary>
			public string MultiLanguage { get; set; }

			/// <summary>
			/// Both the session id and Id are required and escaped separately. An Id containing '/'
			/// or '?' stays one path segment instead of changing the route.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if ((sessionId == null))
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var id = this.@Id;
				// Only null is rejected. An empty Id passes and produces a path ending in
				// "queue-columns/", which addresses the collection rather than a column.
				if ((id == null))
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}

				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/queue-columns/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			/// <summary>
			/// Same scheme as the list request: a leading '&amp;' on each present value, then the
			/// first character is dropped. For example, only MultiLanguage = "true" gives
			/// "multiLanguage=true".
			/// </summary>
			private string GetQueryString()
			{
				var sb = new StringBuilder();
				var select = this.@Select;
				if ((select != null))
				{
					sb.AppendFormat("&select={0}", Uri.EscapeDataString(select));
				}
				var rightsFilter = this.@RightsFilter;
				if ((rightsFilter != null))
				{
					sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
				}
				var multiLanguage = this.@MultiLanguage;
				if ((multiLanguage != null))
				{
					sb.AppendFormat("&multiLanguage={0}", Uri.EscapeDataString(multiLanguage));
				}
				if (sb.Length > 0)
				{
					return sb.ToString(1, sb.Length - 1);
				}
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();
				string tokenFromSessionWorkflow;
				tokenFromSessionWorkflow = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (tokenFromSessionWorkflow != null)
				{
					result["PELMEDEX-ICWS-CSRF-Token"] = tokenFromSessionWorkflow;
				}
				string cookieFromSessionWorkflow;
				cookieFromSessionWorkflow = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieFromSessionWorkflow != null)
				{
					result["Cookie"] = cookieFromSessionWorkflow;
				}
				return result;
			}
		}

		/// <summary>
		/// Container for all possible responses from the GetQueueColumn operation.
		/// </summary>
		public class GetQueueColumnResponses
		{
			public string WWW_Authenticate { get; internal set; }

			internal QueueColumnDataContract Response200 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 200.
			/// </summary>
			public void PerformIfResponseIs200(Action<QueueColumnDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				handler(this.Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 400.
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
				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 403.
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
				handler(this.Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 404.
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
				handler(this.Response404);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 500.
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
				handler(this.Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 401.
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
				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 410.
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
				handler(this.Response410);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (int) statusCode;
				return code >= 200 && code < 300;
			}

			/// <summary>
			/// Perform the action indicated by the handler if the response is considered to be a success (a status code between 200-299).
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
			/// Perform the action indicated by the handler if the response is not a success (not a status code between 200-299).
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
			/// Perform the action indicated by the handler if the response status code was not defined in the API documentation.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Same list as the GetQueueColumn switch: 200, 400, 403, 404, 500, 401 and 410.
				if (false
					|| this.StatusCode == HttpStatusCode.OK
					|| this.StatusCode == HttpStatusCode.BadRequest
					|| this.StatusCode == HttpStatusCode.Forbidden
					|| this.StatusCode == HttpStatusCode.NotFound
					|| this.StatusCode == HttpStatusCode.InternalServerError
					|| this.StatusCode == HttpStatusCode.Unauthorized
					|| this.StatusCode == HttpStatusCode.Gone
					)
				{
					return;
				}
				handler(this.StatusCode);
			}

			/// <summary>
			/// The <see cref="HttpStatusCode">status code</see> of the response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Request parameters for the DeleteQueueColumn operation.
		/// </summary>
		public class DeleteQueueColumnRequestParameters
		{
			/// <summary>
			/// Unique identifier for the column
			/// </summary>
			public string Id { get; set; }

			/// <summary>
			/// Same required-parameter rules as GetQueueColumn. A null Id throws before any request
			/// is sent.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if ((sessionId == null))
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var id = this.@Id;
				if ((id == null))
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}

				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/queue-columns/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();
				string tokenFromSessionWorkflow;
				tokenFromSessionWorkflow = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (tokenFromSessionWorkflow != null)
				{
					result["PELMEDEX-ICWS-CSRF-Token"] = tokenFromSessionWorkflow;
				}
				string cookieFromSessionWorkflow;
				cookieFromSessionWorkflow = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieFromSessionWorkflow != null)
				{
					result["Cookie"] = cookieFromSessionWorkflow;
				}
				return result;
			}
		}

		/// <summary>
		/// Container for all possible responses from the DeleteQueueColumn operation.
		/// </summary>
		public class DeleteQueueColumnResponses
		{
			/// <summary>
			/// Set only for a 401 response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 204.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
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

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 403.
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
				handler(this.Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 404.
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
				handler(this.Response404);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 500.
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
				handler(this.Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 400.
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
				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 401.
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
				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 410.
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
				handler(this.Response410);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (int) statusCode;
				return code >= 200 && code < 300;
			}

			/// <summary>
			/// Perform the action indicated by the handler if the response is considered to be a success (a status code between 200-299).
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
			/// Perform the action indicated by the handler if the response is not a success (not a status code between 200-299).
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
			/// Perform the action indicated by the handler if the response status code was not defined in the API documentation.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// NoContent is listed even though the switch has no case for it. It is an expected
				// outcome that must not reach the default handler.
				if (false
					|| this.StatusCode == HttpStatusCode.NoContent
					|| this.StatusCode == HttpStatusCode.Forbidden
					|| this.StatusCode == HttpStatusCode.NotFound
					|| this.StatusCode == HttpStatusCode.InternalServerError
					|| this.StatusCode == HttpStatusCode.BadRequest
					|| this.StatusCode == HttpStatusCode.Unauthorized
					|| this.StatusCode == HttpStatusCode.Gone
					)
				{
					return;
				}
				handler(this.StatusCode);
			}

			/// <summary>
			/// The <see cref="HttpStatusCode">status code</see> of the response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Request parameters for the UpdateQueueColumn operation.
		/// </summary>
		public class UpdateQueueColumnRequestParameters
		{
			/// <summary>
			/// Unique identifier for the column
			/// </summary>
			public string Id { get; set; }

			/// <summary>
			/// Same required-parameter rules as GetQueueColumn. A null Id throws before the body is
			/// serialized or sent.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if ((sessionId == null))
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var id = this.@Id;
				if ((id == null))
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}

				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/queue-columns/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();
				string tokenFromSessionWorkflow;
				tokenFromSessionWorkflow = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (tokenFromSessionWorkflow != null)
				{
					result["PELMEDEX-ICWS-CSRF-Token"] = tokenFromSessionWorkflow;
				}
				string cookieFromSessionWorkflow;
				cookieFromSessionWorkflow = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieFromSessionWorkflow != null)
				{
					result["Cookie"] = cookieFromSessionWorkflow;
				}
				return result;
			}
		}

		/// <summary>
		/// Container for all possible responses from the UpdateQueueColumn operation.
		/// </summary>
		public class UpdateQueueColumnResponses
		{
			/// <summary>
			/// Set only for a 401 response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Holds the result of the update, parsed from the 200 body. It is null when the body
			/// was empty.
			/// </summary>
			internal UpdateOperationResultDataContract Response200 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 200.
			/// </summary>
			public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				handler(this.Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 400.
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
				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 403.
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
				handler(this.Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 404.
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
				handler(this.Response404);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 500.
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
				handler(this.Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 401.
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
				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform the action indicated by the handler if the response is 410.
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
				handler(this.Response410);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (int) statusCode;
				return code >= 200 && code < 300;
			}

			/// <summary>
			/// Perform the action indicated by the handler if the response is considered to be a success (a status code between 200-299).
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
			/// Perform the action indicated by the handler if the response is not a success (not a status code between 200-299).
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
			/// Perform the action indicated by the handler if the response status code was not defined in the API documentation.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Same list as the UpdateQueueColumn switch: 200, 400, 403, 404, 500, 401 and 410.
				if (false
					|| this.StatusCode == HttpStatusCode.OK
					|| this.StatusCode == HttpStatusCode.BadRequest
					|| this.StatusCode == HttpStatusCode.Forbidden
					|| this.StatusCode == HttpStatusCode.NotFound
					|| this.StatusCode == HttpStatusCode.InternalServerError
					|| this.StatusCode == HttpStatusCode.Unauthorized
					|| this.StatusCode == HttpStatusCode.Gone
					)
				{
					return;
				}
				handler(this.StatusCode);
			}

			/// <summary>
			/// The <see cref="HttpStatusCode">status code</see> of the response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}

	#endregion

	// ReSharper restore ConvertPropertyToExpressionBody
	// ReSharper restore DoNotCallOverridableMethodsInConstructor
	// ReSharper restore InconsistentNaming
	// ReSharper restore PartialMethodParameterNameMismatch
	// ReSharper restore RedundantNameQualifier
	// ReSharper restore RedundantOverridenMember
	// ReSharper restore UseNameofExpression
	#pragma warning restore 108
	#pragma warning restore 162
	#pragma warning restore 219
}
