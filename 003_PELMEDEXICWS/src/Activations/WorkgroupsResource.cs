/*
 * Wraps three HTTP operations on workgroup activation sets as methods that return tasks: reading
 * all sets, reading one set by workgroup id, and updating one set with a PUT body. Each operation
 * pairs a request-parameter class with a responses class. The request-parameter class combines the
 * session id and other session values from the shared utility with caller properties to build a
 * URI, a query string and a header dictionary. The continuation fills the responses class with the
 * status code and a parsed JSON body. Callers then dispatch on the outcome through the
 * status-specific, success, failure and default handler methods. The utility given to the
 * constructor supplies the session values, URI creation and the network call for every operation.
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

namespace PELMEDEX.ICWS.Activations {
  /// <summary>
  /// Holds no per-call state beyond the injected utility; each request method builds its own
  /// responses object, so calls do not share results.
  /// </summary>
  public class WorkgroupsResource : IResource {
    /// <summary>
    /// Supplies session parameters, builds URIs and performs the HTTP calls for every method here;
    /// it is readonly and set only in the constructor.
    /// </summary>
    private readonly IWebServiceUtility _WebServiceUtility;

    /// <summary>
    /// A null utility is not rejected here; it fails only once a request method calls into it while
    /// building the URI.
    /// </summary>
    public WorkgroupsResource(IWebServiceUtility webServiceUtility) {
      _WebServiceUtility = webServiceUtility;
    }

    ///Gets an envelope of workgroup activation sets. Pass a single '*' in the query string filter to retrieve all workgroups.
    public Task<GetMultipleWorkgroupActivationsResponses> GetMultipleWorkgroupActivations(GetMultipleWorkgroupActivationsRequestParameters requestParameters) {
      // A null parameter object is rejected before any work, so the caller gets
      // ArgumentNullException thrown directly rather than a faulted task.
      if (requestParameters == null) { 
        throw new ArgumentNullException("requestParameters");
      }
      Int32 statusCode = -1;
      try {
        // Created before the call and captured by the continuation, which fills it; this same
        // instance becomes the task's result whatever status arrives.
        var responses = new GetMultipleWorkgroupActivationsResponses();
        // Throws ArgumentException here when the session has no string sessionId, which leaves the
        // method before any request is sent.
        var uri = requestParameters.GetUri(_WebServiceUtility);
        var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
        // GET carries no body; the header dictionary can be empty if the session holds neither the
        // token nor the cookie as a string.
        var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
        // ExecuteSynchronously lets the parsing run on the thread that completes the call when
        // possible, and TaskScheduler.Default keeps it off any ambient scheduler such as a UI
        // context; CancellationToken.None means the continuation itself cannot be cancelled.
        return task.ContinueWith(t => {
          if (t.IsFaulted){
            // Throwing the antecedent's AggregateException inside the continuation faults the
            // returned task as well, so the caller sees the original error nested one level deeper
            // inside another AggregateException.
            throw t.Exception ?? new Exception("Unable to execute web service call");
          }
          // The response is disposed when this block ends, so the body and the header must both be
          // read inside it, before the responses object is returned.
          using (var webServiceResponse = t.Result) {
            // StatusCode is recorded before the switch so that it is set for every status,
            // including ones the switch does not list.
            responses.StatusCode = webServiceResponse.StatusCode;
            statusCode = (Int32) webServiceResponse.StatusCode;
            // Each listed status reads the body once and parses it into its matching slot; for any
            // other code, for example 404 here, no body is read and only StatusCode is set.
            switch (statusCode) {
              case 200:
                var jsonResponse200 = webServiceResponse.ReadResponseAsString();
                // A null body skips parsing and falls to the final return with Response200 still
                // null, so PerformIfResponseIs200 would then pass null to its handler.
                if (jsonResponse200 != null) {
                  responses.Response200 = WorkgroupActivationSetsDataContract.CreateFromJson(jsonResponse200);
                  return responses;
                }
                break;
              case 400:
                var jsonResponse400 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse400 != null) {
                  responses.Response400 = ErrorDataContract.CreateFromJson(jsonResponse400);
                  return responses;
                }
                break;
              case 401:
                // The challenge header is read before the body, so it is kept even when the 401
                // body is null.
                responses.WWW_Authenticate = webServiceResponse.GetHeader(@"WWW-Authenticate");
                var jsonResponse401 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse401 != null) {
                  responses.Response401 = ErrorDataContract.CreateFromJson(jsonResponse401);
                  return responses;
                }
                break;
              case 410:
                var jsonResponse410 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse410 != null) {
                  responses.Response410 = ErrorDataContract.CreateFromJson(jsonResponse410);
                  return responses;
                }
                break;
              case 500:
                var jsonResponse500 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse500 != null) {
                  responses.Response500 = ErrorDataContract.CreateFromJson(jsonResponse500);
                  return responses;
                }
                break;
            }
            // Reached for unlisted statuses and for listed ones whose body was null; in both cases
            // only StatusCode, and for 401 the header, carry information.
            return responses;
          }
        }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
      }
      catch (Exception){

        // Exceptions from building the URI or headers, or from starting the call, reach the caller
        // directly; only failures during the call itself arrive through the returned task.
        throw;
      }

    }

    
    /// The query string parameters which can be passed
    /// <param name="Select">Select which parameters to return based on the item's available parameters. The available parameters will be different depending on the item type.</param>
    public class GetMultipleWorkgroupActivationsRequestParameters {
      /// <summary>
      /// Sent as the select query parameter when not null; an empty string is still appended,
      /// giving select= with no value.
      /// </summary>
      public String Select { get; set; }

      ///Filter based on item attributes. Pass "*" to get all activation sets.
      public String Filter { get; set; }

      /// <summary>
      /// The session id must be present as a string and is escaped into the path, for example a
      /// session id of a b becomes a%20b, so any reserved character stays inside its single path
      /// segment.
      /// </summary>
      internal Uri GetUri(IWebServiceUtility webServiceUtility) {
        var sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
        if (sessionId == null) {
          throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
        }
        var path = String.Format(CultureInfo.InvariantCulture, @"/icws/{0}/activations/workgroups", Uri.EscapeDataString(sessionId));
        // The query string passed here has no leading question mark or ampersand; an empty string
        // means neither property was set.
        return webServiceUtility.CreateUri(path, GetQueryString());
      }

      /// <summary>
      /// Each set parameter is appended with a leading ampersand and the first character is then
      /// dropped: Select id and Filter x give &amp;select=id&amp;filter=x, returned as
      /// select=id&amp;filter=x.
      /// </summary>
      private String GetQueryString() {
        var stringBuilder = new StringBuilder();
        var select = Select;
        if (select != null)
        {
          stringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
        }
        var filter = Filter;
        if (filter != null)
        {
          stringBuilder.AppendFormat("&filter={0}", Uri.EscapeDataString(filter));
        }
        // Length is zero only when both properties are null; that case returns an empty string
        // instead of calling ToString with a length of minus one.
        if (stringBuilder.Length > 0)
        {
          return stringBuilder.ToString(1, stringBuilder.Length - 1);
        }
        return String.Empty;
      }

      /// <summary>
      /// Session values that are missing or not strings are silently left out, unlike the session
      /// id in GetUri, which throws; present values are forwarded under the same key names.
      /// </summary>
      internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
        var result = new Dictionary<String, Object>();
        var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
        if (iNINICWSCSRFToken != null) {
          result["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
        }
        var cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
        if (cookie != null) {
          result[@"Cookie"] = cookie;
        }
        return result;
      }
    }

    



    /// <summary>
    /// Filled once by the continuation of GetMultipleWorkgroupActivations; at most one body slot is
    /// set, the one matching StatusCode, and the others stay null.
    /// </summary>
    public class GetMultipleWorkgroupActivationsResponses {
      /// <summary>
      /// Set only for a 401 response and null for every other status; it may also be null on a 401
      /// that carried no such header.
      /// </summary>
      public String WWW_Authenticate { get; internal set; }

      /// <summary>
      /// Internal, so callers reach the parsed body only through the handler method that first
      /// checks the status.
      /// </summary>
      internal WorkgroupActivationSetsDataContract Response200 { get; set; }

      /// Successful operation. Returns an envelope of workgroup activation sets based on any filters.
      public void PerformIfResponseIs200(Action<WorkgroupActivationSetsDataContract> handler) {
        // A null handler is ignored; otherwise the handler runs only when the status is exactly
        // 200, receiving null if that response had no body.
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.OK){
          return;
        }
        handler(Response200);
      }

      internal ErrorDataContract Response400 { get; set; }

      /// Bad request.
      public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        // Runs the handler only for 400; the error slot is null if the 400 response had no body.
        if (StatusCode != HttpStatusCode.BadRequest){
          return;
        }
        handler(Response400);
      }

      internal ErrorDataContract Response401 { get; set; }

      /// Invalid CSRF token or session is terminated. Possible causes include:
      /// - BadToken
      /// - SessionExpired
      /// - TooManySessions
      /// - UserLoggedOut
      public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        // Runs only for 401; WWW_Authenticate can be read alongside the error to see the server's
        // challenge.
        if (StatusCode != HttpStatusCode.Unauthorized){
          return;
        }
        handler(Response401);
      }

      internal ErrorDataContract Response410 { get; set; }

      /// One or more resources in the request are no longer available.
      public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.Gone){
          return;
        }
        handler(Response410);
      }

      internal ErrorDataContract Response500 { get; set; }

      /// Server error.
      public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.InternalServerError){
          return;
        }
        handler(Response500);
      }

      /// <summary>
      /// Treats 200 through 299 inclusive as success, so 204 succeeds and 304 fails; the numeric
      /// comparison also covers codes that have no HttpStatusCode name.
      /// </summary>
      private Boolean IsSuccessStatusCode(HttpStatusCode statusCode) {
        var value = (Int32) statusCode;
        return value >= 200 && value < 300;
      }

      public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
        if (handler == null){
          return;
        }
        // Fires for any 2xx, including codes such as 201 that have no dedicated handler, and
        // receives only the status, not the body.
        if (IsSuccessStatusCode(StatusCode)){
          handler(StatusCode);
        }
      }

      public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
        if (handler == null){
          return;
        }
        // Uses the same predicate negated, so for a non-null handler exactly one of
        // PerformOnSuccessResponse and PerformOnFailureResponse runs.
        if (!IsSuccessStatusCode(StatusCode)){
          handler(StatusCode);
        }
      }

      public void PerformDefault(Action<HttpStatusCode> handler) {
        if (handler == null){
          return;
        }
        // These five codes are exactly those with a PerformIfResponseIs method in this class, so a
        // 404 or 403 reaches the default handler; this list must change together with those
        // methods and the switch.
        if (StatusCode == HttpStatusCode.OK ||
            StatusCode == HttpStatusCode.BadRequest ||
            StatusCode == HttpStatusCode.Unauthorized ||
            StatusCode == HttpStatusCode.Gone ||
            StatusCode == HttpStatusCode.InternalServerError){
          return;
        }
        handler(StatusCode);
      }

      /// <summary>
      /// Unlike the body slots its setter is public; changing it changes which handlers fire but
      /// not which body is stored.
      /// </summary>
      public HttpStatusCode StatusCode { get; set; }

    }

    
    ///Gets a workgroup-level activation set.
    public Task<GetWorkgroupActivationsResponses> GetWorkgroupActivations(GetWorkgroupActivationsRequestParameters requestParameters) {
      // Same synchronous null check as the list request, raised before any URI or header is built.
      if (requestParameters == null) { 
        throw new ArgumentNullException("requestParameters");
      }
      Int32 statusCode = -1;
      try {
        // Same flow as the list request, but the success body is a single activation set, and 403
        // and 404 also get parsed error bodies.
        var responses = new GetWorkgroupActivationsResponses();
        // Throws before any request if either the session id or WorkgroupId is null.
        var uri = requestParameters.GetUri(_WebServiceUtility);
        var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
        var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
        return task.ContinueWith(t => {
          if (t.IsFaulted){
            throw t.Exception ?? new Exception("Unable to execute web service call");
          }
          using (var webServiceResponse = t.Result) {
            responses.StatusCode = webServiceResponse.StatusCode;
            statusCode = (Int32) webServiceResponse.StatusCode;
            switch (statusCode) {
              case 200:
                var jsonResponse200 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse200 != null) {
                  // Parsed as one activation set, not as the envelope of sets that the list
                  // request returns.
                  responses.Response200 = WorkgroupActivationSetDataContract.CreateFromJson(jsonResponse200);
                  return responses;
                }
                break;
              case 403:
                var jsonResponse403 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse403 != null) {
                  responses.Response403 = ErrorDataContract.CreateFromJson(jsonResponse403);
                  return responses;
                }
                break;
              case 404:
                var jsonResponse404 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse404 != null) {
                  responses.Response404 = ErrorDataContract.CreateFromJson(jsonResponse404);
                  return responses;
                }
                break;
              case 400:
                var jsonResponse400 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse400 != null) {
                  responses.Response400 = ErrorDataContract.CreateFromJson(jsonResponse400);
                  return responses;
                }
                break;
              case 401:
                // As in the list request, the challenge header is captured even when the 401 body
                // turns out to be null.
                responses.WWW_Authenticate = webServiceResponse.GetHeader(@"WWW-Authenticate");
                var jsonResponse401 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse401 != null) {
                  responses.Response401 = ErrorDataContract.CreateFromJson(jsonResponse401);
                  return responses;
                }
                break;
              case 410:
                var jsonResponse410 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse410 != null) {
                  responses.Response410 = ErrorDataContract.CreateFromJson(jsonResponse410);
                  return responses;
                }
                break;
              case 500:
                var jsonResponse500 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse500 != null) {
                  responses.Response500 = ErrorDataContract.CreateFromJson(jsonResponse500);
                  return responses;
                }
                break;
            }
            return responses;
          }
        }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
      }
      catch (Exception){

        throw;
      }

    }

    
    /// The query string parameters which can be passed
    /// <param name="Filter">Filter based on item attributes.</param>
    public class GetWorkgroupActivationsRequestParameters {
      /// <summary>
      /// Required: null makes GetUri throw ArgumentException, while an empty string is not rejected
      /// and yields a path that ends in a slash.
      /// </summary>
      public String WorkgroupId { get; set; }

      public String Filter { get; set; }

      internal Uri GetUri(IWebServiceUtility webServiceUtility) {
        var sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
        if (sessionId == null) {
          throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
        }
        var workgroupId = WorkgroupId;
        if (workgroupId == null) {
          throw new ArgumentException("Value for required parameter 'workgroupId' was missing or of the wrong type.", "workgroupId");
        }
        // Both values are escaped separately, so a workgroup id such as a/b becomes a%2Fb and
        // stays one segment instead of adding a path level.
        var path = String.Format(CultureInfo.InvariantCulture, @"/icws/{0}/activations/workgroups/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(workgroupId));
        return webServiceUtility.CreateUri(path, GetQueryString());
      }

      /// <summary>
      /// Only Filter can appear, so the result is either empty or a single pair, for example Filter
      /// x gives filter=x.
      /// </summary>
      private String GetQueryString() {
        var stringBuilder = new StringBuilder();
        var filter = Filter;
        if (filter != null)
        {
          stringBuilder.AppendFormat("&filter={0}", Uri.EscapeDataString(filter));
        }
        if (stringBuilder.Length > 0)
        {
          return stringBuilder.ToString(1, stringBuilder.Length - 1);
        }
        return String.Empty;
      }

      /// <summary>
      /// Same header rules as the list request: only session values held as strings are forwarded.
      /// </summary>
      internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
        var result = new Dictionary<String, Object>();
        var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
        if (iNINICWSCSRFToken != null) {
          result["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
        }
        var cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
        if (cookie != null) {
          result[@"Cookie"] = cookie;
        }
        return result;
      }
    }

    



    /// <summary>
    /// Its handlers differ from the list variant by adding 403 and 404, which its PerformDefault
    /// therefore also excludes.
    /// </summary>
    public class GetWorkgroupActivationsResponses {
      public String WWW_Authenticate { get; internal set; }

      internal WorkgroupActivationSetDataContract Response200 { get; set; }

      /// Successful operation. Returns a workgroup activation set.
      public void PerformIfResponseIs200(Action<WorkgroupActivationSetDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.OK){
          return;
        }
        handler(Response200);
      }

      internal ErrorDataContract Response403 { get; set; }

      /// Forbidden. This message is returned if an authenticated user does not have sufficient permissions for the request. Possible causes include:
      /// - InvalidQueryString
      /// - InsufficientPermissions
      public void PerformIfResponseIs403(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        // Runs only for 403; the slot holds the parsed error, or null if the response had no body.
        if (StatusCode != HttpStatusCode.Forbidden){
          return;
        }
        handler(Response403);
      }

      internal ErrorDataContract Response404 { get; set; }

      /// Not found.
      public void PerformIfResponseIs404(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        // Runs only for 404, which this operation parses, unlike the list request and the update.
        if (StatusCode != HttpStatusCode.NotFound){
          return;
        }
        handler(Response404);
      }

      internal ErrorDataContract Response400 { get; set; }

      /// Bad request.
      public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.BadRequest){
          return;
        }
        handler(Response400);
      }

      internal ErrorDataContract Response401 { get; set; }

      /// Invalid CSRF token or session is terminated. Possible causes include:
      /// - BadToken
      /// - SessionExpired
      /// - TooManySessions
      /// - UserLoggedOut
      public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.Unauthorized){
          return;
        }
        handler(Response401);
      }

      internal ErrorDataContract Response410 { get; set; }

      /// One or more resources in the request are no longer available.
      public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.Gone){
          return;
        }
        handler(Response410);
      }

      internal ErrorDataContract Response500 { get; set; }

      /// Server error.
      public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.InternalServerError){
          return;
        }
        handler(Response500);
      }

      private Boolean IsSuccessStatusCode(HttpStatusCode statusCode) {
        var value = (Int32) statusCode;
        return value >= 200 && value < 300;
      }

      public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
        if (handler == null){
          return;
        }
        if (IsSuccessStatusCode(StatusCode)){
          handler(StatusCode);
        }
      }

      public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
        if (handler == null){
          return;
        }
        if (!IsSuccessStatusCode(StatusCode)){
          handler(StatusCode);
        }
      }

      public void PerformDefault(Action<HttpStatusCode> handler) {
        if (handler == null){
          return;
        }
        // Seven codes have dedicated handlers here, so PerformDefault fires only for others, such
        // as 409, 204 or 302.
        if (StatusCode == HttpStatusCode.OK ||
            StatusCode == HttpStatusCode.Forbidden ||
            StatusCode == HttpStatusCode.NotFound ||
            StatusCode == HttpStatusCode.BadRequest ||
            StatusCode == HttpStatusCode.Unauthorized ||
            StatusCode == HttpStatusCode.Gone ||
            StatusCode == HttpStatusCode.InternalServerError){
          return;
        }
        handler(StatusCode);
      }

      public HttpStatusCode StatusCode { get; set; }

    }

    
    ///Sets workgroup-level activation set parameters for those fields specified in a request body.
    public Task<SetWorkgroupActivationsResponses> SetWorkgroupActivations(SetWorkgroupActivationsRequestParameters requestParameters,WorkgroupActivationDeltaDataContract request) {
      // Both arguments are checked before anything is built, and a missing body is rejected
      // because the update is sent as its JSON serialization.
      if (requestParameters == null) { 
        throw new ArgumentNullException("requestParameters");
      }
      if (request == null) {
        throw new ArgumentNullException("request");
      }
      Int32 statusCode = -1;
      try {
        var responses = new SetWorkgroupActivationsResponses();
        var uri = requestParameters.GetUri(_WebServiceUtility);
        var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
        // PUT sends the serialized delta as the body; serialization runs before the call starts,
        // so an exception from it reaches the caller directly.
        var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
        return task.ContinueWith(t => {
          if (t.IsFaulted){
            throw t.Exception ?? new Exception("Unable to execute web service call");
          }
          using (var webServiceResponse = t.Result) {
            responses.StatusCode = webServiceResponse.StatusCode;
            statusCode = (Int32) webServiceResponse.StatusCode;
            switch (statusCode) {
              case 200:
                var jsonResponse200 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse200 != null) {
                  // A successful update returns the resulting activation set, parsed with the same
                  // contract as the single read.
                  responses.Response200 = WorkgroupActivationSetDataContract.CreateFromJson(jsonResponse200);
                  return responses;
                }
                break;
              // Unlike the single read, the switch has no 404 case, so a 404 reaches the caller
              // only through StatusCode and PerformDefault.
              case 403:
                var jsonResponse403 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse403 != null) {
                  responses.Response403 = ErrorDataContract.CreateFromJson(jsonResponse403);
                  return responses;
                }
                break;
              case 400:
                var jsonResponse400 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse400 != null) {
                  responses.Response400 = ErrorDataContract.CreateFromJson(jsonResponse400);
                  return responses;
                }
                break;
              case 401:
                responses.WWW_Authenticate = webServiceResponse.GetHeader(@"WWW-Authenticate");
                var jsonResponse401 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse401 != null) {
                  responses.Response401 = ErrorDataContract.CreateFromJson(jsonResponse401);
                  return responses;
                }
                break;
              case 410:
                var jsonResponse410 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse410 != null) {
                  responses.Response410 = ErrorDataContract.CreateFromJson(jsonResponse410);
                  return responses;
                }
                break;
              case 500:
                var jsonResponse500 = webServiceResponse.ReadResponseAsString();
                if (jsonResponse500 != null) {
                  responses.Response500 = ErrorDataContract.CreateFromJson(jsonResponse500);
                  return responses;
                }
                break;
            }
            return responses;
          }
        }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
      }
      catch (Exception){

        throw;
      }

    }

    
    /// The query string parameters which can be passed
    public class SetWorkgroupActivationsRequestParameters {
      /// <summary>
      /// Required: null makes GetUri throw before any request is sent.
      /// </summary>
      public String WorkgroupId { get; set; }

      internal Uri GetUri(IWebServiceUtility webServiceUtility) {
        var sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
        if (sessionId == null) {
          throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
        }
        var workgroupId = WorkgroupId;
        if (workgroupId == null) {
          throw new ArgumentException("Value for required parameter 'workgroupId' was missing or of the wrong type.", "workgroupId");
        }
        // Targets the same path as the single read; only the HTTP method and the body differ.
        var path = String.Format(CultureInfo.InvariantCulture, @"/icws/{0}/activations/workgroups/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(workgroupId));
        return webServiceUtility.CreateUri(path, GetQueryString());
      }

      /// <summary>
      /// This operation takes no query parameters, so CreateUri always receives an empty query
      /// string.
      /// </summary>
      private String GetQueryString() {
        return String.Empty;
      }

      internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
        var result = new Dictionary<String, Object>();
        var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
        if (iNINICWSCSRFToken != null) {
          result["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
        }
        var cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
        if (cookie != null) {
          result[@"Cookie"] = cookie;
        }
        return result;
      }
    }

    



    /// <summary>
    /// Six codes have dedicated handlers here: 200, 403, 400, 401, 410 and 500.
    /// </summary>
    public class SetWorkgroupActivationsResponses {
      public String WWW_Authenticate { get; internal set; }

      internal WorkgroupActivationSetDataContract Response200 { get; set; }

      /// Successful operation.
      public void PerformIfResponseIs200(Action<WorkgroupActivationSetDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.OK){
          return;
        }
        handler(Response200);
      }

      internal ErrorDataContract Response403 { get; set; }

      /// Forbidden. This message is returned if an authenticated user does not have sufficient permissions for the request. Possible causes include:
      /// - UnknownOrForbiddenWorkgroup
      /// - InsufficientPermissions
      public void PerformIfResponseIs403(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.Forbidden){
          return;
        }
        handler(Response403);
      }

      internal ErrorDataContract Response400 { get; set; }

      /// Bad request.
      public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.BadRequest){
          return;
        }
        handler(Response400);
      }

      internal ErrorDataContract Response401 { get; set; }

      /// Invalid CSRF token or session is terminated. Possible causes include:
      /// - BadToken
      /// - SessionExpired
      /// - TooManySessions
      /// - UserLoggedOut
      public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.Unauthorized){
          return;
        }
        handler(Response401);
      }

      internal ErrorDataContract Response410 { get; set; }

      /// One or more resources in the request are no longer available.
      public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.Gone){
          return;
        }
        handler(Response410);
      }

      internal ErrorDataContract Response500 { get; set; }

      /// Server error.
      public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
        if (handler == null){
          return;
        }
        if (StatusCode != HttpStatusCode.InternalServerError){
          return;
        }
        handler(Response500);
      }

      private Boolean IsSuccessStatusCode(HttpStatusCode statusCode) {
        var value = (Int32) statusCode;
        return value >= 200 && value < 300;
      }

      public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
        if (handler == null){
          return;
        }
        if (IsSuccessStatusCode(StatusCode)){
          handler(StatusCode);
        }
      }

      public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
        if (handler == null){
          return;
        }
        if (!IsSuccessStatusCode(StatusCode)){
          handler(StatusCode);
        }
      }

      public void PerformDefault(Action<HttpStatusCode> handler) {
        if (handler == null){
          return;
        }
        // A 404 from the update falls through to this handler, because this class has no
        // PerformIfResponseIs404.
        if (StatusCode == HttpStatusCode.OK ||
            StatusCode == HttpStatusCode.Forbidden ||
            StatusCode == HttpStatusCode.BadRequest ||
            StatusCode == HttpStatusCode.Unauthorized ||
            StatusCode == HttpStatusCode.Gone ||
            StatusCode == HttpStatusCode.InternalServerError){
          return;
        }
        handler(StatusCode);
      }

      /// <summary>
      /// Set by the continuation for every response, so it is the one value that callers can always
      /// inspect.
      /// </summary>
      public HttpStatusCode StatusCode { get; set; }

    }
  }
}
