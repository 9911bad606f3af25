/*
 * Exposes five password-policy operations (list, create, read one, delete, update) over one
 * IWebServiceUtility supplied at construction. Each method checks its arguments and asks its
 * request-parameters object for the URI and headers. It then starts CallAsync with an HTTP verb
 * and an optional JSON body, and attaches a continuation that copies the status code into a new
 * responses object and parses the body for the codes it knows. The returned task completes with
 * that object even for HTTP error codes, so callers inspect the outcome through its Perform
 * methods. A faulted call or a missing argument surfaces as an exception instead.
 */
namespace PELMEDEX.ICWS.Configuration.People
{
	using global::System;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	using PELMEDEX.ICWS.Common;
	using PELMEDEX.WebServices.Core;

public partial class PasswordPoliciesResource : IResource
{

	/// <summary>
	/// Shared by every operation for session lookup, URI creation and sending. The constructor
	/// accepts null without a check; a null value shows up only when an operation first uses it.
	/// </summary>
	private readonly IWebServiceUtility _WebServiceUtility;

	public PasswordPoliciesResource(IWebServiceUtility webServiceUtility)
	{
		_WebServiceUtility = webServiceUtility;
	}

	/// <summary>
	/// Lists policies with a GET on the collection URI. Filters go in the query string, and an
	/// optional range goes in the headers.
	/// </summary>
	public Task<GetPasswordPoliciesResponses> GetPasswordPolicies(GetPasswordPoliciesRequestParameters requestParameters)
	{
		// Thrown synchronously, before any task is created.
		if (requestParameters == null)
		{
			throw new ArgumentNullException("requestParameters");
		}

		// Holds the integer form of the status for the switch; it is written inside the
		// continuation.
		int statusCode = -1;

		// The catch rethrows unchanged, so an ArgumentException from GetUri reaches the caller
		// directly rather than through the returned task.
		try
		{

			// Created before the call and captured by the continuation, which fills it and returns
			// it as the task's result.
			var operationResponses = new GetPasswordPoliciesResponses();

			// The URI is built before the headers, so a missing session id throws before any
			// header is read.
			var uri = requestParameters.GetUri(_WebServiceUtility);
			var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

			// A GET carries no body, so null is passed as the payload.
			var task = _WebServiceUtility.CallAsync(uri, "GET", (string) null, headerParameters);
			// ExecuteSynchronously runs the continuation on the thread that completes the call,
			// and TaskScheduler.Default keeps it off any ambient scheduler. CancellationToken.None
			// means the continuation itself cannot be canceled.
			return task.ContinueWith(
				t =>
				{
					// Rethrowing the antecedent's AggregateException inside the continuation
					// faults the returned task. The fallback Exception applies only if the
					// Exception property were null.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					// A canceled call is not faulted, so reading Result here throws instead. The
					// using block disposes the response after its body and headers are read.
					using (var webServiceResponse = t.Result)
					{
						// StatusCode is set before the switch, so the Perform methods work even
						// for codes that no case parses.
						operationResponses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int) webServiceResponse.StatusCode;
						// Each known code reads the body and parses it into the matching property.
						// A null body leaves that property null and breaks to the shared return
						// below, which gives the same result.
						switch (statusCode)
						{
							case 200:
							{
								// Content-Range is read only for 200, before the body is consumed.
								operationResponses.Content_Range = webServiceResponse.GetHeader("Content-Range");
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = PasswordPoliciesDataContract.CreateFromJson(text);
									operationResponses.Response200 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 400:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response400 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 500:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response500 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 401:
							{
								// WWW-Authenticate is captured only for 401, so the property stays
								// null for every other code.
								operationResponses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response401 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 410:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response410 = responsePayload;
									return operationResponses;
								}
								break;
							}
						}
						// Reached for codes without a case, such as 403 or 206, and for null
						// bodies. The object still carries StatusCode.
						return operationResponses;
					}
				}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
		}
		catch (Exception)
		{
			throw;
		}
	}

	/// <summary>
	/// Creates a policy by POSTing the serialized request to the collection URI. Both arguments are
	/// checked before the URI is built.
	/// </summary>
	public Task<CreatePasswordPolicyResponses> CreatePasswordPolicy(CreatePasswordPolicyRequestParameters requestParameters, PasswordPolicyDataContract request)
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

			var operationResponses = new CreatePasswordPolicyResponses();

			var uri = requestParameters.GetUri(_WebServiceUtility);
			var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

