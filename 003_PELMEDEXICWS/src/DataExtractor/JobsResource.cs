using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Globalization;
using System.Net;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Threading;
using System.Text;

namespace PELMEDEX.ICWS.DataExtractor
{
	/// <summary>
	/// This class generates web service requests and maps their responses to an easy to to use object model.
	/// </summary>
	public class JobsResource : IResource
	{
		#region Properties

		private readonly IWebServiceUtility _WebServiceUtility;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the resource using the specified web service utility.
		/// </summary>
		public JobsResource(IWebServiceUtility webServiceUtility)
		{
			// The utility is stored without a null check. A null value only surfaces on the first
			// call, when GetUri dereferences it.
			_WebServiceUtility = webServiceUtility;
		}

		#endregion

		#region Public Methods

		#region GetJobs

		/// <summary>
		///  Get a list of data extraction jobs for the user.
		/// </summary>
		/// <param name="requestParameters">Request parameters required by the GetJobs method</param>
		/// <exception cref="System.ArgumentNullException">Thrown when a request parameters object is not supplied.</exception>
		/// <exception cref="System.AggregateException">Thrown when an unknown error occurred.</exception>
		/// <returns>Variety of http responses with varying data contracts.</returns>
		public Task<GetJobsResponses> GetJobs(GetJobsRequestParameters requestParameters)
		{
			// Only the parameter object is validated here. Required values inside it, such as the
			// session id, are checked when the URI is built.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			int statusCode = -1;

			try
			{
				GetJobsResponses responses = new GetJobsResponses();

				// URI and header building run synchronously. A missing session id throws
				// ArgumentException directly from GetJobs rather than through the task.
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

				// The continuation is not cancellable because it is given CancellationToken.None.
				// ExecuteSynchronously lets it run on the thread that completed the call.
				// TaskScheduler.Default keeps it off any ambient scheduler, such as a UI context,
				// so the parsing never waits on the caller's thread.
				return task.ContinueWith(t =>
				{
					if(t.IsFaulted)
					{
						// t.Exception is already an AggregateException. Throwing it from the
						// continuation faults the returned task with that exception wrapped once
						// more, so a caller reading Result or calling Wait sees an
						// AggregateException whose inner exception is another AggregateException.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					// The response is disposed once this block exits. Every field the caller can
					// reach, including the status code, the header and the parsed contracts, is
					// copied out before that, so handlers run later never touch the disposed
					// response.
					using(IWebServiceResponse resp = t.Result)
					{
						responses.StatusCode = resp.StatusCode;
						statusCode = (int)resp.StatusCode;

						switch (statusCode)
						{
							case 200:
								{
									string responseAsString = resp.ReadResponseAsString();
									// If the body is null, control falls through to the break, and
									// the result carries only the status code.
									// PerformIfResponseIs200 then passes a null contract to its
									// handler, so handlers must accept null.
									if(responseAsString != null)
									{
										JobsDataContract response200 = JobsDataContract.CreateFromJson(responseAsString);
										responses.Response200 = response200;
										return responses;
									}
								}
								break;
							case 403:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response403 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response403 = response403;
										return responses;
									}
								}
								break;
							case 400:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response400 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response400 = response400;
										return responses;
									}
								}
								break;
							case 401:
								{
									// The header is captured before the body is read, so it is
									// available even when the 401 body is null and the case falls
									// through to the break.
									responses.WWW_Authenticate = resp.GetHeader("WWW-Authenticate");

									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response401 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response401 = response401;
										return responses;
									}
								}
								break;
							case 410:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response410 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response410 = response410;
										return responses;
									}
								}
								break;
							case 500:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response500 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response500 = response500;
										return responses;
									}
								}
								break;
						}

						// This is reached for any status code without a case, and for a listed
						// code whose body was null. In both situations only StatusCode (and
						// WWW_Authenticate for 401) is set, and every typed Response property
						// stays null.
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

		#endregion // GetJobs

		#region PostJob

		/// <summary>
		///  Create a new data extraction job. 
		/// </summary>
		/// <param name="requestParameters">Request parameters required by the PostJob method</param>
		/// <param name="request">Required input to the PostJob method</param>
		/// <exception cref="System.ArgumentNullException">Thrown when a request parameters object is not supplied.</exception>
		/// <exception cref="System.ArgumentNullException">Thrown when the required request object is not supplied.</exception>
		/// <exception cref="System.AggregateException">Thrown when an unknown error occurred.</exception>
		/// <returns>Variety of http responses with varying data contracts.</returns>
		public Task<PostJobResponses> PostJob(PostJobRequestParameters requestParameters, JobConfigDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			// Both arguments are checked before any URI or headers are built, so nothing is sent
			// when either one is missing.
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}
			int statusCode = -1;

			try
			{
				PostJobResponses responses = new PostJobResponses();

				// A missing session id throws ArgumentException directly from PostJob, before any
				// request is sent.
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The body is serialized before the call is issued. A serialization failure
				// therefore throws synchronously from PostJob instead of faulting the returned
				// task.
				Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);

				return task.ContinueWith(t =>
				{
					if(t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					using(IWebServiceResponse resp = t.Result)
					{
						responses.StatusCode = resp.StatusCode;
						statusCode = (int)resp.StatusCode;

						switch (statusCode)
						{
							case 201:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										JobReponseDataContract response201 = JobReponseDataContract.CreateFromJson(responseAsString);
										responses.Response201 = response201;
										return responses;
									}
								}
								break;
							case 403:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response403 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response403 = response403;
										return responses;
									}
								}
								break;
							case 400:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response400 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response400 = response400;
										return responses;
									}
								}
								break;
							case 401:
								{
									// The header is captured before the body is read, so it is
									// available even when the 401 body is null.
									responses.WWW_Authenticate = resp.GetHeader("WWW-Authenticate");

									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response401 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response401 = response401;
										return responses;
									}
								}
								break;
							case 410:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response410 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response410 = response410;
										return responses;
									}
								}
								break;
							case 500:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response500 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response500 = response500;
										return responses;
									}
								}
								break;
						}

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

		#endregion // PostJob

		#region GetJob

		/// <summary>
		///  Gets information about a data extraction job
		/// </summary>
		/// <param name="requestParameters">Request parameters required by the GetJob method</param>
		/// <exception cref="System.ArgumentNullException">Thrown when a request parameters object is not supplied.</exception>
		/// <exception cref="System.AggregateException">Thrown when an unknown error occurred.</exception>
		/// <returns>Variety of http responses with varying data contracts.</returns>
		public Task<GetJobResponses> GetJob(GetJobRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			int statusCode = -1;

			try
			{
				GetJobResponses responses = new GetJobResponses();

				// A missing session id or JobId throws ArgumentException directly from GetJob,
				// before any request is sent.
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

				return task.ContinueWith(t =>
				{
					if(t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					using(IWebServiceResponse resp = t.Result)
					{
						responses.StatusCode = resp.StatusCode;
						statusCode = (int)resp.StatusCode;

						switch (statusCode)
						{
							case 200:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										JobDataContract response200 = JobDataContract.CreateFromJson(responseAsString);
										responses.Response200 = response200;
										return responses;
									}
								}
								break;
							case 403:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response403 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response403 = response403;
										return responses;
									}
								}
								break;
							case 400:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response400 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response400 = response400;
										return responses;
									}
								}
								break;
							case 401:
								{
									// The header is captured before the body is read, so it is
									// available even when the 401 body is null.
									responses.WWW_Authenticate = resp.GetHeader("WWW-Authenticate");

									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response401 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response401 = response401;
										return responses;
									}
								}
								break;
							case 410:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response410 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response410 = response410;
										return responses;
									}
								}
								break;
							case 500:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response500 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response500 = response500;
										return responses;
									}
								}
								break;
						}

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

		#endregion // GetJob

		#region RemoveJob

		/// <summary>
		///  Removes a data extraction job
		/// </summary>
		/// <param name="requestParameters">Request parameters required by the RemoveJob method</param>
		/// <exception cref="System.ArgumentNullException">Thrown when a request parameters object is not supplied.</exception>
		/// <exception cref="System.AggregateException">Thrown when an unknown error occurred.</exception>
		/// <returns>Variety of http responses with varying data contracts.</returns>
		public Task<RemoveJobResponses> RemoveJob(RemoveJobRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			int statusCode = -1;

			try
			{
				RemoveJobResponses responses = new RemoveJobResponses();

				// A missing session id or JobId throws ArgumentException directly from RemoveJob,
				// before any request is sent.
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// DELETE sends no body, and its only success outcome is the bare status code
				// checked by PerformIfResponseIs200.
				Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);

				return task.ContinueWith(t =>
				{
					if(t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					using(IWebServiceResponse resp = t.Result)
					{
						responses.StatusCode = resp.StatusCode;
						statusCode = (int)resp.StatusCode;

						// This switch has no success case. Any 2xx reply returns a result holding
						// only its status code, and callers detect it through
						// PerformIfResponseIs200 or PerformOnSuccessResponse.
						switch (statusCode)
						{
							case 403:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response403 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response403 = response403;
										return responses;
									}
								}
								break;
							case 400:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response400 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response400 = response400;
										return responses;
									}
								}
								break;
							case 401:
								{
									// The header is captured before the body is read, so it is
									// available even when the 401 body is null.
									responses.WWW_Authenticate = resp.GetHeader("WWW-Authenticate");

									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response401 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response401 = response401;
										return responses;
									}
								}
								break;
							case 410:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response410 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response410 = response410;
										return responses;
									}
								}
								break;
							case 500:
								{
									string responseAsString = resp.ReadResponseAsString();
									if(responseAsString != null)
									{
										ErrorDataContract response500 = ErrorDataContract.CreateFromJson(responseAsString);
										responses.Response500 = response500;
										return responses;
									}
								}
								break;
						}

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

		#endregion // RemoveJob

		#endregion // Public Methods

		#region GetJobs Types

		#region Request Parameters

		/// <summary>
		///  Request parameters required by the GetJobs method.
		/// </summary>
		public class GetJobsRequestParameters
		{
			#region Optional Parameters

			/// <summary>
			///  Number of recent jobs to return.
			/// </summary>
			public string JobCount { get; set; }

			/// <summary>
			///  Only return jobs older than this GUID.
			/// </summary>
			public string FromJobId { get; set; }

			/// <summary>
			///  If 'Simple', field values will be Guids or Enum. If 'HumanReadable', field values for different resources may be resolved from their names.
			/// </summary>
			public string JobsResponseMode { get; set; }

			#endregion // Optional Parameters

			#region Private methods

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Resolve session parameters
				object sessionId__ = webServiceUtility.GetSessionParameter("sessionId");
				string sessionId = sessionId__ as string;
  
				// The 'as string' test means a session value that is present but not a string is
				// rejected the same way as a missing one.
				if(sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// The session id is escaped as a data string, so characters such as '/' or '?'
				// become percent escapes and cannot add path segments or start a query.
				string format = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/data-extractor/jobs", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(format, GetQueryString());
			}

			private string GetQueryString()
			{
                var queryString = new StringBuilder();

                var jobCount = JobCount;
                if(jobCount != null)
                {
                    // Each value is escaped, so an '&' or '=' inside a value cannot split or add
                    // query pairs.
                    queryString.AppendFormat("&jobCount={0}", Uri.EscapeDataString(jobCount));
                }
                var fromJobId = FromJobId;
                if(fromJobId != null)
                {
                    queryString.AppendFormat("&fromJobId={0}", Uri.EscapeDataString(fromJobId));
                }
                var jobsResponseMode = JobsResponseMode;
                if(jobsResponseMode != null)
                {
                    queryString.AppendFormat("&jobsResponseMode={0}", Uri.EscapeDataString(jobsResponseMode));
                }

				// The builder prefixes every pair with '&', so the first character is cut here.
				// For example, JobCount "10" and JobsResponseMode "Simple" build
				// "&jobCount=10&jobsResponseMode=Simple", which is returned as
				// "jobCount=10&jobsResponseMode=Simple". With no optional values set, the result
				// is an empty string, not "&".
				return queryString.Length <= 0 ? string.Empty : queryString.ToString(1, queryString.Length - 1);
			}

			/// <summary>
			/// Unlike the session id, a missing or non-string token or cookie is not an error. The
			/// header is simply left out and the request is still sent.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> returnDictionary = new Dictionary<string, object>();

				// Resolve session parameters
				object pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
				string pelmedex_ICWS_CSRF_TokenAsString = pelmedex_ICWS_CSRF_Token as string;

				// The token header is only added when the session holds a string under this key.
				if(pelmedex_ICWS_CSRF_TokenAsString != null)
				{
					returnDictionary["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_TokenAsString;
				}
				// The cookie is only forwarded when the session holds it as a string.
				object cookie = webServiceUtility.GetSessionParameter("Cookie");
				string cookieAsString = cookie as string;

				if(cookieAsString != null)
				{
					returnDictionary["Cookie"] = cookieAsString;
				}

				return returnDictionary;
			}
			#endregion // Private methods
		}

		#endregion // Request Parameters

		#region Responses

		/// <summary>
		///  Responses returned by the GetJobs method.
		/// </summary>
		public class GetJobsResponses
		{
			#region Http Response Headers

			/// <summary>
			///  WWW-Authenticate. For a schemes list, see: https://msdn.microsoft.com/en-us/library/aa742243(v=vs.85).aspx
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			#endregion // Http Response Headers

			

			#region 200 [PELMEDEX.ICWS.DataExtractor.JobsDataContract] OK 
			/// <summary>
			///  Returns a list of jobs
			/// </summary>
			internal JobsDataContract Response200 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '200' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.DataExtractor.JobsDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.DataExtractor.JobsDataContract])</param>
			public void PerformIfResponseIs200(Action<JobsDataContract> handler)
			{
				// A null handler is ignored rather than thrown, so callers may pass only the
				// handlers they need.
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				// The contract is null when the 200 reply had no body.
				handler(Response200);
			}

            #endregion // 200 [PELMEDEX.ICWS.DataExtractor.JobsDataContract] OK


			#region 403 [PELMEDEX.ICWS.Common.ErrorDataContract] Operation not allowed on the given Store (LEGACY: or Signal Type)
			///  Operation not allowed on the given Store (LEGACY: or Signal Type). 
			internal ErrorDataContract Response403 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '403' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}

				// The contract is null if the 403 body was absent.
				handler(Response403);
			}

            #endregion // 403 [PELMEDEX.ICWS.Common.ErrorDataContract] Operation not allowed on the given Store (LEGACY: or Signal Type)


			#region 400 [PELMEDEX.ICWS.Common.ErrorDataContract] Unexpected/Malformed URI
			///  Unexpected/Malformed URI. 
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '400' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 400 [PELMEDEX.ICWS.Common.ErrorDataContract] Unexpected/Malformed URI


			#region 401 [PELMEDEX.ICWS.Common.ErrorDataContract] User not authenticated
			///  User not authenticated. 
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '401' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

				// The contract can be null while WWW_Authenticate is still set.
				handler(Response401);
			}

            #endregion // 401 [PELMEDEX.ICWS.Common.ErrorDataContract] User not authenticated


			#region 410 [PELMEDEX.ICWS.Common.ErrorDataContract] Client is sending an unexpected POST request. This response is only returned if the request has already been successfully authenticated.
			///  Client is sending an unexpected POST request. This response is only returned if the request has already been successfully authenticated. 
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '410' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 410 [PELMEDEX.ICWS.Common.ErrorDataContract] Client is sending an unexpected POST request. This response is only returned if the request has already been successfully authenticated.


			#region 500 [PELMEDEX.ICWS.Common.ErrorDataContract] Server side error
			///  Server side error. 
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '500' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

				// The contract is null if the 500 body was absent.
				handler(Response500);
			}

            #endregion // 500 [PELMEDEX.ICWS.Common.ErrorDataContract] Server side error

			/// <summary>
			///  Utility method to help determine if the status code is a success or not.
			/// </summary>
			/// <param name="statusCode">The status code to check.</param>
			/// <returns>True if the status code is a 200 type status code; otherwise, false.</returns>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int code = (int) statusCode;
				// The whole 2xx range counts as success, not only the documented code. For
				// example, 204 is a success here even though no typed handler matches it.
				return (code >= 200 && code < 300);
			}

			/// <summary>
			///  Perform the specified handler when the status code returned is a success status code.
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}

				// This can fire together with a typed handler. A 200 reply runs both this one and
				// PerformIfResponseIs200 if the caller registers both.
				if(IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			///  Perform the specified handler when the status code returned is a failure status code.
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}

				// Every non-2xx code reaches this handler, including documented ones, so it
				// overlaps the typed error handlers and PerformDefault.
				if(!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			///  Perform specified handler method if the web service returned a http status code that is not documented within this specification
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must stay in step with the typed PerformIfResponseIs methods. A code
				// added to one and not the other makes both handlers fire, or neither.
				if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone && StatusCode != HttpStatusCode.InternalServerError)
				{
					handler(StatusCode);
				}
			}
			#region Private Methods

			/// <summary>
			///  Creates an empty set of responses.
			/// </summary>
			public GetJobsResponses()
			{
			}

			#endregion // Private Methods

			/// <summary>
			///  Exposes the HTTP Status Code returned by the target system.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
		#endregion // Responses

		#endregion // GetJobs Types

		#region PostJob Types

		#region Request Parameters

		/// <summary>
		///  Request parameters required by the PostJob method.
		/// </summary>
		public class PostJobRequestParameters
		{
			#region Optional Parameters

			#endregion // Optional Parameters

			#region Private methods

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Resolve session parameters
				object sessionId__ = webServiceUtility.GetSessionParameter("sessionId");
				string sessionId = sessionId__ as string;
  
				if(sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				string format = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/data-extractor/jobs", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(format, GetQueryString());
			}

			/// <summary>
			/// This operation defines no query parameters, so the URI is created with an empty
			/// query.
			/// </summary>
			private string GetQueryString()
			{

				return string.Empty;
			}

			/// <summary>
			/// A missing token or cookie is skipped rather than raised, so the POST may go out
			/// without them.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> returnDictionary = new Dictionary<string, object>();
				// Resolve session parameters
				object pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
				string pelmedex_ICWS_CSRF_TokenAsString = pelmedex_ICWS_CSRF_Token as string;

				if(pelmedex_ICWS_CSRF_TokenAsString != null)
				{
					returnDictionary["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_TokenAsString;
				}
				object cookie = webServiceUtility.GetSessionParameter("Cookie");
				string cookieAsString = cookie as string;

				if(cookieAsString != null)
				{
					returnDictionary["Cookie"] = cookieAsString;
				}

				return returnDictionary;
			}
			#endregion // Private methods
		}

		#endregion // Request Parameters

		#region Responses

		/// <summary>
		///  Responses returned by the PostJob method.
		/// </summary>
		public class PostJobResponses
		{
			#region Http Response Headers

			/// <summary>
			///  WWW-Authenticate. For a schemes list, see: https://msdn.microsoft.com/en-us/library/aa742243(v=vs.85).aspx
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			#endregion // Http Response Headers

			

			#region 201 [PELMEDEX.ICWS.DataExtractor.JobReponseDataContract] The job has been successfully started, and the location of the resource and its ID are specified in the response.
			/// <summary>
			///  The job has been successfully started, and the location of the resource and its ID are specified in the response.
			/// </summary>
			internal JobReponseDataContract Response201 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '201' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.DataExtractor.JobReponseDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.DataExtractor.JobReponseDataContract])</param>
			public void PerformIfResponseIs201(Action<JobReponseDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Only Created matches this handler. A 200 from the server is routed to
				// PerformDefault instead.
				if (StatusCode != HttpStatusCode.Created)
				{
					return;
				}

				// The contract is null when the 201 reply had no body.
				handler(Response201);
			}

            #endregion // 201 [PELMEDEX.ICWS.DataExtractor.JobReponseDataContract] The job has been successfully started, and the location of the resource and its ID are specified in the response.


			#region 403 [PELMEDEX.ICWS.Common.ErrorDataContract] Operation not allowed on the given Store (LEGACY: or Signal Type)
			///  Operation not allowed on the given Store (LEGACY: or Signal Type). 
			internal ErrorDataContract Response403 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '403' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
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

            #endregion // 403 [PELMEDEX.ICWS.Common.ErrorDataContract] Operation not allowed on the given Store (LEGACY: or Signal Type)


			#region 400 [PELMEDEX.ICWS.Common.ErrorDataContract] Unexpected/Malformed URI
			///  Unexpected/Malformed URI. 
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '400' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 400 [PELMEDEX.ICWS.Common.ErrorDataContract] Unexpected/Malformed URI


			#region 401 [PELMEDEX.ICWS.Common.ErrorDataContract] User not authenticated
			///  User not authenticated. 
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '401' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 401 [PELMEDEX.ICWS.Common.ErrorDataContract] User not authenticated


			#region 410 [PELMEDEX.ICWS.Common.ErrorDataContract] Client is sending an unexpected POST request. This response is only returned if the request has already been successfully authenticated.
			///  Client is sending an unexpected POST request. This response is only returned if the request has already been successfully authenticated. 
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '410' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 410 [PELMEDEX.ICWS.Common.ErrorDataContract] Client is sending an unexpected POST request. This response is only returned if the request has already been successfully authenticated.


			#region 500 [PELMEDEX.ICWS.Common.ErrorDataContract] Server side error
			///  Server side error. 
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '500' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 500 [PELMEDEX.ICWS.Common.ErrorDataContract] Server side error

			/// <summary>
			///  Utility method to help determine if the status code is a success or not.
			/// </summary>
			/// <param name="statusCode">The status code to check.</param>
			/// <returns>True if the status code is a 200 type status code; otherwise, false.</returns>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int code = (int) statusCode;
				// Any code from 200 to 299 counts as success. For example, 200 would succeed here
				// even though only 201 has a typed handler for this operation.
				return (code >= 200 && code < 300);
			}

			/// <summary>
			///  Perform the specified handler when the status code returned is a success status code.
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}

				if(IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			///  Perform the specified handler when the status code returned is a failure status code.
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}

				// Every non-2xx code reaches this handler, including the documented error codes.
				if(!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			///  Perform specified handler method if the web service returned a http status code that is not documented within this specification
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must match the typed handlers of this class. 200 is not listed, so a
				// 200 reply reaches both this handler and PerformOnSuccessResponse.
				if (StatusCode != HttpStatusCode.Created && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone && StatusCode != HttpStatusCode.InternalServerError)
				{
					handler(StatusCode);
				}
			}
			#region Private Methods

			/// <summary>
			///  Creates an empty set of responses.
			/// </summary>
			public PostJobResponses()
			{
			}

			#endregion // Private Methods

			/// <summary>
			///  Exposes the HTTP Status Code returned by the target system.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
		#endregion // Responses

		#endregion // PostJob Types

		#region GetJob Types

		#region Request Parameters

		/// <summary>
		///  Request parameters required by the GetJob method.
		/// </summary>
		public class GetJobRequestParameters
		{
			#region Optional Parameters

			/// <summary>
			///  If 'Simple', field values will be Guids or Enum. If 'HumanReadable', field values for different resources may be resolved from their names.
			/// </summary>
			public string JobsResponseMode { get; set; }

			#endregion // Optional Parameters

			#region Path Parameters

			/// <summary>
			///  Job Id
			/// </summary>
			public string JobId { get; set; }
			#endregion // Path Parameters

			#region Private methods

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Resolve session parameters
				object sessionId__ = webServiceUtility.GetSessionParameter("sessionId");
				string sessionId = sessionId__ as string;
  
				if(sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				string jobId = JobId;
				// Only null is rejected here. An empty JobId passes and produces a path ending in
				// "jobs/".
				if(jobId == null)
				{
					throw new ArgumentException("Value for required parameter 'jobId' was missing or of the wrong type.", "jobId");
				}

				// Both the session id and the job id are escaped as data strings, so each stays
				// inside its own single path segment.
				string format = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/data-extractor/jobs/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(jobId));


				return webServiceUtility.CreateUri(format, GetQueryString());
			}

			private string GetQueryString()
			{
                var queryString = new StringBuilder();
                var jobsResponseMode = JobsResponseMode;
                if(jobsResponseMode != null)
                {
                    queryString.AppendFormat("&jobsResponseMode={0}", Uri.EscapeDataString(jobsResponseMode));
                }

				// As in GetJobs, the leading '&' added before each pair is removed. With
				// JobsResponseMode "Simple", "&jobsResponseMode=Simple" becomes
				// "jobsResponseMode=Simple". When the mode is null, an empty string is returned.
				return queryString.Length <= 0 ? string.Empty : queryString.ToString(1, queryString.Length - 1);
			}

			/// <summary>
			/// Missing token or cookie values are omitted from the headers without an error.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> returnDictionary = new Dictionary<string, object>();
				// Resolve session parameters
				object pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
				string pelmedex_ICWS_CSRF_TokenAsString = pelmedex_ICWS_CSRF_Token as string;

				if(pelmedex_ICWS_CSRF_TokenAsString != null)
				{
					returnDictionary["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_TokenAsString;
				}
				object cookie = webServiceUtility.GetSessionParameter("Cookie");
				string cookieAsString = cookie as string;

				if(cookieAsString != null)
				{
					returnDictionary["Cookie"] = cookieAsString;
				}

				return returnDictionary;
			}
			#endregion // Private methods
		}

		#endregion // Request Parameters

		#region Responses

		/// <summary>
		///  Responses returned by the GetJob method.
		/// </summary>
		public class GetJobResponses
		{
			#region Http Response Headers

			/// <summary>
			///  WWW-Authenticate. For a schemes list, see: https://msdn.microsoft.com/en-us/library/aa742243(v=vs.85).aspx
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			#endregion // Http Response Headers

			

			#region 200 [PELMEDEX.ICWS.DataExtractor.JobDataContract] OK
			/// <summary>
			///  OK 
			/// </summary>
			internal JobDataContract Response200 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '200' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.DataExtractor.JobDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.DataExtractor.JobDataContract])</param>
			public void PerformIfResponseIs200(Action<JobDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				// The contract is null when the 200 reply had no body.
				handler(Response200);
			}

            #endregion // 200 [PELMEDEX.ICWS.DataExtractor.JobDataContract] OK


			#region 403 [PELMEDEX.ICWS.Common.ErrorDataContract] Operation not allowed on the given Store (LEGACY: or Signal Type)
			///  Operation not allowed on the given Store (LEGACY: or Signal Type). 
			internal ErrorDataContract Response403 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '403' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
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

            #endregion // 403 [PELMEDEX.ICWS.Common.ErrorDataContract] Operation not allowed on the given Store (LEGACY: or Signal Type)


			#region 400 [PELMEDEX.ICWS.Common.ErrorDataContract] Unexpected/Malformed URI
			///  Unexpected/Malformed URI. 
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '400' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 400 [PELMEDEX.ICWS.Common.ErrorDataContract] Unexpected/Malformed URI


			#region 401 [PELMEDEX.ICWS.Common.ErrorDataContract] User not authenticated
			///  User not authenticated. 
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '401' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 401 [PELMEDEX.ICWS.Common.ErrorDataContract] User not authenticated


			#region 410 [PELMEDEX.ICWS.Common.ErrorDataContract] Client is sending an unexpected POST request. This response is only returned if the request has already been successfully authenticated.
			///  Client is sending an unexpected POST request. This response is only returned if the request has already been successfully authenticated. 
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '410' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 410 [PELMEDEX.ICWS.Common.ErrorDataContract] Client is sending an unexpected POST request. This response is only returned if the request has already been successfully authenticated.


			#region 500 [PELMEDEX.ICWS.Common.ErrorDataContract] Server side error
			///  Server side error. 
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '500' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 500 [PELMEDEX.ICWS.Common.ErrorDataContract] Server side error

			/// <summary>
			///  Utility method to help determine if the status code is a success or not.
			/// </summary>
			/// <param name="statusCode">The status code to check.</param>
			/// <returns>True if the status code is a 200 type status code; otherwise, false.</returns>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int code = (int) statusCode;
				return (code >= 200 && code < 300);
			}

			/// <summary>
			///  Perform the specified handler when the status code returned is a success status code.
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}

				if(IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			///  Perform the specified handler when the status code returned is a failure status code.
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}

				// Every non-2xx code reaches this handler, including the documented error codes.
				if(!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			///  Perform specified handler method if the web service returned a http status code that is not documented within this specification
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must stay in step with the typed PerformIfResponseIs methods of this
				// class.
				if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone && StatusCode != HttpStatusCode.InternalServerError)
				{
					handler(StatusCode);
				}
			}
			#region Private Methods

			/// <summary>
			///  Creates an empty set of responses.
			/// </summary>
			public GetJobResponses()
			{
			}

			#endregion // Private Methods

			/// <summary>
			///  Exposes the HTTP Status Code returned by the target system.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
		#endregion // Responses

		#endregion // GetJob Types

		#region RemoveJob Types

		#region Request Parameters

		/// <summary>
		///  Request parameters required by the RemoveJob method.
		/// </summary>
		public class RemoveJobRequestParameters
		{
			#region Optional Parameters

			#endregion // Optional Parameters

			#region Path Parameters

			/// <summary>
			///  Job Id
			/// </summary>
			public string JobId { get; set; }
			#endregion // Path Parameters

			#region Private methods

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Resolve session parameters
				object sessionId__ = webServiceUtility.GetSessionParameter("sessionId");
				string sessionId = sessionId__ as string;
  
				if(sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				string jobId = JobId;
				// Only null is rejected here. An empty JobId passes and produces a path ending in
				// "jobs/".
				if(jobId == null)
				{
					throw new ArgumentException("Value for required parameter 'jobId' was missing or of the wrong type.", "jobId");
				}

				// Both ids are escaped as data strings. A job id such as "a/b" is sent as "a%2Fb",
				// which keeps it one segment.
				string format = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/data-extractor/jobs/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(jobId));
				return webServiceUtility.CreateUri(format, GetQueryString());
			}

			/// <summary>
			/// This operation defines no query parameters, so the URI is created with an empty
			/// query.
			/// </summary>
			private string GetQueryString()
			{

				return string.Empty;
			}

			/// <summary>
			/// Missing token or cookie values are omitted from the headers without an error.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> returnDictionary = new Dictionary<string, object>();
				// Resolve session parameters
				object pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
				string pelmedex_ICWS_CSRF_TokenAsString = pelmedex_ICWS_CSRF_Token as string;

				if(pelmedex_ICWS_CSRF_TokenAsString != null)
				{
					returnDictionary["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_TokenAsString;
				}
				object cookie = webServiceUtility.GetSessionParameter("Cookie");
				string cookieAsString = cookie as string;

				if(cookieAsString != null)
				{
					returnDictionary["Cookie"] = cookieAsString;
				}

				return returnDictionary;
			}
			#endregion // Private methods
		}

		#endregion // Request Parameters

		#region Responses

		/// <summary>
		///  Responses returned by the RemoveJob method.
		/// </summary>
		public class RemoveJobResponses
		{
			#region Http Response Headers

			/// <summary>
			///  WWW-Authenticate. For a schemes list, see: https://msdn.microsoft.com/en-us/library/aa742243(v=vs.85).aspx
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			#endregion // Http Response Headers

			

			#region 200 No Content
			/// <summary>
			///  Perform the specified handler method if the web service returned the '200' http status code.
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				// Only 200 is treated as this operation's typed success. A 204 reply reaches
				// PerformDefault and PerformOnSuccessResponse instead.
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				//valid status codes (that don't have their own data contracts)
				handler();
			}

			#endregion // 200 No Content


			#region 403 [PELMEDEX.ICWS.Common.ErrorDataContract] Operation not allowed on the given Store (LEGACY: or Signal Type)
			///  Operation not allowed on the given Store (LEGACY: or Signal Type). 
			internal ErrorDataContract Response403 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '403' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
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

            #endregion // 403 [PELMEDEX.ICWS.Common.ErrorDataContract] Operation not allowed on the given Store (LEGACY: or Signal Type)


			#region 400 [PELMEDEX.ICWS.Common.ErrorDataContract] Unexpected/Malformed URI
			///  Unexpected/Malformed URI. 
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '400' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 400 [PELMEDEX.ICWS.Common.ErrorDataContract] Unexpected/Malformed URI


			#region 401 [PELMEDEX.ICWS.Common.ErrorDataContract] User not authenticated
			///  User not authenticated. 
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '401' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 401 [PELMEDEX.ICWS.Common.ErrorDataContract] User not authenticated


			#region 410 [PELMEDEX.ICWS.Common.ErrorDataContract] Client is sending an unexpected POST request. This response is only returned if the request has already been successfully authenticated.
			///  Client is sending an unexpected POST request. This response is only returned if the request has already been successfully authenticated. 
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '410' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 410 [PELMEDEX.ICWS.Common.ErrorDataContract] Client is sending an unexpected POST request. This response is only returned if the request has already been successfully authenticated.


			#region 500 [PELMEDEX.ICWS.Common.ErrorDataContract] Server side error
			///  Server side error. 
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			///  Perform the specified handler method if the web service returned the '500' http status code. Handler method has the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract]).
			/// </summary>
			/// <param name="handler">handler method with the following method signature: public void Handler([PELMEDEX.ICWS.Common.ErrorDataContract])</param>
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

            #endregion // 500 [PELMEDEX.ICWS.Common.ErrorDataContract] Server side error

			/// <summary>
			///  Utility method to help determine if the status code is a success or not.
			/// </summary>
			/// <param name="statusCode">The status code to check.</param>
			/// <returns>True if the status code is a 200 type status code; otherwise, false.</returns>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int code = (int) statusCode;
				return (code >= 200 && code < 300);
			}

			/// <summary>
			///  Perform the specified handler when the status code returned is a success status code.
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}

				if(IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			///  Perform the specified handler when the status code returned is a failure status code.
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}

				// Every non-2xx code reaches this handler, including the documented error codes.
				if(!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			///  Perform specified handler method if the web service returned a http status code that is not documented within this specification
			/// </summary>
			/// <param name="handler">Handler to call.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must match the typed handlers of this class, since 200 is listed here
				// and has its own handler below.
				if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone && StatusCode != HttpStatusCode.InternalServerError)
				{
					handler(StatusCode);
				}
			}
			#region Private Methods

			/// <summary>
			///  Creates an empty set of responses.
			/// </summary>
			public RemoveJobResponses()
			{
			}

			#endregion // Private Methods

			/// <summary>
			///  Exposes the HTTP Status Code returned by the target system.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
		#endregion // Responses

		#endregion // RemoveJob Types
	}
} // PELMEDEX.ICWS.DataExtractor
