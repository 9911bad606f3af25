/*
 * Reads and writes the session's DNIS mapping configuration over HTTP: GetDnisMappings issues a
 * GET and UpdateDnisMappings issues a PUT to the same
 * "/icws/{sessionId}/configuration/dnis-mappings" path. Each method asks its request-parameters
 * object for the URI and headers, then sends the call through the shared IWebServiceUtility. A
 * continuation then copies the HTTP status onto a responses object and parses the body into the
 * property for that status. Callers read the result through the PerformIfResponseIsNNN,
 * PerformOnSuccessResponse, PerformOnFailureResponse and PerformDefault handlers. The utility held
 * by the resource is the only state both operations share.
 */
using System;
using System.Threading;
using System.Threading.Tasks;



using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Configuration.System;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.System
{
    public partial class DnisMappingsResource : IResource
    {
        /// <summary>
        /// Supplies the session parameters (sessionId, CSRF token, Cookie), builds the absolute URI
        /// and performs every HTTP call for both operations.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Create an instance of the Resource
        /// </summary>
        public DnisMappingsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        
        /// <summary>
        /// This is used to read the DNIS mapping.
        /// </summary>
        /// <param name="requestParameters">This object contains all the parameters needed to make a successful call to this service</param>
        /// <returns>Returns an object containing the response for this operation</returns>
        public Task<GetDnisMappingsResponses> GetDnisMappings(GetDnisMappingsRequestParameters requestParameters)
        {
            // This check runs before any task is created, so a null argument throws to the caller
            // directly instead of faulting the returned task.
            if(requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation and assigned from the response before the switch reads
            // it, so the -1 start value is never what the switch sees.
            int statusCode = -1;
        
            // The catch rethrows unchanged, so anything thrown while building the request comes
            // out of this method synchronously and not through the task. One example is the
            // ArgumentException GetUri raises when sessionId is missing.
            try
            {
                var responses = new GetDnisMappingsResponses();

                    // GetUri escapes the session id and appends only the query values that are
                    // set. For example, Select "a b" and RightsFilter "y" build
                    // "&select=a%20b&rightsFilter=y", and the leading '&' is then dropped.
                    var uri = requestParameters.GetUri(_WebServiceUtility);
                    // The CSRF token and Cookie headers are added only when the session holds
                    // string values for them; missing ones are simply left out.
                    var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET carries no body, hence the null string payload.
                var response = _WebServiceUtility.CallAsync(uri,"GET", (string)null, headerParameters);
                // With CancellationToken.None the continuation always runs once the call task
                // finishes. ExecuteSynchronously lets it run on the thread that completed that
                // task.
                return response.ContinueWith(t =>
                {
                    // Rethrowing the call's AggregateException inside the continuation faults the
                    // returned task, which wraps it in a further AggregateException. A canceled
                    // call is not caught here, and reading t.Result then throws.
                    if(t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var serviceResponse = t.Result;
                
                    // Disposes the service response on every exit path, including the early
                    // returns inside the switch, after its body and headers have been read.
                    using(serviceResponse)
                    {
                        // StatusCode is stored before any body parsing, so the Perform handlers
                        // can still dispatch when the body is null or the status is not listed
                        // below.
                        responses.StatusCode = serviceResponse.StatusCode;
                        statusCode = (int)serviceResponse.StatusCode;
                        // Each listed status parses the body into its own property and leaves all
                        // the others null. For example, a 404 with a JSON body fills only
                        // Response404, and PerformIfResponseIs404 then hands that object to its
                        // handler.
                        switch (statusCode)
                        {
                            case 200:
                            {
				                    // A null body falls through to the break and returns responses
				                    // with the status set but the payload property left null.
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    // A parse failure here throws inside the continuation and
				                    // faults the returned task.
				                    var response200 = DnisMappingsDataContract.CreateFromJson(responseData);
				                    responses.Response200 = response200;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            // All error statuses share ErrorDataContract; only the property they
				            // are stored in differs.
				            case 400:
				            {
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response400 = ErrorDataContract.CreateFromJson(responseData);
				                    responses.Response400 = response400;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            case 403:
				            {
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response403 = ErrorDataContract.CreateFromJson(responseData);
				                    responses.Response403 = response403;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            case 404:
				            {
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response404 = ErrorDataContract.CreateFromJson(responseData);
				                    responses.Response404 = response404;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            case 500:
				            {
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response500 = ErrorDataContract.CreateFromJson(responseData);
				                    responses.Response500 = response500;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            case 401:
				            {
				                    // The challenge header is read before the body, so
				                    // WWW_Authenticate is filled even when the 401 response has no
				                    // body.
				                    responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response401 = ErrorDataContract.CreateFromJson(responseData);
				                    responses.Response401 = response401;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            case 410:
				            {
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response410 = ErrorDataContract.CreateFromJson(responseData);
				                    responses.Response410 = response410;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            
				        }
				
				        // Reached for null bodies and for statuses with no case, such as 204. Only
				        // StatusCode is meaningful here, and PerformDefault fires for the unlisted
				        // ones.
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
        /// This is used to update the DNIS mapping.
        /// </summary>
        /// <param name="requestParameters">This object contains all the parameters needed to make a successful call to this service</param>
        /// <param name="request">This object contains the request data for this service</param>
        /// <returns>Returns an object containing the response for this operation</returns>
        public Task<UpdateDnisMappingsResponses> UpdateDnisMappings(UpdateDnisMappingsRequestParameters requestParameters, DnisMappingsDataContract request)
        {
            // Both argument checks throw synchronously, before the URI is built or the body is
            // serialized.
            if(requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if(request == null)
            {
                throw new ArgumentNullException("request");
            }

            // As in the GET path, the continuation overwrites this before the switch uses it.
            int statusCode = -1;
        
            try
            {
                var responses = new UpdateDnisMappingsResponses();

                    // Update parameters add no query values, so the URI is the bare mappings path
                    // for the current session.
                    var uri = requestParameters.GetUri(_WebServiceUtility);
                    var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The mapping contract is serialized to JSON before the call starts, so a
                // serialization failure throws from this method rather than faulting the task.
                var response = _WebServiceUtility.CallAsync(uri,"PUT", request.SerializeToJson(), headerParameters);
                return response.ContinueWith(t =>
                {
                    // A faulted PUT surfaces the same way as a faulted GET, as a nested
                    // AggregateException on the returned task.
                    if(t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var serviceResponse = t.Result;
                
                    using(serviceResponse)
                    {
                        // Set first so the failure and default handlers work even when no body is
                        // parsed.
                        responses.StatusCode = serviceResponse.StatusCode;
                        statusCode = (int)serviceResponse.StatusCode;
                        switch (statusCode)
                        {
                            // A successful update returns an UpdateOperationResultDataContract,
                            // not the mappings that were sent.
                            case 200:
                            {
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response200 = UpdateOperationResultDataContract.CreateFromJson(responseData);
				                    responses.Response200 = response200;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            case 400:
				            {
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response400 = ErrorDataContract.CreateFromJson(responseData);
				                    responses.Response400 = response400;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            case 403:
				            {
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response403 = ErrorDataContract.CreateFromJson(responseData);
				                    responses.Response403 = response403;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            case 404:
				            {
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response404 = ErrorDataContract.CreateFromJson(responseData);
				                    responses.Response404 = response404;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            case 500:
				            {
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response500 = ErrorDataContract.CreateFromJson(responseData);
				                    responses.Response500 = response500;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            case 401:
				            {
				                    // As with the GET path, the 401 challenge header is kept even
				                    // when the body is null.
				                    responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response401 = ErrorDataContract.CreateFromJson(responseData);
				                    responses.Response401 = response401;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            case 410:
				            {
				                    var responseData = serviceResponse.ReadResponseAsString();
				
				                    if (responseData != null)
				                    {
				                    var response410 = ErrorDataContract.CreateFromJson(responseData);
				                    responses.Response410 = response410;
				                    return responses;
				                    }
				                    
				                    break;
				                    
				                }
				            
				        }
				
				        // Reached for unparsed or unlisted responses, and carries only StatusCode
				        // and, for a 401, the header.
				        return responses; 
				    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }
    }
}
