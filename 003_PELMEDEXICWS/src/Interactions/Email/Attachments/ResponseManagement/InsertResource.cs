/*
 * Sends one POST that inserts response-management attachments into an email interaction and wraps
 * the HTTP reply in a result object read through callbacks. InsertResource gets the URI and
 * headers from the nested request-parameter object, which combines session values from the shared
 * web service utility with the caller's interaction id, then posts the serialized request
 * contract. A continuation records the status, parses the body for the listed codes (200 into the
 * insert response contract, the error codes into error contracts) and returns the filled object.
 * Callers then run PerformIf or PerformOn methods, each firing only for its matching status.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS;

namespace PELMEDEX.ICWS.Interactions.Email.Attachments.ResponseManagement
{
   /// <summary>
   /// Keeps only the injected utility. Every call builds a separate response object, so no result
   /// is shared between calls.
   /// </summary>
   public class InsertResource : IResource
   {
      /// <summary>
      /// Provides session parameters, URI creation and the asynchronous HTTP call used by the
      /// insert request.
      /// </summary>
      private readonly IWebServiceUtility _WebServiceUtility;

      /// <summary>
      /// Class constructor.
      /// </summary>
      public InsertResource(IWebServiceUtility webServiceUtility)
      {
         // Not null-checked; a null utility shows up only when the first call reads session
         // parameters.
         this._WebServiceUtility = webServiceUtility;
      }

      /// <summary>
      /// Inserts response management attachments as separate email attachments.
      /// </summary>
      public Task<EmailInsertResponseManagementResponses> EmailInsertResponseManagement(EmailInsertResponseManagementRequestParameters requestParameters, EmailInsertResponseManagementRequestDataContract request)
      {
         // Argument checks run before the try block and the call, so they throw straight to the
         // caller instead of faulting the task.
         if (requestParameters == null){
            throw new ArgumentNullException("requestParameters"); 
         }
         if (request == null) {
            throw new ArgumentNullException("request");
         }
         // Integer form of the reply status, assigned in the continuation and used as the switch
         // value.
         int _StatusCode = -1;

         // URI and header building and the CallAsync invocation happen here synchronously, so
         // their exceptions escape the method. Errors during the call itself come back through the
         // task.
         try {
            // Allocated before the call so the continuation can fill it and return it as the task
            // result.
            EmailInsertResponseManagementResponses responses = new EmailInsertResponseManagementResponses();
            // Throws ArgumentException if the session id or InteractionId is null.
            global::System.Uri uri = requestParameters.GetUri(this._WebServiceUtility);
            IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
            // The insert request contract travels as the JSON body of this POST.
            Task<IWebServiceResponse> task = this._WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
            // The continuation runs synchronously on the completing thread under the default
            // scheduler, not on a context captured from the caller.
            return task.ContinueWith(t => {
               // Throwing here faults the returned task, so an awaiting caller receives the call's
               // failure.
               if (t.IsFaulted) {
                  throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
               }
            // A canceled call is not faulted, so it gets here; Result then throws and the returned
            // task faults.
            IWebServiceResponse response = t.Result;
                  // The reply is disposed after its body has been read, whichever return path is
                  // taken.
                  using (response) {
                     // Set before parsing, so a reply with an unlisted code or a null body still
                     // reports its status.
                     responses.StatusCode = response.StatusCode;
                     _StatusCode = (int)response.StatusCode;
                     switch (_StatusCode) {
                     // A 200 body parses into the insert response contract. As in every listed
                     // case, a null body text skips parsing, and PerformIfResponseIs200 would then
                     // pass null to its handler.
                     case 200:
                        string _200Text = response.ReadResponseAsString();
                        if (_200Text != null) {
                           EmailInsertResponseManagementResponseDataContract response200 = EmailInsertResponseManagementResponseDataContract.CreateFromJson(_200Text);
                           responses.Response200 = response200;
                           return responses;
                        }
                        break;
                     case 400:
                        string _400Text = response.ReadResponseAsString();
                        if (_400Text != null) {
                           ErrorDataContract response400 = ErrorDataContract.CreateFromJson(_400Text);
                           responses.Response400 = response400;
                           return responses;
                        }
                        break;
                     case 403:
                        string _403Text = response.ReadResponseAsString();
                        if (_403Text != null) {
                           ErrorDataContract response403 = ErrorDataContract.CreateFromJson(_403Text);
                           responses.Response403 = response403;
                           return responses;
                        }
                        break;
                     case 404:
                        string _404Text = response.ReadResponseAsString();
                        if (_404Text != null) {
                           ErrorDataContract response404 = ErrorDataContract.CreateFromJson(_404Text);
                           responses.Response404 = response404;
                           return responses;
                        }
                        break;
                     case 401:
                        // Read before the body so the challenge header survives even if the 401
                        // body is null.
                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                        string _401Text = response.ReadResponseAsString();
                        if (_401Text != null) {
                           ErrorDataContract response401 = ErrorDataContract.CreateFromJson(_401Text);
                           responses.Response401 = response401;
                           return responses;
                        }
                        break;
                     case 410:
                        string _410Text = response.ReadResponseAsString();
                        if (_410Text != null) {
                           ErrorDataContract response410 = ErrorDataContract.CreateFromJson(_410Text);
                           responses.Response410 = response410;
                           return responses;
                        }
                        break;
                     case 500:
                        string _500Text = response.ReadResponseAsString();
                        if (_500Text != null) {
                           ErrorDataContract response500 = ErrorDataContract.CreateFromJson(_500Text);
                           responses.Response500 = response500;
                           return responses;
                        }
                        break;
                     // Codes such as 202 or 204 land here with no parsed body; only PerformDefault
                     // and the success/failure callbacks react to them.
                     default:
                        break;
                     }
                  }
                  // Returned when a body was null or the code was not listed.
                  return responses;
            }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
         }
         catch (Exception) {
            // Passes the exception on unchanged with its stack trace intact.
            throw;
         }
      }
      
      /// <summary>
      /// Holds the InteractionId supplied by the caller and combines it with session values to
      /// build this request's URI and headers.
      /// </summary>
      public class EmailInsertResponseManagementRequestParameters
      {
         public string InteractionId { get; set; }
         /// <summary>
         /// Requires both the session id and InteractionId; either one being null throws
         /// ArgumentException before any network call.
         /// </summary>
         internal global::System.Uri GetUri(IWebServiceUtility webServiceUtility)
         {
            string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
            if (sessionId == null) {
               throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            }
            string interactionId = this.InteractionId;
            if (interactionId == null) {
               throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
            }
            // Both values are escaped with Uri.EscapeDataString, so an id "x/y" becomes x%2Fy in
            // .../interactions/x%2Fy/email/attachments/response-management/insert and stays a
            // single segment.
            string _Path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/email/attachments/response-management/insert", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
            return webServiceUtility.CreateUri(_Path, GetQueryString());
         }
         private String GetQueryString()
         {
            // No query parameters are sent to this endpoint.
            return String.Empty;
         }
         /// <summary>
         /// Returns a new dictionary each time, adding the CSRF token and cookie only when the
         /// session holds them as non-null strings.
         /// </summary>
         internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
         {
            IDictionary<string, object> result = new Dictionary<string, object>();

            string iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
            if (iNINICWSCSRFToken != null) {
               result["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
            }

            string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
            if (cookie != null) {
               result["Cookie"] = cookie;
            }

            return result;
         }
      }

      /// <summary>
      /// Outcome of one insert call. StatusCode is set by the resource, and only the Response
      /// property matching it can be non-null.
      /// </summary>
      public class EmailInsertResponseManagementResponses
      {
         /// <summary>
         /// Set only on a 401 reply from the WWW-Authenticate header, and null otherwise.
         /// </summary>
         public String WWW_Authenticate { get; internal set; }

         internal EmailInsertResponseManagementResponseDataContract Response200 { get; set; }
         /// <summary>
         /// Like each PerformIf method here, it skips a null handler or a non-matching status, and
         /// otherwise hands over the stored contract, which may be null.
         /// </summary>
         public void PerformIfResponseIs200(Action<EmailInsertResponseManagementResponseDataContract> handler)
         {
            if (handler == null) {
               return;
            }
            else if (this.StatusCode != global::System.Net.HttpStatusCode.OK) {
               return;
            }
            else {
               handler.Invoke(this.Response200);
            }
         }

         internal ErrorDataContract Response400 { get; set; }
         public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
         {
            if (handler == null) {
               return;
            }
            else if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) {
               return;
            }
            else {
               handler.Invoke(this.Response400);
            }
         }

         internal ErrorDataContract Response403 { get; set; }
         public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
         {
            if (handler == null) {
               return;
            }
            else if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden) {
               return;
            }
            else {
               handler.Invoke(this.Response403);
            }
         }

         internal ErrorDataContract Response404 { get; set; }
         public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
         {
            if (handler == null) {
               return;
            }
            else if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound) {
               return;
            }
            else {
               handler.Invoke(this.Response404);
            }
         }

         internal ErrorDataContract Response401 { get; set; }
         public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
         {
            if (handler == null) {
               return;
            }
            else if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) {
               return;
            }
            else {
               handler.Invoke(this.Response401);
            }
         }

         internal ErrorDataContract Response410 { get; set; }
         public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
         {
            if (handler == null) {
               return;
            }
            else if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) {
               return;
            }
            else {
               handler.Invoke(this.Response410);
            }
         }

         internal ErrorDataContract Response500 { get; set; }
         public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
         {
            if (handler == null) {
               return;
            }
            else if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) {
               return;
            }
            else {
               handler.Invoke(this.Response500);
            }
         }
         /// <summary>
         /// Counts 200–299 as success, so 200 and 204 succeed while 302 and 500 fail.
         /// </summary>
         private Boolean IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
         {
            var numericStatusCode = (int)statusCode;
            return numericStatusCode >= 200 && numericStatusCode < 300;
         }
         /// <summary>
         /// Together with PerformOnFailureResponse it covers every status, so for a given reply
         /// exactly one of them invokes a non-null handler.
         /// </summary>
         public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
         {
            if (handler == null) {
               return;
            }
            else if (this.IsSuccessStatusCode(this.StatusCode)) {
               handler.Invoke(this.StatusCode);
            }
         }

         public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
         {
            if (handler == null) {
               return;
            }
            else if (!this.IsSuccessStatusCode(this.StatusCode)) {
               handler.Invoke(this.StatusCode);
            }
         }

         public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
         {
            if (handler == null){
               return;
            }

            // Statuses with their own PerformIf method return early, so 200 does nothing here
            // while 202 invokes the handler. Keep this list in step with the cases in the resource
            // switch.
            if (this.StatusCode == global::System.Net.HttpStatusCode.OK || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Forbidden || this.StatusCode == global::System.Net.HttpStatusCode.NotFound || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError) {
               return;
            }

            handler.Invoke(this.StatusCode);
         }

         /// <summary>
         /// Every callback decides from this value; the parsed properties are internal and reached
         /// only through those callbacks.
         /// </summary>
         public global::System.Net.HttpStatusCode StatusCode { get; set; }
      }
   }
}
