/*
 * Wraps the GET request for server information under the connection path. The request-parameters
 * object turns two optional values into query string pairs and a third into an Accept-Language
 * header. The shared web service utility sends the request, and a continuation deserializes the
 * body by status code into the responses object and disposes the raw result. Callers read the
 * outcome through the responses object's Perform methods once the task has completed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using System.Globalization;
using PELMEDEX.ICWS.Common;
namespace PELMEDEX.ICWS.Connection {
 public class ServerInfoResource : IResource {
  private readonly IWebServiceUtility _WebServiceUtility;

  public ServerInfoResource(IWebServiceUtility webServiceUtility) {
   _WebServiceUtility = webServiceUtility;
  }

  /// <summary>
  /// The URI and headers are built before the request is sent and outside the task, so exceptions
  /// there reach the caller directly; request failures fault the returned task, wrapped in an
  /// AggregateException.
  /// </summary>
  public Task<GetServerInfoResponses> GetServerInfo(GetServerInfoRequestParameters requestParameters) {
   if (requestParameters == null) {
    throw new ArgumentNullException("requestParameters");
   }
   var statusCode = -1;
   try {
    var returnValue = new GetServerInfoResponses();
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
       // Any code outside 200, 400, 410 and 500 returns with no body slot set; a typed code with a
       // null body also falls through to the shared return with a null slot.
       switch(statusCode) {
        case 200:
         var responseContent200 = result.ReadResponseAsString();
         if (responseContent200 != null) {
          var deserializedValue = ServerInfoDataContract.CreateFromJson(responseContent200);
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
  /// Every value is optional; a null value is left out of the query or headers entirely, while an
  /// empty string is still sent.
  /// </summary>
  public class GetServerInfoRequestParameters {

   public string SingleSignOnCapabilities { get; set; }
   public string DisplayLanguage { get; set; }
   /// <summary>
   /// Sent as the Accept-Language header rather than in the query, and not escaped.
   /// </summary>
   public string Accept_Language { get; set; }

   internal Uri GetUri(IWebServiceUtility webServiceUtility) {
    var path = string.Format(
     CultureInfo.InvariantCulture,
     "/icws/connection/server-info");
    return webServiceUtility.CreateUri(path, GetQueryString());
   }

   /// <summary>
   /// Each present value is appended with a leading ampersand, then the first character is dropped.
   /// With SingleSignOnCapabilities "x" and DisplayLanguage "en-US" the builder holds
   /// "&amp;singleSignOnCapabilities=x&amp;displayLanguage=en-US" and the result is
   /// "singleSignOnCapabilities=x&amp;displayLanguage=en-US". With both values null the result is
   /// empty.
   /// </summary>
   private string GetQueryString() {
    var queryStringBuilder = new StringBuilder();
    var singleSignOnCapabilities = SingleSignOnCapabilities;
    if (singleSignOnCapabilities != null) {
     queryStringBuilder.AppendFormat("&singleSignOnCapabilities={0}", Uri.EscapeDataString(singleSignOnCapabilities));
    }
    var displayLanguage = DisplayLanguage;
    if (displayLanguage != null) {
     queryStringBuilder.AppendFormat("&displayLanguage={0}", Uri.EscapeDataString(displayLanguage));
    }
    // ToString(1, Length - 1) drops only the leading ampersand added by the first appended pair.
    if (queryStringBuilder.Length > 0) {
     return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
    } else {
     return string.Empty;
    }
   }

   internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
    var returnValue = new Dictionary<string, object>();
    var acceptLanguage = Accept_Language;
    if (acceptLanguage != null) {
     returnValue["Accept-Language"] = acceptLanguage;
    }
    return returnValue;
   }
  }

  /// <summary>
  /// Holds the status code plus at most one deserialized body, in the slot matching that code; the
  /// Perform methods fire by exact code, by 2xx range, or for codes outside the four typed ones.
  /// </summary>
  public class GetServerInfoResponses {

   internal ServerInfoDataContract Response200 { get; set; }

   public void PerformIfResponseIs200(Action<ServerInfoDataContract> handler) {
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
   /// A 2xx code other than 200, such as 204, fires both this handler and PerformDefault, but not
   /// PerformIfResponseIs200.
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
