/*
 * Wraps two agent-quality questionnaire REST calls: creating a questionnaire with POST and
 * fetching one by id with GET. Each call takes a request-parameters object, which builds the
 * session-scoped URL and the CSRF and Cookie headers from the session values held by the injected
 * IWebServiceUtility, and sends the request through that utility. The returned task maps the HTTP
 * status code onto a responses object, deserializing the JSON body into the typed property for
 * each code it knows. Callers then branch on the outcome through that object's
 * PerformIfResponseIsNNN, success, failure and default handler methods, because the typed body
 * properties are internal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.QualityManagement;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.AgentQuality
{
    /// <summary>
    /// Stateless apart from the injected utility, so one instance can issue any number of calls;
    /// every call creates its own responses object.
    /// </summary>
    public class QuestionnairesResource : IResource
    {
        /// <summary>
        /// Supplies session values (session id, CSRF token, cookie), URL building, and the
        /// asynchronous HTTP transport for every call made here.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given; it is first dereferenced when a request-parameters
        /// object builds its URL.
        /// </summary>
        public QuestionnairesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Both arguments are checked before any work, so a null one throws at once rather than
        /// faulting the returned task. The URL and headers are built synchronously, so a missing
        /// session id also throws from this call itself. The request body is the JSON serialization
        /// of the request contract.
        /// </summary>
        public Task<CreateQuestionnaireResponses> CreateQuestionnaire(CreateQuestionnaireRequestParameters requestParameters, CreateQuestionnaireRequestDataContract request)
        {		
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
			}			
			
            if (request == null)
            {
                throw new ArgumentNullException("request");
            } 
            // Written inside the continuation and read only by the switch there.
            int statusCode = -1; 
            
            try
            {
				// Created before the call and captured by the continuation, which fills it in and
				// returns it as the task's result.
				CreateQuestionnaireResponses responses = new CreateQuestionnaireResponses();
				
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
                // Only the start of the call happens here; status and body handling happen in the
                // continuation once the transport task completes.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParams);
                // ExecuteSynchronously lets the mapping run on the thread that completes the
                // transport task, where possible, and TaskScheduler.Default keeps it off any
                // caller scheduler such as a UI context. Passing CancellationToken.None means the
                // mapping step itself cannot be cancelled.
                return task.ContinueWith(t =>
                {
                    // Throwing here faults the returned task. The thrown exception is the
                    // antecedent's AggregateException, so awaiting callers see it wrapped once
                    // more by the continuation task.
                    if (t.IsFaulted) 
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // If the transport task was cancelled instead of faulted, reading Result
                    // throws, and the returned task faults the same way.
                    var response = t.Result;
                    // The response is disposed once the body has been read and mapped, so no
                    // handler can reach the raw response later.
                    using (response) 
                    {
						// StatusCode is recorded before the switch, so it is set even for codes
						// that have no case and for cases whose body is null.
						responses.StatusCode = response.StatusCode;
						statusCode = (int) response.StatusCode;
                        switch (statusCode) 
                        {
                        	// A 201 body deserializes to the creation result contract; each listed
                        	// error code uses the shared error contract.
                        	case 201:
                                var response201 = response.ReadResponseAsString();
                                // A null body falls through to the break and the final return,
                                // leaving Response201 null while StatusCode still reads 201, so a
                                // 201 handler may receive null.
                                if (response201 != null) 
                                {
                                    PELMEDEX.ICWS.QualityManagement.CreateQuestionnaireResponseDataContract response201Object = PELMEDEX.ICWS.QualityManagement.CreateQuestionnaireResponseDataContract.CreateFromJson(response201);                                     
									responses.Response201 = response201Object;
									return responses;
                                } 
								break;
                        	
                        	
                        	case 403:
                                var response403 = response.ReadResponseAsString();
                                if (response403 != null) 
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract response403Object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);                                     
									responses.Response403 = response403Object;
									return responses;
                                } 
								break;
                        	
                        	
                        	case 400:
                                var response400 = response.ReadResponseAsString();
                                if (response400 != null) 
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract response400Object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);                                     
									responses.Response400 = response400Object;
									return responses;
                                } 
								break;
                        	
                        	
                        	case 401:
							                            // Only the 401 case also captures the
							                            // WWW-Authenticate header, and it is read before the
							                            // body so it is kept even when the body is null.
							                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401 = response.ReadResponseAsString();
                                if (response401 != null) 
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract response401Object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);                                     
									responses.Response401 = response401Object;
									return responses;
                                } 
								break;
                        	
                        	
                        	case 410:
                                var response410 = response.ReadResponseAsString();
                                if (response410 != null) 
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract response410Object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);                                     
									responses.Response410 = response410Object;
									return responses;
                                } 
								break;
                        	
                        	
                        	case 500:
                                var response500 = response.ReadResponseAsString();
                                if (response500 != null) 
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract response500Object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);                                     
									responses.Response500 = response500Object;
									return responses;
                                } 
								break;
                        } 
						
						// Reached for any code with no case, for example 204 or 503, and for
						// listed codes whose body was null; only StatusCode, and for 401
						// WWW_Authenticate, is set.
						return responses; 
											} 
                    
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            } 
            catch (Exception) 
            {
                // Rethrows unchanged, so argument and URL-building exceptions raised before the
                // call started reach the caller synchronously.
                throw;
            }		} 

        /// <summary>
        /// Follows the same pipeline as CreateQuestionnaire but sends GET with no body and maps 200
        /// and 404 in place of 201. The questionnaire id comes from requestParameters and is
        /// checked only when the URL is built.
        /// </summary>
        public Task<GetQuestionnaireResponses> GetQuestionnaire(GetQuestionnaireRequestParameters requestParameters)
        {		
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
			}			
            int statusCode = -1; 
            
            try
            {
				GetQuestionnaireResponses responses = new GetQuestionnaireResponses();
				
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
                // A null body string is passed for GET; the cast selects the string overload of
                // CallAsync.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", (string) null, headerParams);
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
						statusCode = (int) response.StatusCode;
                        switch (statusCode) 
                        {
                        	// 200 deserializes into the questionnaire contract; 404 and the other
                        	// listed codes use the error contract.
                        	case 200:
                                var response200 = response.ReadResponseAsString();
                                if (response200 != null) 
                                {
                                    PELMEDEX.ICWS.QualityManagement.QuestionnaireDataContract response200Object = PELMEDEX.ICWS.QualityManagement.QuestionnaireDataContract.CreateFromJson(response200);                                     
									responses.Response200 = response200Object;
									return responses;
                                } 
								break;
                        	
                        	
                        	// A 404 is a handled outcome, not an exception: the task completes
                        	// normally and the caller picks it up through PerformIfResponseIs404.
                        	case 404:
                                var response404 = response.ReadResponseAsString();
                                if (response404 != null) 
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract response404Object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);                                     
									responses.Response404 = response404Object;
									return responses;
                                } 
								break;
                        	
                        	
                        	case 403:
                                var response403 = response.ReadResponseAsString();
                                if (response403 != null) 
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract response403Object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);                                     
									responses.Response403 = response403Object;
									return responses;
                                } 
								break;
                        	
                        	
                        	case 400:
                                var response400 = response.ReadResponseAsString();
                                if (response400 != null) 
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract response400Object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);                                     
									responses.Response400 = response400Object;
									return responses;
                                } 
								break;
                        	
                        	
                        	case 401:
							                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401 = response.ReadResponseAsString();
                                if (response401 != null) 
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract response401Object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);                                     
									responses.Response401 = response401Object;
									return responses;
                                } 
								break;
                        	
                        	
                        	case 410:
                                var response410 = response.ReadResponseAsString();
                                if (response410 != null) 
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract response410Object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);                                     
									responses.Response410 = response410Object;
									return responses;
                                } 
								break;
                        	
                        	
                        	case 500:
                                var response500 = response.ReadResponseAsString();
                                if (response500 != null) 
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract response500Object = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);                                     
									responses.Response500 = response500Object;
									return responses;
                                } 
								break;
                        } 
						
						// An unlisted code such as 204 or 503 ends here with no typed body;
						// PerformDefault is the branch that reports it.
						return responses; 
											} 
                    
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            } 
            catch (Exception) 
            {
                throw;
            }		} 
		
        /// <summary>
        /// Has no public settable members, because the create URL depends only on the session id
        /// taken from the utility.
        /// </summary>
        public class CreateQuestionnaireRequestParameters
        {
            /// <summary>
            /// Throws ArgumentException when the session value "sessionId" is absent or not a
            /// string, because the as-cast turns both cases into null.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
				         
                string sessionIdToken = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdToken == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
				                			// The id is escaped as one path segment, so a value
				                			// such as "a/b" becomes "a%2Fb" and cannot add path
				                			// levels; the invariant culture keeps formatting
				                			// independent of the machine locale.
				                			string relativeUrl = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/agent-quality/questionnaires", Uri.EscapeDataString(sessionIdToken)); 
			
				// The relative path and the empty query string are combined by the utility, which
				// supplies the base address.
				return webServiceUtility.CreateUri(relativeUrl, GetQueryString());
            } 
            
            /// <summary>
            /// Always empty; this endpoint takes no query parameters.
            /// </summary>
            private string GetQueryString() 
            {			
	            return String.Empty;			} 
            
            /// <summary>
            /// Builds a fresh dictionary on each call. Each header is added only when its session
            /// value is a non-null string, so a missing token gives a dictionary without that key
            /// instead of a null entry.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                
				// The CSRF token is sent under the same name it has in the session parameters.
				string CSRF = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (CSRF != null) 
				{
				    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = CSRF;
				}
                				// Forwarding the session cookie lets the request join the session
                				// that the session id and CSRF token belong to.
                				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) 
                {
                    headerParameters["Cookie"] = cookie;
                }
                
				                return headerParameters;
            }
        }
	 
// 201 , 403 , 400 , 401 , 410 , 500 
	    public class CreateQuestionnaireResponses
	    {
			/// <summary>
			/// Set only for a 401 response, from its WWW-Authenticate header; null for every other
			/// status.
			/// </summary>
			public string WWW_Authenticate
			{
				get; 
				internal set; 
			}
        
            /// <summary>
            /// Internal, so callers reach the created result only through PerformIfResponseIs201;
            /// it is null unless the status was 201 with a non-null body.
            /// </summary>
            internal PELMEDEX.ICWS.QualityManagement.CreateQuestionnaireResponseDataContract Response201 
            { 
                get; set;
            }
            
            /// <summary>
            /// A null handler is ignored. The handler runs only when StatusCode is exactly 201;
            /// other 2xx codes do not trigger it.
            /// </summary>
            public void PerformIfResponseIs201(Action<PELMEDEX.ICWS.QualityManagement.CreateQuestionnaireResponseDataContract> handler) 
            {
                if (handler == null) 
                {    
                    return;
                } 
				
                // Checks StatusCode and not Response201, so the handler can run with a null
                // argument when the 201 body was empty.
                if (StatusCode != HttpStatusCode.Created) 
                { 
                    return;
                }				
				// Each PerformIfResponseIsNNN below follows this same null-handler and
				// exact-status check for its own code and body property.
				handler(Response201); 
			}
			
			
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 
            { 
                get; set;
            }
            
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null) 
                {    
                    return;
                } 
				
                if (StatusCode != HttpStatusCode.Forbidden) 
                { 
                    return;
                }				
				handler(Response403); 
			}
			
			
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 
            { 
                get; set;
            }
            
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null) 
                {    
                    return;
                } 
				
                if (StatusCode != HttpStatusCode.BadRequest) 
                { 
                    return;
                }				
				handler(Response400); 
			}
			
			
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 
            { 
                get; set;
            }
            
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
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
			
			
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 
            { 
                get; set;
            }
            
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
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
			
			
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 
            { 
                get; set;
            }
            
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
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
		    /// Treats the half-open range 200 to 299 as success: 201 is success, while 199 and 300
		    /// are not.
		    /// </summary>
		    private bool IsSuccessStatusCode(HttpStatusCode statusCode) 
		    {
			    int codeValue = (int) statusCode;
			    return codeValue >= 200 && codeValue < 300;
		    }

		    /// <summary>
		    /// Runs the handler for any 2xx code, listed or not, so a 201 triggers both this and
		    /// PerformIfResponseIs201 when both are called.
		    /// </summary>
		    public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
		    {
			    if (handler == null)
			    {
				    return;
			    }

			    if (!IsSuccessStatusCode(StatusCode))
			    {
				    return;
			    }

			    handler(StatusCode);
		    }

		    /// <summary>
		    /// The complement of PerformOnSuccessResponse, covering every code outside 200 to 299,
		    /// including 3xx and unlisted 5xx codes.
		    /// </summary>
		    public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
		    {
			    if (handler == null)
			    {
				    return;
			    }

			    if (IsSuccessStatusCode(StatusCode))
			    {
				    return;
			    }

			    handler(StatusCode);
		    }
		   
		    /// <summary>
		    /// Runs the handler only for codes this operation does not map, for example 204 or 502,
		    /// which carry no typed body.
		    /// </summary>
		    public void PerformDefault(Action<HttpStatusCode> handler)
		    {
			    if (handler == null)
			    {
				    return;
			    }

			    // The list must match the switch cases in CreateQuestionnaire; a code added there
			    // must also be added here, or both its typed handler and the default handler would
			    // fire.
			    if (StatusCode == HttpStatusCode.Created
			     || StatusCode == HttpStatusCode.Forbidden
			     || StatusCode == HttpStatusCode.BadRequest
			     || StatusCode == HttpStatusCode.Unauthorized
			     || StatusCode == HttpStatusCode.Gone
			     || StatusCode == HttpStatusCode.InternalServerError
			    )
			    {
				    return;
			    }

			    handler(StatusCode);
		    }
		    
		    /// <summary>
		    /// Publicly settable, so code outside the call can change the status the handler
		    /// methods test against.
		    /// </summary>
		    public HttpStatusCode StatusCode
		    {
			    get; 
			    set; 
		    }
		} 
		
        /// <summary>
        /// QuestionnaireId must be set before GetQuestionnaire is called, because URL building
        /// rejects null.
        /// </summary>
        public class GetQuestionnaireRequestParameters
        {
            /// <summary>
            /// Not validated when assigned; null is rejected only when the URL is built, and an
            /// empty string passes that check.
            /// </summary>
            public string QuestionnaireId
            {
                get; set;
            }
			
			 
			
            /// <summary>
            /// Checks the session id first and then the questionnaire id, so when both are missing
            /// the error names sessionId.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
				         
                string sessionIdToken = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdToken == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
				                				// Only null is rejected here, so an empty id yields
				                				// a URL ending in "questionnaires/", which is the
				                				// collection path.
				                				string questionnaireIdToken = QuestionnaireId;
                if (questionnaireIdToken == null)
                { 
                    throw new ArgumentException("Value for required parameter 'questionnaireId' was missing or of the wrong type.", "questionnaireId");
                } 
                			// Both values are escaped separately, so a reserved character in
                			// either one stays inside its own path segment.
                			string relativeUrl = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/agent-quality/questionnaires/{1}", Uri.EscapeDataString(sessionIdToken), Uri.EscapeDataString(questionnaireIdToken)); 
			
				return webServiceUtility.CreateUri(relativeUrl, GetQueryString());
            } 
            
            private string GetQueryString() 
            {			
	            return String.Empty;			} 
            
            /// <summary>
            /// Builds the same CSRF and Cookie headers as the create request, using the same rule
            /// for missing or non-string values.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                
				string CSRF = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (CSRF != null) 
				{
				    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = CSRF;
				}
                				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) 
                {
                    headerParameters["Cookie"] = cookie;
                }
                
				                return headerParameters;
            }
        }	 
// 200 , 404 , 403 , 400 , 401 , 410 , 500 
	    public class GetQuestionnaireResponses
	    {
			/// <summary>
			/// Populated only by the 401 branch of GetQuestionnaire; null for all other outcomes.
			/// </summary>
			public string WWW_Authenticate
			{
				get; 
				internal set; 
			}
        
            /// <summary>
            /// Null unless the status was 200 with a non-null body; callers read it only through
            /// PerformIfResponseIs200.
            /// </summary>
            internal PELMEDEX.ICWS.QualityManagement.QuestionnaireDataContract Response200 
            { 
                get; set;
            }
            
            /// <summary>
            /// Fires only for exactly 200; any other 2xx code goes to PerformDefault and
            /// PerformOnSuccessResponse instead.
            /// </summary>
            public void PerformIfResponseIs200(Action<PELMEDEX.ICWS.QualityManagement.QuestionnaireDataContract> handler) 
            {
                if (handler == null) 
                {    
                    return;
                } 
				
                if (StatusCode != HttpStatusCode.OK) 
                { 
                    return;
                }				
				handler(Response200); 
			}
			
			
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 
            { 
                get; set;
            }
            
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null) 
                {    
                    return;
                } 
				
                if (StatusCode != HttpStatusCode.NotFound) 
                { 
                    return;
                }				
				handler(Response404); 
			}
			
			
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 
            { 
                get; set;
            }
            
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null) 
                {    
                    return;
                } 
				
                if (StatusCode != HttpStatusCode.Forbidden) 
                { 
                    return;
                }				
				handler(Response403); 
			}
			
			
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 
            { 
                get; set;
            }
            
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null) 
                {    
                    return;
                } 
				
                if (StatusCode != HttpStatusCode.BadRequest) 
                { 
                    return;
                }				
				handler(Response400); 
			}
			
			
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 
            { 
                get; set;
            }
            
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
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
			
			
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 
            { 
                get; set;
            }
            
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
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
			
			
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 
            { 
                get; set;
            }
            
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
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
			    int codeValue = (int) statusCode;
			    return codeValue >= 200 && codeValue < 300;
		    }

		    public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
		    {
			    if (handler == null)
			    {
				    return;
			    }

			    if (!IsSuccessStatusCode(StatusCode))
			    {
				    return;
			    }

			    handler(StatusCode);
		    }

		    public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
		    {
			    if (handler == null)
			    {
				    return;
			    }

			    if (IsSuccessStatusCode(StatusCode))
			    {
				    return;
			    }

			    handler(StatusCode);
		    }
		   
		    /// <summary>
		    /// Handles only codes outside the seven mapped for GetQuestionnaire; for example, 204
		    /// is passed on here and also counts as success.
		    /// </summary>
		    public void PerformDefault(Action<HttpStatusCode> handler)
		    {
			    if (handler == null)
			    {
				    return;
			    }

			    // This list mirrors the switch cases in GetQuestionnaire and has to change with
			    // them.
			    if (StatusCode == HttpStatusCode.OK
			     || StatusCode == HttpStatusCode.NotFound
			     || StatusCode == HttpStatusCode.Forbidden
			     || StatusCode == HttpStatusCode.BadRequest
			     || StatusCode == HttpStatusCode.Unauthorized
			     || StatusCode == HttpStatusCode.Gone
			     || StatusCode == HttpStatusCode.InternalServerError
			    )
			    {
				    return;
			    }

			    handler(StatusCode);
		    }
		    
		    /// <summary>
		    /// Always set by GetQuestionnaire before the task completes; a new instance reads as 0
		    /// until then.
		    /// </summary>
		    public HttpStatusCode StatusCode
		    {
			    get; 
			    set; 
		    }
	    }
	}
}
