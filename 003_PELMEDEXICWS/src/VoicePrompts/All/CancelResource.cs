/*
 * Sends a bodiless POST to "/icws/{sessionId}/voice-prompts/all/cancel" and turns the HTTP reply
 * into a result object that callers inspect through handler methods. The nested request-parameter
 * class reads the session id, CSRF token and cookie from the shared web service utility to build
 * the URI and headers before the call is made. A continuation then copies the status code onto the
 * result and, for 400, 401, 410 and 500, parses the body into an error contract. Callers pass the
 * finished result to the PerformIf and PerformOn methods, which call a handler only when the
 * stored status code matches.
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
/// HTTP call for the cancel-all request.
/// </summary>
public class CancelResource :
    IResource
  {
    public CancelResource(IWebServiceUtility webServiceUtility)
    { this._WebServiceUtility = webServiceUtility; }

        /// <summary>
        /// CancelAll
        /// </summary>
    public Task<CancelAllResponses> CancelAll(CancelAllRequestParameters requestParameters)
    {
      // This check runs before any task exists, so a null argument throws straight to the caller
      // instead of producing a faulted task.
      if (requestParameters == null)
      {
        throw new ArgumentNullException("requestParameters");
      }

      // Captured by the continuation and overwritten with the real code before the switch reads
      // it, so -1 is never what gets tested.
      var statusCode = -1;

      try
      {
        var responses = new CancelAllResponses();
        // GetUri throws ArgumentException here when the session has no string "sessionId". That
        // exception is raised synchronously from CancelAll, not through the returned task.
        var uri = requestParameters.GetUri(_WebServiceUtility);
        var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

        // The request sends a null body; everything the server needs is carried in the path and
        // headers.
        var response = _WebServiceUtility.CallAsync(uri, "POST", default(string), headers);
        // ExecuteSynchronously lets the continuation run on the thread that completes the call
        // where possible, and TaskScheduler.Default keeps it off any captured UI context.
        // CancellationToken.None means the continuation itself cannot be cancelled.
        return response.ContinueWith(t =>
        {
          // A faulted call is rethrown, so the returned task faults with the original exception
          // nested inside another AggregateException. If the call was cancelled rather than
          // faulted, reading t.Result below throws instead.
          if (t.IsFaulted)
          { throw t.Exception ?? new Exception("Unable to execute web service call"); }

          var responseMessage = t.Result;
          // The message is disposed when this block ends, so the body and headers must be read
          // inside it.
          using (responseMessage)
          {
						// The status code is stored before any body is read, so the Perform
						// methods work even when no body is parsed.
						responses.StatusCode = responseMessage.StatusCode;
            statusCode = (int)responseMessage.StatusCode;

            // Only these four codes read a body. For 204 or any other code, the result carries
            // just StatusCode and WWW_Authenticate, and every ResponseNNN property stays null.
            switch (statusCode)
            {
              case 400:
                // When the body is null, control breaks out and returns the result with
                // Response400 left null, so a 400 handler then receives null.
                var json400 = responseMessage.ReadResponseAsString();
                if (json400 != null)
                {
                  var obj400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json400);
                  responses.Response400 = obj400;
                  return responses;
                }
              break;

              case 401:
                // The challenge header is saved before the body is checked, so it is kept even
                // when the 401 body is null.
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
    /// Has no settable members; every input comes from session parameters held by the utility.
    /// </summary>
    public class CancelAllRequestParameters
    {
      internal Uri GetUri(IWebServiceUtility webServiceUtility)
      {
            // The "as string" cast turns a non-string session value into null, which is then
            // treated the same as a missing one.
            var sessionIDSessionParam = webServiceUtility.GetSessionParameter("sessionId") as string;

            if (sessionIDSessionParam == null)
            { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

        // The id is escaped so reserved characters cannot change the path; for example "a/b"
        // becomes "a%2Fb". Invariant culture keeps the formatting independent of the machine
        // locale.
        var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/all/cancel"
            , Uri.EscapeDataString(sessionIDSessionParam)
          );

        return webServiceUtility.CreateUri(path, GetQueryString());
      }

      private string GetQueryString()
      { return string.Empty; }

      /// <summary>
      /// Each header is added only when its session value is a non-null string; a missing value
      /// means the header is left out entirely.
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
    /// The continuation fills this object, and the Perform methods only read it.
    /// </summary>
    public class CancelAllResponses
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
            /// Prompts cancelled
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{ return; }

        				// Only a 204 fires this handler; a 200 or other success code does not.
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

        // Response400 is null if the 400 reply had no readable body.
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
			/// For example, 204 gives true, while 199 and 300 give false.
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

				// A 204 fires both this and PerformIfResponseIs204, so more than one Perform
				// method can run for a single result.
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

        				// These five codes each have a specialized handler method and are skipped
        				// here. A 200, 403 or 404, for example, still reaches the default handler.
        				if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
				{ return; }

				handler(StatusCode);			}
		}
  }
}
