namespace PELMEDEX.ICWS.Configuration.System
{
	public class FeatureLicensesResource : PELMEDEX.WebServices.Core.IResource
	{
		private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;
		public FeatureLicensesResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		/// <summary>
		/// Builds the request and sends it before returning. Errors from building it, such as a
		/// missing session id, are thrown to the caller right away and do not surface inside the
		/// returned task.
		/// </summary>
		public global::System.Threading.Tasks.Task<FeatureLicensesResource.GetFeatureLicensesResponses> GetFeatureLicenses(FeatureLicensesResource.GetFeatureLicensesRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new global::System.ArgumentNullException("requestParameters");
			}
			int statusCode = -1;
			try
			{
				FeatureLicensesResource.GetFeatureLicensesResponses responses = new FeatureLicensesResource.GetFeatureLicensesResponses();
				global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
				global::System.Collections.Generic.IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> webTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
				// ExecuteSynchronously with TaskScheduler.Default lets the reply be parsed on the
				// thread that finished the web call, where possible, and never on a captured UI or
				// synchronization context. CancellationToken.None means this continuation always
				// runs, whatever state the web task ends in.
				return webTask.ContinueWith<FeatureLicensesResource.GetFeatureLicensesResponses>((global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> t) =>
				{
					if (t.IsFaulted)
					{
						// Rethrows the AggregateException from the web call, so awaiting the
						// returned task fails with that same exception. If the web task was
						// cancelled rather than faulted, reading t.Result below throws instead.
						throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
					}
					// The reply is disposed when this block ends, so the body and headers must be
					// read here. Only the parsed contracts and strings stored on responses outlive
					// it.
					using (PELMEDEX.WebServices.Core.IWebServiceResponse webResponse = t.Result)
					{
						responses.StatusCode = webResponse.StatusCode;
						statusCode = (int)webResponse.StatusCode;
						// Status codes not listed here return responses with only StatusCode set
						// and no body read. PerformDefault is the hook for those codes.
						switch (statusCode)
						{
							case 200:
								{
									// Content-Range is captured only on a 200 reply, because this
									// is the one case that can answer a Range request. On every
									// other status it stays null.
									responses.Content_Range = webResponse.GetHeader("Content-Range");
									string responseBodyAsString = webResponse.ReadResponseAsString();
									// A null body falls through to the break, so a 200 can come
									// back with Response200 null. PerformIfResponseIs200 then
									// calls its handler with null.
									if (responseBodyAsString != null)
									{
										FeatureLicensesDataContract contents = FeatureLicensesDataContract.CreateFromJson(responseBodyAsString);
										responses.Response200 = contents;
										return responses;
									}
								}
								break;
							case 400:
								{
									string responseBodyAsString = webResponse.ReadResponseAsString();
									if (responseBodyAsString != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract contents = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyAsString);
										responses.Response400 = contents;
										return responses;
									}
								}
								break;
							case 500:
								{
									string responseBodyAsString = webResponse.ReadResponseAsString();
									if (responseBodyAsString != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract contents = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyAsString);
										responses.Response500 = contents;
										return responses;
									}
								}
								break;
							case 401:
								{
									// WWW-Authenticate is read before the body, and only for 401.
									// On other statuses it stays null.
									responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
									string responseBodyAsString = webResponse.ReadResponseAsString();
									if (responseBodyAsString != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract contents = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyAsString);
										responses.Response401 = contents;
										return responses;
									}
								}
								break;
							case 410:
								{
									string responseBodyAsString = webResponse.ReadResponseAsString();
									if (responseBodyAsString != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract contents = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyAsString);
										responses.Response410 = contents;
										return responses;
									}
								}
								break;
						}
						return responses;
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (global::System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Works the same as GetFeatureLicenses, except that it sends no Range header and also maps
		/// 403 and 404 to error contracts.
		/// </summary>
		public global::System.Threading.Tasks.Task<FeatureLicensesResource.GetFeatureLicenseResponses> GetFeatureLicense(FeatureLicensesResource.GetFeatureLicenseRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new global::System.ArgumentNullException("requestParameters");
			}
			int statusCode = -1;
			try
			{
				FeatureLicensesResource.GetFeatureLicenseResponses responses = new FeatureLicensesResource.GetFeatureLicenseResponses();
				global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
				global::System.Collections.Generic.IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> webTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
				// Same continuation rules as the list call: it runs synchronously on the default
				// scheduler, is never cancelled, and rethrows a faulted web call.
				return webTask.ContinueWith<FeatureLicensesResource.GetFeatureLicenseResponses>((global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> t) =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
					}
					// The reply is disposed at the end of this block, so everything needed from it
					// is copied out first.
					using (PELMEDEX.WebServices.Core.IWebServiceResponse webResponse = t.Result)
					{
						responses.StatusCode = webResponse.StatusCode;
						statusCode = (int)webResponse.StatusCode;
						// Unlisted status codes return with only StatusCode set.
						switch (statusCode)
						{
							case 200:
								{
									string responseBodyAsString = webResponse.ReadResponseAsString();
									if (responseBodyAsString != null)
									{
										FeatureLicenseDataContract contents = FeatureLicenseDataContract.CreateFromJson(responseBodyAsString);
										responses.Response200 = contents;
										return responses;
									}
								}
								break;
							case 400:
								{
									string responseBodyAsString = webResponse.ReadResponseAsString();
									if (responseBodyAsString != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract contents = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyAsString);
										responses.Response400 = contents;
										return responses;
									}
								}
								break;
							case 403:
								{
									string responseBodyAsString = webResponse.ReadResponseAsString();
									if (responseBodyAsString != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract contents = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyAsString);
										responses.Response403 = contents;
										return responses;
									}
								}
								break;
							case 404:
								{
									string responseBodyAsString = webResponse.ReadResponseAsString();
									if (responseBodyAsString != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract contents = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyAsString);
										responses.Response404 = contents;
										return responses;
									}
								}
								break;
							case 500:
								{
									string responseBodyAsString = webResponse.ReadResponseAsString();
									if (responseBodyAsString != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract contents = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyAsString);
										responses.Response500 = contents;
										return responses;
									}
								}
								break;
							case 401:
								{
									// Only the 401 branch keeps WWW-Authenticate.
									responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
									string responseBodyAsString = webResponse.ReadResponseAsString();
									if (responseBodyAsString != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract contents = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyAsString);
										responses.Response401 = contents;
										return responses;
									}
								}
								break;
							case 410:
								{
									string responseBodyAsString = webResponse.ReadResponseAsString();
									if (responseBodyAsString != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract contents = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyAsString);
										responses.Response410 = contents;
										return responses;
									}
								}
								break;
						}
						return responses;
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (global::System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Defines the parameters to be sent as part of the web request
		/// </summary>
		public class GetFeatureLicensesRequestParameters
		{
			/// <summary>
			/// Represents the Range HTTP header parameter of the web service call
			/// </summary>
			public PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }
			/// <summary>
			/// Represents the 'select' query parameter of the web service call
			/// </summary>
			public string Select { get; set; }
			/// <summary>
			/// Represents the 'where' query parameter of the web service call
			/// </summary>
			public string Where { get; set; }
			/// <summary>
			/// Represents the 'orderBy' query parameter of the web service call
			/// </summary>
			public string OrderBy { get; set; }
			/// <summary>
			/// Represents the 'rightsFilter' query parameter of the web service call
			/// </summary>
			public string RightsFilter { get; set; }
			/// <summary>
			/// The session id must be stored as a string, or ArgumentException is thrown before any
			/// request is made. It is escaped, so characters such as '/' in it cannot change the
			/// path.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// InvariantCulture keeps the formatted path the same whatever the current culture
				// is.
				string relativeUrlPath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/feature-licenses", global::System.Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(relativeUrlPath, GetQueryString());
			}
			/// <summary>
			/// Each parameter that is set is added with a leading '&amp;', and the first character
			/// is dropped at the end. For example, Select "a" and Where "b" give
			/// "&amp;select=a&amp;where=b", which becomes "select=a&amp;where=b". A null property
			/// is left out. An empty string is still sent, as "select=" for example.
			/// </summary>
			private string GetQueryString()
			{
				global::System.Text.StringBuilder queryString = new global::System.Text.StringBuilder();
				string select = Select;
				if (select != null)
				{
					// Values are escaped, so '&', '=' or spaces inside a filter cannot split it
					// into extra parameters.
					queryString.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(select));
				}
				string where = Where;
				if (where != null)
				{
					queryString.AppendFormat("&where={0}", global::System.Uri.EscapeDataString(where));
				}
				string orderBy = OrderBy;
				if (orderBy != null)
				{
					queryString.AppendFormat("&orderBy={0}", global::System.Uri.EscapeDataString(orderBy));
				}
				string rightsFilter = RightsFilter;
				if (rightsFilter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilter));
				}
				// With no parameters set, an empty string is returned rather than a lone '&'.
				if (queryString.Length > 0)
				{
					return queryString.ToString(1, queryString.Length - 1);
				}
				return string.Empty;
			}
			/// <summary>
			/// The CSRF token and cookie are copied from the session only when they are stored as
			/// strings. Otherwise the header is left out and no error is raised here.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				global::System.Collections.Generic.IDictionary<string, object> headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
				string securityToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (securityToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = securityToken;
				}
				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}
				PELMEDEX.WebServices.Core.RangeParameter rangeValue = Range;
				if (rangeValue != null)
				{
					// The Range value is passed on as the RangeParameter object itself. Turning it
					// into header text is left to the web service utility.
					headerParameters["Range"] = rangeValue;
				}
				return headerParameters;
			}
		}
		// end GetFeatureLicensesRequestParameters
		/// <summary>
		/// Contains all the responses for the GetFeatureLicenses web service call.
		/// </summary>
		public class GetFeatureLicensesResponses
		{
			/// <summary>
			/// Represents the HTTP 'Content-Range' header in the response
			/// </summary>
			public string Content_Range { get; internal set; }
			/// <summary>
			/// Represents the HTTP 'WWW-Authenticate' header in the response
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			/// <summary>
			/// This is set only when a 200 reply had a body. Callers reach it through
			/// PerformIfResponseIs200.
			/// </summary>
			internal FeatureLicensesDataContract Response200 { get; set; }
			/// <summary>
			/// An overload of the PerformIfResponseIs200 method that allows you to perform conditional handling based on the 200
			/// response using a delegate
			/// </summary>
			/// <param name="handler">A delegate to handle the 200 response</param>
			public void PerformIfResponseIs200(global::System.Action<FeatureLicensesDataContract> handler)
			{
				// A null handler is ignored rather than rejected. The same holds for every Perform
				// method here.
				if (handler == null)
				{
					return;
				}
				// The match is on StatusCode alone, so the handler can receive null when the body
				// was missing.
				if (StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// An overload of the PerformIfResponseIs400 method that allows you to perform conditional handling based on the 400
			/// response using a delegate
			/// </summary>
			/// <param name="handler">A delegate to handle the 400 response</param>
			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// An overload of the PerformIfResponseIs500 method that allows you to perform conditional handling based on the 500
			/// response using a delegate
			/// </summary>
			/// <param name="handler">A delegate to handle the 500 response</param>
			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// An overload of the PerformIfResponseIs401 method that allows you to perform conditional handling based on the 401
			/// response using a delegate
			/// </summary>
			/// <param name="handler">A delegate to handle the 401 response</param>
			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// An overload of the PerformIfResponseIs410 method that allows you to perform conditional handling based on the 410
			/// response using a delegate
			/// </summary>
			/// <param name="handler">A delegate to handle the 410 response</param>
			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}
			/// <summary>
			/// Counts any 2xx code as success. For example, 204 counts as success even though no
			/// field is filled for it.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int code = (int)statusCode;
				return code >= 200 && code < 300;
			}
			/// <summary>
			/// Performs a callback if response is a success
			/// </summary>
			/// <param name="handler">A delegate to handle the success response</param>
			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
			/// Performs a callback if response is a failure
			/// </summary>
			/// <param name="handler">A delegate to handle the failure response</param>
			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Every code outside 200 to 299 counts as failure, including 1xx and 3xx codes.
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}
			/// <summary>
			/// Performs a callback if response wasn't explicitly documented.
			/// </summary>
			/// <param name="handler">A delegate to handle the undocumented response</param>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This list must match the cases in the switch of GetFeatureLicenses. A code added
				// there but not here would reach both its own handler and this one.
				if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(StatusCode);
			}
			/// <summary>
			/// This holds the status of the reply as received. The Perform methods choose a handler
			/// from it alone.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		} // end GetFeatureLicensesResponses
		/// <summary>
		/// Defines the parameters to be sent as part of the web request
		/// </summary>
		public class GetFeatureLicenseRequestParameters
		{
			/// <summary>
			/// Represents the 'id' url template parameter of the web service call
			/// </summary>
			public string Id { get; set; }
			/// <summary>
			/// Represents the 'select' query parameter of the web service call
			/// </summary>
			public string Select { get; set; }
			/// <summary>
			/// Represents the 'rightsFilter' query parameter of the web service call
			/// </summary>
			public string RightsFilter { get; set; }
			/// <summary>
			/// Both the session id and Id are required and are checked in that order, so a missing
			/// session is reported first. Each one is escaped into its own path segment.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				string id = Id;
				if (id == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// Escaping Id keeps a value containing '/' or '?' inside its segment, instead of
				// letting it add to the path or start a query.
				string relativeUrlPath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/feature-licenses/{1}", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(relativeUrlPath, GetQueryString());
			}
			/// <summary>
			/// Uses the same leading '&amp;' trimming as the list request. For example, only
			/// RightsFilter "x" gives "rightsFilter=x".
			/// </summary>
			private string GetQueryString()
			{
				global::System.Text.StringBuilder queryString = new global::System.Text.StringBuilder();
				string select = Select;
				if (select != null)
				{
					queryString.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(select));
				}
				string rightsFilter = RightsFilter;
				if (rightsFilter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilter));
				}
				if (queryString.Length > 0)
				{
					return queryString.ToString(1, queryString.Length - 1);
				}
				return string.Empty;
			}
			/// <summary>
			/// Carries the same session headers as the list request but never a Range header.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				global::System.Collections.Generic.IDictionary<string, object> headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
				string securityToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (securityToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = securityToken;
				}
				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}
				return headerParameters;
			}
		}
		// end GetFeatureLicenseRequestParameters
		/// <summary>
		/// Contains all the responses for the GetFeatureLicense web service call.
		/// </summary>
		public class GetFeatureLicenseResponses
		{
			/// <summary>
			/// Represents the HTTP 'WWW-Authenticate' header in the response
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			/// <summary>
			/// This is filled only for a 200 reply with a body. Otherwise it stays null.
			/// </summary>
			internal FeatureLicenseDataContract Response200 { get; set; }
			/// <summary>
			/// An overload of the PerformIfResponseIs200 method that allows you to perform conditional handling based on the 200
			/// response using a delegate
			/// </summary>
			/// <param name="handler">A delegate to handle the 200 response</param>
			public void PerformIfResponseIs200(global::System.Action<FeatureLicenseDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// An overload of the PerformIfResponseIs400 method that allows you to perform conditional handling based on the 400
			/// response using a delegate
			/// </summary>
			/// <param name="handler">A delegate to handle the 400 response</param>
			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// An overload of the PerformIfResponseIs403 method that allows you to perform conditional handling based on the 403
			/// response using a delegate
			/// </summary>
			/// <param name="handler">A delegate to handle the 403 response</param>
			public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(Response403);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// An overload of the PerformIfResponseIs404 method that allows you to perform conditional handling based on the 404
			/// response using a delegate
			/// </summary>
			/// <param name="handler">A delegate to handle the 404 response</param>
			public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}
				handler(Response404);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// An overload of the PerformIfResponseIs500 method that allows you to perform conditional handling based on the 500
			/// response using a delegate
			/// </summary>
			/// <param name="handler">A delegate to handle the 500 response</param>
			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// An overload of the PerformIfResponseIs401 method that allows you to perform conditional handling based on the 401
			/// response using a delegate
			/// </summary>
			/// <param name="handler">A delegate to handle the 401 response</param>
			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// An overload of the PerformIfResponseIs410 method that allows you to perform conditional handling based on the 410
			/// response using a delegate
			/// </summary>
			/// <param name="handler">A delegate to handle the 410 response</param>
			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}
			/// <summary>
			/// Counts any code from 200 to 299 as success.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int code = (int)statusCode;
				return code >= 200 && code < 300;
			}
			/// <summary>
			/// Performs a callback if response is a success
			/// </summary>
			/// <param name="handler">A delegate to handle the success response</param>
			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
			/// Performs a callback if response is a failure
			/// </summary>
			/// <param name="handler">A delegate to handle the failure response</param>
			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}
			/// <summary>
			/// Performs a callback if response wasn't explicitly documented.
			/// </summary>
			/// <param name="handler">A delegate to handle the undocumented response</param>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This list must match the cases in the switch of GetFeatureLicense, including 403
				// and 404, so that every code reaches exactly one handler.
				if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(StatusCode);
			}
			/// <summary>
			/// This holds the status of the reply as received. The Perform methods choose a handler
			/// from it alone.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		} // end GetFeatureLicenseResponses
	}
}
