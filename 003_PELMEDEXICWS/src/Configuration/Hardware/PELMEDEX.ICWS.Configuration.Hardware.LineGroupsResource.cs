/*
 * Wraps the line-group configuration endpoints of a web service session in five asynchronous
 * calls: list, create, fetch one, delete and update. Each call takes a nested request-parameters
 * object. That object builds the URI path from the session's sessionId (plus an Id where the
 * endpoint needs one), adds an optional query string, and copies headers from session parameters.
 * The shared IWebServiceUtility then performs the HTTP call, and a continuation parses the body
 * for the status codes that operation lists into a nested responses object, then disposes the
 * response. Callers read the outcome through that object's Perform... methods, each of which runs
 * a handler only when the stored status code matches.
 */
namespace PELMEDEX.ICWS.Configuration.Hardware
{
	/// <summary>
	/// Keeps no state besides the utility. Each request method creates and fills its own responses
	/// object, so separate calls share no result state.
	/// </summary>
	public class LineGroupsResource : global::PELMEDEX.WebServices.Core.IResource
	{
		/// <summary>
		/// Supplies session parameters (sessionId, CSRF token, cookie), URI construction and the
		/// HTTP transport; every request built in this class goes through it.
		/// </summary>
		private readonly global::PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// A null utility is accepted here and fails only later, with a NullReferenceException,
		/// when a request method passes it to GetUri.
		/// </summary>
		public LineGroupsResource(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			this._WebServiceUtility = webServiceUtility;
		}

