using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Represents a service for the 14.3 AccountCodesConfiguration WCF resource.
    /// </summary>
    public class AccountCodesConfigurationResource : IResource
    {
		private readonly IWebServiceUtility _WebServiceUtility;
		
		/// <summary>
		/// Initializes a new instance of the AccountCodesConfigurationResource.
		/// </summary>
		/// <param name="webServiceUtility">Object that encapsulates the utility used to make web service calls.</param>
		public AccountCodesConfigurationResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Encapsulates parameters used in the GetAccountCodesConfiguration operation on the AccountCodesConfiguration WCF resource.
		/// </summary>
        public class GetAccountCodesConfigurationRequestParameters
        {
			/// <summary>
			/// Gets or sets the Select property of the request parameters.
			/// </summary>
			/// <remarks>
			/// This is an optional parameter.
			/// </remarks>
			public string Select { get; set; }

			/// <summary>
			/// Gets or sets the RightsFilter property of the request parameters.
			/// </summary>
			/// <remarks>
			/// This is an optional parameter.
			/// </remarks>
			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
				// The session id comes from the utility's session state rather than from these
				// parameters, and a missing or non-string value fails before any request is made.
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				// The session id is escaped because it becomes a path segment; invariant culture
				// keeps the formatting independent of the current thread's culture.
				string path = string.Format(CultureInfo.InvariantCulture,
											 "/icws/{0}/configuration/account-codes-configuration",
											 Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
            {
				var queryString = new StringBuilder();

				{
					string parameterValue = Select;
					// Null means the parameter is omitted, while an empty string still sends
					// "select=" with no value.
					if (parameterValue != null)
						queryString.AppendFormat("&select={0}", Uri.EscapeDataString(parameterValue));
				}
				{
					string parameterValue = RightsFilter;
					if (parameterValue != null)
						queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(parameterValue));
				}

				// Every parameter is appended with a leading '&', so the first character is
				// dropped; with Select "a" and RightsFilter "b" the builder holds
				// "&select=a&rightsFilter=b" and the result is "select=a&rightsFilter=b". With no
				// parameters the result is empty.
				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
			}

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                
				{
					// The anti-forgery token and cookie are added only when the session holds them
					// as strings; otherwise the request is sent without those headers.
					string parameterValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
					if (parameterValue != null)
						headerParameters["PELMEDEX-ICWS-CSRF-Token"] = parameterValue;
				}
				
				{
					string parameterValue = webServiceUtility.GetSessionParameter("Cookie") as string;
					if (parameterValue != null)
						headerParameters["Cookie"] = parameterValue;
				}
				
                return headerParameters;
			}
		}

		/// <summary>
		/// Encapsulates responses received for the GetAccountCodesConfiguration operation on the AccountCodesConfiguration WCF resource.
		/// </summary>
        public class GetAccountCodesConfigurationResponses
        {
            /// <summary>
            /// Gets the WWW_Authenticate value from the response.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Gets the response content for status code 200.
			/// </summary>
			internal AccountCodesConfigurationDataContract Response200 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 200.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs200(Action<AccountCodesConfigurationDataContract> handler)
			{
				// A null handler is ignored rather than rejected, so callers may pass only the
				// handlers they need.
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.OK)
					return;

				handler(Response200);
			}
			

			/// <summary>
			/// Gets the response content for status code 400.
			/// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 400.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.BadRequest)
					return;

				handler(Response400);
			}
			

			/// <summary>
			/// Gets the response content for status code 403.
			/// </summary>
			internal ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 403.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Forbidden)
					return;

				handler(Response403);
			}
			

			/// <summary>
			/// Gets the response content for status code 404.
			/// </summary>
			internal ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 404.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.NotFound)
					return;

				handler(Response404);
			}
			

			/// <summary>
			/// Gets the response content for status code 500.
			/// </summary>
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 500.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.InternalServerError)
					return;

				handler(Response500);
			}
			

			/// <summary>
			/// Gets the response content for status code 401.
			/// </summary>
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 401.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Unauthorized)
					return;

				handler(Response401);
			}
			

			/// <summary>
			/// Gets the response content for status code 410.
			/// </summary>
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 410.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Gone)
					return;

				handler(Response410);
			}
			
			/// <summary>
			/// Any 2xx code counts as success, so a 204 reaches PerformOnSuccessResponse but not
			/// PerformIfResponseIs200.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (int) statusCode;

				return code >= 200 && code < 300;
			}

			/// <summary>
			/// Performs the operation represented by the handler method when the request is successfully processed by the server.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Performs the operation represented by the handler method when the client should consider the request a failure.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Performs a default operation if none of the PerformIfReponseIsXXX was chosen.
			/// </summary>
			/// <param name="handler">The method to execute in case none of PerformIfResponseIsXXX was invoked.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				// This list must match the PerformIfResponseIsNNN methods and the cases parsed in
				// the operation; a code added to one without the others would either reach no
				// handler or two.
				if (StatusCode == HttpStatusCode.OK ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Forbidden ||
					StatusCode == HttpStatusCode.NotFound ||
					StatusCode == HttpStatusCode.InternalServerError ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone)
					return;

				handler(StatusCode);
			}

            /// <summary>
            /// Gets the status code of the response.
            /// </summary>
            /// <value>The status code of the response.</value>
            public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Executes the 14.3 GetAccountCodesConfiguration service operation.
		/// </summary>
		/// <param name="requestParameters">Encapsulated parameters not part of the request body.</param>
		/// <returns>Task of GetAccountCodesConfigurationResponses</returns>
		public Task<GetAccountCodesConfigurationResponses> GetAccountCodesConfiguration(GetAccountCodesConfigurationRequestParameters requestParameters)
        {
			// Checked before the try so a null argument throws synchronously instead of faulting
			// the returned task.
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");

			// Written only inside the continuation; it holds -1 until a response arrives.
			int statusCode = -1;

			try
			{
				var responses = new GetAccountCodesConfigurationResponses();

                // The URI and headers are built synchronously; a missing session id throws from
                // this method before any call is started.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

				// ExecuteSynchronously with the default scheduler runs the parsing on the thread
				// that completed the call, keeping it off any captured synchronization context.
				return task.ContinueWith(
					t =>
					{
						// A faulted antecedent is rethrown as its AggregateException, so the
						// returned task faults with that exception wrapped once more rather than
						// yielding a responses object.
						if (t.IsFaulted)
							throw t.Exception ?? new Exception("Unable to execute web service call");

						// The response is disposed when the lambda exits on every path, so all
						// content and headers must be read inside this block; handlers run later
						// only see the parsed data contracts.
						using (IWebServiceResponse webServiceResponse = t.Result)
						{
							{
								// StatusCode is set before the body is read, so even when no body
								// arrives the caller's status-based handlers still fire for the
								// right code.
								responses.StatusCode = webServiceResponse.StatusCode;
								statusCode = (int) webServiceResponse.StatusCode;

								// A status outside the listed seven falls through to the final
								// return with only StatusCode set, and is then reachable only
								// through PerformDefault, PerformOnSuccessResponse or
								// PerformOnFailureResponse.
								switch (statusCode)
								{
								case 200:
								{
									string responseContent = webServiceResponse.ReadResponseAsString();

									// A null body leaves the ResponseNNN property null and breaks
									// to the shared return, so a handler for that status can be
									// invoked with a null argument.
									if (responseContent != null)
									{
										var data = AccountCodesConfigurationDataContract.CreateFromJson(responseContent);
										responses.Response200 = data;

										return responses;
									}

									break;
								}
								case 400:
								{
									string responseContent = webServiceResponse.ReadResponseAsString();

									if (responseContent != null)
									{
										var data = ErrorDataContract.CreateFromJson(responseContent);
										responses.Response400 = data;

										return responses;
									}

									break;
								}
								case 403:
								{
									string responseContent = webServiceResponse.ReadResponseAsString();

									if (responseContent != null)
									{
										var data = ErrorDataContract.CreateFromJson(responseContent);
										responses.Response403 = data;

										return responses;
									}

									break;
								}
								case 404:
								{
									string responseContent = webServiceResponse.ReadResponseAsString();

									if (responseContent != null)
									{
										var data = ErrorDataContract.CreateFromJson(responseContent);
										responses.Response404 = data;

										return responses;
									}

									break;
								}
								case 500:
								{
									string responseContent = webServiceResponse.ReadResponseAsString();

									if (responseContent != null)
									{
										var data = ErrorDataContract.CreateFromJson(responseContent);
										responses.Response500 = data;

										return responses;
									}

									break;
								}
								case 401:
								{
									// The WWW-Authenticate header is read before the body and kept
									// even when the body is null, so authentication challenges
									// survive an empty 401.
									responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
									string responseContent = webServiceResponse.ReadResponseAsString();

									if (responseContent != null)
									{
										var data = ErrorDataContract.CreateFromJson(responseContent);
										responses.Response401 = data;

										return responses;
									}

									break;
								}
								case 410:
								{
									string responseContent = webServiceResponse.ReadResponseAsString();

									if (responseContent != null)
									{
										var data = ErrorDataContract.CreateFromJson(responseContent);
										responses.Response410 = data;

										return responses;
									}

									break;
								}
								}
							}

							return responses;
						}
					},
					CancellationToken.None,
					TaskContinuationOptions.ExecuteSynchronously,
					TaskScheduler.Default);
			}
			catch (Exception)
			{
				// Rethrowing leaves synchronous failures propagating from this method with their
				// stack trace intact.
				throw;
			}
		}

		/// <summary>
		/// Encapsulates parameters used in the UpdateAccountCodesConfiguration operation on the AccountCodesConfiguration WCF resource.
		/// </summary>
        public class UpdateAccountCodesConfigurationRequestParameters
        {

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
				// The session id is required here too; without it the update throws before sending
				// anything.
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				string path = string.Format(CultureInfo.InvariantCulture,
											 "/icws/{0}/configuration/account-codes-configuration",
											 Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
            {
				var queryString = new StringBuilder();

				// No query parameters exist for this operation, so the builder is always empty and
				// the result is always an empty string.
				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
			}

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                
				{
					// The token and cookie are optional; each is sent only when the session holds
					// a string value for it.
					string parameterValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
					if (parameterValue != null)
						headerParameters["PELMEDEX-ICWS-CSRF-Token"] = parameterValue;
				}
				
				{
					string parameterValue = webServiceUtility.GetSessionParameter("Cookie") as string;
					if (parameterValue != null)
						headerParameters["Cookie"] = parameterValue;
				}
				
                return headerParameters;
			}
		}

		/// <summary>
		/// Encapsulates responses received for the UpdateAccountCodesConfiguration operation on the AccountCodesConfiguration WCF resource.
		/// </summary>
        public class UpdateAccountCodesConfigurationResponses
        {
            /// <summary>
            /// Gets the WWW_Authenticate value from the response.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Gets the response content for status code 200.
			/// </summary>
			internal UpdateOperationResultDataContract Response200 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 200.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.OK)
					return;

				handler(Response200);
			}
			

			/// <summary>
			/// Gets the response content for status code 400.
			/// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 400.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.BadRequest)
					return;

				handler(Response400);
			}
			

			/// <summary>
			/// Gets the response content for status code 403.
			/// </summary>
			internal ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 403.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Forbidden)
					return;

				handler(Response403);
			}
			

			/// <summary>
			/// Gets the response content for status code 404.
			/// </summary>
			internal ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 404.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.NotFound)
					return;

				handler(Response404);
			}
			

			/// <summary>
			/// Gets the response content for status code 500.
			/// </summary>
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 500.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.InternalServerError)
					return;

				handler(Response500);
			}
			

			/// <summary>
			/// Gets the response content for status code 401.
			/// </summary>
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 401.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Unauthorized)
					return;

				handler(Response401);
			}
			

			/// <summary>
			/// Gets the response content for status code 410.
			/// </summary>
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Performs the operation represented by the handler method if the response was 410.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Gone)
					return;

				handler(Response410);
			}
			
			/// <summary>
			/// Any 2xx code is success, so a non-200 success is seen by PerformOnSuccessResponse
			/// but by no PerformIfResponseIsNNN method.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (int) statusCode;

				return code >= 200 && code < 300;
			}

			/// <summary>
			/// Performs the operation represented by the handler method when the request is successfully processed by the server.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Performs the operation represented by the handler method when the client should consider the request a failure.
			/// </summary>
			/// <param name="handler">Asynchronous method to execute in that response if is the case.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Performs a default operation if none of the PerformIfReponseIsXXX was chosen.
			/// </summary>
			/// <param name="handler">The method to execute in case none of PerformIfResponseIsXXX was invoked.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				// Kept in step with the PerformIfResponseIsNNN methods and the parsed cases so
				// each status reaches exactly one of them or the default.
				if (StatusCode == HttpStatusCode.OK ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Forbidden ||
					StatusCode == HttpStatusCode.NotFound ||
					StatusCode == HttpStatusCode.InternalServerError ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone)
					return;

				handler(StatusCode);
			}

            /// <summary>
            /// Gets the status code of the response.
            /// </summary>
            /// <value>The status code of the response.</value>
            public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Executes the 14.3 UpdateAccountCodesConfiguration service operation.
		/// </summary>
		/// <param name="requestParameters">Encapsulated parameters not part of the request body.</param>
		/// <returns>Task of UpdateAccountCodesConfigurationResponses</returns>
		public Task<UpdateAccountCodesConfigurationResponses> UpdateAccountCodesConfiguration(UpdateAccountCodesConfigurationRequestParameters requestParameters, AccountCodesConfigurationDataContract request)
        {
			// Both arguments are checked before the try, so nulls throw synchronously rather than
			// through the task.
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");
			if (request == null)
				throw new ArgumentNullException("request");

			int statusCode = -1;

			try
			{
				var responses = new UpdateAccountCodesConfigurationResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
                // The request body is serialized before the call, so a serialization failure
                // throws synchronously from this method rather than faulting the task.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

				return task.ContinueWith(
					t =>
					{
						// As in the get operation, a faulted call is rethrown so the returned task
						// faults instead of producing a responses object.
						if (t.IsFaulted)
							throw t.Exception ?? new Exception("Unable to execute web service call");

						// Everything needed from the response is copied out inside this block
						// because the response is disposed on every return path.
						using (IWebServiceResponse webServiceResponse = t.Result)
						{
							{
								responses.StatusCode = webServiceResponse.StatusCode;
								statusCode = (int) webServiceResponse.StatusCode;

								// Any status not listed here returns a responses object with only
								// StatusCode set.
								switch (statusCode)
								{
								case 200:
								{
									string responseContent = webServiceResponse.ReadResponseAsString();

									// A null body leaves the matching ResponseNNN null; its
									// PerformIfResponseIsNNN handler still runs and receives null.
									if (responseContent != null)
									{
										var data = UpdateOperationResultDataContract.CreateFromJson(responseContent);
										responses.Response200 = data;

										return responses;
									}

									break;
								}
								case 400:
								{
									string responseContent = webServiceResponse.ReadResponseAsString();

									if (responseContent != null)
									{
										var data = ErrorDataContract.CreateFromJson(responseContent);
										responses.Response400 = data;

										return responses;
									}

									break;
								}
								case 403:
								{
									string responseContent = webServiceResponse.ReadResponseAsString();

									if (responseContent != null)
									{
										var data = ErrorDataContract.CreateFromJson(responseContent);
										responses.Response403 = data;

										return responses;
									}

									break;
								}
								case 404:
								{
									string responseContent = webServiceResponse.ReadResponseAsString();

									if (responseContent != null)
									{
										var data = ErrorDataContract.CreateFromJson(responseContent);
										responses.Response404 = data;

										return responses;
									}

									break;
								}
								case 500:
								{
									string responseContent = webServiceResponse.ReadResponseAsString();

									if (responseContent != null)
									{
										var data = ErrorDataContract.CreateFromJson(responseContent);
										responses.Response500 = data;

										return responses;
									}

									break;
								}
								case 401:
								{
									// The challenge header is captured before the body so it is
									// available even when the 401 body is empty.
									responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
									string responseContent = webServiceResponse.ReadResponseAsString();

									if (responseContent != null)
									{
										var data = ErrorDataContract.CreateFromJson(responseContent);
										responses.Response401 = data;

										return responses;
									}

									break;
								}
								case 410:
								{
									string responseContent = webServiceResponse.ReadResponseAsString();

									if (responseContent != null)
									{
										var data = ErrorDataContract.CreateFromJson(responseContent);
										responses.Response410 = data;

										return responses;
									}

									break;
								}
								}
							}

							return responses;
						}
					},
					CancellationToken.None,
					TaskContinuationOptions.ExecuteSynchronously,
					TaskScheduler.Default);
			}
			catch (Exception)
			{
				// Rethrows unchanged, so synchronous failures reach the caller directly.
				throw;
			}
		}

    }

}
