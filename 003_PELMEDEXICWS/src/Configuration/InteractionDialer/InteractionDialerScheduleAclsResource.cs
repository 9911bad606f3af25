/*
 * Wraps two GET calls on a session-scoped configuration path: one lists schedule ACLs and one
 * fetches a single ACL by id. Each call asks its request-parameter object for a URI and a header
 * dictionary, both built from session values held by the shared IWebServiceUtility. It then issues
 * the request and, in a continuation, maps the HTTP status onto a per-call responses object. That
 * object keeps the status code, a few headers and at most one parsed body. Callers then use its
 * Perform methods, which choose a handler by the stored status alone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
	public class InteractionDialerScheduleAclsResource : IResource
	{
		/// <summary>
		/// Shared by both calls: it supplies session values (session id, CSRF token, cookie),
		/// builds the final URI and performs the HTTP request.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public InteractionDialerScheduleAclsResource(IWebServiceUtility webServiceUtility)
		{
			this._WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Lists ACLs. Parameters are required; optional select, where, orderBy, rightsFilter and
		/// Range narrow or page the result. The returned task completes with a responses object, or
		/// faults if the underlying call faulted.
		/// </summary>
		public Task<GetInteractionDialerScheduleAclsResponses> GetInteractionDialerScheduleAcls(GetInteractionDialerScheduleAclsRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;

			// Exceptions raised before the request is issued, such as GetUri's missing-session-id
			// error, leave this method synchronously rather than through the returned task; the
			// catch only rethrows them unchanged.
			try
			{
				var responses = new GetInteractionDialerScheduleAclsResponses();
				var uri = requestParameters.GetUri(this._WebServiceUtility);
				var headerParams = requestParameters.GetHeaderParameters(this._WebServiceUtility);

				// GET carries no body, so null is passed as the content argument.
				var responseTask = this._WebServiceUtility.CallAsync(uri, "GET", null, headerParams);
				// ExecuteSynchronously lets the mapping run on the thread that finishes the call
				// where possible, and TaskScheduler.Default keeps it off any ambient scheduler.
				// With CancellationToken.None the mapping cannot be cancelled once queued.
				return responseTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// Throwing inside the continuation faults the returned task, so callers
						// see the call's AggregateException wrapped inside the continuation task's
						// own AggregateException.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					var response = t.Result as IWebServiceResponse;
					// The response is disposed when this block ends, so every header and body read
					// must stay inside it.
					using (response)
					{
						responses.StatusCode = response.StatusCode;

						statusCode = (int) response.StatusCode;
						// Each listed status parses its body into the matching slot and returns.
						// If the body is null, the switch breaks and the object returns with only
						// StatusCode (and any captured header) set. Unlisted statuses, such as 403
						// here, also return with just StatusCode, which PerformDefault is meant to
						// catch.
						switch (statusCode)
						{
							case 200:
							{
								// Content-Range is read only on 200; it reports which slice the
								// server returned when a Range header was sent.
								responses.Content_Range = response.GetHeader("Content-Range");

								var contents200 = response.ReadResponseAsString();
								if (contents200 != null)
								{
									var dataContract = InteractionDialerScheduleAclsDataContract.CreateFromJson(contents200);
									responses.Response200 = dataContract;
									return responses;
								}

								break;
							}

							case 400:
							{
								var contents400 = response.ReadResponseAsString();
								if (contents400 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents400);
									responses.Response400 = dataContract;
									return responses;
								}

								break;
							}

							case 401:
							{
								// On 401 the WWW-Authenticate header is kept alongside the error
								// body so callers can see the required authentication scheme.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

								var contents401 = response.ReadResponseAsString();
								if (contents401 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents401);
									responses.Response401 = dataContract;
									return responses;
								}

								break;
							}

							case 500:
							{
								var contents500 = response.ReadResponseAsString();
								if (contents500 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents500);
									responses.Response500 = dataContract;
									return responses;
								}

								break;
							}

							case 410:
							{
								var contents410 = response.ReadResponseAsString();
								if (contents410 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents410);
									responses.Response410 = dataContract;
									return responses;
								}

								break;
							}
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
		/// Fetches one ACL by Id. The flow matches the list call, but this call also maps 403 and
		/// 404 and reads no Content-Range.
		/// </summary>
		public Task<GetInteractionDialerScheduleAclResponses> GetInteractionDialerScheduleAcl(GetInteractionDialerScheduleAclRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;

			try
			{
				var responses = new GetInteractionDialerScheduleAclResponses();
				var uri = requestParameters.GetUri(this._WebServiceUtility);
				var headerParams = requestParameters.GetHeaderParameters(this._WebServiceUtility);

				var responseTask = this._WebServiceUtility.CallAsync(uri, "GET", null, headerParams);
				return responseTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					var response = t.Result as IWebServiceResponse;
					using (response)
					{
						responses.StatusCode = response.StatusCode;

						statusCode = (int) response.StatusCode;
						switch (statusCode)
						{
							case 200:
							{
								var contents200 = response.ReadResponseAsString();
								if (contents200 != null)
								{
									var dataContract = InteractionDialerScheduleAclDataContract.CreateFromJson(contents200);
									responses.Response200 = dataContract;
									return responses;
								}

								break;
							}

							case 400:
							{
								var contents400 = response.ReadResponseAsString();
								if (contents400 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents400);
									responses.Response400 = dataContract;
									return responses;
								}

								break;
							}

							case 403:
							{
								var contents403 = response.ReadResponseAsString();
								if (contents403 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents403);
									responses.Response403 = dataContract;
									return responses;
								}

								break;
							}

							case 404:
							{
								var contents404 = response.ReadResponseAsString();
								if (contents404 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents404);
									responses.Response404 = dataContract;
									return responses;
								}

								break;
							}

							case 500:
							{
								var contents500 = response.ReadResponseAsString();
								if (contents500 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents500);
									responses.Response500 = dataContract;
									return responses;
								}

								break;
							}

							case 401:
							{
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

								var contents401 = response.ReadResponseAsString();
								if (contents401 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents401);
									responses.Response401 = dataContract;
									return responses;
								}

								break;
							}

							case 410:
							{
								var contents410 = response.ReadResponseAsString();
								if (contents410 != null)
								{
									var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents410);
									responses.Response410 = dataContract;
									return responses;
								}

								break;
							}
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
		/// Inputs for the list call. Every member is optional, and a null member is left out of the
		/// request entirely.
		/// </summary>
		public class GetInteractionDialerScheduleAclsRequestParameters
		{
			/// <summary>
			/// Range travels as a request header object, not in the query string; how it is turned
			/// into text is left to the utility.
			/// </summary>
			public RangeParameter Range { get; set; }
			public string Select { get; set; }
			public string Where { get; set; }
			public string OrderBy { get; set; }
			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				// The session id is escaped so reserved characters cannot split the path; for
				// example "a/b" becomes "a%2Fb".
				string resourcePath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-schedule-acls", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(resourcePath, GetQueryString());
			}

			/// <summary>
			/// Each non-null value adds "&amp;name=escapedValue", and the leading '&amp;' is then
			/// cut off. With Select="id" and RightsFilter="view", the builder holds
			/// "&amp;select=id&amp;rightsFilter=view" and returns
			/// "select=id&amp;rightsFilter=view". An empty string is still sent, as "select=". With
			/// no values set the result is empty.
			/// </summary>
			private string GetQueryString()
			{
				var queryString = new StringBuilder();

				var select = this.Select;
				if (select != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
				}

				var where = this.Where;
				if (where != null)
				{
					queryString.AppendFormat("&where={0}", Uri.EscapeDataString(where));
				}

				var orderBy = this.OrderBy;
				if (orderBy != null)
				{
					queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
				}

				var rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
				}

				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
			}

			/// <summary>
			/// A header is added only when its session value exists and is a string; otherwise it
			/// is silently omitted rather than sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> parameters = new Dictionary<string, object>();

				var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					parameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}

				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					parameters["Cookie"] = cookie;
				}

				var range = this.Range;
				if (range != null)
				{
					parameters["Range"] = range;
				}

				return parameters;
			}
		}

		/// <summary>
		/// Result of the list call. StatusCode decides which Perform method fires, and the Response
		/// slots carry the parsed bodies.
		/// </summary>
		public class GetInteractionDialerScheduleAclsResponses
		{
			/// <summary>
			/// Set only on a 200 response; null otherwise.
			/// </summary>
			public string Content_Range { get; internal set; }
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Filled only when the status was 200 and a body was read.
			/// </summary>
			internal InteractionDialerScheduleAclsDataContract Response200 { get; set; }

			/// <summary>
			/// The handler runs whenever the status is 200, even if no body was read, so it may
			/// receive null.
			/// </summary>
			public void PerformIfResponseIs200(Action<InteractionDialerScheduleAclsDataContract> handler)
			{
				if (handler == null) return;

				if (this.StatusCode != HttpStatusCode.OK) return;

				handler(this.Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;

				if (this.StatusCode != HttpStatusCode.BadRequest) return;

				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;

				if (this.StatusCode != HttpStatusCode.InternalServerError) return;

				handler(this.Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;

				if (this.StatusCode != HttpStatusCode.Unauthorized) return;

				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;

				if (this.StatusCode != HttpStatusCode.Gone) return;

				handler(this.Response410);
			}

			/// <summary>
			/// Treats the whole 2xx range as success: 204 counts, 302 does not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int status = (int) statusCode;
				return status >= 200 && status < 300;
			}

			/// <summary>
			/// Unlike the per-status methods, this passes only the status code, not a body.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (this.IsSuccessStatusCode(this.StatusCode))
					handler(this.StatusCode);
			}

			/// <summary>
			/// Any status outside 200–299 counts, including the ones that have their own
			/// PerformIfResponseIs method, so a 400 triggers both this and PerformIfResponseIs400.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (!this.IsSuccessStatusCode(this.StatusCode))
					handler(this.StatusCode);
			}

			/// <summary>
			/// Fires only for statuses without a dedicated handler in this class. For example, a
			/// 403 or 404 on the list call reaches this handler, while 200, 400, 401, 410 and 500
			/// return early.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				switch (this.StatusCode)
				{
					case HttpStatusCode.OK:
					case HttpStatusCode.BadRequest:
					case HttpStatusCode.InternalServerError:
					case HttpStatusCode.Unauthorized:
					case HttpStatusCode.Gone:
						return;
				}

				handler(this.StatusCode);
			}

			/// <summary>
			/// Copied from the response before any body is read, so it is set even when parsing is
			/// skipped.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Inputs for the single-ACL call. Id is required; select and rightsFilter are optional
		/// query values, and no Range header is offered.
		/// </summary>
		public class GetInteractionDialerScheduleAclRequestParameters
		{
			public string Id { get; set; }
			public string Select { get; set; }
			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				var id = this.Id;
				// Only null is rejected here. An empty Id passes and yields a path ending in "/".
				if (id == null) throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

				// Both segments are escaped separately, so an Id containing '/' or '?' stays one
				// path segment.
				string resourcePath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-schedule-acls/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(resourcePath, GetQueryString());
			}

			/// <summary>
			/// Same trimming scheme as the list call: for example, only RightsFilter="edit" yields
			/// "rightsFilter=edit".
			/// </summary>
			private string GetQueryString()
			{
				var queryString = new StringBuilder();

				var select = this.Select;
				if (select != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
				}

				var rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
				}

				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
			}

			/// <summary>
			/// Builds the same session headers as the list call, minus Range.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> parameters = new Dictionary<string, object>();

				var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					parameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}

				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					parameters["Cookie"] = cookie;
				}

				return parameters;
			}
		}

		/// <summary>
		/// Result of the single-ACL call. It has extra 403 and 404 slots and no Content-Range
		/// property.
		/// </summary>
		public class GetInteractionDialerScheduleAclResponses
		{
			public string WWW_Authenticate { get; internal set; }

			internal InteractionDialerScheduleAclDataContract Response200 { get; set; }

			/// <summary>
			/// As in the list result, the handler can receive null when a 200 arrived without a
			/// readable body.
			/// </summary>
			public void PerformIfResponseIs200(Action<InteractionDialerScheduleAclDataContract> handler)
			{
				if (handler == null) return;

				if (this.StatusCode != HttpStatusCode.OK) return;

				handler(this.Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;

				if (this.StatusCode != HttpStatusCode.BadRequest) return;

				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Set and dispatched only when the single-ACL call returns 403 with a body.
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;

				if (this.StatusCode != HttpStatusCode.Forbidden) return;

				handler(this.Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// A 404 here usually pairs with an Id that does not match any stored ACL; the handler
			/// receives the server's error body.
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;

				if (this.StatusCode != HttpStatusCode.NotFound) return;

				handler(this.Response404);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;

				if (this.StatusCode != HttpStatusCode.InternalServerError) return;

				handler(this.Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;

				if (this.StatusCode != HttpStatusCode.Unauthorized) return;

				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;

				if (this.StatusCode != HttpStatusCode.Gone) return;

				handler(this.Response410);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int status = (int) statusCode;
				return status >= 200 && status < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (this.IsSuccessStatusCode(this.StatusCode))
					handler(this.StatusCode);
			}

			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (!this.IsSuccessStatusCode(this.StatusCode))
					handler(this.StatusCode);
			}

			/// <summary>
			/// Seven statuses have dedicated handlers here. Anything else, such as 409 or 503, is
			/// passed to this handler.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				switch (this.StatusCode)
				{
					case HttpStatusCode.OK:
					case HttpStatusCode.BadRequest:
					case HttpStatusCode.Forbidden:
					case HttpStatusCode.NotFound:
					case HttpStatusCode.InternalServerError:
					case HttpStatusCode.Unauthorized:
					case HttpStatusCode.Gone:
						return;
				}

				handler(this.StatusCode);
			}

			/// <summary>
			/// Must hold the real HTTP status for the Perform methods to choose the right handler.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
