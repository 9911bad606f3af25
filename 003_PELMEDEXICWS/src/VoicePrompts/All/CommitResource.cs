/*
 * Sends a bodiless POST to "/icws/{sessionId}/voice-prompts/all/commit" and packages the HTTP
 * reply in a result object that callers inspect through handler methods. The nested
 * request-parameter class derives the URI and headers from the session id, CSRF token and cookie
 * kept by the shared web service utility. A continuation stores the status code and, for 400, 401,
 * 410 and 500, parses the body into an error contract. Callers then pass the result to the
 * PerformIf and PerformOn methods, which call a handler only when the stored status code matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.VoicePrompts.All
{
/// <summary>
/// Holds the web service utility used to read session parameters, build the URI and perform the
/// HTTP call for the commit-all request.
/// </summary>
public class CommitResource :
    IResource
  {
    public CommitResource(IWebServiceUtility webServiceUtility)
    { this._WebServiceUtility = webServiceUtility; }

        /// <summary>
        /// CommitAll
        /// </summary>
    public Task<CommitAllResponses> CommitAll(CommitAllRequestParameters requestParameters)
    {
      // Checked before any task is started, so a null argument throws to the caller directly
      // instead of faulting the returned task.
      if (requestParameters == null)
      {
        throw new ArgumentNullException("requestParameters");
      }

      // The continuation replaces -1 with the real code before the switch, so -1 is never
      // compared.
      var statusCode = -1;

      try
      {
        var responses = new CommitAllResponses();
        // GetUri throws ArgumentException when no string "sessionId" is in the session. The
        // exception escapes CommitAll synchronously rather than through the task.
        var uri = requestParameters.GetUri(_WebServiceUtility);
        var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

        // The POST carries no body; the path and headers hold all the request data.
        var response = _WebServiceUtility.CallAsync(uri, "POST", default(string), headers);
        // ExecuteSynchronously lets the continuation run inline where possible, and
        // TaskScheduler.Default keeps it off any captured context. CancellationToken.None keeps
        // the continuation from being cancelled.
        return response.ContinueWith(t =>
        {
          // A faulted call is rethrown, so the returned task faults with the original exception
          // nested in another AggregateException. A cancelled call is not faulted, so t.Result
          // throws below instead.
          if (t.IsFaulted)
          { throw t.Exception ?? new Exception("Unable to execute web service call"); }

          var responseMessage = t.Result;
          // The message is disposed at the end of this block, so the body and headers are read
          // within it.
          using (responseMessage)
          {
						// Set before any body work, so the Perform methods can dispatch even when
						// nothing is parsed.
						responses.StatusCode = responseMessage.StatusCode;
            statusCode = (int)responseMessage.StatusCode;

            // Bodies are read only for these four codes. Any other code, including 204, leaves
            // every ResponseNNN property null.
            switch (statusCode)
            {
              case 400:
                // If the body is null, break is reached and the result is returned with
                // Response400 null, which a 400 handler then receives.
                var json400 = responseMessage.ReadResponseAsString();
                if (json400 != null)
                {
                  var obj400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json400);
                  responses.Response400 = obj400;
                  return responses;
                }
              break;

              case 401:
                // Recorded before the body check, so the header survives a null 401 body.
                responses.WWW_Authenticate = responseMessage.GetHeader("WWW-Authenticate");
                var json401 = responseMessage.ReadResponseAsString();
                if (json401 != null)
                {
                  var obj401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json401);
                  responses.Response401 = obj401;
                  return responses;
                }
              break;

              case 410:
                var json410 = responseMessage.ReadResponseAsString();
                if (json410 != null)
                {
                  var obj410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json410);
                  responses.Response410 = obj410;
                  return responses;
                }
              break;

              case 500:
                var json500 = responseMessage.ReadResponseAsString();
                if (json500 != null)
                {
                  var obj500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json500);
                  responses.Response500 = obj500;
                  return responses;
                }
              break;
            }

						return responses;
          }
        }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
      }
      catch (Exception)
      { throw; }
    }

    private readonly IWebServiceUtility _WebServiceUtility;

    /// <summary>
    /// Has no settable members; the URI and headers are built entirely from session parameters.
    /// </summary>
    public class CommitAllRequestParameters
    {
      internal Uri GetUri(IWebServiceUtility webServiceUtility)
      {
            // A non-string session value becomes null through "as string" and counts as missing.
            var sessionIDSessionParam = webServiceUtility.GetSessionParameter("sessionId") as string;

            if (sessionIDSessionParam == null)
            { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

        // Escaping stops reserved characters from changing the path, so "a/b" is sent as "a%2Fb".
        // Invariant culture keeps the formatting free of locale effects.
        var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/all/commit"
            , Uri.EscapeDataString(sessionIDSessionParam)
          );

        return webServiceUtility.CreateUri(path, GetQueryString());
      }

      private string GetQueryString()
      { return string.Empty; }

      /// <summary>
      /// Each header is added only when its session value is a non-null string; otherwise it is
      /// omitted.
      /// </summary>
      internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
      {
        var headers = new Dictionary<string, object>();
            var iCWS_CSRF_TokenSessionParam = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
            if (iCWS_CSRF_TokenSessionParam != null)
            {
                headers["PELMEDEX-ICWS-CSRF-Token"] = iCWS_CSRF_TokenSessionParam;
            }
            var cookieSessionParam = webServiceUtility.GetSessionParameter("Cookie") as string;
            if (cookieSessionParam != null)
            {
                headers["Cookie"] = cookieSessionParam;
            }
        return headers;
      }
    }

    /// <summary>
    /// Written by the continuation in CommitAll and read by the Perform methods.
    /// </summary>
    public class CommitAllResponses
    {
      /// <summary>
      /// The HTTP status code. See <see href="http://www.ietf.org/rfc/rfc2616.txt" />.
      /// </summary>
      public HttpStatusCode StatusCode { get; set; }

      /// <summary>
      /// WWW-Authenticate
      /// </summary>
      public string WWW_Authenticate { get; internal set; }

			/// <summary>
            /// Commit complete
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{ return; }

        				// Only 204 fires this handler; other success codes do not.
        				if (StatusCode != HttpStatusCode.NoContent)
				{ return; }

				handler();
			}
      /// <summary>
      /// Invalid request
      /// </summary>
      internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
      /// Invalid request
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{ return; }

        				if (StatusCode != HttpStatusCode.BadRequest)
				{ return; }

        // Response400 is null when the 400 reply had no readable body.
        handler(Response400);
      }
      /// <summary>
      /// Authentication failed
      /// </summary>
      internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
      /// Authentication failed
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{ return; }

        				if (StatusCode != HttpStatusCode.Unauthorized)
				{ return; }

        handler(Response401);
      }
      /// <summary>
      /// Gone
      /// </summary>
      internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
      /// Gone
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{ return; }

        				if (StatusCode != HttpStatusCode.Gone)
				{ return; }

        handler(Response410);
      }
      /// <summary>
      /// Server error
      /// </summary>
      internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
      /// Server error
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{ return; }

        				if (StatusCode != HttpStatusCode.InternalServerError)
				{ return; }

        handler(Response500);
      }

			/// <summary>
			/// For example, 204 returns true, while 199 and 300 return false.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (int)statusCode;
				return (code >= 200 && code < 300);
			}

			/// <summary>
			/// If the response is a successful response, then perform the handler with the HTTP code included.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{ return; }

				// A 204 runs both this handler and PerformIfResponseIs204, so one result can
				// trigger several Perform methods.
				if (IsSuccessStatusCode(StatusCode))
				{ handler(StatusCode); }			}
			/// <summary>
			/// If the response is a failure response, then perform the handler with the HTTP code included.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{ return; }

				if (!IsSuccessStatusCode(StatusCode))
				{ handler(StatusCode); }			}

			/// <summary>
			/// If there is not a specialized handler for the response, perform a default handler with the HTTP code included.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{ return; }

        				// Codes with their own handler method are skipped here, while 200, 403,
        				// 404 and others still reach this default handler.
        				if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
				{ return; }

				handler(StatusCode);			}
		}
  }
}
