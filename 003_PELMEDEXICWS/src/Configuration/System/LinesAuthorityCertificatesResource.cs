using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// Configuration lines authority certificates ICWS Resource
	/// </summary>
	/// <remarks>
	/// This is generated code. Changes to this file may cause incorrect behavior and will be lost if
	/// the code is regenerated. Code is generated using Icelib Web Services Generator.
	/// </remarks>
	public class LinesAuthorityCertificatesResource : IResource
	{
		readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Constructor for Configuration lines authority certificates ICWS Resource
		/// </summary>
		/// <param name="webServiceUtility">The web service utility.</param>
		public LinesAuthorityCertificatesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Gets LinesAuthorityCertificates ICWS Resource and returns a GetLinesAuthorityCertificatesResponses.
		/// </summary>
		/// <param name="requestParameters">The request parameters wrapper for the GetLinesAuthorityCertificates ICWS Resource</param>
		/// <returns>GetLinesAuthorityCertificatesResponses</returns>
		public Task<GetLinesAuthorityCertificatesResponses> GetLinesAuthorityCertificates(GetLinesAuthorityCertificatesRequestParameters requestParameters)
		{
			// This is checked before the try block, so it throws synchronously instead of
			// returning a faulted task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			
			var statusCode = -1;

			try
			{
				// Construct response wrapper
				var responses = new GetLinesAuthorityCertificatesResponses();

				// The URI and headers are built synchronously, so a missing session id or Id
				// throws from this method call rather than through the task.
				var endpointUri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var t = _WebServiceUtility.CallAsync(endpointUri, "GET", null, headers);

				// The continuation runs synchronously on the default scheduler and ignores
				// cancellation, so parsing happens on whichever thread completed the call.
				return t.ContinueWith(
					resultHandler =>
					{
						if (resultHandler.IsFaulted)
						{
							// The fault is rethrown inside the continuation, so the returned task
							// faults with an AggregateException that wraps the original one.
							// Callers see this when they await or read Result.
							throw resultHandler.Exception ?? new Exception("Unable to execute web service call");
						}

						// Disposing the response here means every header and the body must be read
						// inside this block. Nothing taken from it may be read later.
						using (var response = resultHandler.Result)
						{
							// Set statuscode in ICWS Response Wrapper
							responses.StatusCode = response.StatusCode;
		
							string content;

							statusCode = (int)response.StatusCode;
							
							// Handle each response
							switch (statusCode)
							{
								case 200:
									// The Content-Range header is read before the body, only on
									// 200. It tells the caller which slice of the list was
									// returned when a Range was sent.
									responses.Content_Range = response.GetHeader("Content-Range");
									
									content = response.ReadResponseAsString();
									// If the body is null, the code falls through to the return
									// below. StatusCode is still 200, but Response200 stays null,
									// so PerformIfResponseIs200 passes null to its handler.
									if (content != null)
									{
										var dataContract = LinesAuthorityCertificatesDataContract.CreateFromJson(content);
										// Create a property named Response200 and a helper method that can be called if the response matches
										responses.Response200 = dataContract;
										return responses;
									}

									break;
								case 400:
									content = response.ReadResponseAsString();
									if (content != null)
									{
										var errorDataContract = ErrorDataContract.CreateFromJson(content);
										// Create a property named Response400 and a helper method that can be called if the response matches
										responses.Response400 = errorDataContract;
										return responses;
									}

									break;
								case 500:
									content = response.ReadResponseAsString();
									if (content != null)
									{
										var errorDataContract = ErrorDataContract.CreateFromJson(content);
										// Create a property named Response500 and a helper method that can be called if the response matches
										responses.Response500 = errorDataContract;
										return responses;
									}

									break;
								case 401:
									// The challenge header is kept only for 401 replies, so it
									// stays null for every other status.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									
									content = response.ReadResponseAsString();
									if (content != null)
									{
										var errorDataContract = ErrorDataContract.CreateFromJson(content);
										// Create a property named Response401 and a helper method that can be called if the response matches
										responses.Response401 = errorDataContract;
										return responses;
									}

									break;
								case 410:
									content = response.ReadResponseAsString();
									if (content != null)
									{
										var errorDataContract = ErrorDataContract.CreateFromJson(content);
										// Create a property named Response410 and a helper method that can be called if the response matches
										responses.Response410 = errorDataContract;
										return responses;
									}

									break;
							}

							// Status codes with no case here, and listed codes with a null body,
							// come back with only StatusCode and any headers set. Callers pick
							// these up through PerformDefault or PerformOnFailureResponse.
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
		/// Gets LinesAuthorityCertificate ICWS Resource and returns a GetLinesAuthorityCertificateResponses.
		/// </summary>
		/// <param name="requestParameters">The request parameters wrapper for the GetLinesAuthorityCertificate ICWS Resource</param>
		/// <returns>GetLinesAuthorityCertificateResponses</returns>
		public Task<GetLinesAuthorityCertificateResponses> GetLinesAuthorityCertificate(GetLinesAuthorityCertificateRequestParameters requestParameters)
		{
			// This is checked before the try block, so it throws synchronously instead of
			// returning a faulted task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			
			var statusCode = -1;

			try
			{
				// Construct response wrapper
				var responses = new GetLinesAuthorityCertificateResponses();

				// The URI and headers are built synchronously, so a missing session id or Id
				// throws from this method call rather than through the task.
				var endpointUri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var t = _WebServiceUtility.CallAsync(endpointUri, "GET", null, headers);

				// The continuation runs synchronously on the default scheduler and ignores
				// cancellation, so parsing happens on whichever thread completed the call.
				return t.ContinueWith(
					resultHandler =>
					{
						if (resultHandler.IsFaulted)
						{
							// The fault is rethrown inside the continuation, so the returned task
							// faults with an AggregateException that wraps the original one.
							// Callers see this when they await or read Result.
							throw resultHandler.Exception ?? new Exception("Unable to execute web service call");
						}

						// Disposing the response here means every header and the body must be read
						// inside this block. Nothing taken from it may be read later.
						using (var response = resultHandler.Result)
						{
							// Set statuscode in ICWS Response Wrapper
							responses.StatusCode = response.StatusCode;
		
							string content;

							statusCode = (int)response.StatusCode;
							
							// Handle each response
							switch (statusCode)
							{
								case 200:
									content = response.ReadResponseAsString();
									// If the body is null, the code falls through to the return
									// below. StatusCode is still 200, but Response200 stays null,
									// so PerformIfResponseIs200 passes null to its handler.
									if (content != null)
									{
										var dataContract = LinesAuthorityCertificateDataContract.CreateFromJson(content);
										// Create a property named Response200 and a helper method that can be called if the response matches
										responses.Response200 = dataContract;
										return responses;
									}

									break;
								case 400:
									content = response.ReadResponseAsString();
									if (content != null)
									{
										var errorDataContract = ErrorDataContract.CreateFromJson(content);
										// Create a property named Response400 and a helper method that can be called if the response matches
										responses.Response400 = errorDataContract;
										return responses;
									}

									break;
								case 403:
									content = response.ReadResponseAsString();
									if (content != null)
									{
										var errorDataContract = ErrorDataContract.CreateFromJson(content);
										// Create a property named Response403 and a helper method that can be called if the response matches
										responses.Response403 = errorDataContract;
										return responses;
									}

									break;
								case 404:
									content = response.ReadResponseAsString();
									if (content != null)
									{
										var errorDataContract = ErrorDataContract.CreateFromJson(content);
										// Create a property named Response404 and a helper method that can be called if the response matches
										responses.Response404 = errorDataContract;
										return responses;
									}

									break;
								case 500:
									content = response.ReadResponseAsString();
									if (content != null)
									{
										var errorDataContract = ErrorDataContract.CreateFromJson(content);
										// Create a property named Response500 and a helper method that can be called if the response matches
										responses.Response500 = errorDataContract;
										return responses;
									}

									break;
								case 401:
									// The challenge header is kept only for 401 replies, so it
									// stays null for every other status.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									
									content = response.ReadResponseAsString();
									if (content != null)
									{
										var errorDataContract = ErrorDataContract.CreateFromJson(content);
										// Create a property named Response401 and a helper method that can be called if the response matches
										responses.Response401 = errorDataContract;
										return responses;
									}

									break;
								case 410:
									content = response.ReadResponseAsString();
									if (content != null)
									{
										var errorDataContract = ErrorDataContract.CreateFromJson(content);
										// Create a property named Response410 and a helper method that can be called if the response matches
										responses.Response410 = errorDataContract;
										return responses;
									}

									break;
							}

							// Status codes with no case here, and listed codes with a null body,
							// come back with only StatusCode and any headers set. Callers pick
							// these up through PerformDefault or PerformOnFailureResponse.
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
		/// Request parameters for GetLinesAuthorityCertificates ICWS Resource
		/// </summary>
		public class GetLinesAuthorityCertificatesRequestParameters
		{
			/// <summary>
			/// When Range is set, it is sent as a header rather than as part of the query string.
			/// </summary>
			public RangeParameter Range { get; set; }
			public string Select { get; set; }
			public string Where { get; set; }
			public string OrderBy { get; set; }
			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session id must be a string. A missing value or one of another type throws
				// before any request is made.
				var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdValue == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// Construct URI formatted string
				var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/lines-authority-certificates", Uri.EscapeDataString(sessionIdValue));
				
				return webServiceUtility.CreateUri(uri, GetQueryString());
			}

			private string GetQueryString()
			{
				var queryString = new StringBuilder();
				
				var selectValue = Select;
				if (selectValue != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
				}
				
				var whereValue = Where;
				if (whereValue != null)
				{
					queryString.AppendFormat("&where={0}", Uri.EscapeDataString(whereValue));
				}
				
				var orderByValue = OrderBy;
				if (orderByValue != null)
				{
					queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByValue));
				}
				
				var rightsFilterValue = RightsFilter;
				if (rightsFilterValue != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
				}
				
				// Every parameter is appended with a leading '&', so the first character is
				// dropped to make a valid query string. For example, Select "a" and Where "b"
				// build "&select=a&where=b", which becomes "select=a&where=b". When no parameter
				// is set, the result is an empty string.
				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				
				// The CSRF token and the cookie are copied from the session only when they are
				// strings. Otherwise the header is left out and the request is still sent.
				var csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfTokenValue != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;
				}
				
				// .. Include any headers from the web service utility session
				var hasCookieParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (hasCookieParameter != null)
				{
					headers["Cookie"] = hasCookieParameter;
				}
				
				if (Range != null)
				{
					// The RangeParameter object is passed as the header value as it is. Turning it
					// into header text is left to the web service utility.
					headers["Range"] = Range;
				}
				
				return headers;
			}
		}

		/// <summary>
		/// Response wrapper for GetLinesAuthorityCertificates ICWS Resource
		/// </summary>
		public class GetLinesAuthorityCertificatesResponses
		{
			/// <summary>
			/// Gets the status code of the response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
			public string Content_Range { get; internal set; }
			public string WWW_Authenticate { get; internal set; }

			internal LinesAuthorityCertificatesDataContract Response200 { get; set; }
			
			public void PerformIfResponseIs200(Action<LinesAuthorityCertificatesDataContract> handler)
			{
				// A null handler is ignored rather than rejected, so a caller can pass an optional
				// handler without checking it first.
				if (handler == null)
				{
					return;
				}
				
				// The handler runs only on an exact 200 match. Other 2xx codes do not call it.
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				handler(Response200);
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
			/// <summary>
			/// Success means any 2xx code. Only 200 has its own typed handler.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeAsInt = (int) statusCode;
				return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
			}

			/// <summary>
			/// Performs the specified handler for any successful response.
			/// </summary>
			/// <param name="handler">The handler.</param>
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
			/// Performs the specified handler for any response without a defined ICWS Resource response.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Any status outside 200–299 triggers the handler, including listed codes such as
				// 400 or 410, so this can fire alongside a PerformIfResponseIs handler.
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Performs the specified handler for the default (undefined) ICWS Resource response.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must match the cases handled in GetLinesAuthorityCertificates. If a
				// case is added there, it must be added here too, or PerformDefault will also fire
				// for it.
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}
		}

		/// <summary>
		/// Request parameters for GetLinesAuthorityCertificate ICWS Resource
		/// </summary>
		public class GetLinesAuthorityCertificateRequestParameters
		{
			/// <summary>
			/// Id is required. Select and RightsFilter are optional and are left out of the query
			/// when they are null.
			/// </summary>
			public string Id { get; set; }
			public string Select { get; set; }
			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session id must be a string. A missing value or one of another type throws
				// before any request is made.
				var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdValue == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var idValue = Id;
				// Id is required and goes into the path escaped, so characters such as '/' cannot
				// change the route.
				if (idValue == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}

				// Construct URI formatted string
				var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/lines-authority-certificates/{1}", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(idValue));
				
				return webServiceUtility.CreateUri(uri, GetQueryString());
			}

			private string GetQueryString()
			{
				var queryString = new StringBuilder();
				
				var selectValue = Select;
				if (selectValue != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
				}
				
				var rightsFilterValue = RightsFilter;
				if (rightsFilterValue != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
				}
				
				// The first character is always the '&' of the first parameter, so it is cut off.
				// For example, only RightsFilter "x" gives "rightsFilter=x". When nothing is set,
				// the result is an empty string.
				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				
				// The CSRF token and the cookie are copied from the session only when they are
				// strings. Otherwise the header is left out and the request is still sent.
				var csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfTokenValue != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;
				}
				
				// .. Include any headers from the web service utility session
				var hasCookieParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (hasCookieParameter != null)
				{
					headers["Cookie"] = hasCookieParameter;
				}
				
				return headers;
			}
		}

		/// <summary>
		/// Response wrapper for GetLinesAuthorityCertificate ICWS Resource
		/// </summary>
		public class GetLinesAuthorityCertificateResponses
		{
			/// <summary>
			/// Gets the status code of the response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
			public string WWW_Authenticate { get; internal set; }

			internal LinesAuthorityCertificateDataContract Response200 { get; set; }
			
			public void PerformIfResponseIs200(Action<LinesAuthorityCertificateDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				// The handler runs only on an exact 200 match. Other 2xx codes do not call it.
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				handler(Response200);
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

			internal ErrorDataContract Response403 { get; set; }
			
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

			internal ErrorDataContract Response404 { get; set; }
			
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
			/// <summary>
			/// Success means any 2xx code. Only 200 has its own typed handler.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeAsInt = (int) statusCode;
				return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
			}

			/// <summary>
			/// Performs the specified handler for any successful response.
			/// </summary>
			/// <param name="handler">The handler.</param>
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
			/// Performs the specified handler for any response without a defined ICWS Resource response.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Any status outside 200–299 triggers the handler, including listed codes such as
				// 400 or 410, so this can fire alongside a PerformIfResponseIs handler.
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Performs the specified handler for the default (undefined) ICWS Resource response.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must match the cases handled in GetLinesAuthorityCertificate. If a
				// case is added there, it must be added here too, or PerformDefault will also fire
				// for it.
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}
		}
	}
}