			// The policy is serialized here, before the call starts, so a serialization error
			// throws synchronously through the catch.
			var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
			return task.ContinueWith(
				t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					using (var webServiceResponse = t.Result)
					{
						operationResponses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int) webServiceResponse.StatusCode;
						switch (statusCode)
						{
							// A 201 body is parsed as UpdateOperationResultDataContract, not as a
							// policy.
							case 201:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = UpdateOperationResultDataContract.CreateFromJson(text);
									operationResponses.Response201 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 400:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response400 = responsePayload;
									return operationResponses;
								}
								break;
							}
							// 403 has its own case here, unlike the list operation, and fills
							// Response403.
							case 403:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response403 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 500:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response500 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 401:
							{
								operationResponses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response401 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 410:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response410 = responsePayload;
									return operationResponses;
								}
								break;
							}
						}
						// Unlisted codes and null bodies end here with only StatusCode, and
						// WWW_Authenticate for 401, set.
						return operationResponses;
					}
				}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
		}
		catch (Exception)
		{
			throw;
		}
	}

	/// <summary>
	/// Reads one policy with a GET on the item URI; Id must be set on the parameters or GetUri
	/// throws.
	/// </summary>
	public Task<GetPasswordPolicyResponses> GetPasswordPolicy(GetPasswordPolicyRequestParameters requestParameters)
	{
		if (requestParameters == null)
		{
			throw new ArgumentNullException("requestParameters");
		}

		int statusCode = -1;

		try
		{

			var operationResponses = new GetPasswordPolicyResponses();

			var uri = requestParameters.GetUri(_WebServiceUtility);
			var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

			// No body is sent; Select and RightsFilter travel in the query string built by GetUri.
			var task = _WebServiceUtility.CallAsync(uri, "GET", (string) null, headerParameters);
			return task.ContinueWith(
				t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					using (var webServiceResponse = t.Result)
					{
						operationResponses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int) webServiceResponse.StatusCode;
						switch (statusCode)
						{
							// A 200 body is parsed as a single PasswordPolicyDataContract, not as
							// a list.
							case 200:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = PasswordPolicyDataContract.CreateFromJson(text);
									operationResponses.Response200 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 400:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response400 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 403:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response403 = responsePayload;
									return operationResponses;
								}
								break;
							}
							// 404 is parsed into Response404, the same way as the other error
							// codes.
							case 404:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response404 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 500:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response500 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 401:
							{
								operationResponses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response401 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 410:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response410 = responsePayload;
									return operationResponses;
								}
								break;
							}
						}
						// Shared return for unhandled codes and null bodies.
						return operationResponses;
					}
				}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
		}
		catch (Exception)
		{
			throw;
		}
	}

	/// <summary>
	/// Deletes one policy with a DELETE on the item URI; Id must be set or GetUri throws.
	/// </summary>
	public Task<DeletePasswordPolicyResponses> DeletePasswordPolicy(DeletePasswordPolicyRequestParameters requestParameters)
	{
		if (requestParameters == null)
		{
			throw new ArgumentNullException("requestParameters");
		}

		int statusCode = -1;

		try
		{

			var operationResponses = new DeletePasswordPolicyResponses();

			var uri = requestParameters.GetUri(_WebServiceUtility);
			var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

			// DELETE sends no body.
			var task = _WebServiceUtility.CallAsync(uri, "DELETE", (string) null, headerParameters);
			return task.ContinueWith(
				t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					using (var webServiceResponse = t.Result)
					{
						operationResponses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int) webServiceResponse.StatusCode;
						// There is no case for 204. A successful delete reads no body and returns
						// with only StatusCode set, which is all PerformIfResponseIs204 checks.
						switch (statusCode)
						{
							case 403:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response403 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 404:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response404 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 500:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response500 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 400:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response400 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 401:
							{
								operationResponses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response401 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 410:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response410 = responsePayload;
									return operationResponses;
								}
								break;
							}
						}
						// Reached for 204, for other unlisted codes and for null bodies; the
						// response is disposed when the using block ends.
						return operationResponses;
					}
				}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
		}
		catch (Exception)
		{
			throw;
		}
	}

	/// <summary>
	/// Replaces a policy by PUTting the serialized request to the item URI. Both arguments are
	/// required.
	/// </summary>
	public Task<UpdatePasswordPolicyResponses> UpdatePasswordPolicy(UpdatePasswordPolicyRequestParameters requestParameters, PasswordPolicyDataContract request)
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

			var operationResponses = new UpdatePasswordPolicyResponses();

			var uri = requestParameters.GetUri(_WebServiceUtility);
			var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

			// Serialization happens synchronously before the call, as in CreatePasswordPolicy.
			var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
			return task.ContinueWith(
				t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					using (var webServiceResponse = t.Result)
					{
						operationResponses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int) webServiceResponse.StatusCode;
						switch (statusCode)
						{
							// A 200 body is parsed as an operation result rather than the updated
							// policy.
							case 200:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = UpdateOperationResultDataContract.CreateFromJson(text);
									operationResponses.Response200 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 400:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response400 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 403:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response403 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 404:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response404 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 500:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response500 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 401:
							{
								operationResponses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response401 = responsePayload;
									return operationResponses;
								}
								break;
							}
							case 410:
							{
								var text = webServiceResponse.ReadResponseAsString();
								if(text != null)
								{
									var responsePayload = ErrorDataContract.CreateFromJson(text);
									operationResponses.Response410 = responsePayload;
									return operationResponses;
								}
								break;
							}
						}
						// Unlisted codes such as 204, and null bodies, return here with the status
						// set and no payload.
						return operationResponses;
					}
				}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
		}
		catch (Exception)
		{
			throw;
		}
	}

}
}
