namespace PELMEDEX.ICWS.Journeymap
{
    using System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;

    using global::PELMEDEX.ICWS.Common;

    public class IndividualResource : global::PELMEDEX.WebServices.Core.IResource
    {
        private readonly global::PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public IndividualResource(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

		/// <summary>
		/// Holds the inputs for a POST to the journey map individual collection. The session id
		/// comes from the web service utility, not from this object.
		/// </summary>
		public class AddIndividualRequestParameters
			{
				internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
				{
					string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
					if (sessionId == null)
					{
						throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");			
					}

						// EscapeDataString percent-encodes the session id, so a value holding "/"
						// or "?" stays inside one path segment.
						string url = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/journeymap/individual", global::System.Uri.EscapeDataString(sessionId));

						return webServiceUtility.CreateUri(url, GetQueryString());
				}

				private string GetQueryString()
				{
					return string.Empty;
				}

				/// <summary>
				/// Only session values that are strings are sent. A missing or non-string CSRF
				/// token or cookie leaves that header out and raises no error.
				/// </summary>
				internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
				{
					IDictionary<string, object> headers = new Dictionary<string, object>();

					string _ININICWSCSRFTokenParameterValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
					if (_ININICWSCSRFTokenParameterValue != null)
					{
						headers["PELMEDEX-ICWS-CSRF-Token"] = _ININICWSCSRFTokenParameterValue;
					}

					string cookieParameterValue = webServiceUtility.GetSessionParameter("Cookie") as string;
						if (cookieParameterValue != null)
						{
							headers["Cookie"] = cookieParameterValue;
						}

					return headers;
				}
			}

		/// <summary>
		/// Holds the typed result of AddIndividual. At most one ResponseNNN property is filled,
		/// chosen by StatusCode.
		/// </summary>
		public class AddIndividualResponses
			{
				public string WWW_Authenticate { get; internal set; }
				internal IndividualEntryIdDataContract Response201 { get; set; }

				/// <summary>
				/// Success. New individual created.
				/// </summary>
				public void PerformIfResponseIs201(global::System.Action<IndividualEntryIdDataContract> handler)
				{
					if (handler == null) { return; }

					// Each PerformIfResponseIs method checks only StatusCode, not whether a
					// payload was parsed. Several handlers can be attached on one object, and only
					// the one matching the code runs.
					if (StatusCode != global::System.Net.HttpStatusCode.Created) { return; }

					handler(Response201);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

				/// <summary>
				/// Bad request. - A specified list value could not be deserialized. -or- One or more required list values were missing. -or- A parameter was invalid. For more information, see the response body or use the Trace service.
				/// </summary>
				public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }

					handler(Response400);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

				/// <summary>
				/// Forbidden. - The user does not have the required permissions or does not have an open ICWS session. - The request cannot be accepted because the session ID has expired. To continue, obtain a new one. - An invalid session ID was specified.
				/// </summary>
				public void PerformIfResponseIs403(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) { return; }

					handler(Response403);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response503 { get; set; }

				/// <summary>
				/// Service unavailable. General failure.
				/// </summary>
				public void PerformIfResponseIs503(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.ServiceUnavailable) { return; }

					handler(Response503);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

				/// <summary>
				/// Internal server error. General communication failure, such as those that occur when the CIC server does not return a response. The response body might contain error data that includes an ErrorId, SessionId, and further details.
				/// </summary>
				public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }

					handler(Response500);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

				/// <summary>
				/// Unauthorized. This request requires authentication. See the WWW-Authenticate header for required authentication schemes.
				/// </summary>
				public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }

					handler(Response401);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

				/// <summary>
				/// Gone. The resource identified by the ICWS URL does not exist on the CIC server.
				/// </summary>
				public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }

