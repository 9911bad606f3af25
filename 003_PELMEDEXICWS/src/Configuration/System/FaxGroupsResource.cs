using System;
using System.Net;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using System.Runtime.Serialization.Json;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// Wraps the fax-groups configuration endpoints: one call reads the whole collection and one
	/// reads a single group, both through the injected web service utility and the current session.
	/// </summary>
	public class FaxGroupsResource : IResource 
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		public FaxGroupsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Reads a collection of configuration fax-groups.
		/// </summary>
		/// <param name="requestParameters">URI Parameters for the rest service "GetFaxGroups"</param>
		/// <returns>FaxGroupsResource.GetFaxGroupsResponses for the rest service "GetFaxGroups"</returns>
		/// <remarks>The reads the requested data based on the reading conventions in ICWS</remarks>
		public Task<GetFaxGroupsResponses> GetFaxGroups(GetFaxGroupsRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			var statusCode = -1;

			try
			{
				var responses = new GetFaxGroupsResponses();
				var u = requestParameters.GetUri(_WebServiceUtility);
				var h = requestParameters.GetHeaderParameters(_WebServiceUtility);

				Task<IWebServiceResponse> webServiceTask = _WebServiceUtility.CallAsync(u, "GET", null, h);

				return webServiceTask.ContinueWith(t => {
					if (t.IsFaulted)
					{
						// The fault is rethrown from inside the continuation, so the returned task
						// faults too, with the original AggregateException wrapped once more.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					IWebServiceResponse response = t.Result;
					// The response is disposed as soon as the body has been read and parsed.
					// Callers only ever see the parsed contracts and headers, never the live
					// response.
					using (response)
					{
						// The status code is stored before the body is read, so the Perform
						// handlers can dispatch on it even when the body is missing or the code is
						// not handled below.
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							case 200:
								// Content-Range is captured only on a 200, before the body is
								// read, so callers can tell which slice of a ranged collection
								// they received.
								responses.Content_Range = response.GetHeader("Content-Range");
								var responseText200 = response.ReadResponseAsString();
								// If there is no body, the case breaks out and the same object is
								// returned with the status set but no contract.
								// PerformIfResponseIs200 then calls its handler with null.
								if (responseText200 != null)
								{
									var response200 = FaxGroupsDataContract.CreateFromJson(responseText200);
									responses.Response200 = response200;
									return responses;
								}
								break;
							case 400:
								var responseText400 = response.ReadResponseAsString();
								if (responseText400 != null)
								{
									var response400 = ErrorDataContract.CreateFromJson(responseText400);
									responses.Response400 = response400;
									return responses;
								}
								break;
							case 500:
								var responseText500 = response.ReadResponseAsString();
								if (responseText500 != null)
								{
									var response500 = ErrorDataContract.CreateFromJson(responseText500);
									responses.Response500 = response500;
									return responses;
								}
								break;
							case 401:
								// WWW-Authenticate is kept only for a 401, alongside the error
								// body, so a caller can see how the server expects the session to
								// authenticate.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var responseText401 = response.ReadResponseAsString();
								if (responseText401 != null)
								{
									var response401 = ErrorDataContract.CreateFromJson(responseText401);
									responses.Response401 = response401;
									return responses;
								}
								break;
							case 410:
								var responseText410 = response.ReadResponseAsString();
								if (responseText410 != null)
								{
									var response410 = ErrorDataContract.CreateFromJson(responseText410);
									responses.Response410 = response410;
									return responses;
								}
								break;
						}
						// Status codes not listed above, such as 403 here, come back with only
						// StatusCode set. Only PerformDefault and PerformOnFailureResponse react
						// to them.
						return responses;
					}


				}, 
				CancellationToken.None, 
				TaskContinuationOptions.ExecuteSynchronously, 
				TaskScheduler.Default);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Reads a collection of FaxGroupsResource.
		/// </summary>
		public class GetFaxGroupsRequestParameters
		{
			public PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }
			public string Select { get; set; }

			public string Where { get; set; }

			public string OrderBy { get; set; }

			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var s0 = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (s0 == null)
				{
					// This check runs before any request is sent, so a missing session surfaces as
					// an exception thrown by GetFaxGroups itself, not as a faulted task.
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// The session id is escaped so that a "/" or "?" inside it stays part of one path
				// segment and cannot change the route or start the query.
				var s = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/fax-groups", Uri.EscapeDataString(s0));
				return webServiceUtility.CreateUri(s, GetQueryString());
			}

			private string GetQueryString()
			{
				var queryString = new StringBuilder();
				if (Select != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
				}

				if (Where != null)
				{
					queryString.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
				}

				if (OrderBy != null)
				{
					queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
				}

				if (RightsFilter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
				}

				// With no parameters set, an empty query string is passed on rather than a lone
				// separator.
				if (queryString.Length <= 0) return String.Empty;
				// Each query parameter is appended with a leading "&", so the first character is
				// dropped here. For example, Select "id" and Where "x" build "&select=id&where=x",
				// which becomes "select=id&where=x".
				return queryString.ToString(1, queryString.Length - 1);
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				// The CSRF token and cookie are sent only when the session holds them as strings.
				// A value of any other type is silently left out.
				var s0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (s0 != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = s0; 
				}
				var s1 = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (s1 != null)
				{
					headerParameters["Cookie"] = s1; 
				}

				var r0 = Range;
				if (r0 != null)
				{
					// Range is passed as the parameter object, not as a string, and only when the
					// caller set it. Without it, no Range header is sent and the server decides
					// how much of the collection to return.
					headerParameters["Range"] = r0; 
				}
				return headerParameters;
			}
		}

		/// <summary>
		/// The results of the call to "GetFaxGroups".  This class should not be instantiated directly.
		/// </summary>
		public class GetFaxGroupsResponses
		{
			/// <summary>
			/// Instances are filled in by GetFaxGroups. Only one ResponseNNN property is set per
			/// call, matching StatusCode.
			/// </summary>
			public GetFaxGroupsResponses()
			{
				// Intentionally left empty
			}
			/// <summary>
			/// The status code of the response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }

			public string Content_Range { get; internal set; }


			/// <summary>
			/// Only one of these should ever be non-null
			/// </summary>
			internal FaxGroupsDataContract Response200 { get; set; }

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroups" if it is 
			/// a 200 Response This will only be run if there was a 200.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformIfResponseIs200(Action<FaxGroupsDataContract> handler)
			{
				if (handler == null) return;
				if(StatusCode != HttpStatusCode.OK) return;
				handler(Response200);
			}

			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroups" if it is 
			/// a 400 Response This will only be run if there was a 400.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if(StatusCode != HttpStatusCode.BadRequest) return;
				handler(Response400);
			}

			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroups" if it is 
			/// a 500 Response This will only be run if there was a 500.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if(StatusCode != HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}


			public string WWW_Authenticate { get; internal set; }




			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroups" if it is 
			/// a 401 Response This will only be run if there was a 401.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if(StatusCode != HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroups" if it is 
			/// a 410 Response This will only be run if there was a 410.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if(StatusCode != HttpStatusCode.Gone) return;
				handler(Response410);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeAsInt = (int)statusCode;

				// Success means 200 through 299. A 200 therefore fires both PerformIfResponseIs200
				// and PerformOnSuccessResponse, so handlers registered on both run twice for one
				// outcome.
				return (statusCodeAsInt >= 200 && statusCodeAsInt < 300);
			}

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroups" if it is 
			/// a Success (200s) Response.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroups" if it is 
			/// not a Success (200s) Response.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroups" if no other handler matches.  
			/// This will only be run if the HttpStatusCode is not 200, 400, 500, 401, or 410
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				// These listed codes are exactly the ones that have their own PerformIfResponseIs
				// handler. Every other code, including other 2xx codes, reaches the default
				// handler.
				switch(StatusCode)
				{
					case HttpStatusCode.OK:
					case HttpStatusCode.BadRequest:
					case HttpStatusCode.InternalServerError:
					case HttpStatusCode.Unauthorized:
					case HttpStatusCode.Gone:
						break;
					default:
						handler(StatusCode);
						break;
				}
			}
		}

		/// <summary>
		/// Reads a specific FaxGroupsResource.
		/// </summary>
		/// <param name="requestParameters">URI Parameters for the rest service "GetFaxGroup"</param>
		/// <returns>FaxGroupsResource.GetFaxGroupResponses for the rest service "GetFaxGroup"</returns>
		/// <remarks>The reads the requested data based on the reading conventions in ICWS</remarks>
		public Task<GetFaxGroupResponses> GetFaxGroup(GetFaxGroupRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			var statusCode = -1;

			try
			{
				var responses = new GetFaxGroupResponses();
				var u = requestParameters.GetUri(_WebServiceUtility);
				var h = requestParameters.GetHeaderParameters(_WebServiceUtility);

				Task<IWebServiceResponse> webServiceTask = _WebServiceUtility.CallAsync(u, "GET", null, h);

				return webServiceTask.ContinueWith(t => {
					// The same fault handling applies as for the collection read: a failed call
					// faults the returned task instead of producing a response object.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					IWebServiceResponse response = t.Result;
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							case 200:
								var responseText200 = response.ReadResponseAsString();
								if (responseText200 != null)
								{
									var response200 = FaxGroupDataContract.CreateFromJson(responseText200);
									responses.Response200 = response200;
									// On success the single-group contract is stored in place of
									// the collection contract. No Content-Range is read for this
									// call.
									return responses;
								}
								break;
							case 400:
								var responseText400 = response.ReadResponseAsString();
								if (responseText400 != null)
								{
									var response400 = ErrorDataContract.CreateFromJson(responseText400);
									responses.Response400 = response400;
									return responses;
								}
								break;
							case 403:
								var responseText403 = response.ReadResponseAsString();
								if (responseText403 != null)
								{
									var response403 = ErrorDataContract.CreateFromJson(responseText403);
									responses.Response403 = response403;
									return responses;
								}
								break;
							case 404:
								var responseText404 = response.ReadResponseAsString();
								if (responseText404 != null)
								{
									var response404 = ErrorDataContract.CreateFromJson(responseText404);
									responses.Response404 = response404;
									return responses;
								}
								break;
							case 500:
								var responseText500 = response.ReadResponseAsString();
								if (responseText500 != null)
								{
									var response500 = ErrorDataContract.CreateFromJson(responseText500);
									responses.Response500 = response500;
									return responses;
								}
								break;
							case 401:
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var responseText401 = response.ReadResponseAsString();
								if (responseText401 != null)
								{
									var response401 = ErrorDataContract.CreateFromJson(responseText401);
									responses.Response401 = response401;
									return responses;
								}
								break;
							case 410:
								var responseText410 = response.ReadResponseAsString();
								if (responseText410 != null)
								{
									var response410 = ErrorDataContract.CreateFromJson(responseText410);
									responses.Response410 = response410;
									return responses;
								}
								break;
						}
						return responses;
					}


				}, 
				CancellationToken.None, 
				TaskContinuationOptions.ExecuteSynchronously, 
				TaskScheduler.Default);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Reads a specific FaxGroupsResource.
		/// </summary>
		public class GetFaxGroupRequestParameters
		{
			public string Id { get; set; }

			public string Select { get; set; }

			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var s0 = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (s0 == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var s1 = Id;
				// Id is required, but only null is rejected. An empty Id passes and builds a path
				// ending in "fax-groups/", which addresses the collection, not a group.
				if (s1 == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// Both segments are escaped separately, so an Id containing "/" stays one segment.
				// For example, "a/b" becomes "a%2Fb".
				var s = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/fax-groups/{1}", Uri.EscapeDataString(s0), Uri.EscapeDataString(s1));
				return webServiceUtility.CreateUri(s, GetQueryString());
			}

			private string GetQueryString()
			{
				var queryString = new StringBuilder();
				if (Select != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
				}

				if (RightsFilter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
				}

				if (queryString.Length <= 0) return String.Empty;
				return queryString.ToString(1, queryString.Length - 1);
			}

			/// <summary>
			/// Unlike the collection read, no Range header is sent, because a single group is not
			/// paged.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				var s0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (s0 != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = s0; 
				}
				var s1 = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (s1 != null)
				{
					headerParameters["Cookie"] = s1; 
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// The results of the call to "GetFaxGroup".  This class should not be instantiated directly.
		/// </summary>
		public class GetFaxGroupResponses
		{
			/// <summary>
			/// Instances are filled in by GetFaxGroup. A body-less reply leaves every ResponseNNN
			/// null, even for a handled status code.
			/// </summary>
			public GetFaxGroupResponses()
			{
				// Intentionally left empty
			}
			/// <summary>
			/// The status code of the response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }



			/// <summary>
			/// Only one of these should ever be non-null
			/// </summary>
			internal FaxGroupDataContract Response200 { get; set; }

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroup" if it is 
			/// a 200 Response This will only be run if there was a 200.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformIfResponseIs200(Action<FaxGroupDataContract> handler)
			{
				if (handler == null) return;
				if(StatusCode != HttpStatusCode.OK) return;
				handler(Response200);
			}

			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroup" if it is 
			/// a 400 Response This will only be run if there was a 400.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if(StatusCode != HttpStatusCode.BadRequest) return;
				handler(Response400);
			}

			internal ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroup" if it is 
			/// a 403 Response This will only be run if there was a 403.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if(StatusCode != HttpStatusCode.Forbidden) return;
				handler(Response403);
			}

			internal ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroup" if it is 
			/// a 404 Response This will only be run if there was a 404.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if(StatusCode != HttpStatusCode.NotFound) return;
				handler(Response404);
			}

			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroup" if it is 
			/// a 500 Response This will only be run if there was a 500.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if(StatusCode != HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}


			public string WWW_Authenticate { get; internal set; }




			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroup" if it is 
			/// a 401 Response This will only be run if there was a 401.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if(StatusCode != HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroup" if it is 
			/// a 410 Response This will only be run if there was a 410.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if(StatusCode != HttpStatusCode.Gone) return;
				handler(Response410);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeAsInt = (int)statusCode;

				return (statusCodeAsInt >= 200 && statusCodeAsInt < 300);
			}

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroup" if it is 
			/// a Success (200s) Response.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroup" if it is 
			/// not a Success (200s) Response.
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Handles the response of the rest service "GetFaxGroup" if no other handler matches.  
			/// This will only be run if the HttpStatusCode is not 200, 400, 403, 404, 500, 401, or 410
			/// </summary>
			/// <param name="handler">The anonymous function that handles the response</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				// This list must match the codes handled in GetFaxGroup. If one is added there
				// without being added here, PerformDefault and its specific handler would both
				// fire for that code.
				switch(StatusCode)
				{
					case HttpStatusCode.OK:
					case HttpStatusCode.BadRequest:
					case HttpStatusCode.Forbidden:
					case HttpStatusCode.NotFound:
					case HttpStatusCode.InternalServerError:
					case HttpStatusCode.Unauthorized:
					case HttpStatusCode.Gone:
						break;
					default:
						handler(StatusCode);
						break;
				}
			}
		}

	}
}
