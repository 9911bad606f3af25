namespace PELMEDEX.ICWS.Configuration.System
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Text;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	using global::System.Net;
    using PELMEDEX.ICWS.Common;
	using PELMEDEX.WebServices.Core;
    using global::System.Globalization;
    
    /// <summary>
    /// Provides web services for the /icws/{sessionId}/configuration/layouts resource.
    /// </summary>
    public class LayoutsResource : IResource
    {    
        /// <summary>
        /// This is shared by every operation of this resource for session values, URI building and
        /// the HTTP call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Initializes a new instance of the <see cref="LayoutsResource"/> class.
		/// </summary>
		/// <param name="webServiceUtility">The web service utility.</param>
		public LayoutsResource(IWebServiceUtility webServiceUtility)
		{
			// The utility is stored as given and used on every call.
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Performs the GetLayouts operation.
		/// </summary>
        /// <param name="requestParameters">The request parameters.</param>
		/// <returns>The service response.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown when required parameters are null.</exception>
		/// <exception cref="System.ArgumentException">Thrown when parameters fail validation.</exception>
		/// <exception cref="System.Exception">Thrown when the operation is aborted, cancelled, experiences an I/O error or an unexpected exception.</exception>
        public Task<GetLayoutsResponses> GetLayouts(GetLayoutsRequestParameters requestParameters)
        {
			// Only the parameters object is checked here. The session id is checked later, inside
			// GetUri.
			if (requestParameters == null)
            {
				throw new ArgumentNullException("requestParameters");
			}

            // This is captured by the continuation and holds the integer form of the status for
            // the switch. It stays -1 only if no response arrives.
            int statusCode = -1;

            try
			{
				GetLayoutsResponses responses = new GetLayoutsResponses();
                // GetUri and GetHeaderParameters run before any task exists. A missing session id
                // or id therefore throws synchronously from this method rather than faulting the
                // returned task.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET sends no body, so null is passed as the content.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // The same responses instance created above is filled in and returned by the
                // continuation. Each call gets its own instance.
                return task.ContinueWith((t) =>
                {
					if (t.IsFaulted)
					{
						// A faulted call task is rethrown here, so the returned task faults too.
						// Callers see the exception wrapped inside the continuation's own
						// AggregateException, and no response object is produced.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					IWebServiceResponse webResponse = t.Result;

					// The response is disposed when the continuation leaves this block. Headers
					// and body must all be read into the responses object before any return below.
					using (webResponse)
					{
						// StatusCode is set before the switch. Codes with no case, and cases whose
						// body is null, still reach callers through PerformDefault or the success
						// and failure handlers.
						responses.StatusCode = webResponse.StatusCode;
                        statusCode = (int)webResponse.StatusCode;
						
						switch (statusCode)
						{            
							case 200:
								// Content-Range is read only on a 200, and before the body, so it
								// is populated even when the body is null and control jumps to
								// default.
								responses.Content_Range = webResponse.GetHeader("Content-Range");
						        		{
    									PELMEDEX.ICWS.Configuration.System.LayoutsDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Configuration.System.LayoutsDataContract.CreateFromJson(content);
						                	responses.Response200 = responseEntity;
										} else 
                                        {
                                            // A 200 with no readable body jumps to the default
                                            // case. Response200 then stays null while StatusCode
                                            // is still OK, so PerformIfResponseIs200 passes null
                                            // to its handler.
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 400:
						        		{
    									// Error codes all parse into the common ErrorDataContract.
    									// Each code keeps its own property, so only the one
    									// matching StatusCode is filled.
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response400 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 401:
								// WWW-Authenticate is taken from the header before the body is
								// read, so it is set on every 401 whether or not an error body
								// follows.
								responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response401 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 500:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response500 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							// The 410 case follows 500 but returns on its own, like the other
							// cases.
							case 410:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response410 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;

							// Unlisted codes, and listed codes with a null body, end here. The
							// responses object carries only StatusCode and any headers already
							// read.
							default:
								break;
						}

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
		/// Performs the CreateLayout operation.
		/// </summary>
		/// <param name="request">The <see cref="LayoutDataContract"/> instance to send as the body of the web request.</param>
        /// <param name="requestParameters">The request parameters.</param>
		/// <returns>The service response.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown when required parameters are null.</exception>
		/// <exception cref="System.ArgumentException">Thrown when parameters fail validation.</exception>
		/// <exception cref="System.Exception">Thrown when the operation is aborted, cancelled, experiences an I/O error or an unexpected exception.</exception>
        public Task<CreateLayoutResponses> CreateLayout(CreateLayoutRequestParameters requestParameters, LayoutDataContract request)
        {
			// Both arguments are required. A null for either throws before any network call is
			// made.
			if (requestParameters == null)
            {
				throw new ArgumentNullException("requestParameters");
			}
			
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

            int statusCode = -1;

            try
			{
				CreateLayoutResponses responses = new CreateLayoutResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The layout is serialized to JSON before the call starts. A serialization error
                // therefore throws from this method rather than faulting the returned task.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                return task.ContinueWith((t) =>
                {
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					IWebServiceResponse webResponse = t.Result;

					using (webResponse)
					{
						responses.StatusCode = webResponse.StatusCode;
                        statusCode = (int)webResponse.StatusCode;
						
						switch (statusCode)
						{            
							// Create reports success as 201 with an
							// UpdateOperationResultDataContract body. A 200 has no case and falls
							// to default.
							case 201:
						        		{
    									PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract.CreateFromJson(content);
						                	responses.Response201 = responseEntity;
										} else 
                                        {
                                            // A 201 with a null body leaves Response201 null, and
                                            // PerformIfResponseIs201 then passes null to its
                                            // handler.
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 400:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response400 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 403:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response403 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 500:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response500 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							// The 401 case comes after 500 here. Since each case returns, the
							// order of cases does not change the result.
							case 401:
								responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response401 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 410:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response410 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;

							default:
								break;
						}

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
		/// Performs the GetLayout operation.
		/// </summary>
        /// <param name="requestParameters">The request parameters.</param>
		/// <returns>The service response.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown when required parameters are null.</exception>
		/// <exception cref="System.ArgumentException">Thrown when parameters fail validation.</exception>
		/// <exception cref="System.Exception">Thrown when the operation is aborted, cancelled, experiences an I/O error or an unexpected exception.</exception>
        public Task<GetLayoutResponses> GetLayout(GetLayoutRequestParameters requestParameters)
        {
			if (requestParameters == null)
            {
				throw new ArgumentNullException("requestParameters");
			}

            int statusCode = -1;

            try
			{
				GetLayoutResponses responses = new GetLayoutResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GetLayout addresses a single layout by id, so GetUri needs both the session id
                // and Id.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                return task.ContinueWith((t) =>
                {
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					IWebServiceResponse webResponse = t.Result;

					using (webResponse)
					{
						responses.StatusCode = webResponse.StatusCode;
                        statusCode = (int)webResponse.StatusCode;
						
						switch (statusCode)
						{            
							// The single-layout body is a LayoutDataContract, unlike the
							// LayoutsDataContract returned by GetLayouts.
							case 200:
						        		{
    									PELMEDEX.ICWS.Configuration.System.LayoutDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Configuration.System.LayoutDataContract.CreateFromJson(content);
						                	responses.Response200 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 400:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response400 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 403:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response403 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							// Only the single-item operations handle 404. GetLayouts has no 404
							// case, and a 404 there reaches only PerformDefault and
							// PerformOnFailureResponse.
							case 404:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response404 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 500:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response500 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 401:
								responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response401 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 410:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response410 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;

							default:
								break;
						}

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
		/// Performs the DeleteLayout operation.
		/// </summary>
        /// <param name="requestParameters">The request parameters.</param>
		/// <returns>The service response.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown when required parameters are null.</exception>
		/// <exception cref="System.ArgumentException">Thrown when parameters fail validation.</exception>
		/// <exception cref="System.Exception">Thrown when the operation is aborted, cancelled, experiences an I/O error or an unexpected exception.</exception>
        public Task<DeleteLayoutResponses> DeleteLayout(DeleteLayoutRequestParameters requestParameters)
        {
			if (requestParameters == null)
            {
				throw new ArgumentNullException("requestParameters");
			}

            int statusCode = -1;

            try
			{
				DeleteLayoutResponses responses = new DeleteLayoutResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE sends no body.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                return task.ContinueWith((t) =>
                {
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					IWebServiceResponse webResponse = t.Result;

					using (webResponse)
					{
						responses.StatusCode = webResponse.StatusCode;
                        statusCode = (int)webResponse.StatusCode;
						
						// There is no case for 204. A successful delete falls through to default
						// with only StatusCode set, which is all PerformIfResponseIs204 needs.
						switch (statusCode)
						{            
							case 403:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response403 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 404:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response404 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 500:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response500 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 400:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response400 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 401:
								responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response401 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 410:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response410 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;

							default:
								break;
						}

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
		/// Performs the UpdateLayout operation.
		/// </summary>
		/// <param name="request">The <see cref="LayoutDataContract"/> instance to send as the body of the web request.</param>
        /// <param name="requestParameters">The request parameters.</param>
		/// <returns>The service response.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown when required parameters are null.</exception>
		/// <exception cref="System.ArgumentException">Thrown when parameters fail validation.</exception>
		/// <exception cref="System.Exception">Thrown when the operation is aborted, cancelled, experiences an I/O error or an unexpected exception.</exception>
        public Task<UpdateLayoutResponses> UpdateLayout(UpdateLayoutRequestParameters requestParameters, LayoutDataContract request)
        {
			if (requestParameters == null)
            {
				throw new ArgumentNullException("requestParameters");
			}
			
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

            int statusCode = -1;

            try
			{
				UpdateLayoutResponses responses = new UpdateLayoutResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Update sends the whole layout as the PUT body and expects a 200 with an
                // UpdateOperationResultDataContract.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

                return task.ContinueWith((t) =>
                {
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					IWebServiceResponse webResponse = t.Result;

					using (webResponse)
					{
						responses.StatusCode = webResponse.StatusCode;
                        statusCode = (int)webResponse.StatusCode;
						
						switch (statusCode)
						{            
							// A 201 from an update has no case here and reaches callers only
							// through PerformDefault and PerformOnSuccessResponse.
							case 200:
						        		{
    									PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract.CreateFromJson(content);
						                	responses.Response200 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 400:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response400 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 403:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response403 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 404:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response404 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 500:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response500 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 401:
								responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response401 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;
							
							case 410:
						        		{
    									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity;
                                        var content = webResponse.ReadResponseAsString();
                                        
                                        if (content != null)
                                        {
                                            responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
						                	responses.Response410 = responseEntity;
										} else 
                                        {
                                            goto default;
                                        }
									}
									
                                return responses;

							default:
								break;
						}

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
        /// Request parameter class for the GetLayouts web service operation.
        /// </summary>
        public class GetLayoutsRequestParameters
        {
            /// <summary>
			/// Gets or sets the Range header value.
			/// </summary>
			public RangeParameter Range { get; set; }

            /// <summary>
			/// Gets or sets the value for the 'select' query string parameter.
			/// </summary>
			public string Select { get; set; }

            /// <summary>
			/// Gets or sets the value for the 'where' query string parameter.
			/// </summary>
			public string Where { get; set; }

            /// <summary>
			/// Gets or sets the value for the 'orderBy' query string parameter.
			/// </summary>
			public string OrderBy { get; set; }

            /// <summary>
			/// Gets or sets the value for the 'rightsFilter' query string parameter.
			/// </summary>
			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Required parameter
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				// The "as string" cast treats a stored value of another type the same as a missing
				// one, so both raise this ArgumentException.
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				// The session id is percent-escaped so that it stays one path segment. For
				// example, "a/b" becomes "a%2Fb" and cannot add a level to the path.
				string uriTemplate = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/layouts",
                    Uri.EscapeDataString(sessionId));

				return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
			}
			
			private string GetQueryString()
			{
				StringBuilder queryParameters = new StringBuilder();

				string select = this.Select;
				// Null means the parameter is left out. An empty string is still sent, as
				// "select=".
				if (select != null)
				{
					queryParameters.AppendFormat("&select={0}", Uri.EscapeDataString(select));
				}

				string where = this.Where;
				if (where != null)
				{
					queryParameters.AppendFormat("&where={0}", Uri.EscapeDataString(where));
				}

				string orderBy = this.OrderBy;
				if (orderBy != null)
				{
					queryParameters.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
				}

				string rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
				{
					queryParameters.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
				}

				if (queryParameters.Length > 0)
				{
					// Every parameter is appended with a leading '&', so the first character is
					// dropped here. For example, Select "a" and Where "b" build
					// "&select=a&where=b", which becomes "select=a&where=b".
					return queryParameters.ToString(1, queryParameters.Length - 1);
				}
				
				return String.Empty;
			}

			/// <summary>
			/// This builds only the headers for this request. The dictionary is new on every call,
			/// so callers may change it without affecting later requests.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headerParameters = new Dictionary<string, object>();

				// The CSRF token and the cookie are optional. A header is added only when the
				// session holds a string value under that key.
				string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}
				
				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}

				// Range is passed as its RangeParameter object, not as text. Turning it into a
				// header value is left to the web service utility.
				RangeParameter rangeHeaderValue = this.Range;
				if (rangeHeaderValue != null)
				{
					headerParameters["Range"] = rangeHeaderValue;
				}

				return headerParameters;
			}
        }

        /// <summary>
        /// Response class for the GetLayouts operation.
        /// </summary>
        public class GetLayoutsResponses
        {
			/// <summary>
			/// Gets the Content-Range header value.
			/// </summary>
			public string Content_Range { get; internal set; }

			/// <summary>
            /// Gets the response header.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal LayoutsDataContract Response200 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 200.
			/// </summary>
			public void PerformIfResponseIs200(Action<LayoutsDataContract> handler)
			{
				// A null handler is ignored rather than rejected. The same holds for every Perform
				// method in these response classes.
				if(handler == null) return;
				
				// The handler runs only for an exact 200. Other 2xx codes such as 204 do not
				// trigger it.
				if (this.StatusCode != HttpStatusCode.OK) return;

				// Response200 may be null when the server sent a 200 without a body.
				handler(Response200);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.BadRequest) return;

				handler(Response400);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.InternalServerError) return;

				handler(Response500);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Unauthorized) return;

				handler(Response401);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Gone) return;

				handler(Response410);
			}
			
			/// <summary>
			/// This covers 200 through 299 inclusive. For example, 204 counts as success and 301 as
			/// failure.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int codeValue = (int)statusCode;

				return codeValue >= 200 && codeValue < 300;
			}
			
			/// <summary>
			/// Performs the provided action when the HTTP Status Code is in the 200-299 range (success).
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				// This fires alongside PerformIfResponseIs200 for a 200, so callers using both see
				// the response twice.
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Performs the provided action when the HTTP Status Code is not in the 200-299 range (not success).
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				// Every listed error code, such as 400, triggers both its typed handler and this
				// one.
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Performs the provided action when the HTTP Status Code is not defined in the service response contract.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				// This set must match the cases in GetLayouts' switch and the typed handlers
				// above. A code listed here but missing from the switch would reach no handler
				// with a body.
				if ((this.StatusCode == HttpStatusCode.OK) 
					|| (this.StatusCode == HttpStatusCode.BadRequest) 
					|| (this.StatusCode == HttpStatusCode.InternalServerError) 
					|| (this.StatusCode == HttpStatusCode.Unauthorized) 
					|| (this.StatusCode == HttpStatusCode.Gone) 
						) return;

				// For example, a 404 or 403 from GetLayouts reaches this handler, since neither
				// has a typed handler in this class.
				handler(this.StatusCode);
			}

            /// <summary>
            /// Gets the status code.
            /// </summary>
			public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Request parameter class for the CreateLayout web service operation.
        /// </summary>
        public class CreateLayoutRequestParameters
        {
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Required parameter
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				// The session id is required even though create takes no id in the path.
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				// Create posts to the collection path, and the server assigns the new layout's
				// identity.
				string uriTemplate = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/layouts",
                    Uri.EscapeDataString(sessionId));

				// Session id and query string both come from the utility and these parameters, so
				// nothing from an earlier request carries over.
				return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
			}
			
			private string GetQueryString()
			{
				// Create has no query options, so the URI is built with an empty query string.
				return String.Empty;
			}

			/// <summary>
			/// No Range header is sent here. Only GetLayouts supports one.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headerParameters = new Dictionary<string, object>();

				string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}
				
				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}

				return headerParameters;
			}
        }

        /// <summary>
        /// Response class for the CreateLayout operation.
        /// </summary>
        public class CreateLayoutResponses
        {
            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal UpdateOperationResultDataContract Response201 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 201.
			/// </summary>
			public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
			{
				if(handler == null) return;
				
				// Only 201 Created counts as the typed success for create.
				if (this.StatusCode != HttpStatusCode.Created) return;

				handler(Response201);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.BadRequest) return;

				handler(Response400);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 403.
			/// </summary>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Forbidden) return;

				handler(Response403);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.InternalServerError) return;

				handler(Response500);
			}
			
			/// <summary>
            /// Gets the response header.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }		

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Unauthorized) return;

				handler(Response401);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Gone) return;

				handler(Response410);
			}
			
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int codeValue = (int)statusCode;

				return codeValue >= 200 && codeValue < 300;
			}
			
			/// <summary>
			/// Performs the provided action when the HTTP Status Code is in the 200-299 range (success).
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Performs the provided action when the HTTP Status Code is not in the 200-299 range (not success).
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Performs the provided action when the HTTP Status Code is not defined in the service response contract.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				// The 201 status is excluded here, but 200 is not, so a 200 from create reaches
				// this handler.
				if ((this.StatusCode == HttpStatusCode.Created) 
					|| (this.StatusCode == HttpStatusCode.BadRequest) 
					|| (this.StatusCode == HttpStatusCode.Forbidden) 
					|| (this.StatusCode == HttpStatusCode.InternalServerError) 
					|| (this.StatusCode == HttpStatusCode.Unauthorized) 
					|| (this.StatusCode == HttpStatusCode.Gone) 
						) return;

				handler(this.StatusCode);
			}

            /// <summary>
            /// Gets the status code.
            /// </summary>
			public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Request parameter class for the GetLayout web service operation.
        /// </summary>
        public class GetLayoutRequestParameters
        {
            /// <summary>
			/// Gets or sets the value for the URI path 'id' parameter.
			/// </summary>
			public string Id { get; set; }

            /// <summary>
			/// Gets or sets the value for the 'select' query string parameter.
			/// </summary>
			public string Select { get; set; }

            /// <summary>
			/// Gets or sets the value for the 'rightsFilter' query string parameter.
			/// </summary>
			public string RightsFilter { get; set; }

			/// <summary>
			/// Session id is checked before id, so when both are missing the sessionId error is the
			/// one raised.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Required parameter
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				// Required parameter
				string id = this.Id;
				// Only null is rejected. An empty id passes and yields a path ending in
				// "layouts/".
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				
				// Both segments are escaped separately, so an id containing '/' or '?' stays
				// inside its own segment.
				string uriTemplate = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/layouts/{1}",
                    Uri.EscapeDataString(sessionId)
                    , Uri.EscapeDataString(id));

				return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
			}
			
			/// <summary>
			/// This builds the same way as GetLayouts' query string, but only select and
			/// rightsFilter are supported for a single layout.
			/// </summary>
			private string GetQueryString()
			{
				StringBuilder queryParameters = new StringBuilder();

				string select = this.Select;
				if (select != null)
				{
					queryParameters.AppendFormat("&select={0}", Uri.EscapeDataString(select));
				}

				string rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
				{
					queryParameters.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
				}

				if (queryParameters.Length > 0)
				{
					// This drops the leading '&'. For example, RightsFilter "x" alone gives
					// "rightsFilter=x".
					return queryParameters.ToString(1, queryParameters.Length - 1);
				}
				
				return String.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headerParameters = new Dictionary<string, object>();

				string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}
				
				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}

				return headerParameters;
			}
        }

        /// <summary>
        /// Response class for the GetLayout operation.
        /// </summary>
        public class GetLayoutResponses
        {
			/// <summary>
            /// Gets the response header.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal LayoutDataContract Response200 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 200.
			/// </summary>
			public void PerformIfResponseIs200(Action<LayoutDataContract> handler)
			{
				if(handler == null) return;
				
				// This uses the same exact-match rule as the list response: only a 200 calls the
				// handler.
				if (this.StatusCode != HttpStatusCode.OK) return;

				handler(Response200);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.BadRequest) return;

				handler(Response400);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 403.
			/// </summary>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Forbidden) return;

				handler(Response403);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 404.
			/// </summary>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.NotFound) return;

				handler(Response404);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.InternalServerError) return;

				handler(Response500);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Unauthorized) return;

				handler(Response401);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Gone) return;

				handler(Response410);
			}
			
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int codeValue = (int)statusCode;

				return codeValue >= 200 && codeValue < 300;
			}
			
			/// <summary>
			/// Performs the provided action when the HTTP Status Code is in the 200-299 range (success).
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Performs the provided action when the HTTP Status Code is not in the 200-299 range (not success).
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Performs the provided action when the HTTP Status Code is not defined in the service response contract.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				// The set excludes the seven codes that have typed handlers in this class.
				// Anything else, such as 409, goes to the handler.
				if ((this.StatusCode == HttpStatusCode.OK) 
					|| (this.StatusCode == HttpStatusCode.BadRequest) 
					|| (this.StatusCode == HttpStatusCode.Forbidden) 
					|| (this.StatusCode == HttpStatusCode.NotFound) 
					|| (this.StatusCode == HttpStatusCode.InternalServerError) 
					|| (this.StatusCode == HttpStatusCode.Unauthorized) 
					|| (this.StatusCode == HttpStatusCode.Gone) 
						) return;

				handler(this.StatusCode);
			}

            /// <summary>
            /// Gets the status code.
            /// </summary>
			public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Request parameter class for the DeleteLayout web service operation.
        /// </summary>
        public class DeleteLayoutRequestParameters
        {
            /// <summary>
			/// Gets or sets the value for the URI path 'id' parameter.
			/// </summary>
			public string Id { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Required parameter
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				// Required parameter
				string id = this.Id;
				// A delete without an id is refused before any request is made, so it can never be
				// sent to the collection path.
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				
				string uriTemplate = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/layouts/{1}",
                    Uri.EscapeDataString(sessionId)
                    , Uri.EscapeDataString(id));

				return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
			}
			
			private string GetQueryString()
			{
				// Delete takes no query options.
				return String.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headerParameters = new Dictionary<string, object>();

				string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}
				
				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}

				return headerParameters;
			}
        }

        /// <summary>
        /// Response class for the DeleteLayout operation.
        /// </summary>
        public class DeleteLayoutResponses
        {
            /// <summary>
            /// Performs the provided action if and only if the response is 204.
            /// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				// A 204 has no body, so the handler takes no argument.
				if(handler == null) return;
				
				// This requires exactly 204. A 200 from a delete does not trigger it but does
				// trigger PerformOnSuccessResponse and PerformDefault.
				if (this.StatusCode != HttpStatusCode.NoContent) return;

				handler();
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 403.
			/// </summary>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Forbidden) return;

				handler(Response403);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 404.
			/// </summary>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.NotFound) return;

				handler(Response404);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.InternalServerError) return;

				handler(Response500);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.BadRequest) return;

				handler(Response400);
			}
			
			/// <summary>
            /// Gets the response header.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }		

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Unauthorized) return;

				handler(Response401);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Gone) return;

				handler(Response410);
			}
			
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int codeValue = (int)statusCode;

				return codeValue >= 200 && codeValue < 300;
			}
			
			/// <summary>
			/// Performs the provided action when the HTTP Status Code is in the 200-299 range (success).
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Performs the provided action when the HTTP Status Code is not in the 200-299 range (not success).
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Performs the provided action when the HTTP Status Code is not defined in the service response contract.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				// The 204 code is treated as part of the contract here, even though the request
				// switch has no case for it.
				if ((this.StatusCode == HttpStatusCode.NoContent) 
					|| (this.StatusCode == HttpStatusCode.Forbidden) 
					|| (this.StatusCode == HttpStatusCode.NotFound) 
					|| (this.StatusCode == HttpStatusCode.InternalServerError) 
					|| (this.StatusCode == HttpStatusCode.BadRequest) 
					|| (this.StatusCode == HttpStatusCode.Unauthorized) 
					|| (this.StatusCode == HttpStatusCode.Gone) 
						) return;

				handler(this.StatusCode);
			}

            /// <summary>
            /// Gets the status code.
            /// </summary>
			public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Request parameter class for the UpdateLayout web service operation.
        /// </summary>
        public class UpdateLayoutRequestParameters
        {
            /// <summary>
			/// Gets or sets the value for the URI path 'id' parameter.
			/// </summary>
			public string Id { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Required parameter
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				// Required parameter
				string id = this.Id;
				// Update needs the id in the path, and the body alone does not identify the
				// layout.
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				
				string uriTemplate = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/layouts/{1}",
                    Uri.EscapeDataString(sessionId)
                    , Uri.EscapeDataString(id));

				return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
			}
			
			private string GetQueryString()
			{
				// Update takes no query options, so only the path identifies the target.
				return String.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headerParameters = new Dictionary<string, object>();

				string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}
				
				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}

				return headerParameters;
			}
        }

        /// <summary>
        /// Response class for the UpdateLayout operation.
        /// </summary>
        public class UpdateLayoutResponses
        {
			/// <summary>
            /// Gets the response header.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal UpdateOperationResultDataContract Response200 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 200.
			/// </summary>
			public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
			{
				if(handler == null) return;
				
				// Unlike create, update reports success as 200, not 201.
				if (this.StatusCode != HttpStatusCode.OK) return;

				handler(Response200);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.BadRequest) return;

				handler(Response400);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 403.
			/// </summary>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Forbidden) return;

				handler(Response403);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 404.
			/// </summary>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.NotFound) return;

				handler(Response404);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.InternalServerError) return;

				handler(Response500);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Unauthorized) return;

				handler(Response401);
			}

            /// <summary>
            /// Gets the response body.
            /// </summary>
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Performs the provided action with the response if and only if the HTTP Status Code is 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if(handler == null) return;
				
				if (this.StatusCode != HttpStatusCode.Gone) return;

				handler(Response410);
			}
			
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int codeValue = (int)statusCode;

				return codeValue >= 200 && codeValue < 300;
			}
			
			/// <summary>
			/// Performs the provided action when the HTTP Status Code is in the 200-299 range (success).
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Performs the provided action when the HTTP Status Code is not in the 200-299 range (not success).
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Performs the provided action when the HTTP Status Code is not defined in the service response contract.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				// Keep this set in step with the cases in UpdateLayout's switch. A 201 from an
				// update is not listed and reaches this handler.
				if ((this.StatusCode == HttpStatusCode.OK) 
					|| (this.StatusCode == HttpStatusCode.BadRequest) 
					|| (this.StatusCode == HttpStatusCode.Forbidden) 
					|| (this.StatusCode == HttpStatusCode.NotFound) 
					|| (this.StatusCode == HttpStatusCode.InternalServerError) 
					|| (this.StatusCode == HttpStatusCode.Unauthorized) 
					|| (this.StatusCode == HttpStatusCode.Gone) 
						) return;

				handler(this.StatusCode);
			}

            /// <summary>
            /// Gets the status code.
            /// </summary>
			public HttpStatusCode StatusCode { get; set; }
        }
    }
}
