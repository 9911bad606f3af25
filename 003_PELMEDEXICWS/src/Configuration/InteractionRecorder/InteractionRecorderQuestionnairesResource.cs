using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionRecorder
{
	/// <summary>
	/// Resource for operations on InteractionRecorderQuestionnaires.
	/// </summary>
	public class InteractionRecorderQuestionnairesResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Creates a resource instance that uses the IWebServiceUtility instance to make web service calls.
		/// </summary>
		/// <param name="webServiceUtility"></param>
		public InteractionRecorderQuestionnairesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		#region Resource Operations

		/// <summary>
		/// HTTP GET operation on /icws/{sessionId}/configuration/interaction-recorder-questionnaires.
		/// </summary>
		/// <param name="requestParameters">Request parameters </param>
		/// <returns>GetInteractionRecorderQuestionnairesResponses</returns>
		public Task<GetInteractionRecorderQuestionnairesResponses> GetInteractionRecorderQuestionnaires(
			GetInteractionRecorderQuestionnairesRequestParameters requestParameters)
		{
			// The null check runs before any request is built, so a missing argument throws
			// straight to the caller instead of coming back as a faulted task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;
			
			try
			{
				var returnResponses = new GetInteractionRecorderQuestionnairesResponses();

				// GetUri throws ArgumentException when the session holds no string "sessionId".
				// That happens here, before any call is made, so the caller gets the exception
				// synchronously rather than through the returned task.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The request has no body, so null is passed as the content. Only the CSRF token,
				// the cookie and the optional Range go out as headers.
				var innerTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

				// ExecuteSynchronously with TaskScheduler.Default runs the mapping on the thread
				// that finished the call, never on the caller's synchronization context.
				// CancellationToken.None means the continuation itself is never cancelled.
				return innerTask.ContinueWith<GetInteractionRecorderQuestionnairesResponses>(t =>
				{
					if (t.IsFaulted)
					{
						// t.Exception is an AggregateException. Rethrowing it here faults the
						// returned task, so callers see it nested inside a second
						// AggregateException.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					// If the inner task was cancelled rather than faulted, this read of Result
					// throws and the returned task faults.
					var response = t.Result;

					// The response is disposed when this block exits, so headers and the body have
					// to be read inside it. Nothing read from it may be used lazily afterwards.
					using (response)
					{
						// StatusCode is set before the switch, so every outcome reports its code,
						// including statuses with no case below.
						returnResponses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							case 200: // OK
							{
								// Copy header 'Content-Range' to Content_Range
								returnResponses.Content_Range = response.GetHeader("Content-Range");

								var responseContent = response.ReadResponseAsString();
								// A null body falls through to the final return. StatusCode is set
								// but Response200 stays null, and PerformIfResponseIs200 will then
								// pass null to its handler.
								if (responseContent != null)
								{
									var response200 = InteractionRecorderQuestionnairesDataContract.CreateFromJson(responseContent);
									returnResponses.Response200 = response200;
									return returnResponses;
								}
							}
							break;
							case 400: // BadRequest
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var response400 = ErrorDataContract.CreateFromJson(responseContent);
									returnResponses.Response400 = response400;
									return returnResponses;
								}
							}
							break;
							case 401: // Unauthorized
							{
								// Copy header 'WWW-Authenticate' to WWW_Authenticate
								returnResponses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var response401 = ErrorDataContract.CreateFromJson(responseContent);
									returnResponses.Response401 = response401;
									return returnResponses;
								}
							}
							break;
							case 500: // InternalServerError
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var response500 = ErrorDataContract.CreateFromJson(responseContent);
									returnResponses.Response500 = response500;
									return returnResponses;
								}
							}
							break;
							case 410: // Gone
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var response410 = ErrorDataContract.CreateFromJson(responseContent);
									returnResponses.Response410 = response410;
									return returnResponses;
								}
							}
							break;
						}

						// Reached for any status without a case, and for a listed status whose
						// body was null. In both cases only StatusCode, plus any copied header, is
						// filled in.
						return returnResponses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// HTTP GET operation on /icws/{sessionId}/configuration/interaction-recorder-questionnaires/{id}.
		/// </summary>
		/// <param name="requestParameters">Request parameters </param>
		/// <returns>GetInteractionRecorderQuestionnaireResponses</returns>
		public Task<GetInteractionRecorderQuestionnaireResponses> GetInteractionRecorderQuestionnaire(
			GetInteractionRecorderQuestionnaireRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;
			
			try
			{
				var returnResponses = new GetInteractionRecorderQuestionnaireResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				var innerTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

				// Same continuation rules as the list call: it runs synchronously on the default
				// scheduler, is never cancelled, and the response is disposed before the result is
				// returned.
				return innerTask.ContinueWith<GetInteractionRecorderQuestionnaireResponses>(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					var response = t.Result;

					using (response)
					{
						returnResponses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							// Unlike the list call, the single-item call copies no Content-Range
							// header on a 200.
							case 200: // OK
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var response200 = InteractionRecorderQuestionnaireDataContract.CreateFromJson(responseContent);
									returnResponses.Response200 = response200;
									return returnResponses;
								}
							}
							break;
							case 400: // BadRequest
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var response400 = ErrorDataContract.CreateFromJson(responseContent);
									returnResponses.Response400 = response400;
									return returnResponses;
								}
							}
							break;
							case 401: // Unauthorized
							{
								// Copy header 'WWW-Authenticate' to WWW_Authenticate
								returnResponses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var response401 = ErrorDataContract.CreateFromJson(responseContent);
									returnResponses.Response401 = response401;
									return returnResponses;
								}
							}
							break;
							// 403 and 404 are handled only by the single-item call. On the list
							// call these codes fall through to PerformDefault.
							case 403: // Forbidden
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var response403 = ErrorDataContract.CreateFromJson(responseContent);
									returnResponses.Response403 = response403;
									return returnResponses;
								}
							}
							break;
							case 404: // NotFound
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var response404 = ErrorDataContract.CreateFromJson(responseContent);
									returnResponses.Response404 = response404;
									return returnResponses;
								}
							}
							break;
							case 500: // InternalServerError
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var response500 = ErrorDataContract.CreateFromJson(responseContent);
									returnResponses.Response500 = response500;
									return returnResponses;
								}
							}
							break;
							case 410: // Gone
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var response410 = ErrorDataContract.CreateFromJson(responseContent);
									returnResponses.Response410 = response410;
									return returnResponses;
								}
							}
							break;
						}

						// Reached for an unlisted status, or for a listed status whose body was
						// null. The matching ResponseXXX property then stays null.
						return returnResponses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		#endregion

		#region Request Parameter Classes

		/// <summary>
		/// Parameters for GetInteractionRecorderQuestionnaires.
		/// </summary>
		public class GetInteractionRecorderQuestionnairesRequestParameters
		{
			/// <summary>
			/// Select an inclusive range of items to return. The most common use case is to specify the start and end items of this range in terms of their offsets in the context of the whole list.
			/// </summary>
			public RangeParameter Range { get; set; }

			/// <summary>
			/// Limit the result to only these members.
			/// </summary>
			public string Select { get; set; }

			/// <summary>
			/// Filter-expression the objects by the passed-in string.
			/// </summary>
			public string Where { get; set; }

			/// <summary>
			/// Sort-expression the objects by the passed-in string.
			/// </summary>
			public string OrderBy { get; set; }

			/// <summary>
			/// Filter objects by passed in rights: 1-VIEW | 2-CHANGE | 4-ADD | 8-DELETE
			/// </summary>
			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session parameter must be a string. A value of any other type is treated the
				// same as a missing one.
				var sessionIdUriTemplateValue = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdUriTemplateValue == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// The session id is escaped as a data string, so characters such as '/' or '?'
				// stay inside a single path segment.
				var uriFormat = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-recorder-questionnaires",
												Uri.EscapeDataString(sessionIdUriTemplateValue)
												);
					
				// An empty query string is passed when no filter is set, so CreateUri receives the
				// bare path.
				return webServiceUtility.CreateUri(uriFormat, GetQueryString());
			}

			/// <summary>
			/// Builds the query string from the non-null members in a fixed order: select, where,
			/// orderBy, rightsFilter. An empty string is not null, so it still produces "name="
			/// with an empty value.
			/// </summary>
			private string GetQueryString()
			{
				var queryStringBuilder = new StringBuilder();
                    
				var selectValue = Select;
				if (selectValue != null)
				{
					queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
				}
                    
				var whereValue = Where;
				if (whereValue != null)
				{
					queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(whereValue));
				}
                    
				var orderByValue = OrderBy;
				if (orderByValue != null)
				{
					queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByValue));
				}
                    
				var rightsFilterValue = RightsFilter;
				if (rightsFilterValue != null)
				{
					queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
				}
				// Example: Select="a" and OrderBy="b" build "&select=a&orderBy=b", and
				// "select=a&orderBy=b" is returned.
				if (queryStringBuilder.Length <= 0) return string.Empty;

				// Skip first character (&) while returning the rest of the query string.
				return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
			}

			/// <summary>
			/// Headers are added only when a value is present. The session CSRF token and cookie
			/// must be strings or they are left out.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				var webServiceUtilityInterfaceCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (webServiceUtilityInterfaceCSRFToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = webServiceUtilityInterfaceCSRFToken;
				}

				var webServiceUtilityCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (webServiceUtilityCookie != null)
				{
					headerParameters["Cookie"] = webServiceUtilityCookie;
				}
                    
				var rangeValue = Range;
				if (rangeValue != null)
				{
					// Range is stored as the RangeParameter object, not as text. Turning it into a
					// header value is left to the web service utility.
					headerParameters["Range"] = rangeValue;
				}
				return headerParameters;
			}
		}

		/// <summary>
		/// Parameters for GetInteractionRecorderQuestionnaire.
		/// </summary>
		public class GetInteractionRecorderQuestionnaireRequestParameters
		{
			/// <summary>
			/// Path argument 'id'.
			/// </summary>
			public string Id { get; set; }

			/// <summary>
			/// Limit the result to only these members.
			/// </summary>
			public string Select { get; set; }

			/// <summary>
			/// Filter objects by passed in rights: 1-VIEW | 2-CHANGE | 4-ADD | 8-DELETE
			/// </summary>
			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionIdUriTemplateValue = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdUriTemplateValue == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// A null Id throws ArgumentException. An empty Id is not rejected and produces a
				// path ending in '/'.
				var idPathValue = Id;
				if (idPathValue == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// Both values are escaped separately, so an Id containing '/' becomes %2F and
				// cannot add another path segment.
				var uriFormat = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-recorder-questionnaires/{1}",
												Uri.EscapeDataString(sessionIdUriTemplateValue),
												Uri.EscapeDataString(idPathValue)
												);
					
				return webServiceUtility.CreateUri(uriFormat, GetQueryString());
			}

			/// <summary>
			/// Same scheme as the list call, but only select and rightsFilter are supported here.
			/// </summary>
			private string GetQueryString()
			{
				var queryStringBuilder = new StringBuilder();
                    
				var selectValue = Select;
				if (selectValue != null)
				{
					queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
				}
                    
				var rightsFilterValue = RightsFilter;
				if (rightsFilterValue != null)
				{
					queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
				}
				if (queryStringBuilder.Length <= 0) return string.Empty;

				// Skip first character (&) while returning the rest of the query string.
				return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
			}

			/// <summary>
			/// This call takes no Range, so only the CSRF token and cookie can be sent.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				var webServiceUtilityInterfaceCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (webServiceUtilityInterfaceCSRFToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = webServiceUtilityInterfaceCSRFToken;
				}

				var webServiceUtilityCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (webServiceUtilityCookie != null)
				{
					headerParameters["Cookie"] = webServiceUtilityCookie;
				}
				return headerParameters;
			}
		}

		#endregion

		#region Response Classes

		/// <summary>
		/// Responses from GetInteractionRecorderQuestionnaires.
		/// </summary>
		public class GetInteractionRecorderQuestionnairesResponses
		{
			/// <summary>
			/// StatusCode returned with responses.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }

			/// <summary>
			/// Content-Range
			/// </summary>
			public string Content_Range { get; internal set; }

			/// <summary>
			/// Handle the 200 response OK by invoking the supplied function with its content.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for a 200 response OK.
			/// </param>
			/// <returns></returns>
			public void PerformIfResponseIs200(Action<InteractionRecorderQuestionnairesDataContract> handler)
			{
				// A null handler is ignored silently. Every PerformXXX method follows this rule,
				// so handlers can be chained without checks.
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				// Response200 can be null here if the 200 body was null, so the handler must
				// accept null.
				handler.Invoke(Response200);
			}

			internal InteractionRecorderQuestionnairesDataContract Response200 { get; set; }
			/// <summary>
			/// Handle the 400 response BadRequest by invoking the supplied function with its content.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for a 400 response BadRequest.
			/// </param>
			/// <returns></returns>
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

				handler.Invoke(Response400);
			}

			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Handle the 410 response Gone by invoking the supplied function with its content.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for a 410 response Gone.
			/// </param>
			/// <returns></returns>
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

				handler.Invoke(Response410);
			}

			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// WWW-Authenticate
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Handle the 401 response Unauthorized by invoking the supplied function with its content.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for a 401 response Unauthorized.
			/// </param>
			/// <returns></returns>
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

				handler.Invoke(Response401);
			}

			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Handle the 500 response InternalServerError by invoking the supplied function with its content.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for a 500 response InternalServerError.
			/// </param>
			/// <returns></returns>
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

				handler.Invoke(Response500);
			}

			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// The range 200..299 is inclusive, so 204 counts as success and 304 counts as failure.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeNumber = (int)statusCode;
				return (statusCodeNumber >= 200) && (statusCodeNumber <= 299);
			}

			/// <summary>
			/// Handle any response HttpStatusCode in the range 200-299.
			/// Status codes from 200-299 indicate the request was handled successfully.  Responses with these 
			/// status codes may or may not contain content.  Invokes the supplied function with its HttpStatusCode.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for any response HttpStatusCode in the range 200-299.
			/// </param>
			/// <returns></returns>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (IsSuccessStatusCode(StatusCode))
				{
					handler.Invoke(StatusCode);
				}
			}

			/// <summary>
			/// Handle any response HttpStatusCode not in the range 200-299.
			/// Status codes not in the range 200-299 indicate the request failed and may contain additional information.
			/// Responses with these status codes may or may not contain content.  Invokes the supplied function with 
			/// its HttpStatusCode.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for any response HttpStatusCode outside the range 200-299.
			/// </param>
			/// <returns></returns>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This overlaps with the specific handlers. A 400, for example, fires both
				// PerformIfResponseIs400 and this method.
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler.Invoke(StatusCode);
				}
			}

			/// <summary>
			/// Handle any response not covered by the various PerformIfResponseIsXXX methods by 
			/// invoking the supplied function with its HttpStatusCode.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for any response HttpStatusCode that was not
			/// already handled by other methods.
			/// </param>
			/// <returns></returns>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must match the cases mapped in GetInteractionRecorderQuestionnaires.
				// If a case is added there without being added here, both the specific handler and
				// this default would fire for that code.
				if ((StatusCode == HttpStatusCode.OK) ||
					(StatusCode == HttpStatusCode.BadRequest) ||
					(StatusCode == HttpStatusCode.Gone) ||
					(StatusCode == HttpStatusCode.Unauthorized) ||
					(StatusCode == HttpStatusCode.InternalServerError))
				{
					// A listed status returns here even when its body was null and the specific
					// handler received null.
					return;
				}
				handler.Invoke(StatusCode);
			}
		}

		/// <summary>
		/// Responses from GetInteractionRecorderQuestionnaire.
		/// </summary>
		public class GetInteractionRecorderQuestionnaireResponses
		{
			/// <summary>
			/// StatusCode returned with responses.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }

			/// <summary>
			/// Handle the 200 response OK by invoking the supplied function with its content.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for a 200 response OK.
			/// </param>
			/// <returns></returns>
			public void PerformIfResponseIs200(Action<InteractionRecorderQuestionnaireDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				// Response200 is null when the 200 body was null.
				handler.Invoke(Response200);
			}

			internal InteractionRecorderQuestionnaireDataContract Response200 { get; set; }
			/// <summary>
			/// Handle the 400 response BadRequest by invoking the supplied function with its content.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for a 400 response BadRequest.
			/// </param>
			/// <returns></returns>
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

				handler.Invoke(Response400);
			}

			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Handle the 403 response Forbidden by invoking the supplied function with its content.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for a 403 response Forbidden.
			/// </param>
			/// <returns></returns>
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

				handler.Invoke(Response403);
			}

			internal ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Handle the 404 response NotFound by invoking the supplied function with its content.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for a 404 response NotFound.
			/// </param>
			/// <returns></returns>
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

				handler.Invoke(Response404);
			}

			internal ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Handle the 500 response InternalServerError by invoking the supplied function with its content.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for a 500 response InternalServerError.
			/// </param>
			/// <returns></returns>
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

				handler.Invoke(Response500);
			}

			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Handle the 401 response Unauthorized by invoking the supplied function with its content.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for a 401 response Unauthorized.
			/// </param>
			/// <returns></returns>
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

				handler.Invoke(Response401);
			}

			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Handle the 410 response Gone by invoking the supplied function with its content.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for a 410 response Gone.
			/// </param>
			/// <returns></returns>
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

				handler.Invoke(Response410);
			}

			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// WWW-Authenticate
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// The range 200..299 is inclusive, so 204 counts as success and 304 counts as failure.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeNumber = (int)statusCode;
				return (statusCodeNumber >= 200) && (statusCodeNumber <= 299);
			}

			/// <summary>
			/// Handle any response HttpStatusCode in the range 200-299.
			/// Status codes from 200-299 indicate the request was handled successfully.  Responses with these 
			/// status codes may or may not contain content.  Invokes the supplied function with its HttpStatusCode.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for any response HttpStatusCode in the range 200-299.
			/// </param>
			/// <returns></returns>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (IsSuccessStatusCode(StatusCode))
				{
					handler.Invoke(StatusCode);
				}
			}

			/// <summary>
			/// Handle any response HttpStatusCode not in the range 200-299.
			/// Status codes not in the range 200-299 indicate the request failed and may contain additional information.
			/// Responses with these status codes may or may not contain content.  Invokes the supplied function with 
			/// its HttpStatusCode.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for any response HttpStatusCode outside the range 200-299.
			/// </param>
			/// <returns></returns>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This overlaps with the specific handlers. A 404, for example, fires both
				// PerformIfResponseIs404 and this method.
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler.Invoke(StatusCode);
				}
			}

			/// <summary>
			/// Handle any response not covered by the various PerformIfResponseIsXXX methods by 
			/// invoking the supplied function with its HttpStatusCode.
			/// </summary>
			/// <param name="handler">
			/// Function to execute with content for any response HttpStatusCode that was not
			/// already handled by other methods.
			/// </param>
			/// <returns></returns>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must match the cases mapped in GetInteractionRecorderQuestionnaire,
				// which here include 403 and 404.
				if ((StatusCode == HttpStatusCode.OK) ||
					(StatusCode == HttpStatusCode.BadRequest) ||
					(StatusCode == HttpStatusCode.Forbidden) ||
					(StatusCode == HttpStatusCode.NotFound) ||
					(StatusCode == HttpStatusCode.InternalServerError) ||
					(StatusCode == HttpStatusCode.Unauthorized) ||
					(StatusCode == HttpStatusCode.Gone))
				{
					return;
				}
				handler.Invoke(StatusCode);
			}
		}

		#endregion
	}

}
