/*
 * Sends a bodiless POST to "/icws/{sessionId}/voice-prompts/all/clear" and wraps the HTTP reply in
 * a result object that callers inspect through handler methods. The nested request-parameter class
 * builds the URI and headers from the session id, CSRF token and cookie held by the shared web
 * service utility. A continuation records the status code and, for 400, 401, 410 and 500, parses
 * the body into an error contract. Callers then pass the result to the PerformIf and PerformOn
 * methods, each of which calls its handler only when the stored status code matches.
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
/// Holds the web service utility that supplies session parameters, builds URIs and performs the
/// HTTP call for the clear-all request.
/// </summary>
public class ClearResource :
    IResource
  {
    public ClearResource(IWebServiceUtility webServiceUtility)
    { this._WebServiceUtility = webServiceUtility; }

        /// <summary>
        /// ClearAll
        /// </summary>
    public Task<ClearAllResponses> ClearAll(ClearAllRequestParameters requestParameters)
    {
      // Because this check runs before any task is created, a null argument throws directly to the
      // caller rather than faulting a task.
      if (requestParameters == null)
      {
        throw new ArgumentNullException("requestParameters");
      }

      // The continuation assigns the real code before the switch uses it, so the initial -1 is
      // never tested.
      var statusCode = -1;

      try
      {
        var responses = new ClearAllResponses();
        // When the session lacks a string "sessionId", GetUri throws ArgumentException. That
        // exception surfaces synchronously from ClearAll, not through the returned task.
        var uri = requestParameters.GetUri(_WebServiceUtility);
        var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

        // No request body is sent; the path and headers carry everything.
        var response = _WebServiceUtility.CallAsync(uri, "POST", default(string), headers);
        // ExecuteSynchronously allows the continuation to run inline on the completing thread, and
        // TaskScheduler.Default avoids any captured context. CancellationToken.None means the
        // continuation cannot be cancelled.
        return response.ContinueWith(t =>
        {
          // Rethrowing a faulted call makes the returned task fault with the original exception
          // nested in another AggregateException. A cancelled call is not faulted, so t.Result
          // throws below instead.
          if (t.IsFaulted)
          { throw t.Exception ?? new Exception("Unable to execute web service call"); }

          var responseMessage = t.Result;
          // Disposing the message at the end of this block means the body and header reads must
          // happen inside it.
          using (responseMessage)
          {
						// Stored first so the Perform methods can dispatch on the code even when
						// no body is parsed.
						responses.StatusCode = responseMessage.StatusCode;
            statusCode = (int)responseMessage.StatusCode;

            // A body is read only for these four codes. Any other code, 204 included, returns a
            // result whose ResponseNNN properties are all null.
            switch (statusCode)
            {
              case 400:
                // A null body leads to break, and the result is returned with Response400 null; a
                // 400 handler then receives null.
                var json400 = responseMessage.ReadResponseAsString();
                if (json400 != null)
                {
                  var obj400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json400);
                  responses.Response400 = obj400;
                  return responses;
                }
              break;

              case 401:
                // The header is captured before the body check, so it is kept even when the 401
                // body is null.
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
    /// Has no settable members; its values are all drawn from session parameters.
    /// </summary>
    public class ClearAllRequestParameters
    {
      internal Uri GetUri(IWebServiceUtility webServiceUtility)
      {
            // A session value that is not a string becomes null through "as string" and is treated
            // as missing.
            var sessionIDSessionParam = webServiceUtility.GetSessionParameter("sessionId") as string;

            if (sessionIDSessionParam == null)
            { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

        // Escaping keeps reserved characters from altering the path, so "a/b" is sent as "a%2Fb".
        // Invariant culture makes the formatting locale-independent.
        var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/all/clear"
            , Uri.EscapeDataString(sessionIDSessionParam)
          );

        return webServiceUtility.CreateUri(path, GetQueryString());
      }

      private string GetQueryString()
      { return string.Empty; }

      /// <summary>
      /// Headers are included only for session values that are non-null strings; absent values are
      /// omitted, not sent empty.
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
    /// Populated by the continuation in ClearAll and read by the Perform methods.
    /// </summary>
    public class ClearAllResponses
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
            /// Clear complete
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{ return; }

        				// Fires only for 204; other 2xx codes do not reach this handler.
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
			/// For example, 204 yields true, while 199 and 300 yield false.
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

				// A 204 triggers both this and PerformIfResponseIs204, so several Perform methods
				// may run for one result.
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

        				// These codes have dedicated handler methods and are skipped. Codes such
        				// as 200, 403 or 404 still reach this default handler.
        				if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
				{ return; }

				handler(StatusCode);			}
		}
  }
}
