/*
 * Sends PUT and DELETE requests for one workgroup activation subscription and hands callers a
 * typed result for each status. A request-parameter object builds the path from the session's
 * "sessionId" and its own SubscriptionId, and collects headers from session values. The resource
 * method then calls CallAsync. A continuation copies the status code, the WWW-Authenticate header
 * and any parsed error body into a responses object. Callers inspect that object through its
 * Perform methods, each of which calls its handler only when StatusCode matches. The shared
 * IWebServiceUtility supplies the session values, builds the URI and performs the HTTP call for
 * both operations.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Activations;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Messaging.Subscriptions.Activations
{
 public class WorkgroupsResource : IResource
 {
  /// <summary>
  /// Holds the single utility instance that is passed to the request-parameter classes for session
  /// lookups and URI building, and that runs the HTTP call itself.
  /// </summary>
  private readonly IWebServiceUtility _WebServiceUtility;

  public WorkgroupsResource(IWebServiceUtility webServiceUtility)
  {
   _WebServiceUtility = webServiceUtility;
  }

  /// <summary>
  /// Update a subscription with the used specified parameters
  /// </summary>
  /// <param name="requestParameters">The parameters to be used for this request</param>
  /// <param name="request">The body payload for the HTTP message</param>
  /// <returns>Returns 200 OK - Request was received and accepted</returns>
  /// <returns>Returns 400 BadRequest - Invalid/missing input</returns>
  /// <returns>Returns 401 Unauthorized - This web socket has not been authenticated</returns>
  /// <returns>Returns 410 Gone - Specified session is not found</returns>
  /// <returns>Returns 500 InternalServerError - Server error during processing</returns>
  public Task<UpdateWorkgroupSubscriptionResponses> UpdateWorkgroupSubscription(UpdateWorkgroupSubscriptionRequestParameters requestParameters, WorkgroupActivationSubscriptionDataContract request)
  {
   if (requestParameters == null)
   {
    throw new ArgumentNullException("requestParameters");
   }
   if (request == null)
   {
    throw new ArgumentNullException("request");
   }
   // Starts at -1 and is replaced by the real code inside the continuation before the switch reads
   // it.
   var statusCode = -1;

   try
   {
    var responses = new UpdateWorkgroupSubscriptionResponses();
    // Building the URI and the headers runs before any await. A missing sessionId or
    // SubscriptionId therefore throws ArgumentException straight out of this method instead of
    // faulting the returned task.
    var uri = requestParameters.GetUri(_WebServiceUtility);
    var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
    // The request body is sent as the JSON text produced by SerializeToJson.
    var t = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);
    // With CancellationToken.None and no only-on-success option, the continuation runs however the
    // call ends. A canceled call is not IsFaulted, so reading ct.Result below throws an
    // AggregateException for it. ExecuteSynchronously on the default scheduler lets the mapping
    // run on the thread that completed the call.
    return t.ContinueWith(ct =>
    {
     if (ct.IsFaulted)
     {
      // ct.Exception is already an AggregateException. Throwing it makes the returned task fault
      // with an AggregateException that holds it, so the original error sits two levels deep.
      throw ct.Exception ?? new Exception("Unable to execute web service call");
     }
     var response = ct.Result;
     // Every value the caller needs is copied into responses inside this block, because the
     // response is disposed once the block exits.
     using (response)
     {
      // StatusCode is set for every status, including ones with no case below, such as 200 or 404.
      // That lets PerformIfResponseIs200, PerformDefault and the success and failure helpers work
      // for any code.
      responses.StatusCode = response.StatusCode;
      statusCode = (int)response.StatusCode;
      // Only 400, 401, 410 and 500 get a parsed error body. If the body text is null, break leaves
      // the matching ResponseNNN null and control reaches the common return. For example, a 410
      // with no body gives a handler of PerformIfResponseIs410 a null argument.
      switch (statusCode)
      {
       case 400:
        {
         var text = response.ReadResponseAsString();
         if (text != null)
         {
          var bodyResponse = ErrorDataContract.CreateFromJson(text);
          responses.Response400 = bodyResponse;
          return responses;
         }
         break;
        }
       case 401:
        {
         // The header is stored before the body is read, so it is kept even when the 401 has no
         // body.
         responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
         var text = response.ReadResponseAsString();
         if (text != null)
         {
          var bodyResponse = ErrorDataContract.CreateFromJson(text);
          responses.Response401 = bodyResponse;
          return responses;
         }
         break;
        }
       case 410:
        {
         var text = response.ReadResponseAsString();
         if (text != null)
         {
          var bodyResponse = ErrorDataContract.CreateFromJson(text);
          responses.Response410 = bodyResponse;
          return responses;
         }
         break;
        }
       case 500:
        {
         var text = response.ReadResponseAsString();
         if (text != null)
         {
          var bodyResponse = ErrorDataContract.CreateFromJson(text);
          responses.Response500 = bodyResponse;
          return responses;
         }
         break;
        }
      }
      // All paths return the same responses object. For a 200, only StatusCode is set.
      return responses;
     }
    }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
   }
   catch (Exception)
   {
    // A bare throw keeps the original stack trace. This only catches the synchronous argument and
    // URI failures, not errors inside the task.
    throw;
   }
  }


  /// <summary>
  /// Unsubscribe the subscription
  /// </summary>
  /// <param name="requestParameters">The parameters to be used for this request</param>
  /// <returns>Returns 204 NoContent - The subscription is successfully deleted</returns>
  /// <returns>Returns 400 BadRequest - Invalid/missing input</returns>
  /// <returns>Returns 401 Unauthorized - This web socket has not been authenticated</returns>
  /// <returns>Returns 410 Gone - Specified session is not found</returns>
  /// <returns>Returns 500 InternalServerError - Server error during processing</returns>
  public Task<DeleteWorkgroupSubscriptionResponses> DeleteWorkgroupSubscription(DeleteWorkgroupSubscriptionRequestParameters requestParameters)
  {
   if (requestParameters == null)
   {
    throw new ArgumentNullException("requestParameters");
   }
   var statusCode = -1;

   try
   {
    var responses = new DeleteWorkgroupSubscriptionResponses();
    var uri = requestParameters.GetUri(_WebServiceUtility);
    var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
    // DELETE sends no body, so null goes in place of the JSON payload. Headers and URI come from
    // the same session values as the update.
    var t = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);
    return t.ContinueWith(ct =>
    {
     if (ct.IsFaulted)
     {
      // Faults surface the same way as in the update: an AggregateException wrapping the call's
      // AggregateException.
      throw ct.Exception ?? new Exception("Unable to execute web service call");
     }
     var response = ct.Result;
     using (response)
     {
      responses.StatusCode = response.StatusCode;
      statusCode = (int)response.StatusCode;
      // The status handling matches the update. A 204 success falls through with only StatusCode
      // set.
      switch (statusCode)
      {
       case 400:
        {
         var text = response.ReadResponseAsString();
         if (text != null)
         {
          var bodyResponse = ErrorDataContract.CreateFromJson(text);
          responses.Response400 = bodyResponse;
          return responses;
         }
         break;
        }
       case 401:
        {
         responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
         var text = response.ReadResponseAsString();
         if (text != null)
         {
          var bodyResponse = ErrorDataContract.CreateFromJson(text);
          responses.Response401 = bodyResponse;
          return responses;
         }
         break;
        }
       case 410:
        {
         var text = response.ReadResponseAsString();
         if (text != null)
         {
          var bodyResponse = ErrorDataContract.CreateFromJson(text);
          responses.Response410 = bodyResponse;
          return responses;
         }
         break;
        }
       case 500:
        {
         var text = response.ReadResponseAsString();
         if (text != null)
         {
          var bodyResponse = ErrorDataContract.CreateFromJson(text);
          responses.Response500 = bodyResponse;
          return responses;
         }
         break;
        }
      }
      return responses;
     }
    }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
   }
   catch (Exception)
   {
    throw;
   }
  }

  /// <summary>
  /// Holds the caller-supplied path value. The session id and headers come from the utility at call
  /// time, not from this object.
  /// </summary>
  public class UpdateWorkgroupSubscriptionRequestParameters
  {
   /// <summary>
   /// Subscription ID
   /// </summary>
   public string SubscriptionId { get; set; }

   internal Uri GetUri(IWebServiceUtility webServiceUtility)
   {
    // The `as string` cast treats a session value of any other type the same as a missing one, and
    // both raise the ArgumentException below.
    var sessionId = (webServiceUtility.GetSessionParameter("sessionId") as string);
    if (sessionId == null)
    {
     throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
    }
    var path = SubscriptionId;
    if (path == null)
    {
     throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
    }
    // Both segments are escaped separately. For example, sessionId "abc" and SubscriptionId "a/b
    // c" give "/icws/abc/messaging/subscriptions/activations/workgroups/a%2Fb%20c", so a slash in
    // the id cannot add a path segment.
    var url = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/activations/workgroups/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(path));
    // This operation takes no query parameters, so CreateUri always receives an empty query
    // string.
    return webServiceUtility.CreateUri(url, GetQueryString());
   }

   private string GetQueryString()
   {
    return string.Empty;
   }

   internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
   {
    // A header is added only when its session value is a non-null string. A missing token or
    // cookie is silently left out, and the server decides whether that matters.
    var headers = new Dictionary<string, object>();
    var v0 = (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string);
    if (v0 != null)
    {
     headers["PELMEDEX-ICWS-CSRF-Token"] = v0;
    }
    var v1 = (webServiceUtility.GetSessionParameter("Cookie") as string);
    if (v1 != null)
    {
     headers["Cookie"] = v1;
    }
    return headers;
   }
  }

  /// <summary>
  /// Filled only by UpdateWorkgroupSubscription, because the response-body setters are internal.
  /// Callers read it through the Perform methods, and more than one of those can fire for the same
  /// status, such as PerformIfResponseIs400 and PerformOnFailureResponse.
  /// </summary>
  public class UpdateWorkgroupSubscriptionResponses
  {
   /// <summary>
   /// Request was received and accepted
   /// </summary>
   public void PerformIfResponseIs200(Action handler)
   {
    // A null handler is ignored instead of throwing, and every Perform method here follows this
    // rule.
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
   /// If the headers contains a WWW-Authenticate header with the value of SessionAuth, then the user must obtain a session ID via POST on the /icws/connection/session/ URI in order to authenticate.
   /// </summary>
   public string WWW_Authenticate
   {
    get;
    internal set;
   }

   /// <summary>
   /// Set only for a 400 that had a non-null body text, and null otherwise.
   /// </summary>
   internal ErrorDataContract Response400 { get; set; }
   /// <summary>
   /// Invalid/missing input
   /// </summary>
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
    // The handler can receive null when the 400 response carried no body.
    handler(Response400);
   }

   internal ErrorDataContract Response401 { get; set; }
   /// <summary>
   /// This web socket has not been authenticated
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
   /// <summary>
   /// Specified session is not found
   /// </summary>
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
   /// <summary>
   /// Server error during processing
   /// </summary>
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
   /// Counts the 2xx range as success. For example, 204 counts as success, while 199 or 304 counts
   /// as failure.
   /// </summary>
   private bool IsSuccessStatusCode(HttpStatusCode statusCode)
   {
    var intStatus = (int)statusCode;
    return (intStatus >= 200) && (intStatus < 300);
   }

   /// <summary>
   /// Perform on success response.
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
   /// Perform on failure response.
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
   /// Runs the handler only for statuses that have no dedicated Perform method. For example, a 404
   /// or a 204 on an update reaches this handler, while a 500 does not.
   /// </summary>
   public void PerformDefault(Action<HttpStatusCode> handler)
   {
    if (handler == null)
    {
     return;
    }
    if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
    {
     return;
    }
    handler(StatusCode);
   }

   /// <summary>
   /// If it is never assigned, this stays at 0, which IsSuccessStatusCode treats as a failure and
   /// PerformDefault passes to its handler.
   /// </summary>
   public HttpStatusCode StatusCode { get; set; }
  }

  /// <summary>
  /// Builds the same URI and headers as the update parameters. The DELETE method is chosen by the
  /// caller of GetUri, not here.
  /// </summary>
  public class DeleteWorkgroupSubscriptionRequestParameters
  {
   /// <summary>
   /// Subscription ID
   /// </summary>
   public string SubscriptionId { get; set; }

   internal Uri GetUri(IWebServiceUtility webServiceUtility)
   {
    // As in the update, a session value that is not a string counts as missing.
    var sessionId = (webServiceUtility.GetSessionParameter("sessionId") as string);
    if (sessionId == null)
    {
     throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
    }
    var path = SubscriptionId;
    if (path == null)
    {
     throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
    }
    // The path is the same as for the update, so one subscription id serves both operations.
    var url = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/activations/workgroups/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(path));
    return webServiceUtility.CreateUri(url, GetQueryString());
   }

   private string GetQueryString()
   {
    return string.Empty;
   }

   /// <summary>
   /// Supplies the CSRF token and cookie when present; otherwise the DELETE goes out without them.
   /// </summary>
   internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
   {
    var headers = new Dictionary<string, object>();
    var v0 = (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string);
    if (v0 != null)
    {
     headers["PELMEDEX-ICWS-CSRF-Token"] = v0;
    }
    var v1 = (webServiceUtility.GetSessionParameter("Cookie") as string);
    if (v1 != null)
    {
     headers["Cookie"] = v1;
    }
    return headers;
   }
  }

  /// <summary>
  /// Filled only by DeleteWorkgroupSubscription. Its dedicated success case is 204 rather than 200,
  /// and the other members mirror the update responses.
  /// </summary>
  public class DeleteWorkgroupSubscriptionResponses
  {
   /// <summary>
   /// The subscription is successfully deleted
   /// </summary>
   public void PerformIfResponseIs204(Action handler)
   {
    if (handler == null)
    {
     return;
    }
    // A 200 does not trigger this handler. Only NoContent does, and a 200 reaches PerformDefault
    // and PerformOnSuccessResponse instead.
    if (StatusCode != HttpStatusCode.NoContent)
    {
     return;
    }
    handler();
   }

   /// <summary>
   /// If the headers contains a WWW-Authenticate header with the value of SessionAuth, then the user must obtain a session ID via POST on the /icws/connection/session/ URI in order to authenticate.
   /// </summary>
   public string WWW_Authenticate
   {
    get;
    internal set;
   }

   internal ErrorDataContract Response400 { get; set; }
   /// <summary>
   /// Invalid/missing input
   /// </summary>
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
    // The handler can receive null if the 400 body text was null.
    handler(Response400);
   }

   internal ErrorDataContract Response401 { get; set; }
   /// <summary>
   /// This web socket has not been authenticated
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
    // WWW_Authenticate is readable alongside this handler and holds the header captured for the
    // 401, even when the body was absent.
    handler(Response401);
   }

   internal ErrorDataContract Response410 { get; set; }
   /// <summary>
   /// Specified session is not found
   /// </summary>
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
   /// <summary>
   /// Server error during processing
   /// </summary>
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

   private bool IsSuccessStatusCode(HttpStatusCode statusCode)
   {
    var intStatus = (int)statusCode;
    return (intStatus >= 200) && (intStatus < 300);
   }

   /// <summary>
   /// Perform on success response.
   /// </summary>
   public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
   {
    if (handler == null)
    {
     return;
    }
    // Any 2xx qualifies here, so both 200 and 204 on a delete call this handler.
    if (IsSuccessStatusCode(StatusCode))
    {
     handler(StatusCode);
    }
   }
   /// <summary>
   /// Perform on failure response.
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

   public void PerformDefault(Action<HttpStatusCode> handler)
   {
    if (handler == null)
    {
     return;
    }
    // This list includes NoContent instead of OK. A 200 on a delete therefore reaches this
    // handler, while it does not for an update.
    if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
    {
     return;
    }
    handler(StatusCode);
   }

   /// <summary>
   /// Set by the resource from the HTTP response. The public setter also lets callers change it,
   /// and every Perform method reads its current value.
   /// </summary>
   public HttpStatusCode StatusCode { get; set; }
  }


 }
}
