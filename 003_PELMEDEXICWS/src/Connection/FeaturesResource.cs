/*
 * Wraps two GET endpoints under the connection features path: one lists the features and the other
 * fetches one feature by id. Each call follows the same path. A request-parameters object builds
 * the URI and headers, and the shared web service utility sends the request. A continuation then
 * reads the status code, deserializes the body into the matching typed slot of a responses object
 * and disposes the raw result. Callers inspect that responses object through its Perform methods,
 * each of which fires only for its own status code or class of codes, and only once the returned
 * task has completed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using System.Globalization;
using PELMEDEX.ICWS.Common;
namespace PELMEDEX.ICWS.Connection {
 public class FeaturesResource : IResource {
  /// <summary>
  /// The single utility instance that builds URIs and sends requests for every call made by this
  /// resource; it is set once in the constructor.
  /// </summary>
  private readonly IWebServiceUtility _WebServiceUtility;

  public FeaturesResource(IWebServiceUtility webServiceUtility) {
   _WebServiceUtility = webServiceUtility;
  }

  /// <summary>
  /// Argument checks and URI construction run synchronously, so a null argument throws from this
  /// call itself rather than faulting the returned task; failures of the web request itself surface
  /// through the task.
  /// </summary>
  public Task<GetFeaturesResponses> GetFeatures(GetFeaturesRequestParameters requestParameters) {
   if (requestParameters == null) {
    throw new ArgumentNullException("requestParameters");
   }
   var statusCode = -1;
   try {
    var returnValue = new GetFeaturesResponses();
    var queryUri = requestParameters.GetUri(_WebServiceUtility);
    var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
    // A GET sends no request body, hence the null content argument.
    var webServiceCall = _WebServiceUtility.CallAsync(queryUri, "GET", null, headerParameters);
    // The continuation runs synchronously on the thread that completes the call where possible, on
    // the default scheduler rather than any captured synchronization context.
    return webServiceCall.ContinueWith(
     t => {
      // Rethrowing the task's AggregateException faults the returned task, so callers see the
      // original error nested inside a second AggregateException. A cancelled call is not faulted;
      // reading Result below then throws instead.
      if (t.IsFaulted) {
       throw t.Exception ?? new Exception("Unable to execute web service call");
      }
      var result = t.Result;
      try {
       returnValue.StatusCode = result.StatusCode;
       statusCode = (int)result.StatusCode;
       // Only 200, 400, 410 and 500 have typed bodies; any other code, say 404, skips the switch
       // and returns with just StatusCode set, for PerformDefault or PerformOnFailureResponse to
       // handle.
       switch(statusCode) {
        case 200:
         var responseContent200 = result.ReadResponseAsString();
         // A null body breaks out to the shared return below, leaving Response200 null while
         // StatusCode is still OK, so PerformIfResponseIs200 then calls its handler with null.
         if (responseContent200 != null) {
          var deserializedValue = FeatureInfosDataContract.CreateFromJson(responseContent200);
          returnValue.Response200 = deserializedValue;
          return returnValue;
         }
         break;
        case 400:
         var responseContent400 = result.ReadResponseAsString();
         if (responseContent400 != null) {
          var deserializedValue = ErrorDataContract.CreateFromJson(responseContent400);
          returnValue.Response400 = deserializedValue;
          return returnValue;
         }
         break;
        case 410:
         var responseContent410 = result.ReadResponseAsString();
         if (responseContent410 != null) {
          var deserializedValue = ErrorDataContract.CreateFromJson(responseContent410);
          returnValue.Response410 = deserializedValue;
          return returnValue;
         }
         break;
        case 500:
         var responseContent500 = result.ReadResponseAsString();
         if (responseContent500 != null) {
          var deserializedValue = ErrorDataContract.CreateFromJson(responseContent500);
          returnValue.Response500 = deserializedValue;
          return returnValue;
         }
         break;
       }
       return returnValue;
      } finally {
       if (result != null) {
        result.Dispose();
       }
      }
     },
     global::System.Threading.CancellationToken.None,
     TaskContinuationOptions.ExecuteSynchronously,
     TaskScheduler.Default);
   } catch (Exception) {
    throw;
   }
  }

  /// <summary>
  /// Has no settable values; the request always targets the fixed features path with no query
  /// string and no extra headers.
  /// </summary>
  public class GetFeaturesRequestParameters {

   internal Uri GetUri(IWebServiceUtility webServiceUtility) {
    var path = string.Format(
     CultureInfo.InvariantCulture,
     "/icws/connection/features");
    return webServiceUtility.CreateUri(path, GetQueryString());
   }

   private string GetQueryString() {
    return string.Empty;
   }

   internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
    return new Dictionary<string, object>();
   }
  }

  /// <summary>
  /// Holds the status code plus at most one deserialized body, in the slot matching that code; the
  /// other slots stay null.
  /// </summary>
  public class GetFeaturesResponses {

   internal FeatureInfosDataContract Response200 { get; set; }

   /// <summary>
   /// The handler is skipped silently when it is null or when the status does not match, and
   /// otherwise runs exactly once.
   /// </summary>
   public void PerformIfResponseIs200(Action<FeatureInfosDataContract> handler) {
    if (handler == null) { return; }
    if (this.StatusCode != global::System.Net.HttpStatusCode.OK) { return; }
    handler(Response200);
   }

   internal ErrorDataContract Response400 { get; set; }

   public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
    if (handler == null) { return; }
    if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
    handler(Response400);
   }

   internal ErrorDataContract Response410 { get; set; }

   public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
    if (handler == null) { return; }
    if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
    handler(Response410);
   }

   internal ErrorDataContract Response500 { get; set; }

   public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
    if (handler == null) { return; }
    if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
    handler(Response500);
   }

   private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
    var value = (int)statusCode;
    return value >= 200 && value < 300;
   }

   /// <summary>
   /// Uses the 2xx range, not the typed codes: a 204 triggers this handler and also PerformDefault,
   /// since 204 is not one of the four typed codes.
   /// </summary>
   public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler) {
    if (handler == null) { return; }
    if (IsSuccessStatusCode(this.StatusCode)) {
     handler(this.StatusCode);
    }
   }

   public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler) {
    if (handler == null) { return; }
    if (!IsSuccessStatusCode(this.StatusCode)) {
     handler(this.StatusCode);
    }
   }

   /// <summary>
   /// Fires for any status other than 200, 400, 410 and 500, whether it is a success or a failure,
   /// such as 204, 401 or 404.
   /// </summary>
   public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler) {
    if (handler == null) { return; }
    if (StatusCode == global::System.Net.HttpStatusCode.OK
     || StatusCode == global::System.Net.HttpStatusCode.BadRequest
     || StatusCode == global::System.Net.HttpStatusCode.Gone
     || StatusCode == global::System.Net.HttpStatusCode.InternalServerError) { return; }
    handler(StatusCode);
   }

   /// <summary>
   /// Stays zero until the continuation copies it from the result; zero is outside 2xx and matches
   /// no typed code, so before completion only PerformDefault and PerformOnFailureResponse would
   /// fire.
   /// </summary>
   public global::System.Net.HttpStatusCode StatusCode { get; set; }
  }

  /// <summary>
  /// Follows the same flow as GetFeatures, but the 200 body is a single feature contract and the
  /// URI needs FeatureId; a null FeatureId throws ArgumentException synchronously before any
  /// request is sent.
  /// </summary>
  public Task<GetFeatureResponses> GetFeature(GetFeatureRequestParameters requestParameters) {
   if (requestParameters == null) {
    throw new ArgumentNullException("requestParameters");
   }
   var statusCode = -1;
   try {
    var returnValue = new GetFeatureResponses();
    var queryUri = requestParameters.GetUri(_WebServiceUtility);
    var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
    var webServiceCall = _WebServiceUtility.CallAsync(queryUri, "GET", null, headerParameters);
    return webServiceCall.ContinueWith(
     t => {
      if (t.IsFaulted) {
       throw t.Exception ?? new Exception("Unable to execute web service call");
      }
      var result = t.Result;
      try {
       returnValue.StatusCode = result.StatusCode;
       statusCode = (int)result.StatusCode;
       switch(statusCode) {
        case 200:
         var responseContent200 = result.ReadResponseAsString();
         if (responseContent200 != null) {
          var deserializedValue = FeatureInfoDataContract.CreateFromJson(responseContent200);
          returnValue.Response200 = deserializedValue;
          return returnValue;
         }
         break;
        case 400:
         var responseContent400 = result.ReadResponseAsString();
         if (responseContent400 != null) {
          var deserializedValue = ErrorDataContract.CreateFromJson(responseContent400);
          returnValue.Response400 = deserializedValue;
          return returnValue;
         }
         break;
        case 410:
         var responseContent410 = result.ReadResponseAsString();
         if (responseContent410 != null) {
          var deserializedValue = ErrorDataContract.CreateFromJson(responseContent410);
          returnValue.Response410 = deserializedValue;
          return returnValue;
         }
         break;
        case 500:
         var responseContent500 = result.ReadResponseAsString();
         if (responseContent500 != null) {
          var deserializedValue = ErrorDataContract.CreateFromJson(responseContent500);
          returnValue.Response500 = deserializedValue;
          return returnValue;
         }
         break;
       }
       return returnValue;
      } finally {
       if (result != null) {
        result.Dispose();
       }
      }
     },
     global::System.Threading.CancellationToken.None,
     TaskContinuationOptions.ExecuteSynchronously,
     TaskScheduler.Default);
   } catch (Exception) {
    throw;
   }
  }

  /// <summary>
  /// FeatureId is the only value and is required, because it becomes the last path segment.
  /// </summary>
  public class GetFeatureRequestParameters {

   public string FeatureId { get; set; }

   internal Uri GetUri(IWebServiceUtility webServiceUtility) {
    var featureId = FeatureId;
    // Only null is rejected; an empty string passes and yields a path ending in a slash.
    if (featureId == null) {
     throw new ArgumentException("Value for required parameter 'featureId' was missing or of the wrong type.", "featureId");
    }
    // Escaping keeps reserved characters inside one segment, e.g. "a b/c" becomes "a%20b%2Fc"
    // rather than adding a path level.
    var path = string.Format(
     CultureInfo.InvariantCulture,
     "/icws/connection/features/{0}",
     Uri.EscapeDataString(featureId));
    return webServiceUtility.CreateUri(path, GetQueryString());
   }

   private string GetQueryString() {
    return string.Empty;
   }

   internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
    return new Dictionary<string, object>();
   }
  }

  /// <summary>
  /// Follows the same dispatch rules as GetFeaturesResponses, with a single feature contract in the
  /// 200 slot.
  /// </summary>
  public class GetFeatureResponses {

   internal FeatureInfoDataContract Response200 { get; set; }

   public void PerformIfResponseIs200(Action<FeatureInfoDataContract> handler) {
    if (handler == null) { return; }
    if (this.StatusCode != global::System.Net.HttpStatusCode.OK) { return; }
    handler(Response200);
   }

   internal ErrorDataContract Response400 { get; set; }

   public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
    if (handler == null) { return; }
    if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
    handler(Response400);
   }

   internal ErrorDataContract Response410 { get; set; }

   public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
    if (handler == null) { return; }
    if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
    handler(Response410);
   }

   internal ErrorDataContract Response500 { get; set; }

   public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
    if (handler == null) { return; }
    if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
    handler(Response500);
   }

   private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
    var value = (int)statusCode;
    return value >= 200 && value < 300;
   }

   public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler) {
    if (handler == null) { return; }
    if (IsSuccessStatusCode(this.StatusCode)) {
     handler(this.StatusCode);
    }
   }

   public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler) {
    if (handler == null) { return; }
    if (!IsSuccessStatusCode(this.StatusCode)) {
     handler(this.StatusCode);
    }
   }

   public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler) {
    if (handler == null) { return; }
    if (StatusCode == global::System.Net.HttpStatusCode.OK
     || StatusCode == global::System.Net.HttpStatusCode.BadRequest
     || StatusCode == global::System.Net.HttpStatusCode.Gone
     || StatusCode == global::System.Net.HttpStatusCode.InternalServerError) { return; }
    handler(StatusCode);
   }

   public global::System.Net.HttpStatusCode StatusCode { get; set; }
  }
 }
}
