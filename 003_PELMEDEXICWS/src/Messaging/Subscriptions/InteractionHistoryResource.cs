using System;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Messaging.Subscriptions
{
	/// <summary>
	/// Issues PUT and DELETE calls on the session's interaction-history subscription. Each call
	/// returns a responses object whose typed handlers fire according to the HTTP status.
	/// </summary>
	public class InteractionHistoryResource : PELMEDEX.WebServices.Core.IResource
	{
		readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;
		public InteractionHistoryResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Create a new interaction history subscription.
		/// The <see cref="HistorySubscriptionParametersDataContract" /> describes the parameters for the subscription.
		/// </summary>
		/// <param name="request"><![CDATA[The <see cref="HistorySubscriptionParametersDataContract" /> describes the parameters for the subscription.]]></param>
		/// <returns>CreateInteractionHistorySubscriptionResponses</returns>
		public Task<CreateInteractionHistorySubscriptionResponses> CreateInteractionHistorySubscription(CreateInteractionHistorySubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Interactions.HistorySubscriptionParametersDataContract request)
		{
			// Argument checks, URI building and header gathering all throw synchronously from this
			// method, not through the returned task. A missing sessionId therefore surfaces as an
			// ArgumentException at the call site.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			int statusCode = -1;

			try
			{
				CreateInteractionHistorySubscriptionResponses responses = new CreateInteractionHistorySubscriptionResponses();
				Uri uri = requestParameters.GetUri(this._WebServiceUtility);
				global::System.Collections.Generic.IDictionary<string, object> headers = requestParameters.GetHeaderParameters(this._WebServiceUtility);
				// The request body is serialized before the call starts, so a serialization error
				// is thrown synchronously, not through the task.
				Task<PELMEDEX.WebServices.Core.IWebServiceResponse> responseTask = this._WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);

				// ExecuteSynchronously on the default scheduler runs this continuation on the
				// thread that finished the call where possible, not on a captured context. If the
				// call task is canceled, IsFaulted is false and reading t.Result below throws, so
				// the returned task faults rather than reporting cancellation.
				return responseTask.ContinueWith(
					t =>
					{
						if (t.IsFaulted)
						{
							// The antecedent's AggregateException is thrown again here, so the
							// returned task faults with that AggregateException nested inside its
							// own. Callers unwrapping it will find the original call error one
							// level deeper.
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}

						// The response is disposed when this block exits. The header and body must
						// be read inside the switch, before each return, not later from the result
						// object.
						using (PELMEDEX.WebServices.Core.IWebServiceResponse response = t.Result)
						{
							responses.StatusCode = response.StatusCode;
							statusCode = (int)response.StatusCode;
							switch (statusCode)
							{
								case 400:
									{
										string content = response.ReadResponseAsString();
										// With no body, Response400 stays null, and
										// PerformIfResponseIs400 still calls its handler, passing
										// null.
										if (content != null)
										{
											var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
											responses.Response400 = data;
										}

										return responses;
									}

								case 401:
									{
										// The WWW-Authenticate header is captured only for 401.
										// For every other status the property stays null.
										responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
										string content = response.ReadResponseAsString();
										if (content != null)
										{
											var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
											responses.Response401 = data;
										}

										return responses;
									}

								case 410:
									{
										string content = response.ReadResponseAsString();
										if (content != null)
										{
											var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
											responses.Response410 = data;
										}

										return responses;
									}

								case 500:
									{
										string content = response.ReadResponseAsString();
										if (content != null)
										{
											var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
											responses.Response500 = data;
										}

										return responses;
									}
							}

							// Any status not listed above, including the 204 success reply, only
							// sets StatusCode and carries no parsed body.
							return responses;
						}
					},
					CancellationToken.None,
					TaskContinuationOptions.ExecuteSynchronously,
					TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Delete the interaction history subscription.
		/// </summary>
		/// <returns>DeleteInteractionHistorySubscriptionResponses</returns>
		public Task<DeleteInteractionHistorySubscriptionResponses> DeleteInteractionHistorySubscription(DeleteInteractionHistorySubscriptionRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;

			try
			{
				DeleteInteractionHistorySubscriptionResponses responses = new DeleteInteractionHistorySubscriptionResponses();
				Uri uri = requestParameters.GetUri(this._WebServiceUtility);
				global::System.Collections.Generic.IDictionary<string, object> headers = requestParameters.GetHeaderParameters(this._WebServiceUtility);
				// DELETE sends no body. The subscription is identified only by the session segment
				// in the URI.
				Task<PELMEDEX.WebServices.Core.IWebServiceResponse> responseTask = this._WebServiceUtility.CallAsync(uri, "DELETE", null, headers);

				return responseTask.ContinueWith(
					t =>
					{
						if (t.IsFaulted)
						{
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}

						using (PELMEDEX.WebServices.Core.IWebServiceResponse response = t.Result)
						{
							responses.StatusCode = response.StatusCode;
							statusCode = (int)response.StatusCode;
							switch (statusCode)
							{
								case 400:
									{
										string content = response.ReadResponseAsString();
										if (content != null)
										{
											var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
											responses.Response400 = data;
										}

										return responses;
									}

								case 401:
									{
										responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
										string content = response.ReadResponseAsString();
										if (content != null)
										{
											var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
											responses.Response401 = data;
										}

										return responses;
									}

								case 410:
									{
										string content = response.ReadResponseAsString();
										if (content != null)
										{
											var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
											responses.Response410 = data;
										}

										return responses;
									}

								case 500:
									{
										string content = response.ReadResponseAsString();
										if (content != null)
										{
											var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
											responses.Response500 = data;
										}

										return responses;
									}
							}

							return responses;
						}
					},
					CancellationToken.None,
					TaskContinuationOptions.ExecuteSynchronously,
					TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Builds the URI and headers for the create call from parameters held in the web service
		/// utility's session, not from fields on this object.
		/// </summary>
		public class CreateInteractionHistorySubscriptionRequestParameters
		{
			internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// EscapeDataString keeps a sessionId that contains '/' or '?' inside one path
				// segment. For example, "a/b" becomes "a%2Fb".
				string relativePath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/messaging/subscriptions/interaction-history", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}

			string GetQueryString()
			{
				// There are no query parameters, so an empty query string is always passed.
				return string.Empty;
			}

			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
				// A token or cookie that is missing, or is not a string, is left out of the
				// headers rather than sent empty.
				string csrf = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrf != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrf;
				}

				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// Holds the outcome of a create call. Only StatusCode is always set. Among the ResponseNNN
		/// values, only the one matching the status can be non-null.
		/// </summary>
		public class CreateInteractionHistorySubscriptionResponses
		{
			/// <summary>
			/// Authorization failure or logout.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Perform an action if the response has a '204' status code. The subscription was created.
			/// </summary>
			/// <param name="handler">The action to perform.</param>
			public void PerformIfResponseIs204(Action handler)
			{
				// A null handler is ignored rather than rejected. The same holds for every Perform
				// method below.
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.NoContent) { return; }
				handler();
			}

			/// <summary>
			/// Bad request. Might be possible users tried to subscribe to parameters that don't exist.
			/// </summary>
			/// <returns>A <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> instance.</returns>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform an action if the response has a '400' status code. Bad request. Might be possible users tried to subscribe to parameters that don't exist.
			/// </summary>
			/// <param name="handler">The action to perform.</param>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.BadRequest) { return; }
				handler(Response400);
			}

			/// <summary>
			/// Authorization failure or logout.
			/// </summary>
			/// <returns>A <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> instance.</returns>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform an action if the response has a '401' status code. Authorization failure or logout.
			/// </summary>
			/// <param name="handler">The action to perform.</param>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Unauthorized) { return; }
				handler(Response401);
			}

			/// <summary>
			/// No active session.
			/// </summary>
			/// <returns>A <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> instance.</returns>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform an action if the response has a '410' status code. No active session.
			/// </summary>
			/// <param name="handler">The action to perform.</param>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Gone) { return; }
				handler(Response410);
			}

			/// <summary>
			/// Internal ICWS server error.
			/// </summary>
			/// <returns>A <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> instance.</returns>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform an action if the response has a '500' status code. Internal ICWS server error.
			/// </summary>
			/// <param name="handler">The action to perform.</param>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.InternalServerError) { return; }
				handler(Response500);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int statusCodeValue = (int)statusCode;
				// Any 2xx counts as success. For example, 204 and 299 are successes, while 300 and
				// 400 are failures.
				return statusCodeValue >= 200 && statusCodeValue < 300;
			}

			/// <summary>
			/// This runs alongside PerformIfResponseIs204 for a 204 reply. Calling both runs both
			/// handlers.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Every non-2xx status reaches this handler, including the documented 400/401/410/500
			/// ones that also have dedicated handlers.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				// The five documented statuses are excluded, so this handler sees only
				// undocumented ones. An unexpected 200 or a 404 would reach it.
				if (StatusCode == HttpStatusCode.NoContent ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone ||
					StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(StatusCode);
			}

			/// <summary>
			/// This setter is public, so changing StatusCode after the call changes which handlers
			/// fire.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Builds the URI and headers for the delete call. The path is the same as for create; only
		/// the HTTP method differs.
		/// </summary>
		public class DeleteInteractionHistorySubscriptionRequestParameters
		{
			internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				string relativePath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/messaging/subscriptions/interaction-history", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}

			string GetQueryString()
			{
				return string.Empty;
			}

			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
				string csrf = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrf != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrf;
				}

				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// Holds the outcome of a delete call. The rules match those of the create responses: only
		/// the matching ResponseNNN can be non-null.
		/// </summary>
		public class DeleteInteractionHistorySubscriptionResponses
		{
			/// <summary>
			/// Authorization failure or logout.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Perform an action if the response has a '204' status code. The subscription was deleted.
			/// </summary>
			/// <param name="handler">The action to perform.</param>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.NoContent) { return; }
				handler();
			}

			/// <summary>
			/// Bad request. Might be possible users tried to subscribe to parameters that don't exist.
			/// </summary>
			/// <returns>A <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> instance.</returns>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform an action if the response has a '400' status code. Bad request. Might be possible users tried to subscribe to parameters that don't exist.
			/// </summary>
			/// <param name="handler">The action to perform.</param>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.BadRequest) { return; }
				// Response400 is null when the 400 reply had no body, and the handler still runs.
				handler(Response400);
			}

			/// <summary>
			/// Authorization failure or logout.
			/// </summary>
			/// <returns>A <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> instance.</returns>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform an action if the response has a '401' status code. Authorization failure or logout.
			/// </summary>
			/// <param name="handler">The action to perform.</param>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Unauthorized) { return; }
				handler(Response401);
			}

			/// <summary>
			/// No active session.
			/// </summary>
			/// <returns>A <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> instance.</returns>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform an action if the response has a '410' status code. No active session.
			/// </summary>
			/// <param name="handler">The action to perform.</param>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Gone) { return; }
				handler(Response410);
			}

			/// <summary>
			/// Internal ICWS server error.
			/// </summary>
			/// <returns>A <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> instance.</returns>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform an action if the response has a '500' status code. Internal ICWS server error.
			/// </summary>
			/// <param name="handler">The action to perform.</param>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.InternalServerError) { return; }
				handler(Response500);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int statusCodeValue = (int)statusCode;
				return statusCodeValue >= 200 && statusCodeValue < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				// The five documented statuses are excluded here as well, so only undocumented
				// statuses reach the handler.
				if (StatusCode == HttpStatusCode.NoContent ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone ||
					StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(StatusCode);
			}

			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}

	}
}
