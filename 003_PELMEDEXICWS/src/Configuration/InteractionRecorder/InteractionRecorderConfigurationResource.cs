/*
 * Wraps two HTTP operations on a session's interaction recorder configuration endpoint: a GET that
 * reads the configuration and a PUT that replaces it. Each public method asks its nested
 * request-parameter class for the URI and headers. Both are built from the injected web service
 * utility's session parameters. The method then sends the call through that utility and, in a task
 * continuation, maps the status code and JSON body onto a nested responses object. Callers inspect
 * that object through its Perform methods, which dispatch only on the stored status code. A string
 * session id must be present in the utility before either call is made.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionRecorder
{
    /// <summary>
    /// Each call creates its own responses object, so no result is shared between calls. The only
    /// field is the utility passed in at construction.
    /// </summary>
    public class InteractionRecorderConfigurationResource : IResource
    {
        /// <summary>
        /// Used at every step: it supplies the session parameters (session id, CSRF token, cookie),
        /// turns the relative path and query into a URI, and performs the HTTP call.
        /// </summary>
        readonly IWebServiceUtility _WebServiceUtility;
        
        /// <summary>
        /// Keeps the utility for the lifetime of the resource; nothing else is configured here.
        /// </summary>
        public InteractionRecorderConfigurationResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        

        /// <summary>
        /// Gets configuration for the interaction recorder. Base URI: /icws/{sessionId}/configuration/interaction-recorder-configuration
        /// </summary>
        public Task<GetInteractionRecorderConfigurationResponses> GetInteractionRecorderConfiguration(GetInteractionRecorderConfigurationRequestParameters requestParameters)
        {
            // Checked before any work, so the ArgumentNullException reaches the caller directly
            // rather than through the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            // Receives the numeric status inside the continuation so the switch can match on plain
            // integers; -1 is only its value before a response has arrived.
            var statusCode = -1;

            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns it as the task's result.
                var responses = new GetInteractionRecorderConfigurationResponses();
                //--------------------
                // Create the URI
                //--------------------
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                
                //--------------------
                // Create the headers
                //--------------------
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
                // GetUri and GetHeaderParameters run synchronously above, so a missing or
                // non-string session id throws ArgumentException from this method itself, before
                // any request is sent. A GET carries no body, hence the null content argument.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

                // ExecuteSynchronously lets the mapping run on the thread that completed the call
                // when possible. TaskScheduler.Default keeps the mapping off any captured
                // synchronization context, and CancellationToken.None means the mapping step
                // itself cannot be cancelled.
                return task.ContinueWith(t =>
                {
                    // A faulted call is rethrown inside the continuation, so the returned task
                    // faults with the call's AggregateException (or the fallback exception)
                    // instead of producing a responses object.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var response = t.Result;

                    // The response is disposed once its status, header and body have been copied
                    // out. Everything handed back to the caller is therefore independent of it.
                    using (response)
                    {
                    
                        // Recorded for every response, including codes the switch does not handle.
                        // All Perform methods on the responses object rely on this value alone.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        
                        // Only the seven listed codes get a typed body. For any other code, e.g.
                        // 204 or 409, no case matches, and the responses object carries just the
                        // status code.
                        switch(statusCode)
                        {
                            
                            // A 200 body is parsed into the configuration contract, which is the
                            // GET's payload.
                            case 200:
                                var response200 = response.ReadResponseAsString();
                                // A null body breaks out instead of returning. Control still ends
                                // at the final return, leaving Response200 null while StatusCode
                                // stays 200.
                                if(response200 != null)
                                {
                                    var typedResponse200 =  InteractionRecorderConfigurationDataContract.CreateFromJson(response200);
                                    responses.Response200 = typedResponse200;
                                    return responses;
                                }
                                
                                break;
                            
                            // Every error code parses its body into the shared ErrorDataContract.
                            // The cases differ only in which property receives it.
                            case 400:
                                var response400 = response.ReadResponseAsString();
                                if(response400 != null)
                                {
                                    var typedResponse400 =  PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = typedResponse400;
                                    return responses;
                                }
                                
                                break;
                            
                            case 403:
                                var response403 = response.ReadResponseAsString();
                                if(response403 != null)
                                {
                                    var typedResponse403 =  PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = typedResponse403;
                                    return responses;
                                }
                                
                                break;
                            
                            case 404:
                                var response404 = response.ReadResponseAsString();
                                if(response404 != null)
                                {
                                    var typedResponse404 =  PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
                                    responses.Response404 = typedResponse404;
                                    return responses;
                                }
                                
                                break;
                            
                            case 500:
                                var response500 = response.ReadResponseAsString();
                                if(response500 != null)
                                {
                                    var typedResponse500 =  PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = typedResponse500;
                                    return responses;
                                }
                                
                                break;
                            
                            // The challenge header is copied before the body is read, so it is
                            // kept even when the 401 response has no body.
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401 = response.ReadResponseAsString();
                                if(response401 != null)
                                {
                                    var typedResponse401 =  PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = typedResponse401;
                                    return responses;
                                }
                                
                                break;
                            
                            case 410:
                                var response410 = response.ReadResponseAsString();
                                if(response410 != null)
                                {
                                    var typedResponse410 =  PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = typedResponse410;
                                    return responses;
                                }
                                
                                break;
                        }
                    
                        // Reached for codes without a case and for handled codes whose body read
                        // returned null; in both situations only StatusCode, and for 401 the
                        // header, are filled.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        

        /// <summary>
        /// Gets configuration for the interaction recorder. Base URI: /icws/{sessionId}/configuration/interaction-recorder-configuration
        /// </summary>
        public class GetInteractionRecorderConfigurationRequestParameters
        {
            /// <summary>
            /// Gets or sets the Select parameter to be used when making the request.
            /// </summary>
            public string Select
            {
                get;
                set;
            }
            
            /// <summary>
            /// Gets or sets the RightsFilter parameter to be used when making the request.
            /// </summary>
            public string RightsFilter
            {
                get;
                set;
            }
            
            /// <summary>
            /// Takes the session id from the utility's session parameters. A missing value and a
            /// value that is not a string both fail here with the same ArgumentException.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) 
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is percent-escaped so characters such as '/' or spaces cannot
                // change the path; e.g. an id 'a/b' yields
                // /icws/a%2Fb/configuration/interaction-recorder-configuration.
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-recorder-configuration", Uri.EscapeDataString(sessionId));
                // CreateUri combines the relative path with the query string, which is empty when
                // neither option is set.
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
        
            /// <summary>
            /// Builds the query with a leading '&amp;' before each pair and then strips the first
            /// character. For example, Select 'a b' and RightsFilter 'view' give
            /// '&amp;select=a%20b&amp;rightsFilter=view', returned as
            /// 'select=a%20b&amp;rightsFilter=view'.
            /// </summary>
            private string GetQueryString()
            {
                StringBuilder queryStringBuilder = new StringBuilder();
                var selectValue = this.Select;
                // Null means the option is left out. An empty string is still sent, as 'select='
                // with no value.
                if (selectValue != null) 
                {
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));  
                }
                var rightsFilterValue = this.RightsFilter;
                if (rightsFilterValue != null) 
                {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));  
                }
                
                // Length is nonzero only after an append, and each append starts with '&'.
                // Skipping one character therefore drops exactly that separator and never part of
                // a value.
                if (queryStringBuilder.Length > 0) 
                {
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);   
                }
                return string.Empty;
            }
            
            /// <summary>
            /// Copies the CSRF token and cookie from the session into request headers. Each is
            /// added only if it is present and is a string, so a session holding neither sends an
            /// empty dictionary.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();
                var csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenValue != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;
                }
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headers["Cookie"] = cookieValue;
                }
                
                return headers;
            }
        }
        
        /// <summary>
        /// Result of the GET call. StatusCode decides which handler fires, and at most one typed
        /// body property is set per response.
        /// </summary>
        public class GetInteractionRecorderConfigurationResponses
        {
            /// <summary>
            /// Set only for 401 responses, from the WWW-Authenticate header; null for every other
            /// status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }          
            internal InteractionRecorderConfigurationDataContract Response200 { get; set; }
            
            /// <summary>
            /// Fires on status 200 even when no body was parsed, so the handler can receive null.
            /// </summary>
            public void PerformIfResponseIs200(Action<InteractionRecorderConfigurationDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                
                handler(this.Response200);
            }
            
            /// <summary>
            /// Each error body property is paired with a PerformIfResponseIs method that checks
            /// only the status code, matching the cases in the GET continuation.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                handler(this.Response400);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }
                
                handler(this.Response403);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                
                handler(this.Response404);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(this.Response500);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// The handler gets only the error body; the challenge header must be read from
            /// WWW_Authenticate separately.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                
                handler(this.Response401);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(this.Response410);
            }
            
            /// <summary>
            /// Treats the whole 2xx range as success: 200 and 204 pass, while 199 and 300 fail.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {    
                int num = (int)statusCode;
                return (num >= 200) && (num < 300);    
            }
            
            /// <summary>
            /// Independent of the code-specific methods, so a 200 triggers both this handler and
            /// PerformIfResponseIs200 if a caller registers both.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Covers every non-2xx code, including those that also have a PerformIfResponseIs
            /// method, e.g. 404 fires here and in PerformIfResponseIs404.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(!this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }                       
            
            /// <summary>
            /// Fires only for codes outside the seven that have typed handlers, e.g. 204 or 409.
            /// This lets callers catch responses that produced no typed body.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if    (   this.StatusCode == global::System.Net.HttpStatusCode.OK
                       || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest
                       || this.StatusCode == global::System.Net.HttpStatusCode.Forbidden
                       || this.StatusCode == global::System.Net.HttpStatusCode.NotFound
                       || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError
                       || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized
                       || this.StatusCode == global::System.Net.HttpStatusCode.Gone
                        )
                {
                    return;
                }
                
                handler(this.StatusCode);
            }
                                            
            /// <summary>
            /// Assigned from the response in the continuation. The public setter lets callers
            /// overwrite it, which changes what every Perform method dispatches on.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }   
        }
    
        /// <summary>
        /// Updates configuration for the interaction recorder. Base URI: /icws/{sessionId}/configuration/interaction-recorder-configuration
        /// </summary>
        public Task<UpdateInteractionRecorderConfigurationResponses> UpdateInteractionRecorderConfiguration(UpdateInteractionRecorderConfigurationRequestParameters requestParameters, InteractionRecorderConfigurationDataContract request)
        {
            // Both arguments are validated synchronously, before any URI, header or serialization
            // work, so null input never starts a request.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            if(request == null)
            {
                throw new ArgumentNullException("request");
            }
            
            // Same role as in the GET: the integer form of the status for the switch, filled in by
            // the continuation.
            var statusCode = -1;

            try
            {
                // Captured by the continuation below and returned as the task's result once
                // filled.
                var responses = new UpdateInteractionRecorderConfigurationResponses();
                //--------------------
                // Create the URI
                //--------------------
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                
                //--------------------
                // Create the headers
                //--------------------
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
                // PUT sends the whole configuration contract serialized to JSON as the body. The
                // URI and headers come from the same session parameters the GET uses.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);

                // Same continuation setup as the GET: it rethrows a faulted call, records the
                // status, parses the body per code and disposes the response.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var response = t.Result;

                    using (response)
                    {
                    
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        
                        switch(statusCode)
                        {
                            
                            // A 200 here yields an update result contract rather than the
                            // configuration itself.
                            case 200:
                                var response200 = response.ReadResponseAsString();
                                // A null body leaves Response200 null and falls through to the
                                // final return with StatusCode 200.
                                if(response200 != null)
                                {
                                    var typedResponse200 =  UpdateOperationResultDataContract.CreateFromJson(response200);
                                    responses.Response200 = typedResponse200;
                                    return responses;
                                }
                                
                                break;
                            
                            // Error codes map to ErrorDataContract exactly as in the GET
                            // continuation.
                            case 400:
                                var response400 = response.ReadResponseAsString();
                                if(response400 != null)
                                {
                                    var typedResponse400 =  PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = typedResponse400;
                                    return responses;
                                }
                                
                                break;
                            
                            case 403:
                                var response403 = response.ReadResponseAsString();
                                if(response403 != null)
                                {
                                    var typedResponse403 =  PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = typedResponse403;
                                    return responses;
                                }
                                
                                break;
                            
                            case 404:
                                var response404 = response.ReadResponseAsString();
                                if(response404 != null)
                                {
                                    var typedResponse404 =  PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
                                    responses.Response404 = typedResponse404;
                                    return responses;
                                }
                                
                                break;
                            
                            case 500:
                                var response500 = response.ReadResponseAsString();
                                if(response500 != null)
                                {
                                    var typedResponse500 =  PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = typedResponse500;
                                    return responses;
                                }
                                
                                break;
                            
                            // The challenge header is captured before the body, so it survives a
                            // 401 without a body.
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401 = response.ReadResponseAsString();
                                if(response401 != null)
                                {
                                    var typedResponse401 =  PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = typedResponse401;
                                    return responses;
                                }
                                
                                break;
                            
                            case 410:
                                var response410 = response.ReadResponseAsString();
                                if(response410 != null)
                                {
                                    var typedResponse410 =  PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = typedResponse410;
                                    return responses;
                                }
                                
                                break;
                        }
                    
                        // Reached for codes without a case and for handled codes with a null body.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        

        /// <summary>
        /// Updates configuration for the interaction recorder. Base URI: /icws/{sessionId}/configuration/interaction-recorder-configuration
        /// </summary>
        public class UpdateInteractionRecorderConfigurationRequestParameters
        {
            /// <summary>
            /// Same session-id rule and escaping as the GET parameters; the PUT targets the same
            /// resource path.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) 
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-recorder-configuration", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
        
            /// <summary>
            /// The update has no query options, so CreateUri always receives an empty query string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            /// <summary>
            /// Forwards the CSRF token and cookie when they are stored as strings in the session,
            /// as the GET does.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();
                var csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenValue != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;
                }
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headers["Cookie"] = cookieValue;
                }
                
                return headers;
            }
        }
        
        /// <summary>
        /// Result of the PUT call, with the same dispatch rules as the GET responses except that
        /// Response200 holds the update result.
        /// </summary>
        public class UpdateInteractionRecorderConfigurationResponses
        {
            /// <summary>
            /// Set only for 401 responses; null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }          
            internal UpdateOperationResultDataContract Response200 { get; set; }
            
            /// <summary>
            /// Also fires with a null argument when the 200 response had no body.
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                
                handler(this.Response200);
            }
            
            /// <summary>
            /// Each error property is filled only by its matching case in the PUT continuation.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                handler(this.Response400);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }
                
                handler(this.Response403);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                
                handler(this.Response404);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(this.Response500);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// The handler receives the error body; the challenge header stays in WWW_Authenticate.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                
                handler(this.Response401);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(this.Response410);
            }
            
            /// <summary>
            /// 2xx counts as success: 200 and 204 pass, while 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {    
                int num = (int)statusCode;
                return (num >= 200) && (num < 300);    
            }
            
            /// <summary>
            /// Can fire together with PerformIfResponseIs200 for the same response.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Fires for every non-2xx code, whether or not that code also has a typed handler.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if(!this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }                       
            
            /// <summary>
            /// Fires only for codes without a typed handler, e.g. 204 or 409, so callers can handle
            /// unexpected statuses.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                
                if    (   this.StatusCode == global::System.Net.HttpStatusCode.OK
                       || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest
                       || this.StatusCode == global::System.Net.HttpStatusCode.Forbidden
                       || this.StatusCode == global::System.Net.HttpStatusCode.NotFound
                       || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError
                       || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized
                       || this.StatusCode == global::System.Net.HttpStatusCode.Gone
                        )
                {
                    return;
                }
                
                handler(this.StatusCode);
            }
                                            
            /// <summary>
            /// Assigned from the response in the continuation; every Perform method reads only this
            /// value.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }   
        }
    
    }
    
}
