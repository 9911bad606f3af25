#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 162

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Status
{
  /// <summary>
  /// A resource that represents the message
  /// </summary>
  public class UserStatusPreviousInfoResource : IResource
  {
    /// <summary>
    /// A utility used to simplify making web service calls and processing the results.
    /// </summary>
    readonly IWebServiceUtility _WebServiceUtility;

    /// <summary>
    /// Initialize a new instance of the resource.
    /// </summary>
    ///<param name="webServiceUtility">
    /// A utility used to simplify making web service calls and processing the results.
    ///</param>
    public UserStatusPreviousInfoResource(IWebServiceUtility webServiceUtility)
    {
      _WebServiceUtility = webServiceUtility;
    }
    
    /// <summary>
    /// Update the subscription for the UserStatusPreviousInfoSubscription message.
    ///</summary>
    ///<param name="requestParameters">
    /// Provides the request parameters for the UpdateUserStatusPreviousInfoSubscription method call.
    ///</param>
    public
    Task<UpdateUserStatusPreviousInfoSubscriptionResponses>
    UpdateUserStatusPreviousInfoSubscription
    (
      UpdateUserStatusPreviousInfoSubscriptionRequestParameters requestParameters
    )
    {
      // A null argument throws here, synchronously, before any task exists. Callers therefore see
      // it as a direct exception rather than as a faulted task.
      if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
      int statusCode = -1;

      try
      {
        var responsesToReturn =
          new
          UpdateUserStatusPreviousInfoSubscriptionResponses();


        var uri = requestParameters.GetUri(_WebServiceUtility);
        var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

        // The PUT goes out with no body. The subscription is identified only by the session id in
        // the path and the session headers. This same path with DELETE removes the subscription.
        var task = _WebServiceUtility.CallAsync(uri, "PUT", null, headers);

        return task.ContinueWith<UpdateUserStatusPreviousInfoSubscriptionResponses>
        (
          (t) => 
          {
            // A faulted call is rethrown as its AggregateException, so the returned task faults
            // with it. If the call was cancelled, reading t.Result below throws instead.
            if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }

            // The response is disposed when this block ends. Any body or header data must be
            // copied into responsesToReturn before leaving, because the returned object keeps no
            // reference to the response.
            using (var response = t.Result)
            {
              // StatusCode is stored for every outcome, including codes the switch does not list.
              // The PerformIfResponseIs, PerformOnSuccessResponse, PerformOnFailureResponse and
              // PerformDefault helpers all decide from this value alone.
              responsesToReturn.StatusCode = response.StatusCode;
              statusCode = (int)response.StatusCode;
              switch (statusCode)
              {
                case 400:
                  {
                    var readResponse = response.ReadResponseAsString();
                    // If the body reads as null, no error contract is stored. The status code is
                    // still set, so PerformIfResponseIs400 will call its handler with null.
                    if (readResponse != null)
                    {
                      var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponse);
                      responsesToReturn.Response400 = result;
                      return responsesToReturn;
                    }

                  }

                  break;
                case 401:
                  {
                    // The challenge header is copied before the body is read. It is kept on the
                    // result even when the body turns out to be null.
                    responsesToReturn.WWW_Authenticate =
                      response.GetHeader("WWW-Authenticate");

                    var readResponse = response.ReadResponseAsString();
                    if (readResponse != null)
                    {
                      var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponse);
                      responsesToReturn.Response401 = result;
                      return responsesToReturn;
                    }

                  }

                  break;
                case 410:
                  {
                    var readResponse = response.ReadResponseAsString();
                    if (readResponse != null)
                    {
                      var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponse);
                      responsesToReturn.Response410 = result;
                      return responsesToReturn;
                    }

                  }

                  break;
                case 500:
                  {
                    var readResponse = response.ReadResponseAsString();
                    if (readResponse != null)
                    {
                      var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponse);
                      responsesToReturn.Response500 = result;
                      return responsesToReturn;
                    }

                  }

                  break;
                // 200 and any other code carry no parsed body. Only StatusCode is set for them.
                default:
                  break;
              }

              // This is also reached when a listed error code had a null body.
              return responsesToReturn;
            }
          },
          global::System.Threading.CancellationToken.None,
          global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
          global::System.Threading.Tasks.TaskScheduler.Default
        );
      }
      catch (Exception e)
      {
        throw;
      }
    }
    
    /// <summary>
    /// Provides the request parameters to use when calling UpdateUserStatusPreviousInfoSubscription.
    ///</summary>
    public
    class
    UpdateUserStatusPreviousInfoSubscriptionRequestParameters
    {
      /// <summary>
      /// Gets the uri to use for this operation.
      /// </summary>
      ///<param name="webServiceUtility">
      /// A utility used to simplify making web service calls and processing the results.
      ///</param>
      internal
      Uri
      GetUri
      (
        IWebServiceUtility webServiceUtility
      )
      {
        
        var sessionId =
          webServiceUtility.GetSessionParameter("sessionId") as string;
        // A missing session id, or one that is not a string, throws before any request is made.
        // Because it happens inside the try and not in the continuation, the caller sees it
        // synchronously.
        if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
        

        // PUT and DELETE use this same path and differ only in the HTTP method.
        var pathAndQuery =
          string.Format
          (
            CultureInfo.InvariantCulture,
            "/icws/{0}/messaging/subscriptions/status/user-status-previous-info",
            Uri.EscapeDataString(sessionId) 
          );

        return webServiceUtility.CreateUri(pathAndQuery, GetQueryString());
      }

      /// <summary>
      /// Gets the query string to use for this operation.
      /// </summary>
      private string GetQueryString()
      {

        // This operation takes no query parameters. CreateUri always receives an empty string
        // here.
        return string.Empty;

      }

      /// <summary>
      /// Gets the header parameters to use for this operation.
      /// </summary>
      ///<param name="webServiceUtility">
      /// A utility used to simplify making web service calls and processing the results.
      ///</param>
      internal
      IDictionary<string, object>
      GetHeaderParameters
      (
        IWebServiceUtility webServiceUtility
      )
      {

        var headers =
          new Dictionary<string, object>();

        var pelmedex_ICWS_CSRF_Token =
          webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
        // The token header is added only when the session holds a string value. Otherwise it is
        // left out entirely rather than sent empty.
        if (pelmedex_ICWS_CSRF_Token != null)
        {
          headers["PELMEDEX-ICWS-CSRF-Token"] =
            pelmedex_ICWS_CSRF_Token;
        }

        var cookie =
          webServiceUtility.GetSessionParameter("Cookie") as string;
        // The cookie follows the same rule: it is sent only if the session holds a string value.
        if (cookie != null)
        {
          headers["Cookie"] =
            cookie;
        }

        return headers;
      }
    }
    
    /// <summary>
    /// Provides a method to handle the various responses provided by the UpdateUserStatusPreviousInfoSubscription method.
    ///</summary>
    public
    class
    UpdateUserStatusPreviousInfoSubscriptionResponses
    {
      
      /// <summary>
      /// Gets the value of the WWW-Authenticate the response.
      ///</summary>
      public string WWW_Authenticate { get; internal set; }
      
      
      /// <summary>
      /// Perform the supplied action when the server responds with OK.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with OK.
      ///</param>
      public
      void
      PerformIfResponseIs200
      (
        Action
        handler
      )
      {
        // A null handler is ignored rather than throwing. The same applies to every Perform method
        // below.
        if (handler == null) { return; }
        // This matches 200 exactly. Other 2xx codes, such as 204, do not trigger this handler but
        // do trigger PerformOnSuccessResponse.
        if (!StatusCode.Equals(global::System.Net.HttpStatusCode.OK)) { return; }

        handler();
      }
      
      
      
      /// <summary>
      /// Gets the parsed response when the server responds with BadRequest.
      ///</summary>
      internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
      
      
      /// <summary>
      /// Perform the supplied action when the server responds with BadRequest.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with BadRequest.
      ///</param>
      public
      void
      PerformIfResponseIs400
      (
        Action<PELMEDEX.ICWS.Common.ErrorDataContract>
        handler
      )
      {
        if (handler == null) { return; }
        if (!StatusCode.Equals(global::System.Net.HttpStatusCode.BadRequest)) { return; }

        // Response400 may be null if the body was empty or unreadable, so handlers must allow for
        // that.
        handler(Response400);
      }
      
      
      /// <summary>
      /// Gets the parsed response when the server responds with Unauthorized.
      ///</summary>
      internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
      
      
      /// <summary>
      /// Perform the supplied action when the server responds with Unauthorized.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with Unauthorized.
      ///</param>
      public
      void
      PerformIfResponseIs401
      (
        Action<PELMEDEX.ICWS.Common.ErrorDataContract>
        handler
      )
      {
        if (handler == null) { return; }
        if (!StatusCode.Equals(global::System.Net.HttpStatusCode.Unauthorized)) { return; }

        // The WWW_Authenticate property can be read alongside this handler; it is set even when
        // Response401 is null.
        handler(Response401);
      }
      
      
      /// <summary>
      /// Gets the parsed response when the server responds with Gone.
      ///</summary>
      internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
      
      
      /// <summary>
      /// Perform the supplied action when the server responds with Gone.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with Gone.
      ///</param>
      public
      void
      PerformIfResponseIs410
      (
        Action<PELMEDEX.ICWS.Common.ErrorDataContract>
        handler
      )
      {
        if (handler == null) { return; }
        if (!StatusCode.Equals(global::System.Net.HttpStatusCode.Gone)) { return; }

        handler(Response410);
      }
      
      
      /// <summary>
      /// Gets the parsed response when the server responds with InternalServerError.
      ///</summary>
      internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
      
      
      /// <summary>
      /// Perform the supplied action when the server responds with InternalServerError.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with InternalServerError.
      ///</param>
      public
      void
      PerformIfResponseIs500
      (
        Action<PELMEDEX.ICWS.Common.ErrorDataContract>
        handler
      )
      {
        if (handler == null) { return; }
        if (!StatusCode.Equals(global::System.Net.HttpStatusCode.InternalServerError)) { return; }

        handler(Response500);
      }

      /// <summary>
      /// Gets a value indicating if the status code is in the 200 range and therefore a success.
      ///</summary>
      ///<param name="statusCode">
      /// The status code to check.
      ///</param>
      private
      bool
      IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
      {
        int statusCodeAsInt = (int)statusCode;
        // The success range is 200 to 299 inclusive. For example, 204 counts as success and 300 as
        // failure. A StatusCode that was never set is 0 and counts as failure.
        return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
      }

      /// <summary>
      /// Perform the supplied action when the server responds with success.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with success.
      ///</param>
      public
      void
      PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
      {
        if (handler == null) { return; }
        if (!IsSuccessStatusCode(StatusCode)) { return; }

        handler(StatusCode);
      }

      /// <summary>
      /// Perform the supplied action when the server responds with failure.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with failure.
      ///</param>
      public
      void
      PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
      {
        if (handler == null) { return; }
        // Every non-2xx code reaches this handler, including the ones with their own
        // PerformIfResponseIs method. A 400 fires both PerformIfResponseIs400 and this handler if
        // the caller registers both.
        if (IsSuccessStatusCode(StatusCode)) { return; }
        
        handler(StatusCode);
      }

      /// <summary>
      /// Perform the supplied action when the response does not match another response handler.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the response does not match another response handler.
      ///</param>
      public
      void
      PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
      {
        if (handler == null) { return; }

        // Only codes without a dedicated handler reach the default. For example, 404 or 201 goes
        // to the default, while 200 does not. The default is not exclusive with the success and
        // failure handlers.
        if
        (
          StatusCode.Equals(global::System.Net.HttpStatusCode.OK) ||
          StatusCode.Equals(global::System.Net.HttpStatusCode.BadRequest) ||
          StatusCode.Equals(global::System.Net.HttpStatusCode.Unauthorized) ||
          StatusCode.Equals(global::System.Net.HttpStatusCode.Gone) ||
          StatusCode.Equals(global::System.Net.HttpStatusCode.InternalServerError)
          )
        {
          return;
        }

        handler(StatusCode);
      }

      /// <summary>
      /// This is set from the HTTP response in the continuation. Because it is publicly settable,
      /// callers may change which handlers fire.
      /// </summary>
      public global::System.Net.HttpStatusCode StatusCode { get; set; }
    }

    /// <summary>
    /// Delete the subscription for the UserStatusPreviousInfoSubscription message.
    ///</summary>
    ///<param name="requestParameters">
    /// Provides the request parameters for the DeleteUserStatusPreviousInfoSubscription method call.
    ///</param>
    public
    Task<DeleteUserStatusPreviousInfoSubscriptionResponses>
    DeleteUserStatusPreviousInfoSubscription
    (
      DeleteUserStatusPreviousInfoSubscriptionRequestParameters requestParameters
    )
    {
      // As with the update call, a null argument throws synchronously before any task exists.
      if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
      int statusCode = -1;

      try
      {
        var responsesToReturn =
          new
          DeleteUserStatusPreviousInfoSubscriptionResponses();


        var uri = requestParameters.GetUri(_WebServiceUtility);
        var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

        // The DELETE goes out with no body. It targets the same subscription path as the PUT in
        // UpdateUserStatusPreviousInfoSubscription.
        var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);

        return task.ContinueWith<DeleteUserStatusPreviousInfoSubscriptionResponses>
        (
          (t) => 
          {
            // A faulted call propagates its AggregateException through the returned task. A
            // cancelled call throws when t.Result is read.
            if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }

            // The response is disposed at the end of this block, so everything needed later is
            // copied into responsesToReturn first.
            using (var response = t.Result)
            {
              responsesToReturn.StatusCode = response.StatusCode;
              statusCode = (int)response.StatusCode;
              switch (statusCode)
              {
                case 400:
                  {
                    var readResponse = response.ReadResponseAsString();
                    // If the body reads as null, Response400 stays null while StatusCode is still
                    // 400. The handler then receives null.
                    if (readResponse != null)
                    {
                      var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponse);
                      responsesToReturn.Response400 = result;
                      return responsesToReturn;
                    }

                  }

                  break;
                case 401:
                  {
                    // The challenge header is captured before the body is read, so it survives a
                    // null body.
                    responsesToReturn.WWW_Authenticate =
                      response.GetHeader("WWW-Authenticate");

                    var readResponse = response.ReadResponseAsString();
                    if (readResponse != null)
                    {
                      var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponse);
                      responsesToReturn.Response401 = result;
                      return responsesToReturn;
                    }

                  }

                  break;
                case 410:
                  {
                    var readResponse = response.ReadResponseAsString();
                    if (readResponse != null)
                    {
                      var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponse);
                      responsesToReturn.Response410 = result;
                      return responsesToReturn;
                    }

                  }

                  break;
                case 500:
                  {
                    var readResponse = response.ReadResponseAsString();
                    if (readResponse != null)
                    {
                      var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResponse);
                      responsesToReturn.Response500 = result;
                      return responsesToReturn;
                    }

                  }

                  break;
                // 204 and any unlisted code carry only StatusCode.
                default:
                  break;
              }

              return responsesToReturn;
            }
          },
          global::System.Threading.CancellationToken.None,
          global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
          global::System.Threading.Tasks.TaskScheduler.Default
        );
      }
      catch (Exception e)
      {
        throw;
      }
    }
    
    /// <summary>
    /// Provides the request parameters to use when calling DeleteUserStatusPreviousInfoSubscription.
    ///</summary>
    public
    class
    DeleteUserStatusPreviousInfoSubscriptionRequestParameters
    {
      /// <summary>
      /// Gets the uri to use for this operation.
      /// </summary>
      ///<param name="webServiceUtility">
      /// A utility used to simplify making web service calls and processing the results.
      ///</param>
      internal
      Uri
      GetUri
      (
        IWebServiceUtility webServiceUtility
      )
      {
        
        var sessionId =
          webServiceUtility.GetSessionParameter("sessionId") as string;
        // A missing or non-string session id throws before the DELETE is sent, and it surfaces
        // synchronously to the caller.
        if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
        

        var pathAndQuery =
          string.Format
          (
            CultureInfo.InvariantCulture,
            "/icws/{0}/messaging/subscriptions/status/user-status-previous-info",
            Uri.EscapeDataString(sessionId) 
          );

        return webServiceUtility.CreateUri(pathAndQuery, GetQueryString());
      }

      /// <summary>
      /// Gets the query string to use for this operation.
      /// </summary>
      private string GetQueryString()
      {

        // The DELETE takes no query parameters.
        return string.Empty;

      }

      /// <summary>
      /// Gets the header parameters to use for this operation.
      /// </summary>
      ///<param name="webServiceUtility">
      /// A utility used to simplify making web service calls and processing the results.
      ///</param>
      internal
      IDictionary<string, object>
      GetHeaderParameters
      (
        IWebServiceUtility webServiceUtility
      )
      {

        var headers =
          new Dictionary<string, object>();

        var pelmedex_ICWS_CSRF_Token =
          webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
        // The token header is included only when present as a string in the session.
        if (pelmedex_ICWS_CSRF_Token != null)
        {
          headers["PELMEDEX-ICWS-CSRF-Token"] =
            pelmedex_ICWS_CSRF_Token;
        }

        var cookie =
          webServiceUtility.GetSessionParameter("Cookie") as string;
        // The cookie is included only when present as a string in the session.
        if (cookie != null)
        {
          headers["Cookie"] =
            cookie;
        }

        return headers;
      }
    }
    
    /// <summary>
    /// Provides a method to handle the various responses provided by the DeleteUserStatusPreviousInfoSubscription method.
    ///</summary>
    public
    class
    DeleteUserStatusPreviousInfoSubscriptionResponses
    {
      
      /// <summary>
      /// Gets the value of the WWW-Authenticate the response.
      ///</summary>
      public string WWW_Authenticate { get; internal set; }
      
      
      /// <summary>
      /// Perform the supplied action when the server responds with NoContent.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with NoContent.
      ///</param>
      public
      void
      PerformIfResponseIs204
      (
        Action
        handler
      )
      {
        if (handler == null) { return; }
        // This matches 204 exactly. A 200 reply to the delete would skip this handler but still
        // count as success.
        if (!StatusCode.Equals(global::System.Net.HttpStatusCode.NoContent)) { return; }

        handler();
      }
      
      
      /// <summary>
      /// Gets the parsed response when the server responds with BadRequest.
      ///</summary>
      internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
      
      
      /// <summary>
      /// Perform the supplied action when the server responds with BadRequest.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with BadRequest.
      ///</param>
      public
      void
      PerformIfResponseIs400
      (
        Action<PELMEDEX.ICWS.Common.ErrorDataContract>
        handler
      )
      {
        if (handler == null) { return; }
        if (!StatusCode.Equals(global::System.Net.HttpStatusCode.BadRequest)) { return; }

        handler(Response400);
      }
      
      
      /// <summary>
      /// Gets the parsed response when the server responds with Unauthorized.
      ///</summary>
      internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
      
      
      /// <summary>
      /// Perform the supplied action when the server responds with Unauthorized.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with Unauthorized.
      ///</param>
      public
      void
      PerformIfResponseIs401
      (
        Action<PELMEDEX.ICWS.Common.ErrorDataContract>
        handler
      )
      {
        if (handler == null) { return; }
        if (!StatusCode.Equals(global::System.Net.HttpStatusCode.Unauthorized)) { return; }

        handler(Response401);
      }
      
      
      /// <summary>
      /// Gets the parsed response when the server responds with Gone.
      ///</summary>
      internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
      
      
      /// <summary>
      /// Perform the supplied action when the server responds with Gone.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with Gone.
      ///</param>
      public
      void
      PerformIfResponseIs410
      (
        Action<PELMEDEX.ICWS.Common.ErrorDataContract>
        handler
      )
      {
        if (handler == null) { return; }
        if (!StatusCode.Equals(global::System.Net.HttpStatusCode.Gone)) { return; }

        handler(Response410);
      }
      
      
      /// <summary>
      /// Gets the parsed response when the server responds with InternalServerError.
      ///</summary>
      internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
      
      
      /// <summary>
      /// Perform the supplied action when the server responds with InternalServerError.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with InternalServerError.
      ///</param>
      public
      void
      PerformIfResponseIs500
      (
        Action<PELMEDEX.ICWS.Common.ErrorDataContract>
        handler
      )
      {
        if (handler == null) { return; }
        if (!StatusCode.Equals(global::System.Net.HttpStatusCode.InternalServerError)) { return; }

        handler(Response500);
      }

      /// <summary>
      /// Gets a value indicating if the status code is in the 200 range and therefore a success.
      ///</summary>
      ///<param name="statusCode">
      /// The status code to check.
      ///</param>
      private
      bool
      IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
      {
        int statusCodeAsInt = (int)statusCode;
        // The success range is 200 to 299 inclusive. An unset StatusCode of 0 falls outside it and
        // counts as failure.
        return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
      }

      /// <summary>
      /// Perform the supplied action when the server responds with success.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with success.
      ///</param>
      public
      void
      PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
      {
        if (handler == null) { return; }
        if (!IsSuccessStatusCode(StatusCode)) { return; }

        handler(StatusCode);
      }

      /// <summary>
      /// Perform the supplied action when the server responds with failure.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the server responds with failure.
      ///</param>
      public
      void
      PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
      {
        if (handler == null) { return; }
        // All non-2xx codes reach this handler, even those with a dedicated PerformIfResponseIs
        // handler.
        if (IsSuccessStatusCode(StatusCode)) { return; }
        
        handler(StatusCode);
      }

      /// <summary>
      /// Perform the supplied action when the response does not match another response handler.
      ///</summary>
      ///<param name="handler">
      /// An action to perform when the response does not match another response handler.
      ///</param>
      public
      void
      PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
      {
        if (handler == null) { return; }

        // The excluded set begins with 204 rather than 200. For this resource, a 200 reply
        // therefore goes to the default handler.
        if
        (
          StatusCode.Equals(global::System.Net.HttpStatusCode.NoContent) ||
          StatusCode.Equals(global::System.Net.HttpStatusCode.BadRequest) ||
          StatusCode.Equals(global::System.Net.HttpStatusCode.Unauthorized) ||
          StatusCode.Equals(global::System.Net.HttpStatusCode.Gone) ||
          StatusCode.Equals(global::System.Net.HttpStatusCode.InternalServerError)
          )
        {
          return;
        }

        handler(StatusCode);
      }

      /// <summary>
      /// This is filled from the response. Because the setter is public, callers can alter which
      /// Perform handlers run.
      /// </summary>
      public global::System.Net.HttpStatusCode StatusCode { get; set; }
    }
  }
}