		/// <summary><para>
		/// Get the line groups.</para></summary>
		/// <param name="requestParameters">A <see cref="global::PELMEDEX.ICWS.Configuration.Hardware.LineGroupsResource.GetLineGroupsRequestParameters"/> containing the parameters for this request.</param>
		/// <returns>A task with a result containing the result of this request.</returns>
		public global::System.Threading.Tasks.Task<LineGroupsResource.GetLineGroupsResponses> GetLineGroups(LineGroupsResource.GetLineGroupsRequestParameters requestParameters)
		{
			// Only the parameters object itself is checked here. A missing sessionId is detected
			// later, inside GetUri, and surfaces as an ArgumentException from this method rather
			// than through the returned task.
			if (requestParameters == null)
			{
				throw new global::System.ArgumentNullException("requestParameters");
			}

			// Captured by the continuation and set there to the numeric status code; it is -1 only
			// until the response arrives.
			var statusCode = -1;

			// Exceptions raised while building the URI and headers or starting the call propagate
			// to the caller synchronously. Failures of the call itself reach the caller only
			// through the returned task.
			try
			{
				// Created before the call and captured by the continuation, which fills it in
				// exactly once. It is handed back as the task's result.
				var returnValue = new LineGroupsResource.GetLineGroupsResponses();
				// Throws ArgumentException when the session has no string sessionId. The query
				// string carries select, where, orderBy and rightsFilter when they are set.
				var uri = requestParameters.GetUri(this._WebServiceUtility);
				// The Range header is added here only when requestParameters.Range is not null;
				// the CSRF token and Cookie come from the session.
				global::System.Collections.Generic.IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);

				// A list read sends no body, so null is passed as the payload.
				global::System.Threading.Tasks.Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> task = this._WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

				// Runs the response mapping once the HTTP task completes. ExecuteSynchronously
				// with TaskScheduler.Default runs it on the thread that completed the call instead
				// of a captured context. CancellationToken.None means the continuation itself is
				// never cancelled.
				return task.ContinueWith(t =>
				{
					// Throwing the antecedent's AggregateException makes the returned task fault
					// with that AggregateException nested inside its own. The fallback message
					// applies only if Exception were somehow null.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
					}
					// If the HTTP task was cancelled, IsFaulted is false and reading Result
					// throws. The returned task then faults instead of being cancelled.
					global::PELMEDEX.WebServices.Core.IWebServiceResponse response = t.Result;
					// The finally block disposes the response even when reading or parsing the
					// body throws.
					try
					{
						// StatusCode is stored before the switch, so responses with codes the
						// switch does not list still carry their code. PerformDefault and
						// PerformOnFailureResponse rely on this.
						returnValue.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;

						// Only the listed codes have their body read. Any other code, including
						// other 2xx values, skips the body and returns the object with just
						// StatusCode set.
						switch (statusCode)
						{
							case 200:
								// Content-Range is captured only for a 200, before the body is
								// read. This lets a caller see which slice of a ranged list came
								// back.
								returnValue.Content_Range = response.GetHeader("Content-Range");

								// The body is read as a whole string, then parsed into the data
								// contract for this status.
								string result_200 = response.ReadResponseAsString();
								// A null body breaks out of the switch. The caller still gets a
								// 200 status, but Response200 stays null, so the
								// PerformIfResponseIs200 handler receives null.
								if (result_200 != null)
								{
									// Parse failures are not caught here. They propagate out of
									// the continuation and fault the returned task after the
									// response has been disposed.
									LineGroupsDataContract result_object_200 = LineGroupsDataContract.CreateFromJson(result_200);
									returnValue.Response200 = result_object_200;
									return returnValue;
								}
								// Falls through to the shared return below with only StatusCode
								// and Content_Range filled in.
								break;

							// Error statuses carry an ErrorDataContract body, parsed the same way
							// as the success body.
							case 400:
								string result_400 = response.ReadResponseAsString();
								if (result_400 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_400 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_400);
									returnValue.Response400 = result_object_400;
									return returnValue;
								}
								break;

							// For 401 the WWW-Authenticate header is captured before the body, so
							// it is available even when the body is null.
							case 401:
								returnValue.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

								string result_401 = response.ReadResponseAsString();
								if (result_401 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_401 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_401);
									returnValue.Response401 = result_object_401;
									return returnValue;
								}
								break;

							// A server error body is parsed into Response500 for
							// PerformIfResponseIs500.
							case 500:
								string result_500 = response.ReadResponseAsString();
								if (result_500 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_500 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_500);
									returnValue.Response500 = result_object_500;
									return returnValue;
								}
								break;

							// 410 is mapped like the other error statuses; a 410 with a null body
							// still reports StatusCode Gone.
							case 410:
								string result_410 = response.ReadResponseAsString();
								if (result_410 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_410 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_410);
									returnValue.Response410 = result_object_410;
									return returnValue;
								}
								break;
						}
						// Reached for codes outside the switch and for listed codes whose body was
						// null.
						return returnValue;
					}
					finally
					{
						// The cast yields null when the response is not IDisposable. A using
						// statement with a null resource does nothing, so disposal happens only
						// when the response supports it.
						using (response as global::System.IDisposable)
						{
						}
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (global::System.Exception)
			{
				// Rethrows unchanged, so synchronous failures keep their original type and stack
				// trace.
				throw;
			}
		}

		/// <summary><para>
		/// Create a new line group.</para></summary>
		/// <param name="requestParameters">A <see cref="global::PELMEDEX.ICWS.Configuration.Hardware.LineGroupsResource.CreateLineGroupRequestParameters"/> containing the parameters for this request.</param>
		/// <param name="request">A <see cref="global::PELMEDEX.ICWS.Configuration.Hardware.LineGroupDataContract"/> containing the body for this request.</param>
		/// <returns>A task with a result containing the result of this request.</returns>
		public global::System.Threading.Tasks.Task<LineGroupsResource.CreateLineGroupResponses> CreateLineGroup(LineGroupsResource.CreateLineGroupRequestParameters requestParameters, LineGroupDataContract request)
		{
			// Checked before the body so the caller learns about missing parameters before
			// anything is serialized.
			if (requestParameters == null)
			{
				throw new global::System.ArgumentNullException("requestParameters");
			}
			// A create needs a body. Without this check, request.SerializeToJson() would fail with
			// a NullReferenceException instead.
			if (request == null)
			{
				throw new global::System.ArgumentNullException("request");
			}

			// Set inside the continuation to the numeric status code, exactly as in the list call.
			var statusCode = -1;

			try
			{
				// Filled by the continuation; Response201 holds the server's
				// UpdateOperationResultDataContract on success.
				var returnValue = new LineGroupsResource.CreateLineGroupResponses();
				// The create URI is the collection path without an Id, and there is no query
				// string.
				var uri = requestParameters.GetUri(this._WebServiceUtility);
				global::System.Collections.Generic.IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);

				// The body is serialized to JSON before CallAsync is invoked, so a serialization
				// failure throws synchronously, before any request is sent.
				global::System.Threading.Tasks.Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> task = this._WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

				// Same continuation pattern as the list call. Only the status set differs: 201 for
				// success and 403 among the errors.
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// The returned task faults with the original AggregateException nested
						// inside.
						throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
					}
					// A cancelled HTTP task throws here and faults the returned task.
					global::PELMEDEX.WebServices.Core.IWebServiceResponse response = t.Result;
					try
					{
						// Stored first so that codes outside the switch, such as a 200, still
						// reach PerformOnSuccessResponse or PerformDefault.
						returnValue.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;

						switch (statusCode)
						{
							// Success for a create is 201 only; a 200 is not parsed and reaches
							// the caller with no result object.
							case 201:
								string result_201 = response.ReadResponseAsString();
								// If the 201 body is null, Response201 stays null and
								// PerformIfResponseIs201 passes null to its handler.
								if (result_201 != null)
								{
									UpdateOperationResultDataContract result_object_201 = UpdateOperationResultDataContract.CreateFromJson(result_201);
									returnValue.Response201 = result_object_201;
									return returnValue;
								}
								break;

							case 400:
								string result_400 = response.ReadResponseAsString();
								if (result_400 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_400 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_400);
									returnValue.Response400 = result_object_400;
									return returnValue;
								}
								break;

							// 403 is listed for create but not for the list call. A forbidden
							// create therefore gets a parsed ErrorDataContract.
							case 403:
								string result_403 = response.ReadResponseAsString();
								if (result_403 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_403 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_403);
									returnValue.Response403 = result_object_403;
									return returnValue;
								}
								break;

							case 500:
								string result_500 = response.ReadResponseAsString();
								if (result_500 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_500 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_500);
									returnValue.Response500 = result_object_500;
									return returnValue;
								}
								break;

							case 401:
								// The authentication challenge header is stored for 401 only.
								returnValue.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

								string result_401 = response.ReadResponseAsString();
								if (result_401 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_401 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_401);
									returnValue.Response401 = result_object_401;
									return returnValue;
								}
								break;

							case 410:
								string result_410 = response.ReadResponseAsString();
								if (result_410 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_410 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_410);
									returnValue.Response410 = result_object_410;
									return returnValue;
								}
								break;
						}
						// The shared fallback return for unlisted codes and null bodies.
						return returnValue;
					}
					finally
					{
						// Disposes the response after the body has been read, when it is
						// disposable.
						using (response as global::System.IDisposable)
						{
						}
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (global::System.Exception)
			{
				// Synchronous failures such as a missing sessionId or a serialization error leave
				// the method here unchanged.
				throw;
			}
		}

		/// <summary><para>
		/// Retrieve a specific line group.</para></summary>
		/// <param name="requestParameters">A <see cref="global::PELMEDEX.ICWS.Configuration.Hardware.LineGroupsResource.GetLineGroupRequestParameters"/> containing the parameters for this request.</param>
		/// <returns>A task with a result containing the result of this request.</returns>
		public global::System.Threading.Tasks.Task<LineGroupsResource.GetLineGroupResponses> GetLineGroup(LineGroupsResource.GetLineGroupRequestParameters requestParameters)
		{
			// Id is not checked here. A null Id is caught later, in GetUri, with an
			// ArgumentException naming "id".
			if (requestParameters == null)
			{
				throw new global::System.ArgumentNullException("requestParameters");
			}

			var statusCode = -1;

			try
			{
				// Response200 receives a single LineGroupDataContract, not the list contract used
				// by GetLineGroups.
				var returnValue = new LineGroupsResource.GetLineGroupResponses();
				// Builds the item URI with the escaped sessionId and Id, plus select and
				// rightsFilter when set.
				var uri = requestParameters.GetUri(this._WebServiceUtility);
				global::System.Collections.Generic.IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);

				// GET with no body. No Range header applies to a single item.
				global::System.Threading.Tasks.Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> task = this._WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

				// Continuation that maps the response for a single-item read. 404 is among its
				// listed codes.
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
					}
					// Reaching Result on a cancelled antecedent throws, which faults the returned
					// task.
					global::PELMEDEX.WebServices.Core.IWebServiceResponse response = t.Result;
					try
					{
						// Recorded before any body is read, so every outcome carries its code.
						returnValue.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;

						switch (statusCode)
						{
							// The single-item read has no Content-Range handling; only the body is
							// parsed for 200.
							case 200:
								string result_200 = response.ReadResponseAsString();
								if (result_200 != null)
								{
									LineGroupDataContract result_object_200 = LineGroupDataContract.CreateFromJson(result_200);
									returnValue.Response200 = result_object_200;
									return returnValue;
								}
								break;

							case 400:
								string result_400 = response.ReadResponseAsString();
								if (result_400 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_400 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_400);
									returnValue.Response400 = result_object_400;
									return returnValue;
								}
								break;

							case 403:
								string result_403 = response.ReadResponseAsString();
								if (result_403 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_403 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_403);
									returnValue.Response403 = result_object_403;
									return returnValue;
								}
								break;

							// A missing line group yields 404 with a parsed error body, available
							// through PerformIfResponseIs404.
							case 404:
								string result_404 = response.ReadResponseAsString();
								if (result_404 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_404 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_404);
									returnValue.Response404 = result_object_404;
									return returnValue;
								}
								break;

							case 500:
								string result_500 = response.ReadResponseAsString();
								if (result_500 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_500 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_500);
									returnValue.Response500 = result_object_500;
									return returnValue;
								}
								break;

							case 401:
								returnValue.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

								string result_401 = response.ReadResponseAsString();
								if (result_401 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_401 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_401);
									returnValue.Response401 = result_object_401;
									return returnValue;
								}
								break;

							case 410:
								string result_410 = response.ReadResponseAsString();
								if (result_410 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_410 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_410);
									returnValue.Response410 = result_object_410;
									return returnValue;
								}
								break;
						}
						// Unlisted codes and null bodies return here with only the status (and,
						// for 401, the header) set.
						return returnValue;
					}
					finally
					{
						// Disposes the response when it implements IDisposable.
						using (response as global::System.IDisposable)
						{
						}
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (global::System.Exception)
			{
				// Rethrows synchronous failures from URI or header building without wrapping them.
				throw;
			}
		}

		/// <summary><para>
		/// Delete a specific line group.</para></summary>
		/// <param name="requestParameters">A <see cref="global::PELMEDEX.ICWS.Configuration.Hardware.LineGroupsResource.DeleteLineGroupRequestParameters"/> containing the parameters for this request.</param>
		/// <returns>A task with a result containing the result of this request.</returns>
		public global::System.Threading.Tasks.Task<LineGroupsResource.DeleteLineGroupResponses> DeleteLineGroup(LineGroupsResource.DeleteLineGroupRequestParameters requestParameters)
		{
			// Id presence is enforced by GetUri rather than here.
			if (requestParameters == null)
			{
				throw new global::System.ArgumentNullException("requestParameters");
			}

			var statusCode = -1;

			try
			{
				// DeleteLineGroupResponses has no result property for success; a 204 is reported
				// through StatusCode alone.
				var returnValue = new LineGroupsResource.DeleteLineGroupResponses();
				var uri = requestParameters.GetUri(this._WebServiceUtility);
				global::System.Collections.Generic.IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);

				// DELETE sends no body.
				global::System.Threading.Tasks.Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> task = this._WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

				// Maps the delete response. Note that 204 is not a case in the switch.
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
					}
					// A cancelled HTTP task makes this read throw, faulting the returned task.
					global::PELMEDEX.WebServices.Core.IWebServiceResponse response = t.Result;
					try
					{
						// For a successful delete this assignment is the only thing recorded,
						// since 204 falls through to the final return.
						returnValue.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;

						// Every listed case is an error status; no success status is listed, so a
						// success body is never read.
						switch (statusCode)
						{
							case 403:
								string result_403 = response.ReadResponseAsString();
								if (result_403 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_403 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_403);
									returnValue.Response403 = result_object_403;
									return returnValue;
								}
								break;

							// A delete of a line group that does not exist is reported as 404 with
							// a parsed error.
							case 404:
								string result_404 = response.ReadResponseAsString();
								if (result_404 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_404 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_404);
									returnValue.Response404 = result_object_404;
									return returnValue;
								}
								break;

							case 500:
								string result_500 = response.ReadResponseAsString();
								if (result_500 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_500 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_500);
									returnValue.Response500 = result_object_500;
									return returnValue;
								}
								break;

							case 400:
								string result_400 = response.ReadResponseAsString();
								if (result_400 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_400 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_400);
									returnValue.Response400 = result_object_400;
									return returnValue;
								}
								break;

							case 401:
								returnValue.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

								string result_401 = response.ReadResponseAsString();
								if (result_401 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_401 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_401);
									returnValue.Response401 = result_object_401;
									return returnValue;
								}
								break;

							case 410:
								string result_410 = response.ReadResponseAsString();
								if (result_410 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_410 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_410);
									returnValue.Response410 = result_object_410;
									return returnValue;
								}
								break;
						}
						// 204 and any other unlisted status return here without the body being
						// read.
						return returnValue;
					}
					finally
					{
						// Disposal happens after the switch has finished with the response.
						using (response as global::System.IDisposable)
						{
						}
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (global::System.Exception)
			{
				// Rethrows exceptions raised before the HTTP task exists.
				throw;
			}
		}

		/// <summary><para>
		/// Update a specific line group.</para></summary>
		/// <param name="requestParameters">A <see cref="global::PELMEDEX.ICWS.Configuration.Hardware.LineGroupsResource.UpdateLineGroupRequestParameters"/> containing the parameters for this request.</param>
		/// <param name="request">A <see cref="global::PELMEDEX.ICWS.Configuration.Hardware.LineGroupDataContract"/> containing the body for this request.</param>
		/// <returns>A task with a result containing the result of this request.</returns>
		public global::System.Threading.Tasks.Task<LineGroupsResource.UpdateLineGroupResponses> UpdateLineGroup(LineGroupsResource.UpdateLineGroupRequestParameters requestParameters, LineGroupDataContract request)
		{
			// The parameters object must be present before the body is examined.
			if (requestParameters == null)
			{
				throw new global::System.ArgumentNullException("requestParameters");
			}
			// An update needs a body to serialize. Without it, SerializeToJson would fail with a
			// NullReferenceException.
			if (request == null)
			{
				throw new global::System.ArgumentNullException("request");
			}

			var statusCode = -1;

			try
			{
				// Response200 holds an UpdateOperationResultDataContract, the same type a create
				// returns for 201.
				var returnValue = new LineGroupsResource.UpdateLineGroupResponses();
				// Requires both sessionId and Id; there is no query string for updates.
				var uri = requestParameters.GetUri(this._WebServiceUtility);
				global::System.Collections.Generic.IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);

				// PUT with the serialized line group. Serialization happens before the call, so
				// its failures throw synchronously.
				global::System.Threading.Tasks.Task<global::PELMEDEX.WebServices.Core.IWebServiceResponse> task = this._WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

				// Same mapping as the single-item read. The only difference is the success type in
				// Response200.
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
					}
					// A cancelled antecedent throws here and faults the returned task.
					global::PELMEDEX.WebServices.Core.IWebServiceResponse response = t.Result;
					try
					{
						// StatusCode is set before the switch so PerformDefault can see unlisted
						// codes such as 201.
						returnValue.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;

						switch (statusCode)
						{
							// Success for an update is 200. A 204 or 201 is not parsed and shows
							// up only through StatusCode.
							case 200:
								string result_200 = response.ReadResponseAsString();
								if (result_200 != null)
								{
									UpdateOperationResultDataContract result_object_200 = UpdateOperationResultDataContract.CreateFromJson(result_200);
									returnValue.Response200 = result_object_200;
									return returnValue;
								}
								break;

							case 400:
								string result_400 = response.ReadResponseAsString();
								if (result_400 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_400 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_400);
									returnValue.Response400 = result_object_400;
									return returnValue;
								}
								break;

							case 403:
								string result_403 = response.ReadResponseAsString();
								if (result_403 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_403 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_403);
									returnValue.Response403 = result_object_403;
									return returnValue;
								}
								break;

							case 404:
								string result_404 = response.ReadResponseAsString();
								if (result_404 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_404 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_404);
									returnValue.Response404 = result_object_404;
									return returnValue;
								}
								break;

							case 500:
								string result_500 = response.ReadResponseAsString();
								if (result_500 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_500 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_500);
									returnValue.Response500 = result_object_500;
									return returnValue;
								}
								break;

							case 401:
								returnValue.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

								string result_401 = response.ReadResponseAsString();
								if (result_401 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_401 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_401);
									returnValue.Response401 = result_object_401;
									return returnValue;
								}
								break;

							case 410:
								string result_410 = response.ReadResponseAsString();
								if (result_410 != null)
								{
									global::PELMEDEX.ICWS.Common.ErrorDataContract result_object_410 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result_410);
									returnValue.Response410 = result_object_410;
									return returnValue;
								}
								break;
						}
						// Shared exit for unlisted codes and null bodies.
						return returnValue;
					}
					finally
					{
						// The response is disposed whether the switch returned normally or threw.
						using (response as global::System.IDisposable)
						{
						}
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (global::System.Exception)
			{
				// Synchronous failures propagate unchanged.
				throw;
			}
		}

		/// <summary>
		/// Inputs for the list call. All fields are optional: null fields are left out of the query
		/// string, and a null Range sends no Range header.
		/// </summary>
		public class GetLineGroupsRequestParameters
		{
			/// <summary>A pagination range for the results.</summary>
			public global::PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }

			/// <summary>Narrows down the data that is returned.</summary>
			public string Select { get; set; }

			/// <summary>Filters for specific items or subsets of items, based on the query expression provided.</summary>
			public string Where { get; set; }

			/// <summary>Sorts the objects on the specified property, in either ascending (asc) or descending (desc) order.</summary>
			public string OrderBy { get; set; }

			/// <summary>Determines if the response object should be filtered down to only fields to which the user has rights. One of None, View or Edit.</summary>
			public string RightsFilter { get; set; }

			/// <summary>
			/// Session-scoped path builder. The sessionId must be stored as a string; a value of
			/// any other type is treated like a missing one.
			/// </summary>
			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var sessionParameter_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionParameter_sessionId == null)
				{
					// Thrown synchronously from the resource method that called GetUri, before any
					// request is made.
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// The sessionId is percent-escaped as a path segment. For example, "a b" produces
				// "/icws/a%20b/configuration/line-groups". The invariant culture keeps the
				// formatting independent of the thread's culture.
				var path = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/line-groups", global::System.Uri.EscapeDataString(sessionParameter_sessionId));

				// The path and query string are passed separately, so the query string here
				// carries no leading "?".
				return webServiceUtility.CreateUri(path, this.GetQueryString());
			}

			/// <summary>
			/// Each set option is appended with a leading "&amp;", and the first character is then
			/// dropped. For example, Select "name" and RightsFilter "View" give
			/// "&amp;select=name&amp;rightsFilter=View", which becomes
			/// "select=name&amp;rightsFilter=View".
			/// </summary>
			private string GetQueryString()
			{
				var queryParameters = new global::System.Text.StringBuilder();

				string select = this.Select;
				// Only null is skipped. An empty string still emits "select=" with an empty value.
				if (select != null)
				{
					// Values are escaped with EscapeDataString, so spaces, "&" and "=" inside a
					// where expression cannot break the query into extra parameters.
					queryParameters.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(select));
				}
				string where = this.Where;
				if (where != null)
				{
					queryParameters.AppendFormat("&where={0}", global::System.Uri.EscapeDataString(where));
				}
				string orderBy = this.OrderBy;
				if (orderBy != null)
				{
					queryParameters.AppendFormat("&orderBy={0}", global::System.Uri.EscapeDataString(orderBy));
				}
				string rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
				{
					queryParameters.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilter));
				}

				// Removes the leading "&" of the first option; with no options set, the empty
				// string is returned.
				if (queryParameters.Length > 0)
				{
					return queryParameters.ToString(1, queryParameters.Length - 1);
				}

				return string.Empty;
			}

			/// <summary>
			/// Builds the header map passed to CallAsync. Values are typed object because Range is
			/// passed as a RangeParameter, not a string.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();

				// The CSRF token is sent only when the session holds it as a string; otherwise the
				// header is omitted without error.
				var sessionParameter_csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (sessionParameter_csrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = sessionParameter_csrfToken;
				}
				// The cookie is copied from the session the same way, and is omitted when absent.
				var sessionParameter_cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (sessionParameter_cookie != null)
				{
					headerParameters["Cookie"] = sessionParameter_cookie;
				}
				global::PELMEDEX.WebServices.Core.RangeParameter rangeParameter = this.Range;
				if (rangeParameter != null)
				{
					// The RangeParameter object is stored as is; how it becomes header text is
					// left to the utility.
					headerParameters["Range"] = rangeParameter;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// Result of the list call. Data properties are internal and filled only by GetLineGroups;
		/// callers reach them through the handler methods keyed on StatusCode.
		/// </summary>
		public class GetLineGroupsResponses
		{
			/// <summary>
			/// Set only for a 200 response; null for every other status.
			/// </summary>
			public string Content_Range { get; internal set; }

			/// <summary>
			/// Set only for a 401 response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Null unless the status was 200 and the body was non-null.
			/// </summary>
			internal LineGroupsDataContract Response200 { get; set; }
			/// <summary>
			/// OK
			/// </summary>
			public void PerformIfResponseIs200(global::System.Action<LineGroupsDataContract> handler)
			{
				// A null handler is ignored rather than rejected. The same holds for every Perform
				// method.
				if (handler == null)
				{
					return;
				}
				// The handler runs only on an exact match with OK, and it may receive null when
				// the 200 body was empty.
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK)
				{
					handler(this.Response200);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Bad Request
			/// </summary>
			public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.BadRequest)
				{
					handler(this.Response400);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Internal Server Error
			/// </summary>
			public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// For 500 the handler receives the parsed error, or null if the body was null.
				if (this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
				{
					handler(this.Response500);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Unauthorized
			/// </summary>
			public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized)
				{
					handler(this.Response401);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Gone
			/// </summary>
			public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					handler(this.Response410);
				}
			}

			/// <summary>
			/// Treats 200 through 299 as success, since Ambiguous is 300. For example, 204 counts
			/// as success and 300 does not. A StatusCode never set stays 0 and counts as failure.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusValue = (int)statusCode;
				return statusValue >= (int)global::System.Net.HttpStatusCode.OK
					&& statusValue < (int)global::System.Net.HttpStatusCode.Ambiguous;
			}

			/// <summary>
			/// May fire together with a status-specific handler; a 200 triggers both this and
			/// PerformIfResponseIs200.
			/// </summary>
			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Fires for every code outside 200–299, including codes that also have their own
			/// PerformIfResponseIs method, such as 400.
			/// </summary>
			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Fires only for codes that none of this class's PerformIfResponseIs methods handle.
			/// For the list call a 404 or 403 lands here, while 400 does not.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.OK
					&& this.StatusCode != global::System.Net.HttpStatusCode.BadRequest
					&& this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError
					&& this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized
					&& this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Public and settable, so a caller can change it. That would redirect which handlers
			/// fire, but would not fill the matching data.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// The create call takes no query or path options beyond the session, so this type has no
		/// public properties.
		/// </summary>
		public class CreateLineGroupRequestParameters
		{
			/// <summary>
			/// Builds the collection path; throws ArgumentException when the session lacks a string
			/// sessionId.
			/// </summary>
			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var sessionParameter_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionParameter_sessionId == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var path = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/line-groups", global::System.Uri.EscapeDataString(sessionParameter_sessionId));

				return webServiceUtility.CreateUri(path, this.GetQueryString());
			}

			/// <summary>
			/// A create takes no query options, so the query string is empty.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Sends the CSRF token and cookie when present; there is no Range header for a create.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();

				var sessionParameter_csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (sessionParameter_csrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = sessionParameter_csrfToken;
				}
				var sessionParameter_cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (sessionParameter_cookie != null)
				{
					headerParameters["Cookie"] = sessionParameter_cookie;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// Outcome of a create. Success is 201 with an UpdateOperationResultDataContract; errors
		/// carry ErrorDataContract.
		/// </summary>
		public class CreateLineGroupResponses
		{
			/// <summary>
			/// Set only when the create returned 401.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Null unless the status was 201 with a non-null body.
			/// </summary>
			internal UpdateOperationResultDataContract Response201 { get; set; }
			/// <summary>
			/// Created
			/// </summary>
			public void PerformIfResponseIs201(global::System.Action<UpdateOperationResultDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Only Created triggers this handler, so a 200 from the server would skip it.
				if (this.StatusCode == global::System.Net.HttpStatusCode.Created)
				{
					handler(this.Response201);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Bad Request
			/// </summary>
			public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.BadRequest)
				{
					handler(this.Response400);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Forbidden
			/// </summary>
			public void PerformIfResponseIs403(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// 403 is handled for create, unlike the list call.
				if (this.StatusCode == global::System.Net.HttpStatusCode.Forbidden)
				{
					handler(this.Response403);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Internal Server Error
			/// </summary>
			public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
				{
					handler(this.Response500);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Unauthorized
			/// </summary>
			public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized)
				{
					handler(this.Response401);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Gone
			/// </summary>
			public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					handler(this.Response410);
				}
			}

			/// <summary>
			/// 201 falls within 200–299, so a successful create also triggers
			/// PerformOnSuccessResponse.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusValue = (int)statusCode;
				return statusValue >= (int)global::System.Net.HttpStatusCode.OK
					&& statusValue < (int)global::System.Net.HttpStatusCode.Ambiguous;
			}

			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// The exclusion list matches exactly the statuses this class has PerformIfResponseIs
			/// methods for. For example, a 200 or a 404 on create lands here.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.Created
					&& this.StatusCode != global::System.Net.HttpStatusCode.BadRequest
					&& this.StatusCode != global::System.Net.HttpStatusCode.Forbidden
					&& this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError
					&& this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized
					&& this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Holds the HTTP status code as set by CreateLineGroup.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Inputs for reading one line group. Id is required, and the remaining options are
		/// optional query fields.
		/// </summary>
		public class GetLineGroupRequestParameters
		{
			/// <summary>
			/// Required: GetUri throws ArgumentException when this is null. It is escaped into the
			/// path, so "/" inside an Id becomes "%2F" rather than a new segment.
			/// </summary>
			public string Id { get; set; }

			/// <summary>Narrows down the data that is returned.</summary>
			public string Select { get; set; }

			/// <summary>Determines if the response object should be filtered down to only fields to which the user has rights. One of None, View or Edit.</summary>
			public string RightsFilter { get; set; }

			/// <summary>
			/// The sessionId is checked before the Id, so when both are missing the exception names
			/// sessionId.
			/// </summary>
			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var sessionParameter_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionParameter_sessionId == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				string id = this.Id;
				if (id == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// For example, sessionId "s1" and Id "Main" produce
				// "/icws/s1/configuration/line-groups/Main".
				var path = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/line-groups/{1}", global::System.Uri.EscapeDataString(sessionParameter_sessionId), global::System.Uri.EscapeDataString(id));

				return webServiceUtility.CreateUri(path, this.GetQueryString());
			}

			/// <summary>
			/// Same leading-"&amp;" trimming as the list call. Only select and rightsFilter apply;
			/// for example, Select "name" alone yields "select=name".
			/// </summary>
			private string GetQueryString()
			{
				var queryParameters = new global::System.Text.StringBuilder();

				string select = this.Select;
				if (select != null)
				{
					queryParameters.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(select));
				}
				string rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
				{
					queryParameters.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilter));
				}

				if (queryParameters.Length > 0)
				{
					return queryParameters.ToString(1, queryParameters.Length - 1);
				}

				return string.Empty;
			}

			/// <summary>
			/// Only session-derived headers; a single-item read has no Range.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();

				var sessionParameter_csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (sessionParameter_csrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = sessionParameter_csrfToken;
				}
				var sessionParameter_cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (sessionParameter_cookie != null)
				{
					headerParameters["Cookie"] = sessionParameter_cookie;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// Outcome of a single-item read, covering 200, 400, 401, 403, 404, 410 and 500.
		/// </summary>
		public class GetLineGroupResponses
		{
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Holds one LineGroupDataContract, and is null unless a 200 body was parsed.
			/// </summary>
			internal LineGroupDataContract Response200 { get; set; }
			/// <summary>
			/// OK
			/// </summary>
			public void PerformIfResponseIs200(global::System.Action<LineGroupDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// A null handler was already skipped above; here the handler may still receive
				// null when the body was null.
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK)
				{
					handler(this.Response200);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Bad Request
			/// </summary>
			public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.BadRequest)
				{
					handler(this.Response400);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Forbidden
			/// </summary>
			public void PerformIfResponseIs403(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Forbidden)
				{
					handler(this.Response403);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Not Found
			/// </summary>
			public void PerformIfResponseIs404(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Fires for NotFound, with the parsed error or null.
				if (this.StatusCode == global::System.Net.HttpStatusCode.NotFound)
				{
					handler(this.Response404);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Internal Server Error
			/// </summary>
			public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
				{
					handler(this.Response500);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Unauthorized
			/// </summary>
			public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized)
				{
					handler(this.Response401);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Gone
			/// </summary>
			public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					handler(this.Response410);
				}
			}

			/// <summary>
			/// 200–299 counts as success; 300 (Ambiguous) and above, and values below 200, do not.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusValue = (int)statusCode;
				return statusValue >= (int)global::System.Net.HttpStatusCode.OK
					&& statusValue < (int)global::System.Net.HttpStatusCode.Ambiguous;
			}

			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Fires only for statuses outside the seven this class handles individually, such as
			/// 204 or 409.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.OK
					&& this.StatusCode != global::System.Net.HttpStatusCode.BadRequest
					&& this.StatusCode != global::System.Net.HttpStatusCode.Forbidden
					&& this.StatusCode != global::System.Net.HttpStatusCode.NotFound
					&& this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError
					&& this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized
					&& this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Set by GetLineGroup before any body handling.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Identifies the line group to delete; Id is the only input.
		/// </summary>
		public class DeleteLineGroupRequestParameters
		{
			/// <summary>
			/// Required. A null value makes GetUri throw before any request is sent.
			/// </summary>
			public string Id { get; set; }

			/// <summary>
			/// Same validation order as the other item calls: sessionId first, then Id.
			/// </summary>
			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var sessionParameter_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionParameter_sessionId == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				string id = this.Id;
				if (id == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				var path = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/line-groups/{1}", global::System.Uri.EscapeDataString(sessionParameter_sessionId), global::System.Uri.EscapeDataString(id));

				return webServiceUtility.CreateUri(path, this.GetQueryString());
			}

			/// <summary>
			/// A delete has no query options.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// The CSRF token and cookie are added only when the session holds them as strings.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();

				var sessionParameter_csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (sessionParameter_csrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = sessionParameter_csrfToken;
				}
				var sessionParameter_cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (sessionParameter_cookie != null)
				{
					headerParameters["Cookie"] = sessionParameter_cookie;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// Outcome of a delete. It stores no success data; a 204 is recognised from StatusCode
		/// alone.
		/// </summary>
		public class DeleteLineGroupResponses
		{
			/// <summary>
			/// Set only for a 401 response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// No Content
			/// </summary>
			public void PerformIfResponseIs204(global::System.Action handler)
			{
				if (handler == null)
				{
					return;
				}
				// Fires only on an exact NoContent match; a delete that returned 200 would skip
				// this and reach PerformDefault.
				if (this.StatusCode == global::System.Net.HttpStatusCode.NoContent)
				{
					handler();
				}
			}

			/// <summary>
			/// Filled only when the delete returned 403 with a non-null body.
			/// </summary>
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Forbidden
			/// </summary>
			public void PerformIfResponseIs403(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Forbidden)
				{
					handler(this.Response403);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Not Found
			/// </summary>
			public void PerformIfResponseIs404(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.NotFound)
				{
					handler(this.Response404);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Internal Server Error
			/// </summary>
			public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
				{
					handler(this.Response500);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Bad Request
			/// </summary>
			public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.BadRequest)
				{
					handler(this.Response400);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Unauthorized
			/// </summary>
			public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized)
				{
					handler(this.Response401);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Gone
			/// </summary>
			public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					handler(this.Response410);
				}
			}

			/// <summary>
			/// 204 falls within 200–299, so a successful delete also triggers
			/// PerformOnSuccessResponse.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusValue = (int)statusCode;
				return statusValue >= (int)global::System.Net.HttpStatusCode.OK
					&& statusValue < (int)global::System.Net.HttpStatusCode.Ambiguous;
			}

			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// 204 is in the exclusion list even though DeleteLineGroup's switch has no 204 case,
			/// so a successful delete does not reach this handler.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent
					&& this.StatusCode != global::System.Net.HttpStatusCode.Forbidden
					&& this.StatusCode != global::System.Net.HttpStatusCode.NotFound
					&& this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError
					&& this.StatusCode != global::System.Net.HttpStatusCode.BadRequest
					&& this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized
					&& this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// For a delete this is often the only result field set.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Identifies the line group to update; the new contents travel separately as the request
		/// body.
		/// </summary>
		public class UpdateLineGroupRequestParameters
		{
			/// <summary>
			/// Required. GetUri throws ArgumentException when this is null.
			/// </summary>
			public string Id { get; set; }

			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var sessionParameter_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionParameter_sessionId == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				string id = this.Id;
				if (id == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				// The path has the same shape as the single-item read; only the HTTP method and
				// body differ.
				var path = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/line-groups/{1}", global::System.Uri.EscapeDataString(sessionParameter_sessionId), global::System.Uri.EscapeDataString(id));

				return webServiceUtility.CreateUri(path, this.GetQueryString());
			}

			/// <summary>
			/// Updates take no query options.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Sends the CSRF token and cookie when present.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();

				var sessionParameter_csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (sessionParameter_csrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = sessionParameter_csrfToken;
				}
				var sessionParameter_cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (sessionParameter_cookie != null)
				{
					headerParameters["Cookie"] = sessionParameter_cookie;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// Outcome of an update. Success is 200 with an UpdateOperationResultDataContract, and
		/// errors carry ErrorDataContract.
		/// </summary>
		public class UpdateLineGroupResponses
		{
			/// <summary>
			/// Set only for a 401 response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Null unless the status was 200 with a non-null body.
			/// </summary>
			internal UpdateOperationResultDataContract Response200 { get; set; }
			/// <summary>
			/// OK
			/// </summary>
			public void PerformIfResponseIs200(global::System.Action<UpdateOperationResultDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Fires only for OK; a 204 or 201 from an update reaches PerformOnSuccessResponse
				// and PerformDefault instead.
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK)
				{
					handler(this.Response200);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Bad Request
			/// </summary>
			public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.BadRequest)
				{
					handler(this.Response400);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Forbidden
			/// </summary>
			public void PerformIfResponseIs403(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Forbidden)
				{
					handler(this.Response403);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Not Found
			/// </summary>
			public void PerformIfResponseIs404(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Fires when the line group to update was not found.
				if (this.StatusCode == global::System.Net.HttpStatusCode.NotFound)
				{
					handler(this.Response404);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Internal Server Error
			/// </summary>
			public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
				{
					handler(this.Response500);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Unauthorized
			/// </summary>
			public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized)
				{
					handler(this.Response401);
				}
			}

			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Gone
			/// </summary>
			public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (this.StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					handler(this.Response410);
				}
			}

			/// <summary>
			/// Success means a status from 200 through 299.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusValue = (int)statusCode;
				return statusValue >= (int)global::System.Net.HttpStatusCode.OK
					&& statusValue < (int)global::System.Net.HttpStatusCode.Ambiguous;
			}

			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Catches every status without its own PerformIfResponseIs method here, such as 201,
			/// 204 or 409.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.OK
					&& this.StatusCode != global::System.Net.HttpStatusCode.BadRequest
					&& this.StatusCode != global::System.Net.HttpStatusCode.Forbidden
					&& this.StatusCode != global::System.Net.HttpStatusCode.NotFound
					&& this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError
					&& this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized
					&& this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Filled in by UpdateLineGroup as soon as the response arrives.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
	}
}
