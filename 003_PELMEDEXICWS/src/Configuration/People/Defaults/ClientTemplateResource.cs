/*
 * Fetches the client-template defaults for the current session with one GET call and returns the
 * reply as a typed result object. GetDefaults gets the URI and headers from the nested
 * GetDefaultsRequestParameters, which reads both from the session parameters of the shared
 * IWebServiceUtility, and then passes them to CallAsync. A continuation records the status code
 * and parses the body into the matching property of GetDefaultsResponses for 200, 400, 401, 410
 * and 500. Callers read the result through the Perform methods, and each of these runs its handler
 * only when StatusCode meets its condition.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.People.Defaults
{
	/// <summary>
	/// Each GetDefaults call builds a new responses object, so calls share nothing but the injected
	/// utility.
	/// </summary>
	public class ClientTemplateResource : IResource
	{
		/// <summary>
		/// The same instance is passed to GetUri and GetHeaderParameters, so the path and the
		/// headers come from one session store.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public ClientTemplateResource(IWebServiceUtility webServiceUtility)
        {
			_WebServiceUtility = webServiceUtility;
        }
		
				
		/// <summary>
		/// Calls the /configuration/defaults/client-template web resource.
		/// </summary>
		/// <param name="requestParameters">The web request parameters</param>
		///		<returns>A promise that represents the async operation.</returns>
		public Task<GetDefaultsResponses> GetDefaults(GetDefaultsRequestParameters requestParameters)
		{
			// A null argument throws here, before any task exists, instead of producing a faulted
			// task.
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");

			int statusCode = -1;
			try
			{
				var responses = new GetDefaultsResponses();

				// GetUri throws ArgumentException synchronously when the session holds no string
				// "sessionId", and no request is sent in that case.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// A GET sends no body. The header dictionary may be empty when neither session
				// parameter is set.
				var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
				// ExecuteSynchronously lets the parsing run on the thread that completes the call
				// where possible, and TaskScheduler.Default uses the thread-pool scheduler instead
				// of TaskScheduler.Current.
				return task.ContinueWith(t =>
				{
					// A faulted call also faults the returned task, and rethrowing t.Exception
					// nests the original AggregateException inside another one. A cancelled call
					// is not caught here, so reading t.Result throws instead.
					if (t.IsFaulted)
						throw t.Exception ?? new Exception("Unable to execute web service call");

					var webResponse = t.Result;
					// The response is disposed when this block exits, including at each early
					// return, so the body must be read inside the block.
					using (webResponse)
					{
						// The status is stored before any parsing, so an unlisted code such as 404
						// still comes back with StatusCode set and every typed property null.
						responses.StatusCode = webResponse.StatusCode;
						statusCode = (int) webResponse.StatusCode;
		                switch (statusCode)
		                {
							case 200:
							{
								string response200 = webResponse.ReadResponseAsString();
								// A null body skips parsing and falls through to the final return.
								// Response200 then stays null while StatusCode is 200, and
								// PerformIfResponseIs200 passes that null to its handler.
								if (response200 != null)
								{
									var response200Parsed = ClientTemplateDataContract.CreateFromJson(response200);
									responses.Response200 = response200Parsed;
									return responses;
								}
								break;
							}
							case 500:
							{
								string response500 = webResponse.ReadResponseAsString();
								if (response500 != null)
								{
									var response500Parsed = ErrorDataContract.CreateFromJson(response500);
									responses.Response500 = response500Parsed;
									return responses;
								}
								break;
							}
							case 400:
							{
								string response400 = webResponse.ReadResponseAsString();
								if (response400 != null)
								{
									var response400Parsed = ErrorDataContract.CreateFromJson(response400);
									responses.Response400 = response400Parsed;
									return responses;
								}
								break;
							}
							case 401:
							{
		                        // The challenge header is read before the body, so it is kept even
		                        // when the 401 body is null.
		                        responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
								string response401 = webResponse.ReadResponseAsString();
		                        if (response401 != null)
								{
									var response401Parsed = ErrorDataContract.CreateFromJson(response401);
									responses.Response401 = response401Parsed;
									return responses;
								}
								break;
							}
							case 410:
							{
								string response410 = webResponse.ReadResponseAsString();
								if (response410 != null)
								{
									var response410Parsed = ErrorDataContract.CreateFromJson(response410);
									responses.Response410 = response410Parsed;
									return responses;
								}
								break;
							}
						}
					}
					// Reached for unlisted codes and for listed codes whose body read returned
					// null.
					return responses;
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		///  RequestParameters
		/// </summary>
		public class GetDefaultsRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{			
					// Because of the "as string" cast, a value of any other type counts as missing
					// and throws just as null does.
					var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
					if (sessionId == null)
						throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				// Escaping keeps the id in one path segment. For example, an id "a/b" becomes
				// "a%2Fb", which gives /icws/a%2Fb/configuration/defaults/client-template.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/defaults/client-template", Uri.EscapeDataString(sessionId));

				// The query part is always empty because GetQueryString returns string.Empty.
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// A header is added only when its session parameter is a non-null string. Absent
			/// values are left out rather than sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

			      var parameterValueInvokeIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
			      if (parameterValueInvokeIcwsCsrfToken != null)
				      headerParameters["PELMEDEX-ICWS-CSRF-Token"] = parameterValueInvokeIcwsCsrfToken;

					var parameterValueCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
			      if (parameterValueCookie != null)
				      headerParameters["Cookie"] = parameterValueCookie;

			      return headerParameters;
			}
		}

		/// <summary>
		/// Responses
		/// </summary>
		public class GetDefaultsResponses
		{
			/// <summary>
			/// Set only for a 401 reply and null for every other status.
			/// </summary>
			public string WWW_Authenticate { get; internal set;  }

			#region Response200
			/// <summary>
			/// Internal, so callers reach the parsed body only through PerformIfResponseIs200,
			/// which checks the status first.
			/// </summary>
			internal ClientTemplateDataContract Response200 { get; set; }

			public void PerformIfResponseIs200(Action<ClientTemplateDataContract> handler)
		    {
		        if (handler == null)
		            return;
		        if (StatusCode != global::System.Net.HttpStatusCode.OK)
		            return;
				handler(Response200);
		    }
			#endregion
			#region Response500
			internal ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
		    {
		        if (handler == null)
		            return;
		        if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
		            return;
				handler(Response500);
		    }
			#endregion
			#region Response400
			internal ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
		    {
		        if (handler == null)
		            return;
		        if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
		            return;
				handler(Response400);
		    }
			#endregion
			#region Response401
			internal ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
		    {
		        if (handler == null)
		            return;
		        if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
		            return;
				handler(Response401);
		    }
			#endregion
			#region Response410
			internal ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
		    {
		        if (handler == null)
		            return;
		        if (StatusCode != global::System.Net.HttpStatusCode.Gone)
		            return;
				handler(Response410);
		    }
			#endregion
			
			/// <summary>
			/// Any code from 200 to 299 counts as success. For example, 204 succeeds and 304 does
			/// not.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
                var statusCodeInt = (int)statusCode;
				return statusCodeInt >= 200 && statusCodeInt < 300;
			}

			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Runs for every code outside 200–299, including the four error codes that also have
			/// their own Perform method, so one response can trigger both handlers.
			/// </summary>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Catch-all for codes without a typed handler. For 404 or 204 the handler runs, while
			/// for 200, 400, 401, 410 and 500 it is skipped.
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;

					if (StatusCode == global::System.Net.HttpStatusCode.OK) return;
					if (StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
					if (StatusCode == global::System.Net.HttpStatusCode.BadRequest) return;
					if (StatusCode == global::System.Net.HttpStatusCode.Unauthorized) return;
					if (StatusCode == global::System.Net.HttpStatusCode.Gone) return;
					handler(StatusCode);
			}

			/// <summary>
			/// Every Perform method reads this property, so a caller who sets it changes which
			/// handlers fire.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
	}
}
