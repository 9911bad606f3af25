/*
 * Wraps one authenticated GET that returns the status of subsystem certificates, and maps the HTTP
 * reply onto a typed result object. SubsystemCertificates asks the nested request-parameter class
 * for the URI and headers, which both come from session values held by the injected web-service
 * utility. It then starts the call and returns a continuation task that fills a
 * SubsystemCertificatesResponses with the status code and, for six known codes, the parsed JSON
 * body. Callers then branch on the result through its PerformIfResponseIs… and
 * success/failure/default handler methods instead of reading the internal body properties.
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

namespace PELMEDEX.ICWS.Configuration.System.Certificates
{
    /// <summary>
    /// Stateless apart from the utility, so one instance can serve repeated calls; each call builds
    /// its own responses object.
    /// </summary>
    public class SubsystemCertificatesResource
        : IResource
    {
        /// <summary>
        /// Supplies session parameters, URI construction and the HTTP transport used by every step
        /// of the call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        
        public SubsystemCertificatesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Return the status on all subsystem certificates.
        /// </summary>
        /// <param name="requestParameters">The structure that defines the parameters of the request.</param>
        public Task<SubsystemCertificatesResponses> SubsystemCertificates(SubsystemCertificatesRequestParameters requestParameters)
        {
            // The null check and the URI and header building run synchronously, so their
            // exceptions reach the caller directly and do not appear as a faulted task.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            
            var statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it and
                // returns this same object.
                var responses = new SubsystemCertificatesResponses();
                // Throws ArgumentException here if the session has no string sessionId, before any
                // request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Sends no body; the headers carry only the session's CSRF token and cookie, when
                // those exist.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                // ExecuteSynchronously with the default scheduler lets the mapping run on the
                // thread that completes the call, with no captured synchronization context.
                return task.ContinueWith(t => 
                {
                    // Rethrowing inside the continuation faults the returned task, so the awaiting
                    // caller sees the transport error wrapped once more.
                    if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                    // If the call was cancelled rather than faulted, reading Result throws here
                    // and the returned task faults as well.
                    var response = t.Result;
                    // The response is disposed once mapping ends, so its body and headers must be
                    // read inside this block.
                    using (response)
                            {
                        // Recorded before the switch, so a response whose code is unrecognised or
                        // whose body is null still reports its status.
                        responses.StatusCode = response.StatusCode;
                    
                    
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                             case 200:
                                
                                
                                // For 200 the body is parsed as a certificate result, and the
                                // other listed codes are parsed as error contracts; malformed JSON
                                // throws from CreateFromJson and faults the task.
                                var file = response.ReadResponseAsString();
                                if (file != null)
                                {
                                    var instance = SubsystemCertificatesResultDataContract.CreateFromJson(file);
                                    responses.Response200 = instance;
                                    return responses;
                                }
                                // A null body leaves Response200 null but still returns the
                                // object, whose StatusCode stays 200.
                                break;
                            case 400:
                                
                                
                                var file0 = response.ReadResponseAsString();
                                if (file0 != null)
                                {
                                    var instance0 = ErrorDataContract.CreateFromJson(file0);
                                    responses.Response400 = instance0;
                                    return responses;
                                }
                                break;
                            case 401:
                                // Read before the body, so the challenge header is kept even when
                                // the 401 body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var file1 = response.ReadResponseAsString();
                                if (file1 != null)
                                {
                                    var instance1 = ErrorDataContract.CreateFromJson(file1);
                                    responses.Response401 = instance1;
                                    return responses;
                                }
                                break;
                            case 403:
                                
                                
                                var file2 = response.ReadResponseAsString();
                                if (file2 != null)
                                {
                                    var instance2 = ErrorDataContract.CreateFromJson(file2);
                                    responses.Response403 = instance2;
                                    return responses;
                                }
                                break;
                            case 500:
                                
                                
                                var file3 = response.ReadResponseAsString();
                                if (file3 != null)
                                {
                                    var instance3 = ErrorDataContract.CreateFromJson(file3);
                                    responses.Response500 = instance3;
                                    return responses;
                                }
                                break;
                            case 410:
                                
                                
                                var file4 = response.ReadResponseAsString();
                                if (file4 != null)
                                {
                                    var instance4 = ErrorDataContract.CreateFromJson(file4);
                                    responses.Response410 = instance4;
                                    return responses;
                                }
                                break;
                        }
                        // Reached for codes outside the switch, such as 404 or 204, and for a
                        // known code whose body was null.
                        return responses;
                    }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Request parameters for the "SubsystemCertificates" web service call.
        /// </summary>
        public class SubsystemCertificatesRequestParameters
        {
            
            /// <summary>
            /// Builds the path from the session id alone; this call defines no other path
            /// parameters.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // The id is escaped as a single path segment, so "a b" becomes
                // "/icws/a%20b/configuration/certificates/subsystem-certificates".
                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/certificates/subsystem-certificates", Uri.EscapeDataString(sessionId));
                var uri = webServiceUtility.CreateUri(relativeUri, GetQueryString());
                return uri;
            }
            
            /// <summary>
            /// Nothing is appended, so this returns string.Empty; the trim of the first character
            /// exists to drop the leading '&amp;' that each appended pair would carry, turning
            /// "&amp;x=1" into "x=1".
            /// </summary>
            private string GetQueryString()
            {
                var sb = new StringBuilder();
                
                return sb.Length == 0 ? string.Empty : sb.ToString(1, sb.Length - 1);
            }
            
            /// <summary>
            /// Returns an empty dictionary when the session has neither value; missing or
            /// non-string values are skipped without throwing.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                // The same key names the session value and the outgoing header.
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }
                return headers;
            }
        }
        
        /// <summary>
        /// A result holds at most one body, and it is stored in the property that matches the code
        /// it came with; the handler methods test StatusCode and not the body, so a handler can
        /// receive null.
        /// </summary>
        public class SubsystemCertificatesResponses
        {
            
            
            /// <summary>
            /// The status code returned by the web server.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            
            /// <summary>
            /// Set only when a 200 reply had a non-null body; it stays internal so callers reach it
            /// only through PerformIfResponseIs200.
            /// </summary>
            internal SubsystemCertificatesResultDataContract Response200 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs200(Action<SubsystemCertificatesResultDataContract> handler)
            {
                // A null handler is ignored, so the handler methods can be chained without guards.
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.OK)
                    return;
                // May pass null when the server answered 200 with no readable body.
                handler(Response200);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
            
            internal ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Forbidden)
                    return;
                handler(Response403);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
            
            /// <summary>
            /// Set only on the 401 path; it stays null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
            
            /// <summary>
            /// Determine if the status code is considered a "successful" response code.
            /// </summary>
            /// <param name="statusCode">The status code.</param>
            /// <returns>A value indicating whether or not the status code is successful.</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // The enum is compared numerically so that codes missing from HttpStatusCode still
                // classify, for example 204 and 299 succeed while 300 does not.
                var numericStatusCode = (int)statusCode;
                return numericStatusCode >= 200 && numericStatusCode < 300;
            }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated "successful" responses.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                // With StatusCode unchanged, this and PerformOnFailureResponse exclude each other,
                // so exactly one of them runs a non-null handler.
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Executes the provided handler method if the response matches any response other than the those annotated "successful" responses.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                // Covers every code outside 200–299, including those mapped to error bodies, such
                // as 401.
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Execute the provided handler method if the actual response cannot be correlated to one of the annotated responses.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                // These six codes match the switch in SubsystemCertificates; a code such as 404 or
                // 204 reaches the handler, while 200 does not.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                    return;
                handler(StatusCode);
            }
        }
    }
}
