/*
 * Queries the session's IMAP/SMTP mailbox attributes with a GET whose query string is built from
 * optional request properties. ImapSmtpMailboxAttributes gets the URI and headers from the nested
 * request-parameters class and passes them to the shared utility's asynchronous call. A
 * continuation then records the status code, parsing a 200 body into an
 * ImapSmtpMailboxAttributesResultDataContract or a 400, 401, 403, 410 or 500 body into an
 * ErrorDataContract. Callers read the outcome by registering handlers through the responses
 * object's Perform methods, each gated on the stored status code. Properties left null are omitted
 * from the query.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.System.Mail
{
    
    /// <summary>
    /// Mail resource
    /// </summary>
    public class ImapSmtpMailboxAttributesResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Provides session parameters, URI building and the asynchronous call; set once by the
        /// constructor and used by every call.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public ImapSmtpMailboxAttributesResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

		/// <summary>
		/// Throws synchronously for a null argument or a missing string sessionId, since both are
		/// checked before the call starts; failures of the call itself fault the returned task
		/// instead.
		/// </summary>
		public Task<ImapSmtpMailboxAttributesResponses> ImapSmtpMailboxAttributes(ImapSmtpMailboxAttributesRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;

            try
            {
				var responses = new ImapSmtpMailboxAttributesResponses();
				
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The query values travel in the URI, so the GET carries no body.
				var outerTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

				// Runs on the completing thread when possible, on the default scheduler and
				// without a cancellation token, so no token can skip it and it does not post back
				// to a captured context.
				return outerTask.ContinueWith(serviceResponseTask =>
				{
					if(serviceResponseTask.IsFaulted)
					{
						// The rethrown AggregateException keeps the call's failure as the cause of
						// the faulted task.
						throw serviceResponseTask.Exception ?? new Exception("Unable to execute web service call");
					}

					// Body reading and parsing happen inside the using block, before the response
					// is disposed.
					using(IWebServiceResponse callResult = serviceResponseTask.Result)
					{
						responses.StatusCode = callResult.StatusCode;
						statusCode = (int)callResult.StatusCode;

						// A listed code with a non-null body returns with that body parsed; with a
						// null body the case breaks, and only StatusCode (plus the header for a
						// 401) is set. Unlisted codes, such as 404, return with StatusCode alone.
						switch(statusCode)
						{
							case 200:
							{
								var contentString_32 = callResult.ReadResponseAsString();
								if(contentString_32 != null)
								{
									var content_32 = ImapSmtpMailboxAttributesResultDataContract.CreateFromJson(contentString_32);
									responses.Response200 = content_32;
									return responses;
								}							}
							break;
							case 400:
							{
								var contentString_38 = callResult.ReadResponseAsString();
								if(contentString_38 != null)
								{
									var content_38 = ErrorDataContract.CreateFromJson(contentString_38);
									responses.Response400 = content_38;
									return responses;
								}							}
							break;
							case 403:
							{
								var contentString_44 = callResult.ReadResponseAsString();
								if(contentString_44 != null)
								{
									var content_44 = ErrorDataContract.CreateFromJson(contentString_44);
									responses.Response403 = content_44;
									return responses;
								}							}
							break;
							case 500:
							{
								var contentString_50 = callResult.ReadResponseAsString();
								if(contentString_50 != null)
								{
									var content_50 = ErrorDataContract.CreateFromJson(contentString_50);
									responses.Response500 = content_50;
									return responses;
								}							}
							break;
							case 401:
							{
								// Read before the body so the authentication challenge is kept
								// even when the 401 body is null.
								responses.WWW_Authenticate = callResult.GetHeader("WWW-Authenticate");

								var contentString_61 = callResult.ReadResponseAsString();
								if(contentString_61 != null)
								{
									var content_61 = ErrorDataContract.CreateFromJson(contentString_61);
									responses.Response401 = content_61;
									return responses;
								}							}
							break;
							case 410:
							{
								var contentString_67 = callResult.ReadResponseAsString();
								if(contentString_67 != null)
								{
									var content_67 = ErrorDataContract.CreateFromJson(contentString_67);
									responses.Response410 = content_67;
									return responses;
								}							}
							break;
						}

						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
		}

        /// <summary>
        /// Each property maps to one query parameter of the same name in camel case; all are
        /// optional strings, and null means the parameter is omitted.
        /// </summary>
        public class ImapSmtpMailboxAttributesRequestParameters
        {
            public string ServerName
            {
                get;
                set;
            }
            public string EMail
            {
                get;
                set;
            }
            public string DisplayName
            {
                get;
                set;
            }
            public string UseProxyAuthentication
            {
                get;
                set;
            }
            public string Id
            {
                get;
                set;
            }
            public string UserPassword
            {
                get;
                set;
            }
            /// <summary>
            /// The escaped sessionId forms a single path segment, and the query string from
            /// GetQueryString is handed separately to CreateUri.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/mail/imap-smtp-mailbox-attributes", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uri, GetQueryString()); 
            }

            /// <summary>
            /// Appends "&amp;name=value" for each non-null property in a fixed order, escaping
            /// values, then drops the first character. For example, ServerName "mail one" and Id
            /// "7" give "&amp;serverName=mail%20one&amp;id=7", returned as
            /// "serverName=mail%20one&amp;id=7"; all-null properties give an empty string.
            /// </summary>
            private string GetQueryString()
            {
                var queryParameters = new StringBuilder();

                var serverName = ServerName;
                // Only null is skipped; an empty string still adds the key with no value, as
                // "serverName=".
                if(serverName != null)
                {
                    queryParameters.AppendFormat("&{0}={1}", "serverName", Uri.EscapeDataString(serverName));
                }

                var eMail = EMail;
                if(eMail != null)
                {
                    queryParameters.AppendFormat("&{0}={1}", "eMail", Uri.EscapeDataString(eMail));
                }

                var displayName = DisplayName;
                if(displayName != null)
                {
                    queryParameters.AppendFormat("&{0}={1}", "displayName", Uri.EscapeDataString(displayName));
                }

                var useProxyAuthentication = UseProxyAuthentication;
                if(useProxyAuthentication != null)
                {
                    queryParameters.AppendFormat("&{0}={1}", "useProxyAuthentication", Uri.EscapeDataString(useProxyAuthentication));
                }

                var id = Id;
                if(id != null)
                {
                    queryParameters.AppendFormat("&{0}={1}", "id", Uri.EscapeDataString(id));
                }

                var userPassword = UserPassword;
                if(userPassword != null)
                {
                    queryParameters.AppendFormat("&{0}={1}", "userPassword", Uri.EscapeDataString(userPassword));
                }

                // The length check avoids calling ToString(1, -1) on an empty builder, which would
                // throw.
                return queryParameters.Length <= 0 ? string.Empty : queryParameters.ToString(1, queryParameters.Length - 1);
            }

            /// <summary>
            /// Adds the CSRF token and cookie only when the session holds them as strings, so the
            /// result may be empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();

                var PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if(PELMEDEX_ICWS_CSRF_Token != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                }

                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if(Cookie != null)
                {
                    parameters["Cookie"] = Cookie;
                }

                return parameters;
            }

        }

		/// <summary>
		/// Built by the continuation, and several Perform methods can fire for one reply; for
		/// example, a 403 triggers PerformIfResponseIs403 and PerformOnFailureResponse but not
		/// PerformDefault.
		/// </summary>
		public class ImapSmtpMailboxAttributesResponses {
            
			public string WWW_Authenticate { get; internal set; }

			internal ImapSmtpMailboxAttributesResultDataContract Response200 { get; set; }

			public void PerformIfResponseIs200(Action<ImapSmtpMailboxAttributesResultDataContract> handler)
			{
                if (handler == null)
                {
                    return;
                }

				if (StatusCode != HttpStatusCode.OK)
				{
                    return;
                }

				// Passes null when the 200 reply had no body.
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
            /// 200 through 299 count as success; 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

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


            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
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
			/// Fires only for codes with no dedicated handler here, such as 204, 404 or the default
			/// 0; a 204 fires both this and PerformOnSuccessResponse.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
                if (handler == null)
                {
                    return;
                }

				if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.InternalServerError && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone)
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Set from the reply in the continuation; until then it holds 0, which no specific
			/// handler matches.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }

        }
    }
}
