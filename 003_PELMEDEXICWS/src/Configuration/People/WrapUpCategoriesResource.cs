namespace PELMEDEX.ICWS.Configuration.People {
	/*
	   GetWrapUpCategories
	   - PELMEDEX.ICWS.Configuration.People.WrapUpCategoriesResource.GetWrapUpCategories(requestParameters)
	   CreateWrapUpCategory
	   - PELMEDEX.ICWS.Configuration.People.WrapUpCategoriesResource.CreateWrapUpCategory(requestParameters, request)
	   GetWrapUpCategory
	   - PELMEDEX.ICWS.Configuration.People.WrapUpCategoriesResource.GetWrapUpCategory(requestParameters)
	   DeleteWrapUpCategory
	   - PELMEDEX.ICWS.Configuration.People.WrapUpCategoriesResource.DeleteWrapUpCategory(requestParameters)
	   UpdateWrapUpCategory
	   - PELMEDEX.ICWS.Configuration.People.WrapUpCategoriesResource.UpdateWrapUpCategory(requestParameters, request)
	 
	   Namespace Summary:
	   - Path: /configuration/wrap-up-categories
	*/
	public class WrapUpCategoriesResource : PELMEDEX.WebServices.Core.IResource {
		/// <summary>
		/// Shared by every call on this resource; it supplies the session values, builds URIs and
		/// sends the requests.
		/// </summary>
		private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;
		/// <summary>
		/// The utility is stored as given, without a null check, so a null one only fails when the
		/// first request is built.
		/// </summary>
		public WrapUpCategoriesResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
			_WebServiceUtility = webServiceUtility;
		}
		/// <summary>
		/// Requirements: PELMEDEX.ICWS.Common.Session
		/// Gets the collection summary of wrap-up categories in the configuration and returns as an array of wrap-up category summary objects. By default the returned list is filtered for edit rights to contextual instances that the requesting session is allowed to see using "EditObject" rights. To get report rights, specify "Readonly". To bypass the rights filter and see all objects regardless of rights, specify "None".
		/// </summary>
		public global::System.Threading.Tasks.Task<WrapUpCategoriesResource.GetWrapUpCategoriesResponses> GetWrapUpCategories(WrapUpCategoriesResource.GetWrapUpCategoriesRequestParameters requestParameters) {
			// Checked before any work, so a null container throws at the call site rather than
			// inside the task.
			if (requestParameters == null) {
				throw new global::System.ArgumentNullException("requestParameters");
			}
			// Captured by the continuation closure. The value -1 is never observed, because the
			// continuation assigns it before the switch.
			int statusCode = -1;
			try {
				/* Prepare response object for return. */
				var responses = new WrapUpCategoriesResource.GetWrapUpCategoriesResponses();
				/* Setup the URI and Query String for the request. */
				var uri = requestParameters.GetUri(_WebServiceUtility);
				/* Setup the header parameters for the request. */
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				/* Setup the method, uri, body, and header parameters for the call. */
				var call = _WebServiceUtility.CallAsync(uri, "GET", (string)null, headers);
				// The continuation runs on the default scheduler, synchronously with the finishing
				// call where the runtime allows. It never goes back to a captured UI or request
				// context, so it must not touch UI state. CancellationToken.None means the parsing
				// step is never skipped.
				return call.ContinueWith<WrapUpCategoriesResource.GetWrapUpCategoriesResponses>(task => {
					if (task.IsFaulted) {
						// task.Exception is an AggregateException. Throwing it faults the returned
						// task with it nested inside a second AggregateException, so callers must
						// unwrap twice to reach the transport error.
						throw task.Exception ?? new global::System.Exception("Unable to execute web service call");
					}
					// A canceled call is not faulted, so reading task.Result here throws an
					// AggregateException holding the cancellation. The using block disposes the
					// response after its body and headers are read, so nothing may keep the
					// response object past this point.
					using (var t = task.Result) {
						/* Assign status code. */
						responses.StatusCode = t.StatusCode;
						// The numeric form is only used to select the case below. The typed value
						// is what the response container exposes.
						statusCode = (int)t.StatusCode;
						/* Handle the status code. */
						switch (statusCode) {
						// Every case that finds no body breaks out of the switch rather than
						// failing. The caller then gets the status code with a null typed
						// response, and the matching PerformIfResponseIs handler is still invoked,
						// with null.
						case 200:
							{
								/* Handle 200 OK */
								responses.Content_Range = t.GetHeader("Content-Range");
								// A null body on 200 still leaves Response200 null while
								// StatusCode says OK. Handlers for 200 must accept null.
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Configuration.People.WrapUpCategoriesDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response200 = response;
								/* Return. */
								return responses;
							}
						// Error statuses are parsed into the shared error contract. A body that
						// does not parse is left to CreateFromJson to deal with, and anything it
						// throws faults the returned task.
						case 400:
							{
								/* Handle 400 Bad Request */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response400 = response;
								/* Return. */
								return responses;
							}
						// Handled exactly like 400, but the parsed error is stored in the 500
						// slot.
						case 500:
							{
								/* Handle 500 Internal Server Error */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response500 = response;
								/* Return. */
								return responses;
							}
						// The authentication challenge header is captured before the body is read,
						// so it is kept even when the body is empty and the case breaks.
						case 401:
							{
								/* Handle expected status code. */
								responses.WWW_Authenticate = t.GetHeader("WWW-Authenticate");
								/* Handle 401 Authentication Challenge */
								var responseText = t.ReadResponseAsString();
								// The test is inverted compared with the other cases, but the
								// outcome matches: parse and return when there is a body, and fall
								// out of the switch when there is none.
								if (responseText != null) {
									/* Parse JSON response. */
									var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
									/* Assign parsed typed object to Response property. */
									responses.Response401 = response;
									/* Return. */
									return responses;
								}
								/* Handle expected failure. */
								break;
							}
						// A 410 is parsed like the other errors. Only the status code tells it
						// apart for the caller.
						case 410:
							{
								/* Handle 410 Gone */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response410 = response;
								/* Return. */
								return responses;
							}
						}
						/* Handle known cases where there is no specific data contract. */
						/* Return. */
						return responses;
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			} catch (global::System.Exception) {
				// Only exceptions raised while building the request land here: a missing session
				// id, an id failure in GetUri, or an error from CallAsync itself. They are
				// rethrown synchronously to the caller instead of being placed in the returned
				// task.
				throw;
			}
		}
		/// <summary>
		/// Requirements: PELMEDEX.ICWS.Common.Session, PELMEDEX.ICWS.Configuration.People
		/// Creates a wrap-up category.
		/// </summary>
		public global::System.Threading.Tasks.Task<WrapUpCategoriesResource.CreateWrapUpCategoryResponses> CreateWrapUpCategory(WrapUpCategoriesResource.CreateWrapUpCategoryRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.People.WrapUpCategoryDataContract request) {
			// Both arguments are validated synchronously. A null request body would otherwise fail
			// during serialization.
			if (requestParameters == null) {
				throw new global::System.ArgumentNullException("requestParameters");
			}
			// The cast to object forces a reference comparison, so any equality operator overloads
			// on the contract are bypassed.
			if ((object)request == null) {
				throw new global::System.ArgumentNullException("request");
			}
			int statusCode = -1;
			try {
				/* Prepare response object for return. */
				var responses = new WrapUpCategoriesResource.CreateWrapUpCategoryResponses();
				/* Setup the URI and Query String for the request. */
				var uri = requestParameters.GetUri(_WebServiceUtility);
				/* Setup the header parameters for the request. */
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				/* Convert request object to json string. */
				var requestText = request.SerializeToJson();
				/* Setup the method, uri, body, and header parameters for the call. */
				var call = _WebServiceUtility.CallAsync(uri, "POST", requestText, headers);
				// The same scheduling rules apply as for the list call. The continuation does not
				// flow the caller's context.
				return call.ContinueWith<WrapUpCategoriesResource.CreateWrapUpCategoryResponses>(task => {
					if (task.IsFaulted) {
						// The fault is rewrapped the same way as in the list call, so callers
						// unwrap two AggregateException layers.
						throw task.Exception ?? new global::System.Exception("Unable to execute web service call");
					}
					using (var t = task.Result) {
						/* Assign status code. */
						responses.StatusCode = t.StatusCode;
						// Assigned inside the continuation. Nothing reads it after the task
						// completes.
						statusCode = (int)t.StatusCode;
						/* Handle the status code. */
						switch (statusCode) {
						// A successful create returns an update-operation result rather than the
						// created category contract.
						case 201:
							{
								/* Handle 201 Created */
								var responseText = t.ReadResponseAsString();
								// A 201 without a body leaves Response201 null.
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = UpdateOperationResultDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response201 = response;
								/* Return. */
								return responses;
							}
						case 400:
							{
								/* Handle 400 Bad Request */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response400 = response;
								/* Return. */
								return responses;
							}
						// Create documents 403, which the list call does not. It carries the
						// shared error contract.
						case 403:
							{
								/* Handle 403 Forbidden */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response403 = response;
								/* Return. */
								return responses;
							}
						case 500:
							{
								/* Handle 500 Internal Server Error */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response500 = response;
								/* Return. */
								return responses;
							}
						// The challenge header is kept regardless of whether a body follows.
						case 401:
							{
								/* Handle expected status code. */
								responses.WWW_Authenticate = t.GetHeader("WWW-Authenticate");
								/* Handle 401 Authentication Challenge */
								var responseText = t.ReadResponseAsString();
								if (responseText != null) {
									/* Parse JSON response. */
									var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
									/* Assign parsed typed object to Response property. */
									responses.Response401 = response;
									/* Return. */
									return responses;
								}
								/* Handle expected failure. */
								break;
							}
						// Same handling as 410 in the other operations.
						case 410:
							{
								/* Handle 410 Gone */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response410 = response;
								/* Return. */
								return responses;
							}
						}
						/* Handle known cases where there is no specific data contract. */
						/* Return. */
						return responses;
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			} catch (global::System.Exception) {
				// Serialization errors from the request contract also surface here, synchronously,
				// before anything is sent.
				throw;
			}
		}
		/// <summary>
		/// Requirements: PELMEDEX.ICWS.Common.Session
		/// Returns the wrap-up category associated with the given ID.
		/// </summary>
		public global::System.Threading.Tasks.Task<WrapUpCategoriesResource.GetWrapUpCategoryResponses> GetWrapUpCategory(WrapUpCategoriesResource.GetWrapUpCategoryRequestParameters requestParameters) {
			// Null parameters are rejected before the session lookup.
			if (requestParameters == null) {
				throw new global::System.ArgumentNullException("requestParameters");
			}
			int statusCode = -1;
			try {
				/* Prepare response object for return. */
				var responses = new WrapUpCategoriesResource.GetWrapUpCategoryResponses();
				/* Setup the URI and Query String for the request. */
				var uri = requestParameters.GetUri(_WebServiceUtility);
				/* Setup the header parameters for the request. */
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				/* Setup the method, uri, body, and header parameters for the call. */
				var call = _WebServiceUtility.CallAsync(uri, "GET", (string)null, headers);
				// Same continuation pattern as the other calls: default scheduler, synchronous
				// where the runtime allows, no cancellation.
				return call.ContinueWith<WrapUpCategoriesResource.GetWrapUpCategoryResponses>(task => {
					if (task.IsFaulted) {
						throw task.Exception ?? new global::System.Exception("Unable to execute web service call");
					}
					// The response is disposed once the switch returns.
					using (var t = task.Result) {
						/* Assign status code. */
						responses.StatusCode = t.StatusCode;
						statusCode = (int)t.StatusCode;
						/* Handle the status code. */
						switch (statusCode) {
						// A single category is parsed into the singular contract, not the
						// collection contract used by the list call.
						case 200:
							{
								/* Handle 200 OK */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Configuration.People.WrapUpCategoryDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response200 = response;
								/* Return. */
								return responses;
							}
						case 400:
							{
								/* Handle 400 Bad Request */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response400 = response;
								/* Return. */
								return responses;
							}
						case 403:
							{
								/* Handle 403 Forbidden */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response403 = response;
								/* Return. */
								return responses;
							}
						// Reading one category adds 404 for an id the server does not know. The
						// error contract is stored separately from 400 and 403.
						case 404:
							{
								/* Handle 404 Not Found */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response404 = response;
								/* Return. */
								return responses;
							}
						case 500:
							{
								/* Handle 500 Internal Server Error */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response500 = response;
								/* Return. */
								return responses;
							}
						// The challenge header is kept even when the body is missing.
						case 401:
							{
								/* Handle expected status code. */
								responses.WWW_Authenticate = t.GetHeader("WWW-Authenticate");
								/* Handle 401 Authentication Challenge */
								var responseText = t.ReadResponseAsString();
								if (responseText != null) {
									/* Parse JSON response. */
									var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
									/* Assign parsed typed object to Response property. */
									responses.Response401 = response;
									/* Return. */
									return responses;
								}
								/* Handle expected failure. */
								break;
							}
						case 410:
							{
								/* Handle 410 Gone */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response410 = response;
								/* Return. */
								return responses;
							}
						}
						/* Handle known cases where there is no specific data contract. */
						/* Return. */
						return responses;
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			} catch (global::System.Exception) {
				// A missing id is raised from GetUri as an ArgumentException here, before any
				// request is sent.
				throw;
			}
		}
		/// <summary>
		/// Requirements: PELMEDEX.ICWS.Common.Session, PELMEDEX.ICWS.Configuration.People
		/// </summary>
		public global::System.Threading.Tasks.Task<WrapUpCategoriesResource.DeleteWrapUpCategoryResponses> DeleteWrapUpCategory(WrapUpCategoriesResource.DeleteWrapUpCategoryRequestParameters requestParameters) {
			// Delete sends no body, so the parameter container is the only argument to check.
			if (requestParameters == null) {
				throw new global::System.ArgumentNullException("requestParameters");
			}
			int statusCode = -1;
			try {
				/* Prepare response object for return. */
				var responses = new WrapUpCategoriesResource.DeleteWrapUpCategoryResponses();
				/* Setup the URI and Query String for the request. */
				var uri = requestParameters.GetUri(_WebServiceUtility);
				/* Setup the header parameters for the request. */
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				/* Setup the method, uri, body, and header parameters for the call. */
				var call = _WebServiceUtility.CallAsync(uri, "DELETE", (string)null, headers);
				// No case handles 204, so a successful delete falls through to the final return
				// with only StatusCode set. That matches the handler on the response container,
				// which takes no payload.
				return call.ContinueWith<WrapUpCategoriesResource.DeleteWrapUpCategoryResponses>(task => {
					if (task.IsFaulted) {
						throw task.Exception ?? new global::System.Exception("Unable to execute web service call");
					}
					using (var t = task.Result) {
						/* Assign status code. */
						responses.StatusCode = t.StatusCode;
						statusCode = (int)t.StatusCode;
						/* Handle the status code. */
						switch (statusCode) {
						// The cases run in a different order from the other operations. Switch
						// order does not affect which case matches.
						case 403:
							{
								/* Handle 403 Forbidden */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response403 = response;
								/* Return. */
								return responses;
							}
						case 404:
							{
								/* Handle 404 Not Found */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response404 = response;
								/* Return. */
								return responses;
							}
						case 500:
							{
								/* Handle 500 Internal Server Error */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response500 = response;
								/* Return. */
								return responses;
							}
						case 400:
							{
								/* Handle 400 Bad Request */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response400 = response;
								/* Return. */
								return responses;
							}
						// The challenge header is copied before the body check, as in the other
						// calls.
						case 401:
							{
								/* Handle expected status code. */
								responses.WWW_Authenticate = t.GetHeader("WWW-Authenticate");
								/* Handle 401 Authentication Challenge */
								var responseText = t.ReadResponseAsString();
								if (responseText != null) {
									/* Parse JSON response. */
									var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
									/* Assign parsed typed object to Response property. */
									responses.Response401 = response;
									/* Return. */
									return responses;
								}
								/* Handle expected failure. */
								break;
							}
						case 410:
							{
								/* Handle 410 Gone */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response410 = response;
								/* Return. */
								return responses;
							}
						}
						/* Handle known cases where there is no specific data contract. */
						/* Return. */
						return responses;
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			} catch (global::System.Exception) {
				// Errors from building the URI or headers reach the caller synchronously.
				throw;
			}
		}
		/// <summary>
		/// Requirements: PELMEDEX.ICWS.Common.Session, PELMEDEX.ICWS.Configuration.People
		/// </summary>
		public global::System.Threading.Tasks.Task<WrapUpCategoriesResource.UpdateWrapUpCategoryResponses> UpdateWrapUpCategory(WrapUpCategoriesResource.UpdateWrapUpCategoryRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.People.WrapUpCategoryDataContract request) {
			// Update needs both the id, through the parameters, and a body to send.
			if (requestParameters == null) {
				throw new global::System.ArgumentNullException("requestParameters");
			}
			// The cast to object keeps this a reference check, as in create.
			if ((object)request == null) {
				throw new global::System.ArgumentNullException("request");
			}
			int statusCode = -1;
			try {
				/* Prepare response object for return. */
				var responses = new WrapUpCategoriesResource.UpdateWrapUpCategoryResponses();
				/* Setup the URI and Query String for the request. */
				var uri = requestParameters.GetUri(_WebServiceUtility);
				/* Setup the header parameters for the request. */
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				/* Convert request object to json string. */
				var requestText = request.SerializeToJson();
				/* Setup the method, uri, body, and header parameters for the call. */
				var call = _WebServiceUtility.CallAsync(uri, "PUT", requestText, headers);
				// Same continuation rules as create. The fault is wrapped twice.
				return call.ContinueWith<WrapUpCategoriesResource.UpdateWrapUpCategoryResponses>(task => {
					if (task.IsFaulted) {
						throw task.Exception ?? new global::System.Exception("Unable to execute web service call");
					}
					using (var t = task.Result) {
						/* Assign status code. */
						responses.StatusCode = t.StatusCode;
						statusCode = (int)t.StatusCode;
						/* Handle the status code. */
						switch (statusCode) {
						// A successful update answers 200 with an update-operation result, unlike
						// create's 201.
						case 200:
							{
								/* Handle 200 OK */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = UpdateOperationResultDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response200 = response;
								/* Return. */
								return responses;
							}
						case 400:
							{
								/* Handle 400 Bad Request */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response400 = response;
								/* Return. */
								return responses;
							}
						case 403:
							{
								/* Handle 403 Forbidden */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response403 = response;
								/* Return. */
								return responses;
							}
						// 404 is stored separately so callers can tell an unknown id apart from a
						// bad request.
						case 404:
							{
								/* Handle 404 Not Found */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response404 = response;
								/* Return. */
								return responses;
							}
						case 500:
							{
								/* Handle 500 Internal Server Error */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response500 = response;
								/* Return. */
								return responses;
							}
						// The challenge header is kept whether or not the body parses.
						case 401:
							{
								/* Handle expected status code. */
								responses.WWW_Authenticate = t.GetHeader("WWW-Authenticate");
								/* Handle 401 Authentication Challenge */
								var responseText = t.ReadResponseAsString();
								if (responseText != null) {
									/* Parse JSON response. */
									var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
									/* Assign parsed typed object to Response property. */
									responses.Response401 = response;
									/* Return. */
									return responses;
								}
								/* Handle expected failure. */
								break;
							}
						case 410:
							{
								/* Handle 410 Gone */
								var responseText = t.ReadResponseAsString();
								if (responseText == null) {
									/* Handle expected failure. */
									break;
								}
								/* Parse JSON response. */
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
								/* Assign parsed typed object to Response property. */
								responses.Response410 = response;
								/* Return. */
								return responses;
							}
						}
						/* Handle known cases where there is no specific data contract. */
						/* Return. */
						return responses;
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			} catch (global::System.Exception) {
				// Serialization and URI errors are rethrown synchronously.
				throw;
			}
		}
		/// <summary>
		/// Parameter Container for "GetWrapUpCategories" method.
		/// </summary>
		public class GetWrapUpCategoriesRequestParameters {
			/// <summary>
			/// Sent as a Range header object, not as a query value. It is omitted when null.
			/// </summary>
			public PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }
			public  string Select { get; set; }
			public  string Where { get; set; }
			public  string OrderBy { get; set; }
			public  string RightsFilter { get; set; }
			public  string MultiLanguage { get; set; }
			/// <summary>
			/// The session id must be a string in the session parameters. A value of any other type
			/// is treated as missing and throws ArgumentException.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) {
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// The session id is escaped as a single path segment, so a '/' inside it becomes
				// %2F and cannot add path levels.
				var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/wrap-up-categories", global::System.Uri.EscapeDataString(sessionId));
				var queryString = GetQueryString();
				return webServiceUtility.CreateUri(path, queryString);
			}
			/// <summary>
			/// Each non-null value is appended with a leading '&amp;'. A value that is an empty
			/// string is still sent, for example "select=".
			/// </summary>
			private string GetQueryString() {
				var queries = new global::System.Text.StringBuilder();
				var select = this.Select;
				if (select != null) {
					queries.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(select));
				}
				var where = this.Where;
				if (where != null) {
					queries.AppendFormat("&where={0}", global::System.Uri.EscapeDataString(where));
				}
				var orderBy = this.OrderBy;
				if (orderBy != null) {
					queries.AppendFormat("&orderBy={0}", global::System.Uri.EscapeDataString(orderBy));
				}
				var rightsFilter = this.RightsFilter;
				if (rightsFilter != null) {
					queries.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilter));
				}
				var multiLanguage = this.MultiLanguage;
				if (multiLanguage != null) {
					queries.AppendFormat("&multiLanguage={0}", global::System.Uri.EscapeDataString(multiLanguage));
				}
				// Drops the first '&'. Example: Select "a" and Where "b" build
				// "&select=a&where=b", which is returned as "select=a&where=b". With no values the
				// query is empty.
				if (queries.Length > 0) {
					return queries.ToString(1, queries.Length - 1);
				}
				return string.Empty;
			}
			/// <summary>
			/// The CSRF token and cookie are copied only when the session holds them as strings. A
			/// value of another type is silently left out.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
				var headers = new global::System.Collections.Generic.Dictionary<string, object>();
				var requestTokenString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (requestTokenString != null) {
					headers["PELMEDEX-ICWS-CSRF-Token"] = requestTokenString;
				}
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null) {
					headers["Cookie"] = cookie;
				}
				var range = this.Range;
				if ((object)range != null) {
					// The range object is passed to the utility unconverted, so the utility
					// decides how to format it.
					headers["Range"] = range;
				}
				return headers;
			}
		}
		/// <summary>
		/// Response Container for "GetWrapUpCategories" method.
		/// </summary>
		public class GetWrapUpCategoriesResponses {
			/// <summary>
			/// Filled only for 200 responses, and before the body is read. It is null for every
			/// other status.
			/// </summary>
			public string Content_Range { get; internal set; }
			internal PELMEDEX.ICWS.Configuration.People.WrapUpCategoriesDataContract Response200 { get; set; }
			/// <summary>
			/// Handle "200 OK" from GetWrapUpCategories
			/// </summary>
			public void PerformIfResponseIs200(global::System.Action<PELMEDEX.ICWS.Configuration.People.WrapUpCategoriesDataContract> handler) {
				// A null handler is ignored rather than thrown, and this holds for every Perform
				// method.
				if (handler == null) {
					return;
				}
				// The test is on StatusCode alone, so the handler can run with a null contract if
				// the body was missing.
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK) {
					return;
				}
				handler(Response200);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Handle "400 Bad Request" from GetWrapUpCategories
			/// </summary>
			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) {
					return;
				}
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Handle "500 Internal Server Error" from GetWrapUpCategories
			/// </summary>
			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) {
					return;
				}
				handler(Response500);
			}
			public string WWW_Authenticate { get; internal set; }
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Handle "401" from GetWrapUpCategories
			/// </summary>
			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) {
					return;
				}
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Handle "410" from GetWrapUpCategories
			/// </summary>
			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) {
					return;
				}
				handler(Response410);
			}
			/// <summary>
			/// Treats 200 through 299 as success. For example, 204 is a success and 199 or 300 is a
			/// failure. The default StatusCode of 0 counts as a failure.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
				int x = (int)statusCode;
				return x >= 200 && x < 300;
			}
			/// <summary>
			/// Perform operation if response is a Successful Response.
			/// </summary>
			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				// Runs for any 2xx code, including codes this operation does not document.
				if (this.IsSuccessStatusCode(this.StatusCode)) {
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform operation if response is a Failure Response.
			/// </summary>
			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				// Runs for every non-2xx code, documented or not. It can therefore fire alongside
				// a PerformIfResponseIs handler.
				if (!this.IsSuccessStatusCode(this.StatusCode)) {
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform operation if response is a Documented Response.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				// Returns early for the documented codes. The handler runs only for undocumented
				// ones, such as 404 or 403 on this call.
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK ||
				    this.StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
				    this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Gone) {
					return;
				}
				handler(this.StatusCode);
			}
			/// <summary>
			/// The setter is public, so a caller that changes this alters which Perform handlers
			/// run.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
		/// <summary>
		/// Parameter Container for "CreateWrapUpCategory" method.
		/// </summary>
		public class CreateWrapUpCategoryRequestParameters {
			/// <summary>
			/// Create takes no id. The path is the collection URI, the same as the list call.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) {
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/wrap-up-categories", global::System.Uri.EscapeDataString(sessionId));
				var queryString = GetQueryString();
				return webServiceUtility.CreateUri(path, queryString);
			}
			/// <summary>
			/// Create sends no query values, so the URI carries no query string.
			/// </summary>
			private string GetQueryString() {
				return string.Empty;
			}
			/// <summary>
			/// Create sends no Range header. Only the session's token and cookie are copied.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
				var headers = new global::System.Collections.Generic.Dictionary<string, object>();
				var requestTokenString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (requestTokenString != null) {
					headers["PELMEDEX-ICWS-CSRF-Token"] = requestTokenString;
				}
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null) {
					headers["Cookie"] = cookie;
				}
				return headers;
			}
		}
		/// <summary>
		/// Response Container for "CreateWrapUpCategory" method.
		/// </summary>
		public class CreateWrapUpCategoryResponses {
			/// <summary>
			/// Set only on a 401 response. It stays null otherwise.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			internal UpdateOperationResultDataContract Response201 { get; set; }
			/// <summary>
			/// Handle "201 Created" from CreateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs201(global::System.Action<UpdateOperationResultDataContract> handler) {
				if (handler == null) {
					return;
				}
				// Success for create is 201 only. A 200 leaves this handler unrun.
				if (this.StatusCode != global::System.Net.HttpStatusCode.Created) {
					return;
				}
				handler(Response201);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Handle "400 Bad Request" from CreateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) {
					return;
				}
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Handle "403 Forbidden" from CreateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden) {
					return;
				}
				handler(Response403);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Handle "500 Internal Server Error" from CreateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) {
					return;
				}
				handler(Response500);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Handle "401" from CreateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) {
					return;
				}
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Handle "410" from CreateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) {
					return;
				}
				handler(Response410);
			}
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
				int x = (int)statusCode;
				return x >= 200 && x < 300;
			}
			/// <summary>
			/// Perform operation if response is a Successful Response.
			/// </summary>
			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				if (this.IsSuccessStatusCode(this.StatusCode)) {
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform operation if response is a Failure Response.
			/// </summary>
			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				if (!this.IsSuccessStatusCode(this.StatusCode)) {
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform operation if response is a Documented Response.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				// The documented set for create is 201, 400, 403, 500, 401 and 410.
				if (this.StatusCode == global::System.Net.HttpStatusCode.Created ||
				    this.StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
				    this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Gone) {
					return;
				}
				handler(this.StatusCode);
			}
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
		/// <summary>
		/// Parameter Container for "GetWrapUpCategory" method.
		/// </summary>
		public class GetWrapUpCategoryRequestParameters {
			public  string Id { get; set; }
			public  string Select { get; set; }
			public  string RightsFilter { get; set; }
			public  string MultiLanguage { get; set; }
			/// <summary>
			/// The session id is checked first, so a call missing both the session id and the id
			/// reports the session id.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) {
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// Id is required. A null id throws, while an empty string passes and yields a path
				// ending in '/'.
				var id = this.Id;
				if (id == null) {
					throw new global::System.ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// The id is escaped as one segment. For example, "a/b" becomes "a%2Fb".
				var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/wrap-up-categories/{1}", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(id));
				var queryString = GetQueryString();
				return webServiceUtility.CreateUri(path, queryString);
			}
			private string GetQueryString() {
				var queries = new global::System.Text.StringBuilder();
				var select = this.Select;
				if (select != null) {
					queries.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(select));
				}
				var rightsFilter = this.RightsFilter;
				if (rightsFilter != null) {
					queries.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilter));
				}
				var multiLanguage = this.MultiLanguage;
				if (multiLanguage != null) {
					queries.AppendFormat("&multiLanguage={0}", global::System.Uri.EscapeDataString(multiLanguage));
				}
				if (queries.Length > 0) {
					// Strips the leading '&' the same way as the list call.
					return queries.ToString(1, queries.Length - 1);
				}
				return string.Empty;
			}
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
				var headers = new global::System.Collections.Generic.Dictionary<string, object>();
				var requestTokenString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (requestTokenString != null) {
					headers["PELMEDEX-ICWS-CSRF-Token"] = requestTokenString;
				}
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null) {
					headers["Cookie"] = cookie;
				}
				return headers;
			}
		}
		/// <summary>
		/// Response Container for "GetWrapUpCategory" method.
		/// </summary>
		public class GetWrapUpCategoryResponses {
			/// <summary>
			/// Set only on a 401 response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			internal PELMEDEX.ICWS.Configuration.People.WrapUpCategoryDataContract Response200 { get; set; }
			/// <summary>
			/// Handle "200 OK" from GetWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs200(global::System.Action<PELMEDEX.ICWS.Configuration.People.WrapUpCategoryDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK) {
					return;
				}
				handler(Response200);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Handle "400 Bad Request" from GetWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) {
					return;
				}
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Handle "403 Forbidden" from GetWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden) {
					return;
				}
				handler(Response403);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Handle "404 Not Found" from GetWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound) {
					return;
				}
				handler(Response404);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Handle "500 Internal Server Error" from GetWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) {
					return;
				}
				handler(Response500);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Handle "401" from GetWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) {
					return;
				}
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Handle "410" from GetWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) {
					return;
				}
				handler(Response410);
			}
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
				int x = (int)statusCode;
				return x >= 200 && x < 300;
			}
			/// <summary>
			/// Perform operation if response is a Successful Response.
			/// </summary>
			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				if (this.IsSuccessStatusCode(this.StatusCode)) {
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform operation if response is a Failure Response.
			/// </summary>
			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				if (!this.IsSuccessStatusCode(this.StatusCode)) {
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform operation if response is a Documented Response.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				// 404 and 403 are documented here, so PerformDefault skips them.
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK ||
				    this.StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
				    this.StatusCode == global::System.Net.HttpStatusCode.NotFound ||
				    this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Gone) {
					return;
				}
				handler(this.StatusCode);
			}
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
		/// <summary>
		/// Parameter Container for "DeleteWrapUpCategory" method.
		/// </summary>
		public class DeleteWrapUpCategoryRequestParameters {
			public  string Id { get; set; }
			/// <summary>
			/// The session id and the id are validated in the same order as in the single read.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) {
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// A null id throws before the path is built.
				var id = this.Id;
				if (id == null) {
					throw new global::System.ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// Both segments are escaped separately.
				var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/wrap-up-categories/{1}", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(id));
				var queryString = GetQueryString();
				return webServiceUtility.CreateUri(path, queryString);
			}
			private string GetQueryString() {
				return string.Empty;
			}
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
				var headers = new global::System.Collections.Generic.Dictionary<string, object>();
				var requestTokenString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (requestTokenString != null) {
					headers["PELMEDEX-ICWS-CSRF-Token"] = requestTokenString;
				}
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null) {
					headers["Cookie"] = cookie;
				}
				return headers;
			}
		}
		/// <summary>
		/// Response Container for "DeleteWrapUpCategory" method.
		/// </summary>
		public class DeleteWrapUpCategoryResponses {
			/// <summary>
			/// Delete has no typed success payload. Its only public header value is this challenge.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			/// <summary>
			/// Handle "204 No Content" from DeleteWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs204(global::System.Action handler) {
				// A null handler is ignored.
				if (handler == null) {
					return;
				}
				// Only a 204 triggers this handler. Any other 2xx code is reported through
				// PerformOnSuccessResponse only.
				if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent) {
					return;
				}
				handler();
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Handle "403 Forbidden" from DeleteWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden) {
					return;
				}
				handler(Response403);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Handle "404 Not Found" from DeleteWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound) {
					return;
				}
				handler(Response404);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Handle "500 Internal Server Error" from DeleteWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) {
					return;
				}
				handler(Response500);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Handle "400 Bad Request" from DeleteWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) {
					return;
				}
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Handle "401" from DeleteWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) {
					return;
				}
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Handle "410" from DeleteWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) {
					return;
				}
				handler(Response410);
			}
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
				int x = (int)statusCode;
				return x >= 200 && x < 300;
			}
			/// <summary>
			/// Perform operation if response is a Successful Response.
			/// </summary>
			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				if (this.IsSuccessStatusCode(this.StatusCode)) {
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform operation if response is a Failure Response.
			/// </summary>
			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				if (!this.IsSuccessStatusCode(this.StatusCode)) {
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform operation if response is a Documented Response.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				// The documented set is 204, 403, 404, 500, 400, 401 and 410.
				if (this.StatusCode == global::System.Net.HttpStatusCode.NoContent ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
				    this.StatusCode == global::System.Net.HttpStatusCode.NotFound ||
				    this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
				    this.StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Gone) {
					return;
				}
				handler(this.StatusCode);
			}
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
		/// <summary>
		/// Parameter Container for "UpdateWrapUpCategory" method.
		/// </summary>
		public class UpdateWrapUpCategoryRequestParameters {
			public  string Id { get; set; }
			/// <summary>
			/// Shares the id rules of the read and delete calls.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) {
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var id = this.Id;
				if (id == null) {
					throw new global::System.ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// The id is escaped so it stays a single path segment.
				var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/wrap-up-categories/{1}", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(id));
				var queryString = GetQueryString();
				return webServiceUtility.CreateUri(path, queryString);
			}
			private string GetQueryString() {
				return string.Empty;
			}
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
				var headers = new global::System.Collections.Generic.Dictionary<string, object>();
				var requestTokenString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (requestTokenString != null) {
					headers["PELMEDEX-ICWS-CSRF-Token"] = requestTokenString;
				}
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null) {
					headers["Cookie"] = cookie;
				}
				return headers;
			}
		}
		/// <summary>
		/// Response Container for "UpdateWrapUpCategory" method.
		/// </summary>
		public class UpdateWrapUpCategoryResponses {
			/// <summary>
			/// Set only on a 401 response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			internal UpdateOperationResultDataContract Response200 { get; set; }
			/// <summary>
			/// Handle "200 OK" from UpdateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs200(global::System.Action<UpdateOperationResultDataContract> handler) {
				if (handler == null) {
					return;
				}
				// Success for an update is 200 only. A 204 would not reach this handler.
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK) {
					return;
				}
				handler(Response200);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Handle "400 Bad Request" from UpdateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) {
					return;
				}
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Handle "403 Forbidden" from UpdateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden) {
					return;
				}
				handler(Response403);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Handle "404 Not Found" from UpdateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound) {
					return;
				}
				handler(Response404);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Handle "500 Internal Server Error" from UpdateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) {
					return;
				}
				handler(Response500);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Handle "401" from UpdateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) {
					return;
				}
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Handle "410" from UpdateWrapUpCategory
			/// </summary>
			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
				if (handler == null) {
					return;
				}
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) {
					return;
				}
				handler(Response410);
			}
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
				int x = (int)statusCode;
				return x >= 200 && x < 300;
			}
			/// <summary>
			/// Perform operation if response is a Successful Response.
			/// </summary>
			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				if (this.IsSuccessStatusCode(this.StatusCode)) {
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform operation if response is a Failure Response.
			/// </summary>
			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				if (!this.IsSuccessStatusCode(this.StatusCode)) {
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform operation if response is a Documented Response.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler) {
				if (handler == null) {
					return;
				}
				// The documented set for update is 200, 400, 403, 404, 500, 401 and 410.
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK ||
				    this.StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
				    this.StatusCode == global::System.Net.HttpStatusCode.NotFound ||
				    this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
				    this.StatusCode == global::System.Net.HttpStatusCode.Gone) {
					return;
				}
				handler(this.StatusCode);
			}
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
	}
}
