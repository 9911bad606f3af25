using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using PELMEDEX.WebServices.Core;
using Common = PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.WebCallback
{
    /// <summary>
	/// Services for managing web callback conversations.
	/// </summary>
    public partial class StatusResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public StatusResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
		/// Gets the web-callback session status.
        /// read|Interaction:delegated.
		/// </summary>
		///<param name="callbackGetStatusRequestParameters">Query parameters</param>
		/// <returns>A task to track the completion of the HTTP request.
        ///
        /// The possible responses for the CallbackGetStatus Web Services API operation.
        ///
        /// Response202
        /// Received if the operation completes successfully.
        /// Response400
        /// The requestor did not provide valid parameters.
        /// Response410
        /// The requested interaction cannot be found or has been disconnected.
        /// Response500
        /// Any internal error. Check events.log for exact error. Body contains the error ID.
        /// </returns>
        public Task<CallbackGetStatusResponses> CallbackGetStatus(CallbackGetStatusRequestParameters requestParameters)
        {
            // Thrown right away on the calling thread, not through the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            
            try
            {
                var responses = new CallbackGetStatusResponses();
                // GetUri throws ArgumentException here, synchronously, when ParticipantId is null.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
              
                Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                
                // ExecuteSynchronously runs the parsing on the thread that finished the call;
                // TaskScheduler.Default stops it from using the caller's context.
                return responseTask.ContinueWith(t =>
                    {
                        // Rethrowing the AggregateException makes the returned task fault with it
                        // nested inside another AggregateException.
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        // The response is disposed once the body is read, so nothing may keep a
                        // reference to it after this block.
                        using(IWebServiceResponse response = t.Result)
                        {
                            // Read the web response and set the result data
                            responses.StatusCode = response.StatusCode;
                            // Copied to an int so the switch can match the numeric codes.
                            statusCode = (int)response.StatusCode;
                            switch (statusCode)
                            {
                                case 202: 
                                    {
                                        /// Received if the operation completes successfully.
                                        string content = response.ReadResponseAsString();   
                                        // With a null body the case breaks out and the reply still
                                        // returns, with its Response property left null.
                                        if (content != null)
                                        {
                                            CallbackStatusResponseDataContract responseBody = CallbackStatusResponseDataContract.CreateFromJson(content);
                                            
                                            responses.Response202 = responseBody;
                                            return responses;
                                        }
                                        
                                        break;
                                    }
                                case 400: 
                                    {
                                        /// The requestor did not provide valid parameters.
                                        string content = response.ReadResponseAsString();   
                                        if (content != null)
                                        {
                                            Common.ErrorDataContract responseBody = Common.ErrorDataContract.CreateFromJson(content);
                                            
                                            responses.Response400 = responseBody;
                                            return responses;
                                        }
                                        
                                        break;
                                    }
                                case 410: 
                                    {
                                        /// The requested interaction cannot be found or has been disconnected.
                                        string content = response.ReadResponseAsString();   
                                        if (content != null)
                                        {
                                            Common.ErrorDataContract responseBody = Common.ErrorDataContract.CreateFromJson(content);
                                            
                                            responses.Response410 = responseBody;
                                            return responses;
                                        }
                                        
                                        break;
                                    }
                                case 500: 
                                    {
                                        /// Any internal error. Check events.log for exact error. Body contains the error ID.
                                        string content = response.ReadResponseAsString();   
                                        if (content != null)
                                        {
                                            Common.ErrorDataContract responseBody = Common.ErrorDataContract.CreateFromJson(content);
                                            
                                            responses.Response500 = responseBody;
                                            return responses;
                                        }
                                        
                                        break;
                                    }

                                    }

                            // If none of the above responses occurred, just return the responses object
                            // and the caller can check the status code for the actual HTTP response code.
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
	    /// Container class for all optional parameters to this operation.
	    /// </summary>
	    public class CallbackGetStatusRequestParameters
	    {

            #region Parameter accessors

            /// <summary>
		    /// The participantId.
		    ///
		    /// </summary>
		    public string ParticipantId { get; set; }

            #endregion /// Parameter accessors

            #region Path segment and query string generation

            /// <summary>
            /// Gets the URI with query string based on the configured parameters.
            /// </summary>
            /// <param name="webServiceUtility">The web service utility object</param>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
      
                {
                    var requiredValue = this.ParticipantId;
                    if (requiredValue == null)
                    {
                        throw new ArgumentException("Value for required parameter 'participantId' was missing or of the wrong type.", "participantId");
                    }
                    // EscapeDataString percent-encodes slashes and reserved characters, so the id
                    // stays a single path segment.
                    var path = string.Format(CultureInfo.InvariantCulture, "/icws/web-callback/status/{0}", Uri.EscapeDataString(requiredValue.ToString()));
                    return webServiceUtility.CreateUri(path, GetQueryString());
                }
                    
            }

            /// <summary>
            /// Gets the query string string generated from the parameters.
            /// </summary>
            private string GetQueryString()
            {
                // This operation has no query parameters.
                return string.Empty;
            }

            #endregion  /// Path segment and query string generation

            #region Request header generation

            /// <summary>
            /// Gets the dictionary of request headers to send to the server.
            /// </summary>
            /// <param name="webServiceUtility">The web service utility object</param>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // No extra headers; a new dictionary is returned on each call.
                return new Dictionary<string, object>();
            }

            #endregion  /// Request header generation


        }
    }
}
