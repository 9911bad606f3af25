/*
 * Wraps the job-status subscription endpoint of a session-scoped web API in two calls: one that
 * replaces the subscription with a JSON body sent by PUT, and one that removes it with DELETE. For
 * each call, a request-parameter class reads the session's sessionId, CSRF token and cookie from
 * the shared utility and turns them into a URI and a header dictionary. The public method sends
 * the request, and a continuation copies the status code and any parsed error body into a
 * responses object. Callers then branch on that object through its Perform methods, each of which
 * runs its handler only when the status matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.DataExtractor
{
    /// <summary>
    /// Holds the single utility instance used for every URI build, session lookup and HTTP call
    /// made by both operations.
    /// </summary>
    public class JobsStatusesResource : IResource
    {
		/// <summary>
		/// The constructor does not check this for null, so a null utility only fails once a
		/// request method first uses it.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;
		
		public JobsStatusesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
        /// <summary>
        /// Has no fields of its own; it reads the URI and headers from session state at the moment
        /// the request is built.
        /// </summary>
        public class UpdateJobStatusSubscriptionRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Because of the `as string` cast, a sessionId stored as a non-string value counts
                // as missing and triggers the exception below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                                // The session id is percent-escaped before it is placed in the
                                // path, so an id of "a b" produces
                                // "/icws/a%20b/messaging/subscriptions/data-extractor/jobs-statuses".
                                var apiPath =
                    string.Format(
                        CultureInfo.InvariantCulture,
						"/icws/{0}/messaging/subscriptions/data-extractor/jobs-statuses",
						Uri.EscapeDataString(sessionId));
				
                // The query string passed here is always empty, so the URI depends only on the
                // path.
                return webServiceUtility.CreateUri(apiPath, GetQueryString());

            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// A new dictionary is built on every call. A header is added only when its session
            /// value is a string, so an absent token or cookie is left out rather than sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var info = new Dictionary<string, object>();
				var headerValue_0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if(headerValue_0 != null) {
					info["PELMEDEX-ICWS-CSRF-Token"] = headerValue_0;
				}
				var headerValue_1 = webServiceUtility.GetSessionParameter("Cookie") as string;
				if(headerValue_1 != null) {
					info["Cookie"] = headerValue_1;
				}

                return info;
            }
        }

        /// <summary>
        /// Result of UpdateJobStatusSubscription: the HTTP status plus the parsed error body for
        /// 400, 401, 410 or 500, filled in by the continuation in that method.
        /// </summary>
        public class UpdateJobStatusSubscriptionResponses
        {

/// <summary>
/// Assigned only in the 401 branch of UpdateJobStatusSubscription, from the response's
/// WWW-Authenticate header; for any other status it stays null.
/// </summary>
public string WWW_Authenticate
{
	get;
	internal set;
}

			/// <summary>
			/// The 200 case carries no parsed body, so this handler takes no argument.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler();
			}
/// <summary>
/// Internal so that callers reach it only through PerformIfResponseIs400. It stays null if the 400
/// response body was read as null.
/// </summary>
internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
{	
	get;
	set;
}

/// <summary>
/// The handler can receive null when a 400 arrived without a readable body.
/// </summary>
public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
{
	if (handler == null)
    {
        return;
    }
    if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
    {
        return;
    }
    handler(Response400);
}
internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
{	
	get;
	set;
}

public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
{
	if (handler == null)
    {
        return;
    }
    if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
    {
        return;
    }
    handler(Response401);
}
internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
{	
	get;
	set;
}

public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
{
	if (handler == null)
    {
        return;
    }
    if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
    {
        return;
    }
    handler(Response410);
}
internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
{	
	get;
	set;
}

public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
{
	if (handler == null)
    {
        return;
    }
    if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
    {
        return;
    }
    handler(Response500);
}

            /// <summary>
            /// The range is 200 inclusive to 300 exclusive, so 204 counts as success and 304 does
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Runs the handler for any 2xx status, including 200, so it can fire together with
            /// PerformIfResponseIs200.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// This is the complement of PerformOnSuccessResponse: for a non-null handler, exactly
            /// one of the two runs.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Covers only statuses that have no dedicated Perform method. For example, 404 or 204
            /// reaches the handler, while 410 does not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode == global::System.Net.HttpStatusCode.OK || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.StatusCode);
            }

            /// <summary>
            /// Left at its default of 0 until the continuation assigns the real status.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Update the job status subscription configuration.
        /// </summary>
        /// <param name="requestParameters">Parameters used to construct the request for the UpdateJobStatusSubscription method.</param>
		/// <param name="request">Updated job status subscriptions data</param>
        /// <returns></returns>
        public global::System.Threading.Tasks.Task<JobsStatusesResource.UpdateJobStatusSubscriptionResponses> UpdateJobStatusSubscription(JobsStatusesResource.UpdateJobStatusSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.DataExtractor.JobStatusSubscriptionDataContract request)
        {
			// These checks run before any task is created, so a caller gets the exception directly
			// rather than a faulted task.
			if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
			}
			if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Captured by the continuation and assigned there; its only use is to drive the
            // switch.
            int statusCode = -1;
            // The catch rethrows unchanged. A missing sessionId from GetUri therefore surfaces
            // synchronously from this method, not through the returned task.
            try
            {

                // Created before the call and captured by the continuation, which fills it in and
                // returns this same instance.
                var responses = new JobsStatusesResource.UpdateJobStatusSubscriptionResponses();
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is serialized here, before the call, so a serialization failure is
                // thrown synchronously.
                var bodyStrContent = request.SerializeToJson();
                var responseTask = _WebServiceUtility.CallAsync(requestUri, "PUT", bodyStrContent, headerParameters);		
				// ExecuteSynchronously runs the mapping on the thread that completed the call,
				// using the default scheduler and no cancellation token.
				return responseTask.ContinueWith(t =>
				{
					// Throwing the antecedent's AggregateException inside the continuation faults
					// the returned task with an AggregateException nested inside another.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
                    // A cancelled antecedent is not faulted, so it gets past the check above;
                    // reading Result here then throws an AggregateException wrapping the
                    // cancellation.
                    using (var response = t.Result)
                    {
					// The status is stored before the switch, so the Perform methods work even
					// when no body gets parsed.
					responses.StatusCode = response.StatusCode;
                    statusCode = (int)response.StatusCode;
                    switch (statusCode)
                    {
                        
// When the body is null the code falls through to the final return. Both paths return the same
// object and differ only in whether Response400 is set.
case 400:
var responseContent_400 = response.ReadResponseAsString();
if (responseContent_400 != null) {
	var result_400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent_400);
	responses.Response400 = result_400;
	return responses;
}
break;
case 401:
// The header is captured before the body is read, and only for 401.
responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");			
var responseContent_401 = response.ReadResponseAsString();
if (responseContent_401 != null) {
	var result_401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent_401);
	responses.Response401 = result_401;
	return responses;
}
break;
case 410:
var responseContent_410 = response.ReadResponseAsString();
if (responseContent_410 != null) {
	var result_410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent_410);
	responses.Response410 = result_410;
	return responses;
}
break;
case 500:
var responseContent_500 = response.ReadResponseAsString();
if (responseContent_500 != null) {
	var result_500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent_500);
	responses.Response500 = result_500;
	return responses;
}
break;
                        // Statuses without a case, 200 among them, return with only StatusCode set
                        // and no body read.
                        default:
                            // ignored responses.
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
        /// Builds the same path and headers as the update parameters do; only the HTTP method used
        /// by the caller differs.
        /// </summary>
        public class DeleteJobStatusSubscriptionRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // As with the update parameters, a non-string or absent sessionId is rejected
                // here, before any request is made.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                                var apiPath =
                    string.Format(
                        CultureInfo.InvariantCulture,
						"/icws/{0}/messaging/subscriptions/data-extractor/jobs-statuses",
						Uri.EscapeDataString(sessionId));
				
                return webServiceUtility.CreateUri(apiPath, GetQueryString());

            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Same header rule as the update parameters: a fresh dictionary, with only
            /// string-valued session entries copied in.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var info = new Dictionary<string, object>();
				var headerValue_0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if(headerValue_0 != null) {
					info["PELMEDEX-ICWS-CSRF-Token"] = headerValue_0;
				}
				var headerValue_1 = webServiceUtility.GetSessionParameter("Cookie") as string;
				if(headerValue_1 != null) {
					info["Cookie"] = headerValue_1;
				}

                return info;
            }
        }

        /// <summary>
        /// Result of DeleteJobStatusSubscription. It mirrors the update responses except that its
        /// no-body success case is 204 rather than 200.
        /// </summary>
        public class DeleteJobStatusSubscriptionResponses
        {

/// <summary>
/// Like the update responses, this is assigned only when the delete returns 401.
/// </summary>
public string WWW_Authenticate
{
	get;
	internal set;
}

			/// <summary>
			/// The 204 case has no body, so this handler takes no argument.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
			}
internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
{	
	get;
	set;
}

public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
{
	if (handler == null)
    {
        return;
    }
    if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
    {
        return;
    }
    // Receives null if the 400 response had no readable body.
    handler(Response400);
}
internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
{	
	get;
	set;
}

public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
{
	if (handler == null)
    {
        return;
    }
    if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
    {
        return;
    }
    handler(Response401);
}
internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
{	
	get;
	set;
}

public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
{
	if (handler == null)
    {
        return;
    }
    if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
    {
        return;
    }
    handler(Response410);
}
internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
{	
	get;
	set;
}

public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
{
	if (handler == null)
    {
        return;
    }
    if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
    {
        return;
    }
    handler(Response500);
}

            /// <summary>
            /// 204 falls in the 2xx range, so PerformOnSuccessResponse also fires whenever
            /// PerformIfResponseIs204 does.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Because 200 is not listed here, a 200 reply to the delete reaches this handler,
            /// unlike with the update responses.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode == global::System.Net.HttpStatusCode.NoContent || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.StatusCode);
            }

            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Delete the job status subscription configuration.
        /// </summary>
        /// <param name="requestParameters">Parameters used to construct the request for the DeleteJobStatusSubscription method.</param>
        /// <returns></returns>
        public global::System.Threading.Tasks.Task<JobsStatusesResource.DeleteJobStatusSubscriptionResponses> DeleteJobStatusSubscription(JobsStatusesResource.DeleteJobStatusSubscriptionRequestParameters requestParameters)
        {
			// Only the parameters are checked, since this operation sends no body.
			if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Written inside the continuation and used only to choose the switch case.
            int statusCode = -1;
            try
            {

                // Captured by the continuation below, which sets its fields and returns it as the
                // task result.
                var responses = new JobsStatusesResource.DeleteJobStatusSubscriptionResponses();
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Passes null as the body because DELETE sends no content; the headers are the
                // same as for the update.
                var responseTask = _WebServiceUtility.CallAsync(requestUri, "DELETE", null, headerParameters);		
				return responseTask.ContinueWith(t =>
				{
					// A faulted call rethrows its AggregateException, so the returned task faults
					// with a nested AggregateException.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
                    // The response is disposed once the body has been read, so the returned object
                    // holds only the copied status, header and parsed errors.
                    using (var response = t.Result)
                    {
					responses.StatusCode = response.StatusCode;
                    statusCode = (int)response.StatusCode;
                    switch (statusCode)
                    {
                        
case 400:
// A null body skips parsing and falls through to the same final return, leaving Response400 null.
var responseContent_400 = response.ReadResponseAsString();
if (responseContent_400 != null) {
	var result_400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent_400);
	responses.Response400 = result_400;
	return responses;
}
break;
case 401:
// The WWW-Authenticate value is kept for 401 whether or not a body follows.
responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");			
var responseContent_401 = response.ReadResponseAsString();
if (responseContent_401 != null) {
	var result_401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent_401);
	responses.Response401 = result_401;
	return responses;
}
break;
case 410:
var responseContent_410 = response.ReadResponseAsString();
if (responseContent_410 != null) {
	var result_410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent_410);
	responses.Response410 = result_410;
	return responses;
}
break;
case 500:
var responseContent_500 = response.ReadResponseAsString();
if (responseContent_500 != null) {
	var result_500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent_500);
	responses.Response500 = result_500;
	return responses;
}
break;
                        // Anything else, 204 included, is returned with only StatusCode set.
                        default:
                            // ignored responses.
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

	}
}
