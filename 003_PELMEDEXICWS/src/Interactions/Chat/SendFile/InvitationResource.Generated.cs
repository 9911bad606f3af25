/*
 * Sends one POST that creates a chat send-file invitation for an interaction and maps the reply to
 * a typed result. The request parameters supply the URI, built from the session's sessionId and
 * the caller's InteractionId, and the CSRF and cookie headers taken from session state.
 * FileUploadInvitation passes these to IWebServiceUtility.CallAsync, then a continuation stores
 * the status code and parses the JSON body of each known status into
 * FileUploadInvitationResponses. Callers must wait for the task before calling the Perform
 * methods, since those decide only from StatusCode and the properties the continuation fills.
 */
namespace PELMEDEX.ICWS.Interactions.Chat.SendFile
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Globalization;
	using global::System.Net;
	using global::System.Threading;
	using global::System.Threading.Tasks;

	using PELMEDEX.WebServices.Core;

	public class InvitationResource : IResource 
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		public InvitationResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;

		}

		/// <summary>
		/// The task's result always has StatusCode set; a body is parsed for 200, 400, 401, 403,
		/// 404, 410 and 500, and any other code leaves every Response property null.
		/// </summary>
		public Task<FileUploadInvitationResponses> FileUploadInvitation(
			FileUploadInvitationRequestParameters requestParameters)
		{
			// A null argument fails at once with ArgumentNullException, before the session is read
			// or any request is made.
			if(requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;

			try 
			{
				// Created before the call and captured by the continuation, so the same instance
				// is filled there and handed back as the task's result.
				var responses = new FileUploadInvitationResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The POST carries no body here; the interaction is named only by the URI path.
				var response = _WebServiceUtility.CallAsync(uri, "POST", null, headers);

				return response.ContinueWith(t =>
				{
					if(t.IsFaulted)
					{
						// A faulted call faults the returned task too; the caller sees the
						// original error nested inside a further AggregateException.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					var webServiceResponse = t.Result;
				
					// Disposing the response when this block ends means every read from it, body
					// or header, has to happen inside the branches below.
					using(webServiceResponse)
					{
						responses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int)webServiceResponse.StatusCode;
						switch(statusCode)
						{
							case 200:
							{
								var response200 = webServiceResponse.ReadResponseAsString();
								if (response200 != null)
								{
									// A 200 body is parsed as
									// SendFileUploadInviteResponseDataContract, while every error
									// code in this switch is parsed as the shared
									// ErrorDataContract.
									var @object = SendFileUploadInviteResponseDataContract.CreateFromJson(response200);
									responses.Response200 = @object;
								}
								return responses;
							}
							case 400:
							{
								var response400 = webServiceResponse.ReadResponseAsString();
								if (response400 != null)
								{
									var @object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
									responses.Response400 = @object;
								}
								return responses;
							}
							case 404:
							{
								var response404 = webServiceResponse.ReadResponseAsString();
								if (response404 != null)
								{
									var @object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
									responses.Response404 = @object;
								}
								return responses;
							}
							// This endpoint lists 403, so unlike the invitation-active call a
							// Forbidden reply gets its body parsed into Response403.
							case 403:
							{
								var response403 = webServiceResponse.ReadResponseAsString();
								if (response403 != null)
								{
									var @object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
									responses.Response403 = @object;
								}
								return responses;
							}
							case 401:
							{
								// The challenge header is read before the body and only on 401, so
								// WWW_Authenticate is null for all other codes.
								responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
								var response401 = webServiceResponse.ReadResponseAsString();
								if (response401 != null)
								{
									var @object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
									responses.Response401 = @object;
								}
								return responses;
							}
							case 410:
							{
								var response410 = webServiceResponse.ReadResponseAsString();
								if (response410 != null)
								{
									var @object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
									responses.Response410 = @object;
								}
								return responses;
							}
							case 500:
							{
								var response500 = webServiceResponse.ReadResponseAsString();
								if (response500 != null)
								{
									var @object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
									responses.Response500 = @object;
								}
								return responses;
							}
							// Codes without a case, such as 409 or 503, return without reading the
							// body, so only StatusCode tells the caller what happened.
							default:
								return responses;
						}
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
            catch (Exception)
			{
			    throw;
            }

		}

		

		public class FileUploadInvitationRequestParameters
		{
			public string InteractionId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The "as string" cast turns a missing entry or a value of another type into null,
				// and both cases throw the same ArgumentException.
				var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
				if(sessionIdValue == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var interactionIdValue = InteractionId;
				if(interactionIdValue == null)
				{
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				}


				// Each value is escaped before formatting, so a session id "x y" and interaction
				// id "7/8" give "/icws/x%20y/interactions/7%2F8/chat/send-file/invitation".
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/chat/send-file/invitation",  Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(interactionIdValue));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

        

		
			/// <summary>
			/// This endpoint takes no query parameters, so the URI is built with an empty query
			/// string.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Only string values are copied; a header whose session value is missing or of another
			/// type is left out rather than sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();

				var csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if(csrfTokenValue != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;
				}
			

				var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if(cookieValue != null)
				{
					headers["Cookie"] = cookieValue;
				}
			

				return headers;
			}
		}

		public class FileUploadInvitationResponses
		{
			
			public string WWW_Authenticate { get; internal set; }
			
			/// <summary>
			/// Internal, so outside callers reach the parsed invitation only through
			/// PerformIfResponseIs200.
			/// </summary>
			internal SendFileUploadInviteResponseDataContract Response200 { get; set; }
			
			/// <summary>
			/// Passes Response200 as stored, which can be null if the 200 body was read as null; a
			/// null handler is simply ignored.
			/// </summary>
			public void PerformIfResponseIs200(Action<SendFileUploadInviteResponseDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}

				if(StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				handler(Response200);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}

				if(StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}

				handler(Response400);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}

				if(StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}

				handler(Response404);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}

				if(StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}

				handler(Response403);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}

				if(StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}

				handler(Response401);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}

				if(StatusCode != HttpStatusCode.Gone)
				{
					return;
				}

				handler(Response410);
			}
			
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}

				if(StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(Response500);
			}
			
			/// <summary>
			/// Maps the status to its number and accepts 200 through 299, so 201 counts as success
			/// and 302 as failure.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var intStatusCode = (int)statusCode;
				return intStatusCode >= 200 && intStatusCode < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}

				if(IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}
			
			/// <summary>
			/// Runs the handler for any code outside 200–299, including parsed ones such as 404, so
			/// it can overlap with the PerformIfResponseIs methods.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}

				if(!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}
			
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}

				// These seven codes match the switch cases exactly; the handler runs only for a
				// status none of them covers, for example 409.
				if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(StatusCode);
			}
			

			/// <summary>
			/// Every Perform method decides from this value alone, so setting it by hand changes
			/// which handlers run.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
