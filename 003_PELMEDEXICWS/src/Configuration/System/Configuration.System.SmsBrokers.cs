using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using JetBrains.Annotations;

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// 	Client for /icws/{sessionId}/configuration/sms-brokers
	/// 	<para>This resource's type is /configuration</para>
	/// 	<para>This resource collection allows parameter substitution when specifying the GET uri. To perform parameter
	/// 		substitution, pass key/value pairs then pass the resulting object into the target operation's parameters.</para>
	/// 	<para>This resource allows paging and range. Each Get operation allows a maximum of 2,000 bytes to be returned. If
	/// 		the requested range does not include the total available objects, there will be content-range header that
	/// 		provides the caller with information that can facilitate future paging. Subsequent calls, such as Get$(query)(id)
	/// 		may utilize the "id" and "rev" of the entity to determine if a call back to this endpoint is necessary to get new
	/// 		data.</para>
	/// </summary>
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class SmsBrokersResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Instantiates a new instance of the <see cref="SmsBrokersResource"/> object.
		/// </summary>
		/// <param name="webServiceUtility">The <see cref="IWebServiceUtility"/> to use when calling the service.</param>
		public SmsBrokersResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// GET /icws/{sessionId}/configuration/sms-brokers
		/// 	<para>Get a list of SMS brokers configured in this system</para>
		/// 	<para>Required Rights: smsBroker.View</para>
		/// 	<para>URI observes filtered rights: returns 401-Unauthorized if rights not met</para>
		/// </summary>
		/// <exception cref="ArgumentNullException">The request parameters cannot be null.</exception>
		/// <exception cref="Exception">The web service call generated an unexpected exception.</exception>
		[UsedImplicitly]
		public Task<GetSmsBrokersResponses> GetSmsBrokers(GetSmsBrokersRequestParameters requestParameters)
		{
			// A null argument throws synchronously here, before any task is created, rather than
			// returning a faulted task.
			if (requestParameters == null)
				throw new ArgumentNullException(nameof(requestParameters));

			// retCode only mirrors the status code inside the continuation; the switch is driven
			// by it.
			var retCode = -1;
			try
			{
				var r = new GetSmsBrokersResponses();

				// URI and headers are built before the call, so a missing sessionId or Id throws
				// synchronously from this method.
				var targetUri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				var response = _WebServiceUtility.CallAsync(targetUri, "GET", null, headers);
				// The continuation runs synchronously on the default scheduler and ignores
				// cancellation, so it always runs once the call completes. A faulted call rethrows
				// its AggregateException here, which faults the returned task instead of producing
				// a response object.
				return response.ContinueWith(t =>
				{
					if (t.IsFaulted)
						throw t.Exception ?? new Exception("Unable to execute web service call");

					// The HTTP result is disposed at the end of this block, so every header and
					// the body must be read inside it. Nothing from the result may be kept for
					// later.
					using (var result = t.Result)
					{
						// StatusCode is set before any body is parsed, so the callbacks work even
						// when the body is null and no data contract gets filled.
						r.StatusCode = result.StatusCode;

						retCode = (int) result.StatusCode;
						// Only the listed statuses get a parsed body. Any other status, or a
						// listed status with a null body, falls through and returns the object
						// with only StatusCode (and any header read) set.
						switch (retCode)
						{
							case 200:
								// Content-Range is only read on 200. The server sends it when the
								// requested range does not cover all objects, and callers use it
								// for paging.
								r.Content_Range = result.GetHeader("Content-Range");

								var response200Json = result.ReadResponseAsString();
								if (response200Json != null)
								{
									var response200Returned = SmsBrokersDataContract.CreateFromJson(response200Json);
									r.Response200 = response200Returned;

									return r;
								}
								break;
							case 400:
								var response400Json = result.ReadResponseAsString();
								if (response400Json != null)
								{
									var response400Returned = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400Json);
									r.Response400 = response400Returned;

									return r;
								}
								break;
							case 401:
								// The WWW-Authenticate header is captured before the body, so it
								// is kept even when the 401 body is null.
								r.WWW_Authenticate = result.GetHeader("WWW-Authenticate");

								var response401Json = result.ReadResponseAsString();
								if (response401Json != null)
								{
									var response401Returned = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401Json);
									r.Response401 = response401Returned;

									return r;
								}
								break;
							case 500:
								var response500Json = result.ReadResponseAsString();
								if (response500Json != null)
								{
									var response500Returned = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500Json);
									r.Response500 = response500Returned;

									return r;
								}
								break;
							case 410:
								var response410Json = result.ReadResponseAsString();
								if (response410Json != null)
								{
									var response410Returned = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410Json);
									r.Response410 = response410Returned;

									return r;
								}
								break;
						}
					}

					return r;
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// GET /icws/{sessionId}/configuration/sms-brokers/{id}
		/// 	<para>Get details of a configured SMS broker</para>
		/// 	<para>Required Rights: smsBroker.View with Id as the resource being acted upon</para>
		/// 	<para>URI observes filtered rights: returns 401-Unauthorized if rights not met</para>
		/// </summary>
		/// <exception cref="ArgumentNullException">The request parameters cannot be null.</exception>
		/// <exception cref="Exception">The web service call generated an unexpected exception.</exception>
		[UsedImplicitly]
		public Task<GetSmsBrokerResponses> GetSmsBroker(GetSmsBrokerRequestParameters requestParameters)
		{
			if (requestParameters == null)
				throw new ArgumentNullException(nameof(requestParameters));

			var retCode = -1;
			try
			{
				var r = new GetSmsBrokerResponses();

				var targetUri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				var response = _WebServiceUtility.CallAsync(targetUri, "GET", null, headers);
				// Same continuation rules as the list call: a faulted call faults the returned
				// task, and any completed call yields a response object whatever its status.
				return response.ContinueWith(t =>
				{
					if (t.IsFaulted)
						throw t.Exception ?? new Exception("Unable to execute web service call");

					// Headers and body must be read before the result is disposed when this block
					// ends.
					using (var result = t.Result)
					{
						r.StatusCode = result.StatusCode;

						retCode = (int) result.StatusCode;
						// Statuses not listed here leave every ResponseNNN property null; callers
						// detect them through PerformDefault or PerformOnFailureResponse.
						switch (retCode)
						{
							case 200:
								var response200Json = result.ReadResponseAsString();
								if (response200Json != null)
								{
									var response200Returned = SmsBrokerDataContract.CreateFromJson(response200Json);
									r.Response200 = response200Returned;

									return r;
								}
								break;
							case 400:
								var response400Json = result.ReadResponseAsString();
								if (response400Json != null)
								{
									var response400Returned = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400Json);
									r.Response400 = response400Returned;

									return r;
								}
								break;
							case 401:
								// The WWW-Authenticate header is read before the body, so it is
								// set even when the 401 body is empty.
								r.WWW_Authenticate = result.GetHeader("WWW-Authenticate");

								var response401Json = result.ReadResponseAsString();
								if (response401Json != null)
								{
									var response401Returned = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401Json);
									r.Response401 = response401Returned;

									return r;
								}
								break;
							case 403:
								var response403Json = result.ReadResponseAsString();
								if (response403Json != null)
								{
									var response403Returned = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403Json);
									r.Response403 = response403Returned;

									return r;
								}
								break;
							case 404:
								var response404Json = result.ReadResponseAsString();
								if (response404Json != null)
								{
									var response404Returned = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404Json);
									r.Response404 = response404Returned;

									return r;
								}
								break;
							case 410:
								var response410Json = result.ReadResponseAsString();
								if (response410Json != null)
								{
									var response410Returned = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410Json);
									r.Response410 = response410Returned;

									return r;
								}
								break;
							case 500:
								var response500Json = result.ReadResponseAsString();
								if (response500Json != null)
								{
									var response500Returned = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500Json);
									r.Response500 = response500Returned;

									return r;
								}
								break;
						}
					}

					return r;
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Represents the optional request parameters for GetSmsBrokers operation.
		/// 	<para>This resource allows paging and range. Each Get operation allows a maximum of $(NumberofBytes) to be returned.
		/// 		If the requested range does not include the total available objects, there will be content-range header that
		/// 		provides the caller with information that can facilitate future paging. Subsequent calls, such as Get$(query)(id),
		/// 		may utilize the "id" and "rev" of the entity to determine if a call back to this endpoint is necessary to get new
		/// 		data.</para>
		/// </summary>
		[UsedImplicitly]
		public class GetSmsBrokersRequestParameters
		{
			/// <summary>
			/// Sets a range limit on the server for HTTP requests that support range headers (GET, etc)
			/// This will be overridden by any matching query parameter
			/// 	<para>Available Rights: none</para>
			/// </summary>
			public RangeParameter Range { get; set; }

			/// <summary>
			/// Comma-separated list of fields from the returned objects to display. Example: 'select=displayName,version'
			/// 	<para>Available Rights: none</para>
			/// </summary>
			public string Select { get; set; }

			/// <summary>
			/// See the ICWS documentation for more information about our expression language and
			/// limitations. Example: 'where=displayName contains "Jones"'
			/// 	<para>Available Rights: none</para>
			/// </summary>
			public string Where { get; set; }

			/// <summary>
			/// The comma-separated list of properties to sort by. You can sort by any property in any object that is part of the
			/// ResultSet. If you attempt to sort by a non-sortable property in an object, for example, name in an AgentRight, then
			/// ICWS ignores the property. Prefix the comma-separated list with '-' to indicate reverse order. Example:
			/// 'orderBy=displayName'
			/// 	<para>Available Rights: none</para>
			/// </summary>
			public string OrderBy { get; set; }

			/// <summary>
			/// Allows the operation and result to filter objects based on what authenticated user has rights to. Example:
			/// 'rightsFilter=WebChat'
			/// 	<para>Available Rights: none</para>
			/// </summary>
			public string RightsFilter { get; set; }


			/// <summary>
			/// Builds the absolute request URI from the session id and the optional query
			/// parameters. It throws ArgumentException when the session has no string sessionId.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				//Retrieve sessionId from platform
				var sessionId_asObject = webServiceUtility.GetSessionParameter("sessionId") as string;
				// The session id is required and must be a string. A non-string value is treated
				// the same as a missing one, so the request fails here before any call is made.
				if (sessionId_asObject == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				// The session id is escaped because it forms part of the path. The invariant
				// culture keeps the formatting the same in every locale.
				var formattedPath = string.Format(CultureInfo.InvariantCulture
					, "/icws/{0}/configuration/sms-brokers"
					, Uri.EscapeDataString(sessionId_asObject)
				);

				return webServiceUtility.CreateUri(formattedPath, GetQueryString());
			}

			private string GetQueryString()
			{
				var sb = new StringBuilder();

				//Add query parameter, if any
				if (Select != null)
					sb.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
				if (Where != null)
					sb.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
				if (OrderBy != null)
					sb.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
				if (RightsFilter != null)
					sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));

				// Every parameter is appended with a leading '&', so the first character is
				// dropped to form a valid query. For example, Select "a" and Where "b" build
				// "&select=a&where=b", which becomes "select=a&where=b". With no parameters set,
				// an empty string is returned.
				return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : String.Empty;
			}

			/// <summary>
			/// Collects session headers for the request. A missing value is left out rather than
			/// sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();

				//Retrieve PELMEDEX-ICWS-CSRF-Token from platform
				var PELMEDEX_ICWS_CSRF_Token_asObject = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				// The CSRF token and the cookie are optional. Each is sent only when the session
				// holds it as a string.
				if (PELMEDEX_ICWS_CSRF_Token_asObject != null)
					result["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token_asObject;

				//Retrieve Cookie from platform
				var Cookie_asObject = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (Cookie_asObject != null)
					result["Cookie"] = Cookie_asObject;

				// The Range object is passed as a header value, not as text. The utility decides
				// how to serialize it. Query parameters that match it take precedence on the
				// server.
				if (Range != null)
					result["Range"] = Range;

				return result;
			}
		}

		/// <summary>
		/// Represents the collection of results for GetSmsBrokers operation.
		/// 	<para>Get a list of SMS brokers configured in this system</para>
		/// 	<para>Required Rights: smsBroker.View</para>
		/// 	<para>URI observes filtered rights: returns 401-Unauthorized if rights not met</para>
		/// </summary>
		[UsedImplicitly]
		public class GetSmsBrokersResponses
		{
			/// <summary>
			/// Human readable Content-Range header
			/// </summary>
			public string Content_Range { get; internal set; }

			/// <summary>
			/// The "WWW-Authenticate" header.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// The ResponseNNN properties are internal. Callers reach them only through the
			/// PerformIfResponseIs callbacks, which check StatusCode first. A callback may still
			/// receive null if the body was empty.
			/// </summary>
			internal SmsBrokersDataContract Response200 { get; set; }

			/// <summary>
			/// HTTP 200: OK
			/// </summary>
			public void PerformIfResponseIs200([NotNull] Action<SmsBrokersDataContract> handler)
			{
				// A null handler is ignored instead of throwing, even though the parameter is
				// marked NotNull. Every callback method here follows this rule.
				if (handler == null)
					return;

				// The handler is called only for an exact 200. Other 2xx codes go only to
				// PerformOnSuccessResponse and PerformDefault.
				if (StatusCode != HttpStatusCode.OK)
					return;

				handler(Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// HTTP 400: SmsInvalidQueryArgumentError
			/// </summary>
			public void PerformIfResponseIs400([NotNull] Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.BadRequest)
					return;

				handler(Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// HTTP 500: SmsInvalidQueryArgumentError
			/// </summary>
			public void PerformIfResponseIs500([NotNull] Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.InternalServerError)
					return;

				handler(Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// HTTP 401: Missing Rights
			/// </summary>
			public void PerformIfResponseIs401([NotNull] Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Unauthorized)
					return;

				handler(Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// HTTP 410: SessionExpiredError
			/// </summary>
			public void PerformIfResponseIs410([NotNull] Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Gone)
					return;

				handler(Response410);
			}

			/// <summary>
			/// Success means any status in the range 200 to 299. For example, 204 counts as success
			/// and 304 counts as failure.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var httpStatusCode = (int) statusCode;

				return httpStatusCode >= 200 && httpStatusCode < 300;
			}

			/// <summary>
			/// Performs the specified action when the status code is considered a success, as defined by the web
			/// service specification.
			/// </summary>
			public void PerformOnSuccessResponse([NotNull] Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Performs the specified action when the status code represents a failure, as defined by the web
			/// service specification.
			/// </summary>
			public void PerformOnFailureResponse([NotNull] Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Performs the specified action when the status code is not defined in the web service specification.
			/// </summary>
			public void PerformDefault([NotNull] Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				// This list must match the statuses that have a PerformIfResponseIs method, or
				// some status codes would reach both a specific handler and the default handler,
				// or neither.
				if (StatusCode == HttpStatusCode.OK
				    || StatusCode == HttpStatusCode.BadRequest
				    || StatusCode == HttpStatusCode.InternalServerError
				    || StatusCode == HttpStatusCode.Unauthorized
				    || StatusCode == HttpStatusCode.Gone)
					return;

				handler(StatusCode);
			}

			/// <summary>
			/// The actual HTTP status code the web service call returned.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Represents the optional request parameters for GetSmsBroker operation.
		/// 	<para>Get details of a configured SMS broker</para>
		/// 	<para>Required Rights: smsBroker.View with Id as the resource being acted upon</para>
		/// </summary>
		[UsedImplicitly]
		public class GetSmsBrokerRequestParameters
		{
			/// <summary>
			/// Identifies resource
			/// 	<para>Available Rights: none</para>
			/// </summary>
			public string Id { get; set; }

			/// <summary>
			/// Comma-separated list of fields from the returned objects to display. Example: 'select=displayName,version'
			/// 	<para>Available Rights: none</para>
			/// </summary>
			public string Select { get; set; }

			/// <summary>
			/// Allows the operation and result to filter objects based on what authenticated user has rights to. Example:
			/// 'rightsFilter=WebChat'
			/// 	<para>Available Rights: none</para>
			/// </summary>
			public string RightsFilter { get; set; }


			/// <summary>
			/// Builds the URI for one broker. It throws ArgumentException when either the sessionId
			/// or Id is missing.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				//Retrieve sessionId from platform
				var sessionId_asObject = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId_asObject == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				// Parameter - id
				var escapedId = Id;
				// Id is required and is escaped in the same way, so characters such as '/' in an
				// id cannot add extra path segments.
				if (escapedId == null)
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

				var formattedPath = string.Format(CultureInfo.InvariantCulture
					, "/icws/{0}/configuration/sms-brokers/{1}"
					, Uri.EscapeDataString(sessionId_asObject)
					, Uri.EscapeDataString(escapedId)
				);

				return webServiceUtility.CreateUri(formattedPath, GetQueryString());
			}

			private string GetQueryString()
			{
				var sb = new StringBuilder();

				//Add query parameter, if any
				if (Select != null)
					sb.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
				if (RightsFilter != null)
					sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));

				// Same rule as the list query: the leading '&' of the first appended parameter is
				// removed. With only RightsFilter "x", "&rightsFilter=x" becomes "rightsFilter=x",
				// and with neither parameter set the result is empty.
				return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : String.Empty;
			}

			/// <summary>
			/// Same as the list call's headers, without a Range header, since this call fetches a
			/// single broker.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();

				//Retrieve PELMEDEX-ICWS-CSRF-Token from platform
				var PELMEDEX_ICWS_CSRF_Token_asObject = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (PELMEDEX_ICWS_CSRF_Token_asObject != null)
					result["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token_asObject;

				//Retrieve Cookie from platform
				var Cookie_asObject = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (Cookie_asObject != null)
					result["Cookie"] = Cookie_asObject;

				return result;
			}
		}

		/// <summary>
		/// Represents the collection of results for GetSmsBroker operation.
		/// 	<para>Get details of a configured SMS broker</para>
		/// 	<para>Required Rights: smsBroker.View</para>
		/// 	<para>URI observes filtered rights: returns 401-Unauthorized if rights not met</para>
		/// </summary>
		[UsedImplicitly]
		public class GetSmsBrokerResponses
		{
			/// <summary>
			/// The "WWW-Authenticate" header.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			internal SmsBrokerDataContract Response200 { get; set; }

			/// <summary>
			/// HTTP 200: OK
			/// </summary>
			public void PerformIfResponseIs200([NotNull] Action<SmsBrokerDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.OK)
					return;

				handler(Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// HTTP 400: SmsInvalidQueryArgumentError
			/// </summary>
			public void PerformIfResponseIs400([NotNull] Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.BadRequest)
					return;

				handler(Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// HTTP 403: ItemNotFoundError
			/// </summary>
			public void PerformIfResponseIs403([NotNull] Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Forbidden)
					return;

				handler(Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// HTTP 404: ItemNotFoundError
			/// </summary>
			public void PerformIfResponseIs404([NotNull] Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.NotFound)
					return;

				handler(Response404);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// HTTP 500: ItemNotFoundError
			/// </summary>
			public void PerformIfResponseIs500([NotNull] Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.InternalServerError)
					return;

				handler(Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// HTTP 401: Missing Rights
			/// </summary>
			public void PerformIfResponseIs401([NotNull] Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Unauthorized)
					return;

				handler(Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// HTTP 410: SessionExpiredError
			/// </summary>
			public void PerformIfResponseIs410([NotNull] Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Gone)
					return;

				handler(Response410);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var httpStatusCode = (int) statusCode;

				return httpStatusCode >= 200 && httpStatusCode < 300;
			}

			/// <summary>
			/// Performs the specified action when the status code is considered a success, as defined by the web
			/// service specification.
			/// </summary>
			public void PerformOnSuccessResponse([NotNull] Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Performs the specified action when the status code represents a failure, as defined by the web
			/// service specification.
			/// </summary>
			public void PerformOnFailureResponse([NotNull] Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Performs the specified action when the status code is not defined in the web service specification.
			/// </summary>
			public void PerformDefault([NotNull] Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				// This list must stay in step with this class's PerformIfResponseIs methods, which
				// include 403 and 404, unlike the list call.
				if (StatusCode == HttpStatusCode.OK
				    || StatusCode == HttpStatusCode.BadRequest
				    || StatusCode == HttpStatusCode.Forbidden
				    || StatusCode == HttpStatusCode.NotFound
				    || StatusCode == HttpStatusCode.InternalServerError
				    || StatusCode == HttpStatusCode.Unauthorized
				    || StatusCode == HttpStatusCode.Gone)
					return;

				handler(StatusCode);
			}

			/// <summary>
			/// The actual HTTP status code the web service call returned.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
