/*
 * Sends one POST for an email interaction's message download and turns the HTTP reply into a
 * result object that the caller inspects through callbacks. DownloadResource asks the nested
 * request-parameter object for the URI and headers, which are built from session values held by
 * the shared web service utility plus the interaction id, and then posts the serialized request
 * body. A continuation reads the status code, parses the body for the listed codes (202 into an
 * accepted-operation contract, the error codes into error contracts) and stores it on the response
 * object. Callers then use the PerformIf and PerformOn methods, and each fires only when the
 * stored status matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS;

namespace PELMEDEX.ICWS.Interactions.Email.Attachments.Message
{
   /// <summary>
   /// Holds no per-call state. Each call creates its own response object, so the injected utility
   /// is the only thing calls share.
   /// </summary>
   public class DownloadResource : IResource
   {
      /// <summary>
      /// Supplies session values, URI building and the HTTP transport; every request in this class
      /// goes through it.
      /// </summary>
      private readonly IWebServiceUtility _WebServiceUtility;

      /// <summary>
      /// Class constructor.
      /// </summary>
      public DownloadResource(IWebServiceUtility webServiceUtility)
      {
         // Stored without a null check, so a null utility surfaces only when a call first reads
         // session parameters.
         this._WebServiceUtility = webServiceUtility;
      }

      /// <summary>
      /// Downloads an email message from Email Processing. This does not include attachments associated with the message.
      /// </summary>
      public Task<EmailDownloadMessageAttachmentResponses> EmailDownloadMessageAttachment(EmailDownloadMessageAttachmentRequestParameters requestParameters, EmailGetMessageParametersDataContract request)
      {
         // Both arguments are checked before any work starts, so these exceptions reach the caller
         // directly rather than through the returned task.
         if (requestParameters == null){
            throw new ArgumentNullException("requestParameters"); 
         }
         if (request == null) {
            throw new ArgumentNullException("request");
         }
         // Numeric copy of the reply status. It is written inside the continuation so the switch
         // can match on integer literals.
         int _StatusCode = -1;

         // Anything thrown while building the URI or headers, or by CallAsync itself, leaves this
         // method synchronously. Failures of the call after it has started arrive through the task
         // instead.
         try {
            // Created up front and captured by the continuation, which fills it and returns it as
            // the task result.
            EmailDownloadMessageAttachmentResponses responses = new EmailDownloadMessageAttachmentResponses();
            // Throws ArgumentException when the session id or InteractionId is missing.
            global::System.Uri uri = requestParameters.GetUri(this._WebServiceUtility);
            IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
            // The request contract is serialized to JSON here and posted together with the session
            // headers.
            Task<IWebServiceResponse> task = this._WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
            // ExecuteSynchronously lets the parsing run on the thread that completed the call.
            // TaskScheduler.Default keeps it off any scheduler captured from the caller's context.
            return task.ContinueWith(t => {
               // Rethrowing inside the continuation faults the returned task, so callers see call
               // failures when they await the task or read its result.
               if (t.IsFaulted) {
                  throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
               }
            // A canceled call is not faulted, so it reaches this line; reading Result then throws,
            // which also faults the returned task.
            IWebServiceResponse response = t.Result;
                  // Disposed when the block ends, after the body has been read, including on the
                  // early returns below.
                  using (response) {
                     // The status is stored before any parsing, so StatusCode stays usable for the
                     // callbacks even with an unlisted code or an empty body.
                     responses.StatusCode = response.StatusCode;
                     _StatusCode = (int)response.StatusCode;
                     switch (_StatusCode) {
                     // Each listed code reads the body once and parses it into the matching
                     // contract. If the body text is null, the case breaks and the response keeps
                     // only its status; for example, a 404 with no body makes
                     // PerformIfResponseIs404 call its handler with null.
                     case 202:
                        string _202Text = response.ReadResponseAsString();
                        if (_202Text != null) {
                           AsyncOperationAcceptedResponseDataContract response202 = AsyncOperationAcceptedResponseDataContract.CreateFromJson(_202Text);
                           responses.Response202 = response202;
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
                     case 404:
                        string _404Text = response.ReadResponseAsString();
                        if (_404Text != null) {
                           ErrorDataContract response404 = ErrorDataContract.CreateFromJson(_404Text);
                           responses.Response404 = response404;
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
                     case 401:
                        // The challenge header is captured before the body is read, so it is set
                        // even when the 401 body is null.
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
                     // Unlisted codes such as 200 or 204 leave every parsed property unset, and
                     // PerformDefault is the callback that fires for them.
                     default:
                        break;
                     }
                  }
                  // Reached on a null body or on an unlisted code.
                  return responses;
            }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
         }
         catch (Exception) {
            // Rethrows the exception unchanged, keeping its original stack trace.
            throw;
         }
      }
      
      /// <summary>
      /// Carries the caller's InteractionId and turns it, together with session values from the
      /// utility, into the request URI and headers.
      /// </summary>
      public class EmailDownloadMessageAttachmentRequestParameters
      {
         public string InteractionId { get; set; }
         /// <summary>
         /// Both path values are required; a null in either one throws ArgumentException before any
         /// request is sent.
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
            // Each segment is percent-escaped. An InteractionId of "a b" becomes a%20b in
            // .../interactions/a%20b/email/attachments/message/download, and a slash inside a
            // value is escaped, so it cannot add a path segment.
            string _Path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/email/attachments/message/download", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
            return webServiceUtility.CreateUri(_Path, GetQueryString());
         }
         private String GetQueryString()
         {
            // This endpoint takes no query parameters.
            return String.Empty;
         }
         /// <summary>
         /// Builds a fresh dictionary per call. A header is added only when its session value is a
         /// non-null string, so a missing value leaves the key out rather than sending null.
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
      /// Result of one call. The resource always sets StatusCode, and at most one parsed Response
      /// property is filled: the one matching that status.
      /// </summary>
      public class EmailDownloadMessageAttachmentResponses
      {
         /// <summary>
         /// Filled only for a 401 reply, from the WWW-Authenticate header; it stays null for other
         /// codes.
         /// </summary>
         public String WWW_Authenticate { get; internal set; }

         internal AsyncOperationAcceptedResponseDataContract Response202 { get; set; }
         /// <summary>
         /// Each PerformIf method does nothing for a null handler or a different status. Otherwise
         /// it passes its stored contract, which is null when the body text was null.
         /// </summary>
         public void PerformIfResponseIs202(Action<AsyncOperationAcceptedResponseDataContract> handler)
         {
            if (handler == null) {
               return;
            }
            else if (this.StatusCode != global::System.Net.HttpStatusCode.Accepted) {
               return;
            }
            else {
               handler.Invoke(this.Response202);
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
         /// Treats 200 through 299 as success: 202 counts, while 300 and 404 do not.
         /// </summary>
         private Boolean IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
         {
            var numericStatusCode = (int)statusCode;
            return numericStatusCode >= 200 && numericStatusCode < 300;
         }
         /// <summary>
         /// This method and PerformOnFailureResponse split every status between them, so for any
         /// status exactly one of the two invokes a non-null handler.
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

            // Returns early for the codes that have their own PerformIf method, so 202 does
            // nothing here while 200 or 204 invoke the handler. A new case added to the resource
            // switch needs a matching entry in this list.
            if (this.StatusCode == global::System.Net.HttpStatusCode.Accepted || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.NotFound || this.StatusCode == global::System.Net.HttpStatusCode.Forbidden || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError) {
               return;
            }

            handler.Invoke(this.StatusCode);
         }

         /// <summary>
         /// Drives every callback above; the parsed properties are only reachable through those
         /// callbacks.
         /// </summary>
         public global::System.Net.HttpStatusCode StatusCode { get; set; }
      }
   }
}
