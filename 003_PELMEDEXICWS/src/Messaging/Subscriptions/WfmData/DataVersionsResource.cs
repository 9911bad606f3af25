/*
 * Sends a PUT or a DELETE with no body to one session-scoped path and turns the reply into a typed
 * results object. Each call method gets the URI and headers from its request-parameters object,
 * which reads them from session parameters held by the shared utility. It sends the request
 * through CallAsync and, in a continuation, records the status code. For 400, 401, 410 and 500 it
 * also parses the body as an error contract. Callers then pass handlers to the results object's
 * Perform methods, each of which fires only when the stored status matches its condition.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using System.Globalization;
using PELMEDEX.ICWS;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;


namespace PELMEDEX.ICWS.Messaging.Subscriptions.WfmData
{
	public class DataVersionsResource : IResource
	{
		/// <summary>
		/// Shared by both call methods and handed to each request-parameters object: supplies
		/// session parameters, URI building and the transport.
		/// </summary>
		private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;
		public DataVersionsResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) { _WebServiceUtility = webServiceUtility; }
		
		/// <summary>
		/// A null argument throws at once. A missing sessionId also throws synchronously, from
		/// GetUri, rather than through the returned task, because the URI is built before any call
		/// is started; the catch only rethrows.
		/// </summary>
		public Task<UpdateDataVersionsSubscriptionResponses> UpdateDataVersionsSubscription(UpdateDataVersionsSubscriptionRequestParameters requestParameters) 
		{
			if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
			// Placeholder, overwritten inside the continuation once the response arrives.
			int statusCode = -1;
			try
			{
				var responses = new UpdateDataVersionsSubscriptionResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				
				var call = _WebServiceUtility.CallAsync(uri, "PUT", null, headerParameters);
				// ExecuteSynchronously with no cancellation token lets the continuation run on the
				// thread that finished the call, and it runs whether the call succeeded or
				// faulted.
				return call.ContinueWith(t =>
				{
					// Throwing here faults the returned task with the call's exception wrapped
					// inside it, so the caller never receives a results object for a failed call.
					if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }
					var response = t.Result;
					// The response is disposed when the continuation returns, so the body and
					// headers must be read inside this block.
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
	
						// Only four codes get extra parsing. For example, a 404 matches no case,
						// so the results hold just StatusCode, and only PerformDefault and
						// PerformOnFailureResponse will fire.
						switch(statusCode)
						{
							case 400: {
								var jsonResponse = response.ReadResponseAsString();
								
								// A null body breaks out to the final return with Response400 left
								// null, so a 400 handler is then called with null.
								if(jsonResponse != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse);
									responses.Response400 = dataContract;
									return responses;
								}
								break;
							}; 
							case 401: {
								// The header is stored before the body is read, so it is kept even
								// when the body is null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
								var jsonResponse = response.ReadResponseAsString();
								
								if(jsonResponse != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse);
									responses.Response401 = dataContract;
									return responses;
								}
								break;
							}; 
							case 410: {
								var jsonResponse = response.ReadResponseAsString();
								
								if(jsonResponse != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse);
									responses.Response410 = dataContract;
									return responses;
								}
								break;
							}; 
							case 500: {
								var jsonResponse = response.ReadResponseAsString();
								
								if(jsonResponse != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse);
									responses.Response500 = dataContract;
									return responses;
								}
								break;
							}; 
						}
	
						// Reached for every unlisted code, including 200, and for listed codes
						// whose body was null.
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
		/// Same flow as the update call but with DELETE; its results class treats 204 rather than
		/// 200 as the expected success.
		/// </summary>
		public Task<DeleteDataVersionsSubscriptionResponses> DeleteDataVersionsSubscription(DeleteDataVersionsSubscriptionRequestParameters requestParameters) 
		{
			if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
			int statusCode = -1;
			try
			{
				var responses = new DeleteDataVersionsSubscriptionResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				
				var call = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
				return call.ContinueWith(t =>
				{
					if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }
					var response = t.Result;
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
	
						switch(statusCode)
						{
							case 400: {
								var jsonResponse = response.ReadResponseAsString();
								
								if(jsonResponse != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse);
									responses.Response400 = dataContract;
									return responses;
								}
								break;
							}; 
							case 401: {
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
								var jsonResponse = response.ReadResponseAsString();
								
								if(jsonResponse != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse);
									responses.Response401 = dataContract;
									return responses;
								}
								break;
							}; 
							case 410: {
								var jsonResponse = response.ReadResponseAsString();
								
								if(jsonResponse != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse);
									responses.Response410 = dataContract;
									return responses;
								}
								break;
							}; 
							case 500: {
								var jsonResponse = response.ReadResponseAsString();
								
								if(jsonResponse != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse);
									responses.Response500 = dataContract;
									return responses;
								}
								break;
							}; 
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
		/// Has no settable members: the URI and headers come entirely from the utility's session
		/// parameters.
		/// </summary>
		public class UpdateDataVersionsSubscriptionRequestParameters
		{
			internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				// The as-cast makes a non-string value count as missing, so it throws the same
				// exception as an absent one.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
	
				// Escaping keeps reserved characters from changing the path; a sessionId of "a/b"
				// becomes "a%2Fb" instead of adding a segment.
				var uriTemplate = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/wfm-data/data-versions", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
			}
			private string GetQueryString()
			{
				// This endpoint takes no query parameters, so CreateUri always receives an empty
				// string.
				return string.Empty;
			}
			internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				// Both headers are optional; each is added only when the session holds a string
				// value for it, so the dictionary may be empty.
				IDictionary<string, object> headers = new Dictionary<string, object>();
				var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iNINICWSCSRFToken != null) { headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken; }
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null) { headers["Cookie"] = cookie; }
				return headers;
			}
		}
		
		/// <summary>
		/// Filled in by the update continuation; read through handlers rather than through the
		/// internal response properties.
		/// </summary>
		public class UpdateDataVersionsSubscriptionResponses
		{
			public HttpStatusCode StatusCode { get; set; }
			
			/// <summary>
			/// Set only when the status was 401; otherwise it stays null.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null) { return; }
				// Matches 200 exactly; another 2xx such as 204 reaches only
				// PerformOnSuccessResponse and PerformDefault.
				if (StatusCode != HttpStatusCode.OK) { return; }
				handler();
			}
			
			
			/// <summary>
			/// Non-null only when the status was 400 and the body was non-null.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.BadRequest) { return; }
				handler(Response400);
			}
			
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Unauthorized) { return; }
				handler(Response401);
			}
			
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Gone) { return; }
				handler(Response410);
			}
			
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.InternalServerError) { return; }
				handler(Response500);
			}
			
			/// <summary>
			/// Half-open range: 200 and 299 count as success, 300 does not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeAsInt = (int)statusCode;
				return (200 <= statusCodeAsInt && statusCodeAsInt < 300);
			}
			
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (!IsSuccessStatusCode(StatusCode)) { return; }
				
				handler(StatusCode);
			}
			
			/// <summary>
			/// Fires for every non-2xx code, including those with their own handler, so a 400
			/// triggers both this and PerformIfResponseIs400.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (IsSuccessStatusCode(StatusCode)) { return; }
				
				handler(StatusCode);
			}
			
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				// Fires only for codes without a dedicated handler; a 201 fires here and in
				// PerformOnSuccessResponse.
				if (StatusCode == HttpStatusCode.OK ||StatusCode == HttpStatusCode.BadRequest ||StatusCode == HttpStatusCode.Unauthorized ||StatusCode == HttpStatusCode.Gone ||StatusCode == HttpStatusCode.InternalServerError) { return; }
				
				handler(StatusCode);
			}
		}
		
		/// <summary>
		/// Builds the same URI and headers as the update parameters; only the HTTP method chosen by
		/// the caller differs.
		/// </summary>
		public class DeleteDataVersionsSubscriptionRequestParameters
		{
			internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
	
				var uriTemplate = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/wfm-data/data-versions", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
			}
			private string GetQueryString()
			{
				return string.Empty;
			}
			internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headers = new Dictionary<string, object>();
				var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iNINICWSCSRFToken != null) { headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken; }
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null) { headers["Cookie"] = cookie; }
				return headers;
			}
		}
		
		/// <summary>
		/// Filled in by the delete continuation, with the same status rules as the update results
		/// except for the success code.
		/// </summary>
		public class DeleteDataVersionsSubscriptionResponses
		{
			public HttpStatusCode StatusCode { get; set; }
			
			public string WWW_Authenticate { get; internal set; }
			
			/// <summary>
			/// Matches 204 exactly; a 200 reply falls through to PerformDefault and
			/// PerformOnSuccessResponse.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.NoContent) { return; }
				handler();
			}
			
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.BadRequest) { return; }
				handler(Response400);
			}
			
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Unauthorized) { return; }
				handler(Response401);
			}
			
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Gone) { return; }
				handler(Response410);
			}
			
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.InternalServerError) { return; }
				handler(Response500);
			}
			
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeAsInt = (int)statusCode;
				return (200 <= statusCodeAsInt && statusCodeAsInt < 300);
			}
			
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (!IsSuccessStatusCode(StatusCode)) { return; }
				
				handler(StatusCode);
			}
			
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (IsSuccessStatusCode(StatusCode)) { return; }
				
				handler(StatusCode);
			}
			
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				// NoContent replaces OK in this list, so a 200 from the delete call reaches the
				// default handler.
				if (StatusCode == HttpStatusCode.NoContent ||StatusCode == HttpStatusCode.BadRequest ||StatusCode == HttpStatusCode.Unauthorized ||StatusCode == HttpStatusCode.Gone ||StatusCode == HttpStatusCode.InternalServerError) { return; }
				
				handler(StatusCode);
			}
		}
	}
}
