using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration.System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.TALRATEC.Configuration.System
{
	/// <remarks>
	/// This class was auto generated
	/// Do not edit the contents of this class manually as if the file is regenerated, pending changes will be lost
	/// </remarks>
	public class LicenseAllocationsResource: IResource {
		private readonly IWebServiceUtility _WebServiceUtility;
		
		public LicenseAllocationsResource(IWebServiceUtility webServiceUtility){
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Get a paged list of the licenses allocated to this server.
		/// </summary><returns>
		/// An object providing methods to allow you to perform different actions based on the corresponding response returned from web service.
		/// </returns>
		public Task<GetLicenseAllocationsResponses> GetLicenseAllocations(GetLicenseAllocationsRequestParameters requestParameters){
			if(requestParameters == null) {
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;
			try {
				var responses = new GetLicenseAllocationsResponses();
				
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

				return task.ContinueWith(t => {
					if(t.IsFaulted) {
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					
					using(var response = t.Result) {
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						
						switch(statusCode) {
							case 200:
								responses.Content_Range = response.GetHeader("Content-Range");
								
								{
									var content = response.ReadResponseAsString();
									if(content != null) {
										var body = LicenseAllocationsDataContract.CreateFromJson(content);
										responses.Response200 = body;
										return responses;
									}
								}
								
								break;
							case 400:
								{
									var content = response.ReadResponseAsString();
									if(content != null) {
										var body = ErrorDataContract.CreateFromJson(content);
										responses.Response400 = body;
										return responses;
									}
								}
								
								break;
							case 500:
								{
									var content = response.ReadResponseAsString();
									if(content != null) {
										var body = ErrorDataContract.CreateFromJson(content);
										responses.Response500 = body;
										return responses;
									}
								}
								
								break;
							case 401:
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
								{
									var content = response.ReadResponseAsString();
									if(content != null) {
										var body = ErrorDataContract.CreateFromJson(content);
										responses.Response401 = body;
										return responses;
									}
								}
								
								break;
							case 410:
								{
									var content = response.ReadResponseAsString();
									if(content != null) {
										var body = ErrorDataContract.CreateFromJson(content);
										responses.Response410 = body;
										return responses;
									}
								}
								
								break;
						}

						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch {
				throw;
			}
		}

		/// <remarks>
		/// This class was auto generated
		/// Do not edit the contents of this class manually as if the file is regenerated, pending changes will be lost
		/// </remarks>
		public class GetLicenseAllocationsRequestParameters {
			public RangeParameter Range { get; set; }
			public string Select { get; set; }
			public string Where { get; set; }
			public string OrderBy { get; set; }
			public string RightsFilter { get; set; }
			public string LicenseAppliesTo { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility) {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if(sessionId == null) {
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var path = String.Format(CultureInfo.InvariantCulture, "/talratec/{0}/configuration/license-allocations", Uri.EscapeDataString(sessionId));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString() {
				var builder = new StringBuilder();
				string tmpSelect = Select;
				if(tmpSelect != null) {
					builder.AppendFormat("&select={0}", Uri.EscapeDataString(tmpSelect));
				}
				string tmpWhere = Where;
				if(tmpWhere != null) {
					builder.AppendFormat("&where={0}", Uri.EscapeDataString(tmpWhere));
				}
				string tmpOrderBy = OrderBy;
				if(tmpOrderBy != null) {
					builder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(tmpOrderBy));
				}
				string tmpRightsFilter = RightsFilter;
				if(tmpRightsFilter != null) {
					builder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(tmpRightsFilter));
				}
				string tmpLicenseAppliesTo = LicenseAppliesTo;
				if(tmpLicenseAppliesTo != null) {
					builder.AppendFormat("&licenseAppliesTo={0}", Uri.EscapeDataString(tmpLicenseAppliesTo));
				}
				return builder.Length > 0 ? builder.ToString(1, builder.Length - 1) : String.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility){
				var headers = new Dictionary<string, object>();

				var xPelmedexTalratecCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-TALRATEC-CSRF-Token") as string;
				if(xPelmedexTalratecCsrfToken != null) {
					headers["PELMEDEX-TALRATEC-CSRF-Token"] = xPelmedexTalratecCsrfToken;
				}
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if(cookie != null) {
					headers["Cookie"] = cookie;
				}
				RangeParameter range = Range;
				if (range != null) {
					headers["Range"] = range;
				}

				return headers;
			}
		}

		/// <remarks>
		/// This class was auto generated
		/// Do not edit the contents of this class manually as if the file is regenerated, pending changes will be lost
		/// </remarks>
		public class GetLicenseAllocationsResponses {
			/// <summary>
			/// The http response header Content-Range.
			/// </summary>
			public string Content_Range { get; internal set; }
			/// <summary>
			/// The http response header WWW-Authenticate.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			internal LicenseAllocationsDataContract Response200 { get; set; }
			public void PerformIfResponseIs200(Action<LicenseAllocationsDataContract> handler) {
				if(handler == null) { return; }
				if(StatusCode != HttpStatusCode.OK) { return; }
				handler(Response200);
			}

			internal ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
				if(handler == null) { return; }
				if(StatusCode != HttpStatusCode.BadRequest) { return; }
				handler(Response400);
			}

			internal ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
				if(handler == null) { return; }
				if(StatusCode != HttpStatusCode.InternalServerError) { return; }
				handler(Response500);
			}

			internal ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
				if(handler == null) { return; }
				if(StatusCode != HttpStatusCode.Unauthorized) { return; }
				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
				if(handler == null) { return; }
				if(StatusCode != HttpStatusCode.Gone) { return; }
				handler(Response410);
			}
			
			private bool IsSuccessStatusCode(HttpStatusCode statusCode) {
				var code = (int)statusCode;
				return 200 <= code && code <= 299;
			}
			
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
				if(handler == null) { return; }
				if(IsSuccessStatusCode(StatusCode)) {
					handler(StatusCode);
				}
			}
			
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
				if(handler == null) { return; }
				if(!IsSuccessStatusCode(StatusCode)) {
					handler(StatusCode);
				}
			}
			
			public void PerformDefault(Action<HttpStatusCode> handler) {
				if(handler == null) { return; }
				if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) { return; }
				handler(StatusCode);
			}

			/// <summary>
			/// The status returned from the web service.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Descriptive text and the url for a particular licensed feature allocated to a resource.
		/// </summary><returns>
		/// An object providing methods to allow you to perform different actions based on the corresponding response returned from web service.
		/// </returns>
		public Task<GetLicenseAllocationResponses> GetLicenseAllocation(GetLicenseAllocationRequestParameters requestParameters){
			if(requestParameters == null) {
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;
			try {
				var responses = new GetLicenseAllocationResponses();
				
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

				return task.ContinueWith(t => {
					if(t.IsFaulted) {
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					
					using(var response = t.Result) {
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						
						switch(statusCode) {
							case 200:
								{
									var content = response.ReadResponseAsString();
									if(content != null) {
										var body = LicenseAllocationDataContract.CreateFromJson(content);
										responses.Response200 = body;
										return responses;
									}
								}
								
								break;
							case 400:
								{
									var content = response.ReadResponseAsString();
									if(content != null) {
										var body = ErrorDataContract.CreateFromJson(content);
										responses.Response400 = body;
										return responses;
									}
								}
								
								break;
							case 403:
								{
									var content = response.ReadResponseAsString();
									if(content != null) {
										var body = ErrorDataContract.CreateFromJson(content);
										responses.Response403 = body;
										return responses;
									}
								}
								
								break;
							case 404:
								{
									var content = response.ReadResponseAsString();
									if(content != null) {
										var body = ErrorDataContract.CreateFromJson(content);
										responses.Response404 = body;
										return responses;
									}
								}
								
								break;
							case 500:
								{
									var content = response.ReadResponseAsString();
									if(content != null) {
										var body = ErrorDataContract.CreateFromJson(content);
										responses.Response500 = body;
										return responses;
									}
								}
								
								break;
							case 401:
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
								{
									var content = response.ReadResponseAsString();
									if(content != null) {
										var body = ErrorDataContract.CreateFromJson(content);
										responses.Response401 = body;
										return responses;
									}
								}
								
								break;
							case 410:
								{
									var content = response.ReadResponseAsString();
									if(content != null) {
										var body = ErrorDataContract.CreateFromJson(content);
										responses.Response410 = body;
										return responses;
									}
								}
								
								break;
						}

						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch {
				throw;
			}
		}

		/// <remarks>
		/// This class was auto generated
		/// Do not edit the contents of this class manually as if the file is regenerated, pending changes will be lost
		/// </remarks>
		public class GetLicenseAllocationRequestParameters {
			public string Id { get; set; }
			public string Select { get; set; }
			public string RightsFilter { get; set; }
			public string LicenseAppliesTo { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility) {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if(sessionId == null) {
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				string id = Id;
				if (id == null) {
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}

				var path = String.Format(CultureInfo.InvariantCulture, "/talratec/{0}/configuration/license-allocations/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString() {
				var builder = new StringBuilder();
				string tmpSelect = Select;
				if(tmpSelect != null) {
					builder.AppendFormat("&select={0}", Uri.EscapeDataString(tmpSelect));
				}
				string tmpRightsFilter = RightsFilter;
				if(tmpRightsFilter != null) {
					builder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(tmpRightsFilter));
				}
				string tmpLicenseAppliesTo = LicenseAppliesTo;
				if(tmpLicenseAppliesTo != null) {
					builder.AppendFormat("&licenseAppliesTo={0}", Uri.EscapeDataString(tmpLicenseAppliesTo));
				}
				return builder.Length > 0 ? builder.ToString(1, builder.Length - 1) : String.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility){
				var headers = new Dictionary<string, object>();

				var xPelmedexTalratecCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-TALRATEC-CSRF-Token") as string;
				if(xPelmedexTalratecCsrfToken != null) {
					headers["PELMEDEX-TALRATEC-CSRF-Token"] = xPelmedexTalratecCsrfToken;
				}
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if(cookie != null) {
					headers["Cookie"] = cookie;
				}

				return headers;
			}
		}

		/// <remarks>
		/// This class was auto generated
		/// Do not edit the contents of this class manually as if the file is regenerated, pending changes will be lost
		/// </remarks>
		public class GetLicenseAllocationResponses {
			/// <summary>
			/// The http response header WWW-Authenticate.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			internal LicenseAllocationDataContract Response200 { get; set; }
			public void PerformIfResponseIs200(Action<LicenseAllocationDataContract> handler) {
				if(handler == null) { return; }
				if(StatusCode != HttpStatusCode.OK) { return; }
				handler(Response200);
			}

			internal ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
				if(handler == null) { return; }
				if(StatusCode != HttpStatusCode.BadRequest) { return; }
				handler(Response400);
			}

			internal ErrorDataContract Response403 { get; set; }
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler) {
				if(handler == null) { return; }
				if(StatusCode != HttpStatusCode.Forbidden) { return; }
				handler(Response403);
			}

			internal ErrorDataContract Response404 { get; set; }
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler) {
				if(handler == null) { return; }
				if(StatusCode != HttpStatusCode.NotFound) { return; }
				handler(Response404);
			}

			internal ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
				if(handler == null) { return; }
				if(StatusCode != HttpStatusCode.InternalServerError) { return; }
				handler(Response500);
			}

			internal ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
				if(handler == null) { return; }
				if(StatusCode != HttpStatusCode.Unauthorized) { return; }
				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
				if(handler == null) { return; }
				if(StatusCode != HttpStatusCode.Gone) { return; }
				handler(Response410);
			}
			
			private bool IsSuccessStatusCode(HttpStatusCode statusCode) {
				var code = (int)statusCode;
				return 200 <= code && code <= 299;
			}
			
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
				if(handler == null) { return; }
				if(IsSuccessStatusCode(StatusCode)) {
					handler(StatusCode);
				}
			}
			
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
				if(handler == null) { return; }
				if(!IsSuccessStatusCode(StatusCode)) {
					handler(StatusCode);
				}
			}
			
			public void PerformDefault(Action<HttpStatusCode> handler) {
				if(handler == null) { return; }
				if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) { return; }
				handler(StatusCode);
			}

			/// <summary>
			/// The status returned from the web service.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