					handler(Response410);
				}

				/// <summary>
				/// Success means 200 to 299 inclusive. For example, 201 and 204 count as success,
				/// while 1xx and 3xx codes go to PerformOnFailureResponse.
				/// </summary>
				private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
				{
					return statusCode >= global::System.Net.HttpStatusCode.OK && statusCode <= (global::System.Net.HttpStatusCode)299;
				}

				/// <summary>
				/// This runs on any 2xx code, independently of the per-code handlers, so a 201
				/// fires both this handler and PerformIfResponseIs201.
				/// </summary>
				public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) { return; }

					if (IsSuccessStatusCode(StatusCode))
					{
						handler(StatusCode);
					}
				}

				public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) { return; }

					if (!IsSuccessStatusCode(StatusCode))
					{
						handler(StatusCode);
					}
				}

				/// <summary>
				/// Allows you to specify a default handler for any response that doesn't have a specific handler
				/// </summary>
				/// <param name="handler"></param>
				public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) { return; }

					if (StatusCode == global::System.Net.HttpStatusCode.Created || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.ServiceUnavailable || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
					{
						return;
					}

					handler(StatusCode);
				}

				/// <summary>
				/// This is a public setter, so a caller that changes StatusCode also changes which
				/// handlers fire.
				/// </summary>
				public global::System.Net.HttpStatusCode StatusCode { get; set; }
			}

			

			/// <summary>
			/// Add individual. Add an individual to the journey map.
			/// </summary>
			public global::System.Threading.Tasks.Task<IndividualResource.AddIndividualResponses> AddIndividual(IndividualResource.AddIndividualRequestParameters requestParameters, global::PELMEDEX.ICWS.Journeymap.IndividualEntryDataContract request)
			{
				if (requestParameters == null)
				{
					throw new global::System.ArgumentNullException("requestParameters");
				}

				if (request == null)
				{
					throw new global::System.ArgumentNullException("request");
				}

				var statusCode = -1;

				try
				{
					IndividualResource.AddIndividualResponses responses = new IndividualResource.AddIndividualResponses();

					// The URI and headers are built before the call starts, so a missing or
					// non-string "sessionId" session value throws ArgumentException straight out
					// of AddIndividual, and no request is sent.
					var uri = requestParameters.GetUri(_WebServiceUtility);
					var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

					// The body is serialized here, on the caller's thread, before the request is
					// handed to CallAsync.
					global::System.Threading.Tasks.Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);

					// CancellationToken.None means the continuation always runs, whatever state
					// the request task ends in. ExecuteSynchronously with TaskScheduler.Default
					// runs it on the thread that finished the request or on the thread pool, never
					// on a captured UI or request context.
					return task.ContinueWith(t =>
					{
						// A faulted request is rethrown as its AggregateException, so the returned
						// task faults in turn. A cancelled request is not faulted, and reading
						// t.Result below then throws instead.
						if (t.IsFaulted)
						{
							throw t.Exception ?? new global::System.Exception("Unable to execute web service call");	
						}
						
						var webServiceResponse = t.Result;

						// The response is disposed once the body has been read and parsed. The
						// returned responses object keeps only the parsed contracts and header
						// values, so callers can use it after this point.
						using (webServiceResponse)
						{
							// StatusCode is set before the switch, so every path returns it,
							// including codes with no case and bodies that were null.
							responses.StatusCode = webServiceResponse.StatusCode;

							statusCode = (int) webServiceResponse.StatusCode;

							switch (statusCode)
							{
								// Each listed code reads the body once and parses it into the
								// contract for that code. A null body breaks out and returns the
								// object with the payload left null, so a PerformIfResponseIs
								// handler for that code still runs but receives null.
								case 201:
									global::System.String statusCode_201 = webServiceResponse.ReadResponseAsString();
									if (statusCode_201 != null)
									{
										var result = IndividualEntryIdDataContract.CreateFromJson(statusCode_201);
										responses.Response201 = result;
										return responses;
									}
									break;
								case 400:
									global::System.String statusCode_400 = webServiceResponse.ReadResponseAsString();
									if (statusCode_400 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_400);
										responses.Response400 = result;
										return responses;
									}
									break;
								case 403:
									global::System.String statusCode_403 = webServiceResponse.ReadResponseAsString();
									if (statusCode_403 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_403);
										responses.Response403 = result;
										return responses;
									}
									break;
								case 503:
									global::System.String statusCode_503 = webServiceResponse.ReadResponseAsString();
									if (statusCode_503 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_503);
										responses.Response503 = result;
										return responses;
									}
									break;
								case 500:
									global::System.String statusCode_500 = webServiceResponse.ReadResponseAsString();
									if (statusCode_500 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_500);
										responses.Response500 = result;
										return responses;
									}
									break;
								// The WWW-Authenticate header is captured before the body is read,
								// so it is set even when the 401 body is null.
								case 401:
									responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
									global::System.String statusCode_401 = webServiceResponse.ReadResponseAsString();
									if (statusCode_401 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_401);
										responses.Response401 = result;
										return responses;
									}
									break;
								case 410:
									global::System.String statusCode_410 = webServiceResponse.ReadResponseAsString();
									if (statusCode_410 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_410);
										responses.Response410 = result;
										return responses;
									}
									break;
							}
							// Reached for codes with no case, such as 404, and for listed codes
							// whose body was null. Only StatusCode, and for 401 the header, is set
							// here.
							return responses;
						}
					}, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
				}
				catch (global::System.Exception)
							{
								throw;
							}
			}

		/// <summary>
		/// Select and Where are optional. A null value leaves that parameter out of the query
		/// entirely, but an empty string is still sent as "select=" or "where=".
		/// </summary>
		public class GetIndividualsRequestParameters
			{
				/// <summary>
				/// A subset of IndividualInfoDataContract properties, using comma-delimited syntax. Omit this parameter or use * to specify all properties.
				/// Examples: - select=* - select=id,name
				/// </summary>
				public global::System.String Select { get; set; }

				/// <summary>
				/// A semicolon-delimited series of Key, Operator, Value statements. For strings, use a single space to separate Key, Operator, Value. Precede the operator with ‘~’ for exclusion. Use parentheses to enclose a valid where clause statement.
				/// Persistent boolean grouping operator ys (AND) and yn (OR). Value matching is case-insensitive.
				/// Supported operators: - eq Equal to. Available for all operators. - ft Full text matches. Preferred option for strings. - ct Contains. - sw Starts With.
				/// Examples: - where=name ct abc;modifiedDate le 2014-12-12T23:59:59.999Z; - where=state eq (1,2,3,4); - where=~(firstName eq abc;address_city sw De);lastName eq xyz
				/// </summary>
				public global::System.String Where { get; set; }

				internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
				{
					string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
					if (sessionId == null)
					{
						throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");			
					}

						string url = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/journeymap/individual", global::System.Uri.EscapeDataString(sessionId));

						return webServiceUtility.CreateUri(url, GetQueryString());
				}

				/// <summary>
				/// Every parameter is appended with a leading "&amp;", and the first character is
				/// then dropped. For example, Select "id,name" with a null Where builds
				/// "&amp;select=id%2Cname" and returns "select=id%2Cname". If both are set, the
				/// result is "select=...&amp;where=...".
				/// </summary>
				private string GetQueryString()
				{
					StringBuilder paramsBuilder = new StringBuilder();

					if (Select != null)
					{
							paramsBuilder.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(Select));
					}

					if (Where != null)
					{
							// Where is escaped as a whole, so its spaces, semicolons, parentheses
							// and "~" reach the server percent-encoded and are decoded back into
							// the filter syntax.
							paramsBuilder.AppendFormat("&where={0}", global::System.Uri.EscapeDataString(Where));
					}

					// With no parameters set, an empty string is returned rather than a lone "&".
					if (paramsBuilder.Length > 0)
					{
						return paramsBuilder.ToString(1, paramsBuilder.Length - 1);
					}

					return string.Empty;
				}

				internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
				{
					IDictionary<string, object> headers = new Dictionary<string, object>();

					string _ININICWSCSRFTokenParameterValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
					if (_ININICWSCSRFTokenParameterValue != null)
					{
						headers["PELMEDEX-ICWS-CSRF-Token"] = _ININICWSCSRFTokenParameterValue;
					}

					string cookieParameterValue = webServiceUtility.GetSessionParameter("Cookie") as string;
						if (cookieParameterValue != null)
						{
							headers["Cookie"] = cookieParameterValue;
						}

					return headers;
				}
			}

			/// <summary>
			/// Holds the typed result of GetIndividuals. A 200 fills Response200 with the list, and
			/// the error codes fill the matching ErrorDataContract.
			/// </summary>
			public class GetIndividualsResponses
			{
				public string WWW_Authenticate { get; internal set; }
				internal IndividualInfoListDataContract Response200 { get; set; }

				/// <summary>
				/// OK. Data retrieval successful. Response body contains data.
				/// </summary>
				public void PerformIfResponseIs200(global::System.Action<IndividualInfoListDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.OK) { return; }

					handler(Response200);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

				/// <summary>
				/// Forbidden. - The user does not have the required permissions or does not have an open ICWS session. - The request cannot be accepted because the session ID has expired. To continue, obtain a new one. - An invalid session ID was specified.
				/// </summary>
				public void PerformIfResponseIs403(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) { return; }

					handler(Response403);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

				/// <summary>
				/// Bad request. - A specified list value could not be deserialized. -or- One or more required list values were missing. -or- A parameter was invalid. For more information, see the response body or use the Trace service.
				/// </summary>
				public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }

					handler(Response400);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response503 { get; set; }

				/// <summary>
				/// Service unavailable. General failure.
				/// </summary>
				public void PerformIfResponseIs503(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.ServiceUnavailable) { return; }

					handler(Response503);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

				/// <summary>
				/// Internal server error. General communication failure, such as those that occur when the CIC server does not return a response. The response body might contain error data that includes an ErrorId, SessionId, and further details.
				/// </summary>
				public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }

					handler(Response500);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

				/// <summary>
				/// Unauthorized. This request requires authentication. See the WWW-Authenticate header for required authentication schemes.
				/// </summary>
				public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }

					handler(Response401);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

				/// <summary>
				/// Gone. The resource identified by the ICWS URL does not exist on the CIC server.
				/// </summary>
				public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }

					handler(Response410);
				}

				private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
				{
					return statusCode >= global::System.Net.HttpStatusCode.OK && statusCode <= (global::System.Net.HttpStatusCode)299;
				}

				public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) { return; }

					if (IsSuccessStatusCode(StatusCode))
					{
						handler(StatusCode);
					}
				}

				public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) { return; }

					if (!IsSuccessStatusCode(StatusCode))
					{
						handler(StatusCode);
					}
				}

				/// <summary>
				/// Allows you to specify a default handler for any response that doesn't have a specific handler
				/// </summary>
				/// <param name="handler"></param>
				public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) { return; }

					// The codes skipped here are the ones that have a PerformIfResponseIs method
					// on this class. Any other code, such as 404 or 204, reaches the default
					// handler.
					if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.ServiceUnavailable || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
					{
						return;
					}

					handler(StatusCode);
				}

				public global::System.Net.HttpStatusCode StatusCode { get; set; }
			}

			/// <summary>
			/// Get individuals.
			/// </summary>
			public global::System.Threading.Tasks.Task<IndividualResource.GetIndividualsResponses> GetIndividuals(IndividualResource.GetIndividualsRequestParameters requestParameters)
			{
				if (requestParameters == null)
				{
					throw new global::System.ArgumentNullException("requestParameters");
				}

				var statusCode = -1;

				try
				{
					IndividualResource.GetIndividualsResponses responses = new IndividualResource.GetIndividualsResponses();

					var uri = requestParameters.GetUri(_WebServiceUtility);
					var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

					// A GET sends no body, so null is passed as the content.
					global::System.Threading.Tasks.Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

					// The continuation runs on the default scheduler and cannot be cancelled, as
					// in AddIndividual. Faults and cancellation surface through the returned task.
					return task.ContinueWith(t =>
					{
						if (t.IsFaulted)
						{
							throw t.Exception ?? new global::System.Exception("Unable to execute web service call");	
						}
						
						var webServiceResponse = t.Result;

						using (webServiceResponse)
						{
							responses.StatusCode = webServiceResponse.StatusCode;

							statusCode = (int) webServiceResponse.StatusCode;

							switch (statusCode)
							{
								// A 200 whose body is null returns with Response200 left null, so
								// PerformIfResponseIs200 then passes null to its handler.
								case 200:
									global::System.String statusCode_200 = webServiceResponse.ReadResponseAsString();
									if (statusCode_200 != null)
									{
										var result = IndividualInfoListDataContract.CreateFromJson(statusCode_200);
										responses.Response200 = result;
										return responses;
									}
									break;
								case 403:
									global::System.String statusCode_403 = webServiceResponse.ReadResponseAsString();
									if (statusCode_403 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_403);
										responses.Response403 = result;
										return responses;
									}
									break;
								case 400:
									global::System.String statusCode_400 = webServiceResponse.ReadResponseAsString();
									if (statusCode_400 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_400);
										responses.Response400 = result;
										return responses;
									}
									break;
								case 503:
									global::System.String statusCode_503 = webServiceResponse.ReadResponseAsString();
									if (statusCode_503 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_503);
										responses.Response503 = result;
										return responses;
									}
									break;
								case 500:
									global::System.String statusCode_500 = webServiceResponse.ReadResponseAsString();
									if (statusCode_500 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_500);
										responses.Response500 = result;
										return responses;
									}
									break;
								case 401:
									responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
									global::System.String statusCode_401 = webServiceResponse.ReadResponseAsString();
									if (statusCode_401 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_401);
										responses.Response401 = result;
										return responses;
									}
									break;
								case 410:
									global::System.String statusCode_410 = webServiceResponse.ReadResponseAsString();
									if (statusCode_410 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_410);
										responses.Response410 = result;
										return responses;
									}
									break;
							}
							return responses;
						}
					}, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
				}
				catch (global::System.Exception)
							{
								throw;
							}
			}

		/// <summary>
		/// IndividualId is required, and GetUri throws if it is null. An empty string is not
		/// rejected and produces a URL ending in "/individual/".
		/// </summary>
		public class GetIndividualRequestParameters
			{
				/// <summary>
				/// The individual identifier.
				/// </summary>
				public global::System.String IndividualId { get; set; }

				internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
				{
					string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
					if (sessionId == null)
					{
						throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");			
					}
					
					// The id is checked after the session id, so when both are missing the
					// exception names "sessionId".
					var individualId = IndividualId;
					if (individualId == null)
					{
						throw new global::System.ArgumentException("Value for required parameter 'individualId' was missing or of the wrong type.", "individualId");			
					}

						// Both path values are escaped separately. For example, an id "a/b"
						// becomes "a%2Fb" and stays one segment instead of addressing a deeper
						// path.
						string url = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/journeymap/individual/{1}", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(individualId));

						return webServiceUtility.CreateUri(url, GetQueryString());
				}

				/// <summary>
				/// This type has no query parameters, so this always returns an empty string.
				/// </summary>
				private string GetQueryString()
				{
					StringBuilder paramsBuilder = new StringBuilder();

					if (paramsBuilder.Length > 0)
					{
						return paramsBuilder.ToString(1, paramsBuilder.Length - 1);
					}

					return string.Empty;
				}

				internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
				{
					IDictionary<string, object> headers = new Dictionary<string, object>();

					string _ININICWSCSRFTokenParameterValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
					if (_ININICWSCSRFTokenParameterValue != null)
					{
						headers["PELMEDEX-ICWS-CSRF-Token"] = _ININICWSCSRFTokenParameterValue;
					}

					string cookieParameterValue = webServiceUtility.GetSessionParameter("Cookie") as string;
						if (cookieParameterValue != null)
						{
							headers["Cookie"] = cookieParameterValue;
						}

					return headers;
				}
			}

			/// <summary>
			/// Holds the typed result of GetIndividual. A 200 fills Response200 with a single
			/// contact entry.
			/// </summary>
			public class GetIndividualResponses
			{
				public string WWW_Authenticate { get; internal set; }
				internal IndividualContactEntryDataContract Response200 { get; set; }

				/// <summary>
				/// OK. Data retrieval successful. Response body contains data.
				/// </summary>
				public void PerformIfResponseIs200(global::System.Action<IndividualContactEntryDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.OK) { return; }

					handler(Response200);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

				/// <summary>
				/// Forbidden. - The user does not have the required permissions or does not have an open ICWS session. - The request cannot be accepted because the session ID has expired. To continue, obtain a new one. - An invalid session ID was specified.
				/// </summary>
				public void PerformIfResponseIs403(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) { return; }

					handler(Response403);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

				/// <summary>
				/// Bad request. - A specified list value could not be deserialized. -or- One or more required list values were missing. -or- A parameter was invalid. For more information, see the response body or use the Trace service.
				/// </summary>
				public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }

					handler(Response400);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response503 { get; set; }

				/// <summary>
				/// Service unavailable. General failure.
				/// </summary>
				public void PerformIfResponseIs503(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.ServiceUnavailable) { return; }

					handler(Response503);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

				/// <summary>
				/// Internal server error. General communication failure, such as those that occur when the CIC server does not return a response. The response body might contain error data that includes an ErrorId, SessionId, and further details.
				/// </summary>
				public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }

					handler(Response500);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

				/// <summary>
				/// Unauthorized. This request requires authentication. See the WWW-Authenticate header for required authentication schemes.
				/// </summary>
				public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }

					handler(Response401);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

				/// <summary>
				/// Gone. The resource identified by the ICWS URL does not exist on the CIC server.
				/// </summary>
				public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }

					handler(Response410);
				}

				private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
				{
					return statusCode >= global::System.Net.HttpStatusCode.OK && statusCode <= (global::System.Net.HttpStatusCode)299;
				}

				public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) { return; }

					if (IsSuccessStatusCode(StatusCode))
					{
						handler(StatusCode);
					}
				}

				public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) { return; }

					if (!IsSuccessStatusCode(StatusCode))
					{
						handler(StatusCode);
					}
				}

				/// <summary>
				/// Allows you to specify a default handler for any response that doesn't have a specific handler
				/// </summary>
				/// <param name="handler"></param>
				public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) { return; }

					if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.ServiceUnavailable || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
					{
						return;
					}

					handler(StatusCode);
				}

				public global::System.Net.HttpStatusCode StatusCode { get; set; }
			}

			/// <summary>
			/// Get individual. Gets the matching individual.
			/// </summary>
			public global::System.Threading.Tasks.Task<IndividualResource.GetIndividualResponses> GetIndividual(IndividualResource.GetIndividualRequestParameters requestParameters)
			{
				if (requestParameters == null)
				{
					throw new global::System.ArgumentNullException("requestParameters");
				}

				var statusCode = -1;

				try
				{
					IndividualResource.GetIndividualResponses responses = new IndividualResource.GetIndividualResponses();

					var uri = requestParameters.GetUri(_WebServiceUtility);
					var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

					// The URI already carries the individual id, so the GET has no body.
					global::System.Threading.Tasks.Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

					return task.ContinueWith(t =>
					{
						if (t.IsFaulted)
						{
							throw t.Exception ?? new global::System.Exception("Unable to execute web service call");	
						}
						
						var webServiceResponse = t.Result;

						using (webServiceResponse)
						{
							responses.StatusCode = webServiceResponse.StatusCode;

							statusCode = (int) webServiceResponse.StatusCode;

							switch (statusCode)
							{
								// Parsing uses the single-entry contract here, unlike the list
								// contract used by GetIndividuals.
								case 200:
									global::System.String statusCode_200 = webServiceResponse.ReadResponseAsString();
									if (statusCode_200 != null)
									{
										var result = IndividualContactEntryDataContract.CreateFromJson(statusCode_200);
										responses.Response200 = result;
										return responses;
									}
									break;
								case 403:
									global::System.String statusCode_403 = webServiceResponse.ReadResponseAsString();
									if (statusCode_403 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_403);
										responses.Response403 = result;
										return responses;
									}
									break;
								case 400:
									global::System.String statusCode_400 = webServiceResponse.ReadResponseAsString();
									if (statusCode_400 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_400);
										responses.Response400 = result;
										return responses;
									}
									break;
								case 503:
									global::System.String statusCode_503 = webServiceResponse.ReadResponseAsString();
									if (statusCode_503 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_503);
										responses.Response503 = result;
										return responses;
									}
									break;
								case 500:
									global::System.String statusCode_500 = webServiceResponse.ReadResponseAsString();
									if (statusCode_500 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_500);
										responses.Response500 = result;
										return responses;
									}
									break;
								case 401:
									responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
									global::System.String statusCode_401 = webServiceResponse.ReadResponseAsString();
									if (statusCode_401 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_401);
										responses.Response401 = result;
										return responses;
									}
									break;
								case 410:
									global::System.String statusCode_410 = webServiceResponse.ReadResponseAsString();
									if (statusCode_410 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_410);
										responses.Response410 = result;
										return responses;
									}
									break;
							}
							return responses;
						}
					}, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
				}
				catch (global::System.Exception)
							{
								throw;
							}
			}

		/// <summary>
		/// IndividualId has the same rules as in GetIndividualRequestParameters. A null value
		/// throws before any request is sent.
		/// </summary>
		public class UpdateIndividualRequestParameters
			{
				public global::System.String IndividualId { get; set; }

				internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
				{
					string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
					if (sessionId == null)
					{
						throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");			
					}
					
					var individualId = IndividualId;
					if (individualId == null)
					{
						throw new global::System.ArgumentException("Value for required parameter 'individualId' was missing or of the wrong type.", "individualId");			
					}

						string url = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/journeymap/individual/{1}", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(individualId));

						return webServiceUtility.CreateUri(url, GetQueryString());
				}

				private string GetQueryString()
				{
					StringBuilder paramsBuilder = new StringBuilder();

					if (paramsBuilder.Length > 0)
					{
						return paramsBuilder.ToString(1, paramsBuilder.Length - 1);
					}

					return string.Empty;
				}

				internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
				{
					IDictionary<string, object> headers = new Dictionary<string, object>();

					string _ININICWSCSRFTokenParameterValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
					if (_ININICWSCSRFTokenParameterValue != null)
					{
						headers["PELMEDEX-ICWS-CSRF-Token"] = _ININICWSCSRFTokenParameterValue;
					}

					string cookieParameterValue = webServiceUtility.GetSessionParameter("Cookie") as string;
						if (cookieParameterValue != null)
						{
							headers["Cookie"] = cookieParameterValue;
						}

					return headers;
				}
			}

			/// <summary>
			/// 204 carries no body, so there is no Response204 property. PerformIfResponseIs204
			/// takes a parameterless handler.
			/// </summary>
			public class UpdateIndividualResponses
			{
				public string WWW_Authenticate { get; internal set; }

				/// <summary>
				/// No Content. Individual updated.
				/// </summary>
				public void PerformIfResponseIs204(global::System.Action handler)
				{
					if (handler == null) { return; }

					// This fires on StatusCode alone, so a 204 runs the handler even though no
					// payload was read.
					if (StatusCode != global::System.Net.HttpStatusCode.NoContent) { return; }

					handler();
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

				/// <summary>
				/// Forbidden. - The user does not have the required permissions or does not have an open ICWS session. - The request cannot be accepted because the session ID has expired. To continue, obtain a new one. - An invalid session ID was specified.
				/// </summary>
				public void PerformIfResponseIs403(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) { return; }

					handler(Response403);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

				/// <summary>
				/// Bad request. - A specified list value could not be deserialized. -or- One or more required list values were missing. -or- A parameter was invalid. For more information, see the response body or use the Trace service.
				/// </summary>
				public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }

					handler(Response400);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response503 { get; set; }

				/// <summary>
				/// Service unavailable. General failure.
				/// </summary>
				public void PerformIfResponseIs503(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.ServiceUnavailable) { return; }

					handler(Response503);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

				/// <summary>
				/// Internal server error. General communication failure, such as those that occur when the CIC server does not return a response. The response body might contain error data that includes an ErrorId, SessionId, and further details.
				/// </summary>
				public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }

					handler(Response500);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

				/// <summary>
				/// Unauthorized. This request requires authentication. See the WWW-Authenticate header for required authentication schemes.
				/// </summary>
				public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }

					handler(Response401);
				}

				internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

				/// <summary>
				/// Gone. The resource identified by the ICWS URL does not exist on the CIC server.
				/// </summary>
				public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
				{
					if (handler == null) { return; }

					if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }

					handler(Response410);
				}

				private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
				{
					return statusCode >= global::System.Net.HttpStatusCode.OK && statusCode <= (global::System.Net.HttpStatusCode)299;
				}

				public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) { return; }

					if (IsSuccessStatusCode(StatusCode))
					{
						handler(StatusCode);
					}
				}

				public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) { return; }

					if (!IsSuccessStatusCode(StatusCode))
					{
						handler(StatusCode);
					}
				}

				/// <summary>
				/// Allows you to specify a default handler for any response that doesn't have a specific handler
				/// </summary>
				/// <param name="handler"></param>
				public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) { return; }

					// NoContent takes the place of OK here, because 204 is the success code this
					// operation handles.
					if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.ServiceUnavailable || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
					{
						return;
					}

					handler(StatusCode);
				}

				public global::System.Net.HttpStatusCode StatusCode { get; set; }
			}

			/// <summary>
			/// Update individual. Updates the matching individual.
			/// </summary>
			public global::System.Threading.Tasks.Task<IndividualResource.UpdateIndividualResponses> UpdateIndividual(IndividualResource.UpdateIndividualRequestParameters requestParameters, global::PELMEDEX.ICWS.Journeymap.EditableIndividualContactEntryDataContract request)
			{
				if (requestParameters == null)
				{
					throw new global::System.ArgumentNullException("requestParameters");
				}

				if (request == null)
				{
					throw new global::System.ArgumentNullException("request");
				}

				var statusCode = -1;

				try
				{
					IndividualResource.UpdateIndividualResponses responses = new IndividualResource.UpdateIndividualResponses();

					var uri = requestParameters.GetUri(_WebServiceUtility);
					var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

					// PUT sends the whole serialized entry, and the request is made only after
					// both argument checks and the URI build have passed.
					global::System.Threading.Tasks.Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);

					return task.ContinueWith(t =>
					{
						if (t.IsFaulted)
						{
							throw t.Exception ?? new global::System.Exception("Unable to execute web service call");	
						}
						
						var webServiceResponse = t.Result;

						using (webServiceResponse)
						{
							responses.StatusCode = webServiceResponse.StatusCode;

							statusCode = (int) webServiceResponse.StatusCode;

							// There is no case for 204, so a successful update falls through to
							// the final return with only StatusCode set, and the body is never
							// read.
							switch (statusCode)
							{
								case 403:
									global::System.String statusCode_403 = webServiceResponse.ReadResponseAsString();
									if (statusCode_403 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_403);
										responses.Response403 = result;
										return responses;
									}
									break;
								case 400:
									global::System.String statusCode_400 = webServiceResponse.ReadResponseAsString();
									if (statusCode_400 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_400);
										responses.Response400 = result;
										return responses;
									}
									break;
								case 503:
									global::System.String statusCode_503 = webServiceResponse.ReadResponseAsString();
									if (statusCode_503 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_503);
										responses.Response503 = result;
										return responses;
									}
									break;
								case 500:
									global::System.String statusCode_500 = webServiceResponse.ReadResponseAsString();
									if (statusCode_500 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_500);
										responses.Response500 = result;
										return responses;
									}
									break;
								case 401:
									responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
									global::System.String statusCode_401 = webServiceResponse.ReadResponseAsString();
									if (statusCode_401 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_401);
										responses.Response401 = result;
										return responses;
									}
									break;
								case 410:
									global::System.String statusCode_410 = webServiceResponse.ReadResponseAsString();
									if (statusCode_410 != null)
									{
										var result = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(statusCode_410);
										responses.Response410 = result;
										return responses;
									}
									break;
							}
							// Success, and any code with no case, returns here. Callers tell them
							// apart only through StatusCode and the Perform methods.
							return responses;
						}
					}, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
				}
				catch (global::System.Exception)
							{
								throw;
							}
			}
    }
}
