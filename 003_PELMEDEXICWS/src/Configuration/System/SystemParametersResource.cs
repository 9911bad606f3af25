namespace PELMEDEX.ICWS.Configuration.System
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Globalization;
	using global::System.Text;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	using PELMEDEX.ICWS.Common;
	using PELMEDEX.WebServices.Core;

	/// <summary>
	///  Gets and sets system parameters
	/// </summary>
	public class SystemParametersResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemParametersResource"/> class.
		/// </summary>
		public SystemParametersResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		///  Gets all system parameters. 
		/// </summary>
		/// <param name="requestParameters">Parameters for request.</param>
		public Task<GetSystemParametersResponses> GetSystemParameters(GetSystemParametersRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
		
			// statusCode is written inside the continuation but is not read after the switch; the
			// result's StatusCode property is what callers see.
			int statusCode = -1;
		
			try
			{
				var result = new GetSystemParametersResponses();
		
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
		
				var t = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
				// ExecuteSynchronously with TaskScheduler.Default runs the parsing on the thread
				// that completed the call when possible, and never on a captured UI scheduler.
				return t.ContinueWith((Task<IWebServiceResponse> tt) => 
				{
					// A faulted call rethrows its AggregateException, so the returned task faults
					// with an exception that wraps the original one again.
					if (tt.IsFaulted)			
					{
						throw tt.Exception ?? new Exception("Unable to execute web service call");
					}
					
					// The response is disposed once the body is read, so nothing in the result may
					// keep a reference to the response itself.
					using (var response = tt.Result)
					{
						// StatusCode is set before the switch so that codes with no case, and
						// bodies that come back null, still return a result whose status the
						// Perform methods can test.
						result.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
		
						switch (statusCode)
						{
							case 200:
								result.Content_Range = response.GetHeader("Content-Range");
								
								{
									var val = response.ReadResponseAsString();
									
									// A null body falls through to the shared return below with
									// the typed property left null; a body that is not valid JSON
									// makes CreateFromJson fail and faults the task.
									if (val != null)
									{
										var data = SystemParametersDataContract.CreateFromJson(val);
										result.Response200 = data;
										return result;
									}
								}
								break;
							case 400:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response400 = data;
										return result;
									}
								}
								break;
							case 401:
								// The WWW-Authenticate header is read before the body, so it is
								// kept even when the 401 body is null.
								result.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response401 = data;
										return result;
									}
								}
								break;
							case 500:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response500 = data;
										return result;
									}
								}
								break;
							case 410:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response410 = data;
										return result;
									}
								}
								break;
						}
						
						// Reached for unlisted status codes and for null bodies; only StatusCode,
						// and any header read above, is filled in.
						return result;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		///  Parameters for the GetSystemParameters operation.
		/// </summary>
		public class GetSystemParametersRequestParameters
		{
			/// <summary>
			/// Gets or sets optional control the portion of results returned. See Range Header Basics for more information.
			/// </summary>
			public RangeParameter Range { get; set; }

			/// <summary>
			/// Gets or sets optional selected attributes to limit the payload. Similar to the SQL SELECT clause. Separate multiple in a comma separated list. See attribute list for more information.
			/// </summary>
			public string Select { get; set; }

			/// <summary>
			/// Gets or sets optional filtering like the SQL WHERE clause. See the filter syntax for more information.
			/// </summary>
			public string Where { get; set; }

			/// <summary>
			/// Gets or sets optional sorting of results lists. Similar to the SQL ORDERBY clause. Separate multiple in a comma separated list, optionally preface column name with "-" to denote descending sort. See ORDER BY clause.
			/// </summary>
			public string OrderBy { get; set; }

			/// <summary>
			/// Gets or sets optional applies the specified operation as a filter on the results to only include the items the user has permission to use with the specified operation. See operations for more information.
			/// </summary>
			public string RightsFilter { get; set; }
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session id must be stored as a string; a missing value or one of another
				// type throws ArgumentException synchronously from the calling method, before any
				// task is returned.
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// The session id is escaped so that reserved characters in it cannot change the
				// path segments of the request.
				var tempUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/system-parameters", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(tempUri, GetQueryString());
			}

			private string GetQueryString()
			{
				var s = new StringBuilder();
		
				
				{
					// Null skips the parameter, but an empty string is still sent as "select="
					// with no value.
					var val = Select;
					
					if (val != null)
					{
						s.AppendFormat("&select={0}", Uri.EscapeDataString(val));
					}
				}
				
				
				{
					var val = Where;
					
					if (val != null)
					{
						s.AppendFormat("&where={0}", Uri.EscapeDataString(val));
					}
				}
				
				
				{
					var val = OrderBy;
					
					if (val != null)
					{
						s.AppendFormat("&orderBy={0}", Uri.EscapeDataString(val));
					}
				}
				
				
				{
					var val = RightsFilter;
					
					if (val != null)
					{
						s.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(val));
					}
				}
						
				// An empty builder means no optional parameter was set, and an empty query string
				// is handed to CreateUri rather than a lone '&'.
				if (s.Length > 0)
				{
					// Every query parameter is appended with a leading '&', so the first character
					// is dropped here: Select "a,b" and Where "x" give "&select=a%2Cb&where=x",
					// which is returned as "select=a%2Cb&where=x".
					return s.ToString(1, s.Length - 1);
				}
				else
				{
					return string.Empty;
				}
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var dictionary = new Dictionary<string, object>();
				
				// The anti-forgery token and cookie are sent only when the session holds them as
				// strings; otherwise the header is simply omitted and the request still goes out.
				var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					dictionary["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;					
				}
				
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					dictionary["Cookie"] = cookie;					
				}
		
						
				// Range is the only per-request header; the others come from the session.
				if (Range != null)
				{
					// Range is put in the header dictionary as the RangeParameter object, not as a
					// string, so turning it into a header value is left to CallAsync.
					dictionary["Range"] = Range;
				}
			
				return dictionary;
			}
		}
		
		/// <summary>
		///  Response for the GetSystemParameters operation.
		/// </summary>
		public class GetSystemParametersResponses
		{
			/// <summary>
			/// Gets optional
			/// </summary>
			public string Content_Range
			{
				get; internal set;
			}
			
			/// <summary>
			/// Gets the WWW-Authenticate response header.
			/// </summary>
			public string WWW_Authenticate
			{
				get; internal set;
			}
			
			internal SystemParametersDataContract Response200
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 200 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 200.</param>
			public void PerformIfResponseIs200(Action<SystemParametersDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// The handler runs on a status match even when the body was null, so it may
				// receive null.
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler(this.Response200);
			}

			internal ErrorDataContract Response400
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 400 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 400.</param>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(this.Response400);
			}

			internal ErrorDataContract Response500
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 500 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 500.</param>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.Response500);
			}

			internal ErrorDataContract Response401
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 401 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 401.</param>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(this.Response401);
			}

			internal ErrorDataContract Response410
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 410 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 410.</param>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.Response410);
			}
			
			/// <summary>
			/// Only 200 through 299 count as success; 1xx and 3xx are treated as failures by
			/// PerformOnFailureResponse.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusCodeInt = (int)statusCode;
				return statusCodeInt >= 200 && statusCodeInt < 300;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is any success (2XX) HTTP response code.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 2xx.</param>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is any failure (4XX, 5XX) HTTP response code that is not explicitly defined in the specification.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is a failed response that is not explicitly defined in the specification.</param>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is not explicitly defined in the specification.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is not explicitly defined in the specification.</param>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This list must match the switch cases in GetSystemParameters; a status added
				// there but not here would reach both its typed handler and this default handler.
				if (
					this.StatusCode == global::System.Net.HttpStatusCode.OK 
					 || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest 
					 || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError 
					 || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized 
					 || this.StatusCode == global::System.Net.HttpStatusCode.Gone 
					 )
				{
					return;
				}
				handler(this.StatusCode);
			}
			
			/// <summary>
			/// Gets or sets the HTTP status code of the response.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode
			{
				get; set;
			}
		}

		/// <summary>
		///  Create a new System Parameter
		/// </summary>
		/// <param name="requestParameters">Parameters for request.</param>
		/// <param name="request">Model of the System Parameter to create</param>
		public Task<CreateSystemParameterResponses> CreateSystemParameter(CreateSystemParameterRequestParameters requestParameters, SystemParameterDataContract request)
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
				var result = new CreateSystemParameterResponses();
		
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
		
				// The body is serialized before the call, so a serialization failure throws
				// synchronously instead of faulting the returned task.
				var body = request.SerializeToJson();
		
				// POST to the collection path; the 201 body is parsed as an
				// UpdateOperationResultDataContract, not as the created parameter.
				var t = _WebServiceUtility.CallAsync(uri, "POST", body, headerParameters);
				return t.ContinueWith((Task<IWebServiceResponse> tt) => 
				{
					if (tt.IsFaulted)			
					{
						throw tt.Exception ?? new Exception("Unable to execute web service call");
					}
					
					using (var response = tt.Result)
					{
						result.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
		
						switch (statusCode)
						{
							case 201:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = UpdateOperationResultDataContract.CreateFromJson(val);
										result.Response201 = data;
										return result;
									}
								}
								break;
							case 400:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response400 = data;
										return result;
									}
								}
								break;
							case 403:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response403 = data;
										return result;
									}
								}
								break;
							case 500:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response500 = data;
										return result;
									}
								}
								break;
							case 401:
								result.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response401 = data;
										return result;
									}
								}
								break;
							case 410:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response410 = data;
										return result;
									}
								}
								break;
						}
						
						return result;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		///  Parameters for the CreateSystemParameter operation.
		/// </summary>
		public class CreateSystemParameterRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var tempUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/system-parameters", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(tempUri, GetQueryString());
			}

			private string GetQueryString()
			{
				var s = new StringBuilder();
		
						
				// No query parameters are defined for this operation, so this always returns an
				// empty string.
				if (s.Length > 0)
				{
					return s.ToString(1, s.Length - 1);
				}
				else
				{
					return string.Empty;
				}
			}

			/// <summary>
			/// Unlike the list request, no Range header is sent here.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var dictionary = new Dictionary<string, object>();
				
				var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					dictionary["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;					
				}
				
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					dictionary["Cookie"] = cookie;					
				}
		
				return dictionary;
			}
		}
		
		/// <summary>
		///  Response for the CreateSystemParameter operation.
		/// </summary>
		public class CreateSystemParameterResponses
		{
			/// <summary>
			/// Gets the WWW-Authenticate response header.
			/// </summary>
			public string WWW_Authenticate
			{
				get; internal set;
			}
			
			internal UpdateOperationResultDataContract Response201
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 201 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 201.</param>
			public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Created)
				{
					return;
				}
				handler(this.Response201);
			}

			internal ErrorDataContract Response400
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 400 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 400.</param>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(this.Response400);
			}

			internal ErrorDataContract Response403
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 403 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 403.</param>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(this.Response403);
			}

			internal ErrorDataContract Response500
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 500 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 500.</param>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.Response500);
			}

			internal ErrorDataContract Response401
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 401 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 401.</param>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(this.Response401);
			}

			internal ErrorDataContract Response410
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 410 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 410.</param>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.Response410);
			}
			
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusCodeInt = (int)statusCode;
				return statusCodeInt >= 200 && statusCodeInt < 300;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is any success (2XX) HTTP response code.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 2xx.</param>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is any failure (4XX, 5XX) HTTP response code that is not explicitly defined in the specification.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is a failed response that is not explicitly defined in the specification.</param>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is not explicitly defined in the specification.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is not explicitly defined in the specification.</param>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This list must match the switch cases in CreateSystemParameter; 201 takes the
				// place of 200 here.
				if (
					this.StatusCode == global::System.Net.HttpStatusCode.Created 
					 || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest 
					 || this.StatusCode == global::System.Net.HttpStatusCode.Forbidden 
					 || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError 
					 || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized 
					 || this.StatusCode == global::System.Net.HttpStatusCode.Gone 
					 )
				{
					return;
				}
				handler(this.StatusCode);
			}
			
			/// <summary>
			/// Gets or sets the HTTP status code of the response.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode
			{
				get; set;
			}
		}

		/// <summary>
		///  Gets a system parameter and its value.
		/// </summary>
		/// <param name="requestParameters">Parameters for request.</param>
		public Task<GetSystemParameterResponses> GetSystemParameter(GetSystemParameterRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
		
			int statusCode = -1;
		
			try
			{
				var result = new GetSystemParameterResponses();
		
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
		
				var t = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
				return t.ContinueWith((Task<IWebServiceResponse> tt) => 
				{
					if (tt.IsFaulted)			
					{
						throw tt.Exception ?? new Exception("Unable to execute web service call");
					}
					
					using (var response = tt.Result)
					{
						result.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
		
						switch (statusCode)
						{
							case 200:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = SystemParameterDataContract.CreateFromJson(val);
										result.Response200 = data;
										return result;
									}
								}
								break;
							case 400:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response400 = data;
										return result;
									}
								}
								break;
							case 403:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response403 = data;
										return result;
									}
								}
								break;
							case 404:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response404 = data;
										return result;
									}
								}
								break;
							case 500:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response500 = data;
										return result;
									}
								}
								break;
							case 401:
								result.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response401 = data;
										return result;
									}
								}
								break;
							case 410:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response410 = data;
										return result;
									}
								}
								break;
						}
						
						return result;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		///  Parameters for the GetSystemParameter operation.
		/// </summary>
		public class GetSystemParameterRequestParameters
		{
			/// <summary>
			/// Gets system parameter identifier
			/// </summary>
			public string Id { get; set; }

			/// <summary>
			/// Gets or sets optional selected attributes to limit the payload. Similar to the SQL SELECT clause. Separate multiple in a comma separated list. See attribute list for more information.
			/// </summary>
			public string Select { get; set; }

			/// <summary>
			/// Gets or sets optional applies the specified operation as a filter on the results to only include the items the user has permission to use with the specified operation. See operations for more information.
			/// </summary>
			public string RightsFilter { get; set; }
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// A null id fails here before any request is made, but an empty id is accepted and
				// yields a path ending in "system-parameters/".
				string id = Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// Both the session id and the parameter id are escaped as single path segments, so
				// an id such as "a/b" is sent as "a%2Fb" instead of adding a path level.
				var tempUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/system-parameters/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(tempUri, GetQueryString());
			}

			private string GetQueryString()
			{
				var s = new StringBuilder();
		
				
				{
					var val = Select;
					
					if (val != null)
					{
						s.AppendFormat("&select={0}", Uri.EscapeDataString(val));
					}
				}
				
				
				{
					var val = RightsFilter;
					
					if (val != null)
					{
						s.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(val));
					}
				}
						
				if (s.Length > 0)
				{
					return s.ToString(1, s.Length - 1);
				}
				else
				{
					return string.Empty;
				}
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var dictionary = new Dictionary<string, object>();
				
				var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					dictionary["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;					
				}
				
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					dictionary["Cookie"] = cookie;					
				}
		
				return dictionary;
			}
		}
		
		/// <summary>
		///  Response for the GetSystemParameter operation.
		/// </summary>
		public class GetSystemParameterResponses
		{
			/// <summary>
			/// Gets the WWW-Authenticate response header.
			/// </summary>
			public string WWW_Authenticate
			{
				get; internal set;
			}
			
			internal SystemParameterDataContract Response200
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 200 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 200.</param>
			public void PerformIfResponseIs200(Action<SystemParameterDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler(this.Response200);
			}

			internal ErrorDataContract Response400
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 400 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 400.</param>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(this.Response400);
			}

			internal ErrorDataContract Response403
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 403 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 403.</param>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(this.Response403);
			}

			internal ErrorDataContract Response404
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 404 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 404.</param>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}
				handler(this.Response404);
			}

			internal ErrorDataContract Response500
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 500 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 500.</param>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.Response500);
			}

			internal ErrorDataContract Response401
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 401 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 401.</param>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(this.Response401);
			}

			internal ErrorDataContract Response410
			{
				// Only the 200 case also records the Content-Range header, before the body is
				// read, so it is set even when the body comes back null and no typed data is
				// stored.
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 410 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 410.</param>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.Response410);
			}
			
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusCodeInt = (int)statusCode;
				return statusCodeInt >= 200 && statusCodeInt < 300;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is any success (2XX) HTTP response code.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 2xx.</param>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is any failure (4XX, 5XX) HTTP response code that is not explicitly defined in the specification.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is a failed response that is not explicitly defined in the specification.</param>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is not explicitly defined in the specification.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is not explicitly defined in the specification.</param>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This list must match the switch cases in GetSystemParameter, which adds 404 to
				// the codes used for the list.
				if (
					this.StatusCode == global::System.Net.HttpStatusCode.OK 
					 || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest 
					 || this.StatusCode == global::System.Net.HttpStatusCode.Forbidden 
					 || this.StatusCode == global::System.Net.HttpStatusCode.NotFound 
					 || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError 
					 || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized 
					 || this.StatusCode == global::System.Net.HttpStatusCode.Gone 
					 )
				{
					return;
				}
				handler(this.StatusCode);
			}
			
			/// <summary>
			/// Gets or sets the HTTP status code of the response.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode
			{
				get; set;
			}
		}

		/// <summary>
		///  Modifies the value of a System Parameter
		/// </summary>
		/// <param name="requestParameters">Parameters for request.</param>
		/// <param name="request">Model of the System Parameter to update</param>
		public Task<UpdateSystemParameterResponses> UpdateSystemParameter(UpdateSystemParameterRequestParameters requestParameters, SystemParameterDataContract request)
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
				var result = new UpdateSystemParameterResponses();
		
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
		
				var body = request.SerializeToJson();
		
				// PUT to the item path; the 200 body is an UpdateOperationResultDataContract, not
				// the updated parameter.
				var t = _WebServiceUtility.CallAsync(uri, "PUT", body, headerParameters);
				return t.ContinueWith((Task<IWebServiceResponse> tt) => 
				{
					if (tt.IsFaulted)			
					{
						throw tt.Exception ?? new Exception("Unable to execute web service call");
					}
					
					using (var response = tt.Result)
					{
						result.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
		
						switch (statusCode)
						{
							case 200:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = UpdateOperationResultDataContract.CreateFromJson(val);
										result.Response200 = data;
										return result;
									}
								}
								break;
							case 400:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response400 = data;
										return result;
									}
								}
								break;
							case 403:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response403 = data;
										return result;
									}
								}
								break;
							case 404:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response404 = data;
										return result;
									}
								}
								break;
							case 500:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response500 = data;
										return result;
									}
								}
								break;
							case 401:
								result.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response401 = data;
										return result;
									}
								}
								break;
							case 410:
								{
									var val = response.ReadResponseAsString();
									
									if (val != null)
									{
										var data = ErrorDataContract.CreateFromJson(val);
										result.Response410 = data;
										return result;
									}
								}
								break;
						}
						
						return result;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		///  Parameters for the UpdateSystemParameter operation.
		/// </summary>
		public class UpdateSystemParameterRequestParameters
		{
			/// <summary>
			/// Gets system parameter identifier
			/// </summary>
			public string Id { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				string id = Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				var tempUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/system-parameters/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(tempUri, GetQueryString());
			}

			private string GetQueryString()
			{
				var s = new StringBuilder();
		
						
				if (s.Length > 0)
				{
					return s.ToString(1, s.Length - 1);
				}
				else
				{
					return string.Empty;
				}
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var dictionary = new Dictionary<string, object>();
				
				var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					dictionary["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;					
				}
				
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					dictionary["Cookie"] = cookie;					
				}
		
				return dictionary;
			}
		}
		
		/// <summary>
		///  Response for the UpdateSystemParameter operation.
		/// </summary>
		public class UpdateSystemParameterResponses
		{
			/// <summary>
			/// Gets the WWW-Authenticate response header.
			/// </summary>
			public string WWW_Authenticate
			{
				get; internal set;
			}
			
			internal UpdateOperationResultDataContract Response200
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 200 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 200.</param>
			public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler(this.Response200);
			}

			internal ErrorDataContract Response400
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 400 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 400.</param>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(this.Response400);
			}

			internal ErrorDataContract Response403
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 403 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 403.</param>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(this.Response403);
			}

			internal ErrorDataContract Response404
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 404 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 404.</param>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}
				handler(this.Response404);
			}

			internal ErrorDataContract Response500
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 500 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 500.</param>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.Response500);
			}

			internal ErrorDataContract Response401
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 401 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 401.</param>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(this.Response401);
			}

			internal ErrorDataContract Response410
			{
				get; set;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is 410 with the appropriate typed data.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 410.</param>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(this.Response410);
			}
			
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusCodeInt = (int)statusCode;
				return statusCodeInt >= 200 && statusCodeInt < 300;
			}
			
			/// <summary>
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is any success (2XX) HTTP response code.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is 2xx.</param>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is any failure (4XX, 5XX) HTTP response code that is not explicitly defined in the specification.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is a failed response that is not explicitly defined in the specification.</param>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			/// Executes the provided <see cref="Action"/> if the response HTTP status code is not explicitly defined in the specification.
			/// </summary>
			/// <param name="handler">Action to execute if response HTTP status code is not explicitly defined in the specification.</param>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This list must match the switch cases in UpdateSystemParameter.
				if (
					this.StatusCode == global::System.Net.HttpStatusCode.OK 
					 || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest 
					 || this.StatusCode == global::System.Net.HttpStatusCode.Forbidden 
					 || this.StatusCode == global::System.Net.HttpStatusCode.NotFound 
					 || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError 
					 || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized 
					 || this.StatusCode == global::System.Net.HttpStatusCode.Gone 
					 )
				{
					return;
				}
				handler(this.StatusCode);
			}
			
			/// <summary>
			/// Gets or sets the HTTP status code of the response.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode
			{
				get; set;
			}
		}
	}
}
