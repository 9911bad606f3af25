/*
 * Creates, reads and deletes a server connection over HTTP with POST, GET and DELETE calls, and
 * turns each reply into a typed result object. Each public method checks its arguments, asks its
 * nested request-parameter class for the URI and headers, and hands them to the injected web
 * service utility's CallAsync. A continuation then records the status code, reads the body for the
 * status codes it knows, and parses that body into the matching data contract. Callers read the
 * result through the Perform… methods, which run a handler only when the stored status code
 * matches. Reading and deleting pull sessionId, CSRF token and Cookie from the utility's session
 * parameters, so they depend on that state being present; creating does not.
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

namespace PELMEDEX.ICWS.Connection
{

  /// <summary>
  /// Each call returns its own responses object, so the only state shared between calls is the
  /// injected utility and the session parameters it holds.
  /// </summary>
  public class ConnectionResource : IResource
  {
    /// <summary>
    /// Used by all three calls and by every request-parameter class to build URIs, look up session
    /// values and send the request.
    /// </summary>
    private readonly IWebServiceUtility _WebServiceUtility;

    /// <summary>
    /// The utility is stored as given, without a null check, so a null utility only fails once a
    /// call uses it.
    /// </summary>
    public ConnectionResource(IWebServiceUtility webServiceUtility)
    {
      _WebServiceUtility = webServiceUtility;
    }


    /// <summary>
    /// Sends the serialized request body as a POST and returns a task that yields a
    /// CreateConnectionResponses. On 201 it also captures the CSRF token, session id, Location and
    /// Set-Cookie headers from the reply.
    /// </summary>
    public Task<ConnectionResource.CreateConnectionResponses> CreateConnection(ConnectionResource.CreateConnectionRequestParameters requestParameters, BaseAuthConnectionRequestSettingsDataContract request)
    {
      // Both null checks throw straight from the method before any request is built, not through
      // the returned task.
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
        var responses = new CreateConnectionResponses();
        // URI and headers are built before the call, so an exception thrown while building them
        // also escapes synchronously rather than faulting the returned task.
        var uri = requestParameters.GetUri(_WebServiceUtility);
        var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
        var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), requestHeaders);
        // ExecuteSynchronously lets the continuation run on the thread that finishes the call
        // where it can. TaskScheduler.Default keeps it off any caller synchronization context, and
        // CancellationToken.None means the continuation itself is never cancelled.
        return task.ContinueWith(t =>
                  {
                    // Throwing here faults the returned task, so awaiting it surfaces the
                    // antecedent's AggregateException wrapped inside another AggregateException.
                    if (t.IsFaulted)
                    {
                      throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // If the call was cancelled rather than faulted, IsFaulted is false and
                    // reading Result throws an AggregateException that wraps a
                    // TaskCanceledException.
                    var responseHandle = t.Result;

                    // The response is disposed when this block ends, so every header and body read
                    // has to happen inside it.
                    using (var response = responseHandle)
                    {
                      // StatusCode is stored before any body is read, so the Perform… methods
                      // still work when the body is missing or the status code has no case below.
                      responses.StatusCode = response.StatusCode;
                      switch (statusCode = (int)response.StatusCode)
                      {
                        // The four headers are copied before the body is read, so they are kept
                        // even when the body turns out to be null.
                        case 201:
                          responses.PELMEDEX_ICWS_CSRF_Token = response.GetHeader("PELMEDEX-ICWS-CSRF-Token");
                          responses.PELMEDEX_ICWS_Session_ID = response.GetHeader("PELMEDEX-ICWS-Session-ID");
                          responses.Location = response.GetHeader("Location");
                          responses.Set_Cookie = response.GetHeader("Set-Cookie");
                          {
                            var data = response.ReadResponseAsString();
                            // A null body falls through to break and the final return, so
                            // Response201 stays null and a 201 handler is passed null.
                            if (data != null)
                            {
                              var dataContract = ConnectionResponseDataContract.CreateFromJson(data);
                              responses.Response201 = dataContract;
                              return responses;
                            }
                          }
                          break;
                        case 400:
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = ErrorDataContract.CreateFromJson(data);
                              responses.Response400 = dataContract;
                              return responses;
                            }
                          }
                          break;
                        // A 503 body is parsed as an alternate-hosts contract, not as an error
                        // contract like the other failure codes.
                        case 503:
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = AlternateHostsDataContract.CreateFromJson(data);
                              responses.Response503 = dataContract;
                              return responses;
                            }
                          }
                          break;
                        case 410:
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = ErrorDataContract.CreateFromJson(data);
                              responses.Response410 = dataContract;
                              return responses;
                            }
                          }
                          break;
                        case 500:
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = ErrorDataContract.CreateFromJson(data);
                              responses.Response500 = dataContract;
                              return responses;
                            }
                          }
                          break;
                      }
                      // Reached for any status code without a case, for example 404, and for known
                      // codes whose body was null. The result then carries only StatusCode and any
                      // headers already copied.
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
    /// Issues a GET against the session's connection path and parses 200 into connection settings.
    /// 400, 401, 410 and 500 are parsed into error contracts, and a 401 also keeps the
    /// WWW-Authenticate header.
    /// </summary>
    public Task<ConnectionResource.GetConnectionResponses> GetConnection(ConnectionResource.GetConnectionRequestParameters requestParameters)
    {
      if (requestParameters == null)
      {
        throw new ArgumentNullException("requestParameters");
      }
      int statusCode = -1;
      try
      {
        var responses = new GetConnectionResponses();
        // Throws ArgumentException synchronously when the session parameter "sessionId" is absent
        // or not a string, before any request is sent.
        var uri = requestParameters.GetUri(_WebServiceUtility);
        var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
        // A GET carries no body, so null is passed in place of serialized content.
        var task = _WebServiceUtility.CallAsync(uri, "GET", null, requestHeaders);
        return task.ContinueWith(t =>
                  {
                    if (t.IsFaulted)
                    {
                      throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    var responseHandle = t.Result;

                    using (var response = responseHandle)
                    {
                      responses.StatusCode = response.StatusCode;
                      switch (statusCode = (int)response.StatusCode)
                      {
                        case 200:
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = ConnectionSettingsDataContract.CreateFromJson(data);
                              responses.Response200 = dataContract;
                              return responses;
                            }
                          }
                          break;
                        case 400:
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = ErrorDataContract.CreateFromJson(data);
                              responses.Response400 = dataContract;
                              return responses;
                            }
                          }
                          break;
                        case 401:
                          // The challenge header is captured before the body is read, so it is
                          // kept even when the 401 body is null.
                          responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = ErrorDataContract.CreateFromJson(data);
                              responses.Response401 = dataContract;
                              return responses;
                            }
                          }
                          break;
                        case 410:
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = ErrorDataContract.CreateFromJson(data);
                              responses.Response410 = dataContract;
                              return responses;
                            }
                          }
                          break;
                        case 500:
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = ErrorDataContract.CreateFromJson(data);
                              responses.Response500 = dataContract;
                              return responses;
                            }
                          }
                          break;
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
    /// Issues a DELETE against the session's connection path. Its switch parses bodies only for
    /// 400, 401, 410 and 500, so a 200 or 404 result carries just StatusCode, which is all the
    /// handlers for those codes need.
    /// </summary>
    public Task<ConnectionResource.DeleteConnectionResponses> DeleteConnection(ConnectionResource.DeleteConnectionRequestParameters requestParameters)
    {
      if (requestParameters == null)
      {
        throw new ArgumentNullException("requestParameters");
      }
      int statusCode = -1;
      try
      {
        var responses = new DeleteConnectionResponses();
        var uri = requestParameters.GetUri(_WebServiceUtility);
        var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
        // Like GET, DELETE is sent with a null body and only the session-derived headers.
        var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, requestHeaders);
        return task.ContinueWith(t =>
                  {
                    if (t.IsFaulted)
                    {
                      throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    var responseHandle = t.Result;

                    using (var response = responseHandle)
                    {
                      responses.StatusCode = response.StatusCode;
                      switch (statusCode = (int)response.StatusCode)
                      {
                        case 400:
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = ErrorDataContract.CreateFromJson(data);
                              responses.Response400 = dataContract;
                              return responses;
                            }
                          }
                          break;
                        case 401:
                          // WWW-Authenticate is recorded for a 401 reply, just as in
                          // GetConnection.
                          responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = ErrorDataContract.CreateFromJson(data);
                              responses.Response401 = dataContract;
                              return responses;
                            }
                          }
                          break;
                        case 410:
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = ErrorDataContract.CreateFromJson(data);
                              responses.Response410 = dataContract;
                              return responses;
                            }
                          }
                          break;
                        case 500:
                          {
                            var data = response.ReadResponseAsString();
                            if (data != null)
                            {
                              var dataContract = ErrorDataContract.CreateFromJson(data);
                              responses.Response500 = dataContract;
                              return responses;
                            }
                          }
                          break;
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
    /// Holds the optional language and include values for creating a connection. Neither value is
    /// required, and a null one is simply left out of the request.
    /// </summary>
    public class CreateConnectionRequestParameters
    {
      public String Accept_Language { get; set; }

      public String Include { get; set; }

      internal Uri GetUri(IWebServiceUtility webServiceUtility)
      {
        // The path has no session segment, since a connection is created before any session id
        // exists.
        var path = String.Format(CultureInfo.InvariantCulture, "/icws/connection");
        return webServiceUtility.CreateUri(path, GetQueryString());
      }

      /// <summary>
      /// Every parameter is appended with a leading '&amp;', and the first character is then cut
      /// off. For example, Include "a b" becomes "&amp;include=a%20b" and is returned as
      /// "include=a%20b". A null Include returns an empty string.
      /// </summary>
      private String GetQueryString()
      {
        var query = new StringBuilder();
        var includes_value = Include;
        if (includes_value != null)
        {
          // A non-null but empty Include still adds "include=" with no value.
          query.AppendFormat("&include={0}", Uri.EscapeDataString(includes_value));
        }
        // Build the querystring and return it
        return query.Length > 0 ? query.ToString(1, query.Length - 1) : String.Empty;
      }

      /// <summary>
      /// Accept-Language is only added when set, so a null value sends no such header at all.
      /// </summary>
      internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
      {
        var requestHeaders = new Dictionary<String, Object>();
        var accept_Language = Accept_Language;
        if (accept_Language != null)
        {
          requestHeaders["Accept-Language"] = accept_Language;
        }
        return requestHeaders;
      }
    }
    /// <summary>
    /// Result of CreateConnection: the raw status code, the headers copied on 201, and one parsed
    /// body per handled status code. Only the body for the received status code is ever filled.
    /// </summary>
    public class CreateConnectionResponses
    {
      public String PELMEDEX_ICWS_CSRF_Token { get; internal set; }

      public String PELMEDEX_ICWS_Session_ID { get; internal set; }

      public String Location { get; internal set; }

      public String Set_Cookie { get; internal set; }

      internal ConnectionResponseDataContract Response201 { get; set; }
      /// <summary>
      /// Runs the handler only when StatusCode is 201. A null handler is ignored, and Response201
      /// can still be null if the reply had no body.
      /// </summary>
      public void PerformIfResponseIs201(Action<ConnectionResponseDataContract> handler)
      {
        if (handler == null)
        {
          return;
        }

        // The check uses StatusCode rather than whether Response201 is set, so the handler runs on
        // a 201 even when nothing was parsed.
        if (StatusCode != HttpStatusCode.Created)
        {
          return;
        }

        handler(Response201);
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
      internal AlternateHostsDataContract Response503 { get; set; }
      /// <summary>
      /// Passes the alternate-hosts contract parsed from a 503 reply to the handler.
      /// </summary>
      public void PerformIfResponseIs503(Action<AlternateHostsDataContract> handler)
      {
        if (handler == null)
        {
          return;
        }

        if (StatusCode != HttpStatusCode.ServiceUnavailable)
        {
          return;
        }

        handler(Response503);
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
      /// <summary>
      /// Treats every 2xx code as success. For example, 201 and 204 pass, while 302 and 400 fail.
      /// </summary>
      private Boolean IsSuccessStatusCode(HttpStatusCode statusCode)
      {
        var code = (int)statusCode;
        return code >= 200 && code < 300;
      }

      /// <summary>
      /// Runs for any 2xx code, including ones without a dedicated Perform method, so it can
      /// overlap with PerformIfResponseIs201.
      /// </summary>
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

      /// <summary>
      /// Runs for every code outside 2xx, including the 0 default if StatusCode was never set.
      /// </summary>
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
      /// Runs the handler only for codes without a dedicated Perform method. For example, 404
      /// reaches the handler but 201 does not. The list here must be kept in step with the
      /// PerformIfResponseIs methods.
      /// </summary>
      public void PerformDefault(Action<HttpStatusCode> handler)
      {
        if (handler == null)
        {
          return;
        }

        if (StatusCode == HttpStatusCode.Created ||
            StatusCode == HttpStatusCode.BadRequest ||
            StatusCode == HttpStatusCode.ServiceUnavailable ||
            StatusCode == HttpStatusCode.Gone ||
            StatusCode == HttpStatusCode.InternalServerError)
        {
          return;
        }

        handler(StatusCode);
      }

      /// <summary>
      /// Starts as 0 and is set by the continuation before the object is returned.
      /// </summary>
      public HttpStatusCode StatusCode { get; set; }
    }

    /// <summary>
    /// Has no settable members; the session id, CSRF token and cookie all come from the utility's
    /// session parameters.
    /// </summary>
    public class GetConnectionRequestParameters
    {
      internal Uri GetUri(IWebServiceUtility webServiceUtility)
      {
        // The "as String" cast turns a value of another type into null, so a wrong type is
        // reported the same way as a missing one.
        var session_ID = webServiceUtility.GetSessionParameter("sessionId") as String;
        if (session_ID == null)
        {
          throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
        }
        // The session id is escaped as one path segment. For example, "a/b" becomes "a%2Fb", so it
        // cannot add extra path levels.
        var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/connection", Uri.EscapeDataString(session_ID));
        return webServiceUtility.CreateUri(path, GetQueryString());
      }

      /// <summary>
      /// Nothing is ever appended, so this always returns an empty string.
      /// </summary>
      private String GetQueryString()
      {
        var query = new StringBuilder();

        // Build the querystring and return it
        return query.Length > 0 ? query.ToString(1, query.Length - 1) : String.Empty;
      }

      /// <summary>
      /// The CSRF token and cookie are optional here. Each is added only when it is present as a
      /// string, and a missing one is not an error, unlike sessionId.
      /// </summary>
      internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
      {
        var requestHeaders = new Dictionary<String, Object>();
        var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
        if (iNINICWSCSRFToken != null)
        {
          requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
        }
        var cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
        if (cookie != null)
        {
          requestHeaders["Cookie"] = cookie;
        }
        return requestHeaders;
      }
    }
    /// <summary>
    /// Result of GetConnection: the status code, the WWW-Authenticate header on 401, and the parsed
    /// body for the status code received.
    /// </summary>
    public class GetConnectionResponses
    {
      public String WWW_Authenticate { get; internal set; }

      internal ConnectionSettingsDataContract Response200 { get; set; }
      /// <summary>
      /// Runs the handler only when StatusCode is 200. It passes the parsed settings, which are
      /// null if the reply had no body.
      /// </summary>
      public void PerformIfResponseIs200(Action<ConnectionSettingsDataContract> handler)
      {
        if (handler == null)
        {
          return;
        }

        if (StatusCode != HttpStatusCode.OK)
        {
          return;
        }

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
      internal ErrorDataContract Response401 { get; set; }
      /// <summary>
      /// Passes the parsed error on 401. The WWW-Authenticate value is read separately from
      /// WWW_Authenticate.
      /// </summary>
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
      private Boolean IsSuccessStatusCode(HttpStatusCode statusCode)
      {
        var code = (int)statusCode;
        return code >= 200 && code < 300;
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
      /// Skips 200, 400, 401, 410 and 500, which each have a dedicated method. Any other code, for
      /// example 403, reaches the handler.
      /// </summary>
      public void PerformDefault(Action<HttpStatusCode> handler)
      {
        if (handler == null)
        {
          return;
        }

        if (StatusCode == HttpStatusCode.OK ||
            StatusCode == HttpStatusCode.BadRequest ||
            StatusCode == HttpStatusCode.Unauthorized ||
            StatusCode == HttpStatusCode.Gone ||
            StatusCode == HttpStatusCode.InternalServerError)
        {
          return;
        }

        handler(StatusCode);
      }

      public HttpStatusCode StatusCode { get; set; }
    }

    /// <summary>
    /// Builds the same URI and headers as GetConnectionRequestParameters, and likewise throws when
    /// sessionId is missing.
    /// </summary>
    public class DeleteConnectionRequestParameters
    {
      internal Uri GetUri(IWebServiceUtility webServiceUtility)
      {
        var session_ID = webServiceUtility.GetSessionParameter("sessionId") as String;
        if (session_ID == null)
        {
          throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
        }
        var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/connection", Uri.EscapeDataString(session_ID));
        return webServiceUtility.CreateUri(path, GetQueryString());
      }

      private String GetQueryString()
      {
        var query = new StringBuilder();

        // Build the querystring and return it
        return query.Length > 0 ? query.ToString(1, query.Length - 1) : String.Empty;
      }

      internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
      {
        var requestHeaders = new Dictionary<String, Object>();
        var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
        if (iNINICWSCSRFToken != null)
        {
          requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
        }
        var cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
        if (cookie != null)
        {
          requestHeaders["Cookie"] = cookie;
        }
        return requestHeaders;
      }
    }
    /// <summary>
    /// Result of DeleteConnection. 200 and 404 have handlers that take no argument because no body
    /// is parsed for them, while 400, 401, 410 and 500 pass parsed errors.
    /// </summary>
    public class DeleteConnectionResponses
    {
      public String WWW_Authenticate { get; internal set; }

      /// <summary>
      /// Runs a parameterless handler only when StatusCode is 200. No body is read for this code.
      /// </summary>
      public void PerformIfResponseIs200(Action handler)
      {
        if (handler == null)
        {
          return;
        }

        if (StatusCode != HttpStatusCode.OK)
        {
          return;
        }

        handler();
      }
      /// <summary>
      /// Treats 404 as a known outcome with its own handler, so PerformDefault skips it.
      /// PerformOnFailureResponse still fires for it, because 404 is outside 2xx.
      /// </summary>
      public void PerformIfResponseIs404(Action handler)
      {
        if (handler == null)
        {
          return;
        }

        if (StatusCode != HttpStatusCode.NotFound)
        {
          return;
        }

        handler();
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
      private Boolean IsSuccessStatusCode(HttpStatusCode statusCode)
      {
        var code = (int)statusCode;
        return code >= 200 && code < 300;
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
      /// Skips all six codes that have a dedicated method here. For example, 204 reaches the
      /// handler, and PerformOnSuccessResponse fires for it too.
      /// </summary>
      public void PerformDefault(Action<HttpStatusCode> handler)
      {
        if (handler == null)
        {
          return;
        }

        if (StatusCode == HttpStatusCode.OK ||
            StatusCode == HttpStatusCode.NotFound ||
            StatusCode == HttpStatusCode.InternalServerError ||
            StatusCode == HttpStatusCode.BadRequest ||
            StatusCode == HttpStatusCode.Unauthorized ||
            StatusCode == HttpStatusCode.Gone)
        {
          return;
        }

        handler(StatusCode);
      }

      /// <summary>
      /// Set from the reply before the result is returned. It stays 0 only on an object that no
      /// call has filled in.
      /// </summary>
      public HttpStatusCode StatusCode { get; set; }
    }
  }
}
