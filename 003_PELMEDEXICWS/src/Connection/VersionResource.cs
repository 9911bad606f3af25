/*
 * Wraps the parameterless GET request for version information under the connection path. The
 * request-parameters object yields a fixed path with no query and no headers, and the shared web
 * service utility sends it. A continuation copies the status code, deserializes a version contract
 * for 200 or an error contract for 400, 410 and 500, and disposes the raw result. The responses
 * object then routes to caller handlers by status code once the task completes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using System.Globalization;
using PELMEDEX.ICWS.Common;
namespace PELMEDEX.ICWS.Connection {
 public class VersionResource : IResource {
  private readonly IWebServiceUtility _WebServiceUtility;

  public VersionResource(IWebServiceUtility webServiceUtility) {
   _WebServiceUtility = webServiceUtility;
  }

  /// <summary>
  /// Argument checking runs synchronously; errors from the request itself come back as a faulted
  /// task whose exception wraps the call's own AggregateException.
  /// </summary>
  public Task<GetVersionResponses> GetVersion(GetVersionRequestParameters requestParameters) {
   if (requestParameters == null) {
    throw new ArgumentNullException("requestParameters");
   }
   var statusCode = -1;
   try {
    var returnValue = new GetVersionResponses();
    var queryUri = requestParameters.GetUri(_WebServiceUtility);
    var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
    var webServiceCall = _WebServiceUtility.CallAsync(queryUri, "GET", null, headerParameters);
    return webServiceCall.ContinueWith(
     t => {
      // Only faulted calls are checked here; a cancelled call reaches t.Result, which throws, so
      // the returned task faults in that case too.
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
         // If the body string is null the code breaks to the shared return, leaving StatusCode at
         // 200 but Response200 null, so a 200 handler receives null.
         if (responseContent200 != null) {
          var deserializedValue = VersionInfoDataContract.CreateFromJson(responseContent200);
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
  /// Carries no values; GetHeaderParameters returns a fresh empty dictionary on each call, so no
  /// extra headers are added.
  /// </summary>
  public class GetVersionRequestParameters {

   internal Uri GetUri(IWebServiceUtility webServiceUtility) {
    var path = string.Format(
     CultureInfo.InvariantCulture,
     "/icws/connection/version");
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
  /// At most one body slot is set, and only for a typed code with a non-null body; a null handler
  /// is skipped by every Perform method.
  /// </summary>
  public class GetVersionResponses {

   internal VersionInfoDataContract Response200 { get; set; }

   public void PerformIfResponseIs200(Action<VersionInfoDataContract> handler) {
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

   /// <summary>
   /// Treats 200 through 299 as success; any other status, such as 0 before completion or 410,
   /// counts as failure.
   /// </summary>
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

   /// <summary>
   /// Acts as the complement of the four typed handlers: a 302 or 404 fires here, while 200, 400,
   /// 410 and 500 do not.
   /// </summary>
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
