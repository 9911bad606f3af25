/*
 * Wraps the HTTP API for structured-parameter configuration with one method each to list, create,
 * fetch, delete and replace items, each returning a task of a per-operation response object. Every
 * operation runs the same path: a nested request-parameters class combines its own properties with
 * session values from the shared IWebServiceUtility into a URI and a header dictionary, the
 * utility sends the call, and a continuation reads the status code and parses the JSON body for
 * the codes that operation knows. The body becomes either a success contract or an
 * ErrorDataContract stored on the response object. Callers then inspect the result through
 * PerformIfResponseIsNNN, success, failure and default callbacks, all of which key only on
 * StatusCode.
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

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	/// <summary>
	/// <para>   Resource representing a collection of structured parameters </para>
	/// </summary>
	public class StructuredParametersResource : IResource
	{
		/// <summary>
		/// The utility used to make web service calls
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;
		
		/// <summary>
		/// The single utility instance given here serves every operation for three jobs: looking up
		/// session values (session id, CSRF token, cookie), building absolute URIs and performing
		/// the HTTP call.
		/// </summary>
		public StructuredParametersResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		/// <summary> <para>   Creates and returns new instance of GetStructuredParametersResponses </para>   </summary>
		public Task<GetStructuredParametersResponses> GetStructuredParameters(GetStructuredParametersRequestParameters requestParameters) 

		{
			// Checked synchronously, so a null argument throws from this method itself instead of
			// producing a faulted task.
			if (requestParameters == null) throw new ArgumentNullException("requestParameters");
			
			// Stays -1 until the continuation copies the numeric status of the response into it,
			// and the switch below then matches on that integer.
			int statusCode = -1;
			
			try
			{
			// Created before the call and captured by the continuation lambda, which fills it in
			// once the HTTP response arrives; the same object is the task's result.
			var responses = new GetStructuredParametersResponses();
			
			// URI and headers are built before the call is started, so a missing session id
			// (ArgumentException from GetUri) is thrown directly to the caller rather than
			// surfacing through the returned task.
			var uri = requestParameters.GetUri(_WebServiceUtility);
			var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
			
			// A GET carries no body, hence the null content argument; the header dictionary
			// carries the CSRF token, cookie and optional Range.
			var resultTask = _WebServiceUtility.CallAsync(
				uri,
				"GET",
				null,
				headerParameters);

			// The continuation runs whether the call succeeded or failed. ExecuteSynchronously
			// lets it run on the thread that completed the call where possible.
			// TaskScheduler.Default keeps it off any ambient scheduler such as a UI context, and
			// CancellationToken.None means it cannot be skipped by cancellation.
			return resultTask.ContinueWith(
				t =>
					{
						// Rethrowing the antecedent's AggregateException inside the continuation
						// faults the returned task, so callers awaiting it see the transport
						// failure wrapped in another AggregateException layer.
						if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
						
						// Only reached when the call did not fault; if the antecedent was
						// cancelled instead, reading Result throws, which likewise faults the
						// returned task.
						var webServiceResponse = t.Result;
						
						// The response is disposed when the lambda returns, so every header and
						// body read must happen inside this block.
						using (webServiceResponse)
						{
							// StatusCode is recorded before any parsing, so even a status the
							// switch does not handle is still visible to PerformDefault and
							// PerformOnFailureResponse.
							responses.StatusCode = webServiceResponse.StatusCode;
							statusCode = (int) webServiceResponse.StatusCode;
							
							// Only 200, 400, 401, 500 and 410 are parsed here. Any other code, 403
							// for example, skips to the final return with just StatusCode set and
							// every ResponseNNN left null.
							switch (statusCode)
							{
								
								// The Content-Range header is captured before the body is read;
								// paged listings report the returned span there, and it is set
								// even when the body turns out to be null.
								case 200:
									{
										responses.Content_Range = webServiceResponse.GetHeader("Content-Range");
										
										var response200String = webServiceResponse.ReadResponseAsString();
										// A null body breaks out of the switch instead of
										// returning here, but the final return yields the same
										// object. Response200 stays null, and
										// PerformIfResponseIs200 will still call its handler, with
										// null.
										if (response200String != null)
										{
											var response200 = StructuredParametersDataContract.CreateFromJson(response200String);
											responses.Response200 = response200;
											return responses;
										}
										break;
									}
								
								// Error bodies for 400 are parsed into the shared
								// ErrorDataContract shape; the same pattern repeats for 401, 500
								// and 410 below.
								case 400:
									{
										var response400String = webServiceResponse.ReadResponseAsString();
										if (response400String != null)
										{
											var response400 = ErrorDataContract.CreateFromJson(response400String);
											responses.Response400 = response400;
											return responses;
										}
										break;
									}
								
								// For 401 the WWW-Authenticate header is stored first, so it
								// reaches the caller even if the error body is missing.
								case 401:
									{
										responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
										
										var response401String = webServiceResponse.ReadResponseAsString();
										if (response401String != null)
										{
											var response401 = ErrorDataContract.CreateFromJson(response401String);
											responses.Response401 = response401;
											return responses;
										}
										break;
									}
								
								// Server errors carry an ErrorDataContract body, parsed and stored
								// the same way as the 400 case.
								case 500:
									{
										var response500String = webServiceResponse.ReadResponseAsString();
										if (response500String != null)
										{
											var response500 = ErrorDataContract.CreateFromJson(response500String);
											responses.Response500 = response500;
											return responses;
										}
										break;
									}
								
								// 410 is handled like the other error codes; the response class
								// exposes it through PerformIfResponseIs410.
								case 410:
									{
										var response410String = webServiceResponse.ReadResponseAsString();
										if (response410String != null)
										{
											var response410 = ErrorDataContract.CreateFromJson(response410String);
											responses.Response410 = response410;
											return responses;
										}
										break;
									}
							}
							
							// Reached for unhandled status codes and for handled ones whose body
							// was null; in both cases only StatusCode (and any captured header) is
							// populated.
							return responses;
						}
					},
				CancellationToken.None,
				TaskContinuationOptions.ExecuteSynchronously,
				TaskScheduler.Default);
			}
			catch (Exception)
			{
				// A bare throw keeps the original stack trace; this only sees synchronous failures
				// such as those from GetUri, GetHeaderParameters or starting CallAsync.
				throw;
			}
		}
		
		/// <summary> <para>   Creates and returns new instance of CreateStructuredParameterResponses </para> <para>   Return response upon successful completion.
		/// 201 </para> <para>   HTTP status code 201 if successful. </para> <para>   Possible errors include: </para>   <list type="bullet"> <item>   500   General error occurred while adding new structured parameter. </item> <item>   403   User does not have permission to add a structured parameter. </item> <item>   400   Bad Request -supplied Id is already in use or required property is null or empty </item> <item>   410   ICWS is <see langword="in"/> the process of restarting. Please logout. </item> <item>   401   Unauthorized. User session ID is invalid or session security validation failed due to: CSRF Token validation; cookie validation; of Client IP address and configured client IP subnet validation. </item>   </list></para>   </summary>
		public Task<CreateStructuredParameterResponses> CreateStructuredParameter(CreateStructuredParameterRequestParameters requestParameters, StructuredParameterDataContract request) 

		{
			// Both arguments are required; the body contract is serialized below, so a null one is
			// rejected up front.
			if (requestParameters == null) throw new ArgumentNullException("requestParameters");
			if (request == null) throw new ArgumentNullException("request");
			
			// Holds the integer status for the switch once the continuation runs; -1 before that.
			int statusCode = -1;
			
			try
			{
			var responses = new CreateStructuredParameterResponses();
			
			// Creation posts to the collection URI with no query string; only the session id forms
			// the path.
			var uri = requestParameters.GetUri(_WebServiceUtility);
			var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
			
			// The contract is turned into JSON synchronously here, before the request starts, so
			// serialization errors throw from this method rather than through the task.
			var resultTask = _WebServiceUtility.CallAsync(
				uri,
				"POST",
				request.SerializeToJson(),
				headerParameters);

			return resultTask.ContinueWith(
				t =>
					{
						// A faulted HTTP call faults the returned task with the wrapped exception
						// instead of yielding a response object.
						if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
						
						var webServiceResponse = t.Result;
						
						using (webServiceResponse)
						{
							// Setting StatusCode first means a 201 with an empty body still
							// reports success through PerformOnSuccessResponse.
							responses.StatusCode = webServiceResponse.StatusCode;
							statusCode = (int) webServiceResponse.StatusCode;
							
							switch (statusCode)
							{
								
								// A successful create answers 201 Created with an
								// UpdateOperationResultDataContract body, the same type the update
								// operation returns on 200.
								case 201:
									{
										var response201String = webServiceResponse.ReadResponseAsString();
										if (response201String != null)
										{
											var response201 = UpdateOperationResultDataContract.CreateFromJson(response201String);
											responses.Response201 = response201;
											return responses;
										}
										break;
									}
								
								case 400:
									{
										var response400String = webServiceResponse.ReadResponseAsString();
										if (response400String != null)
										{
											var response400 = ErrorDataContract.CreateFromJson(response400String);
											responses.Response400 = response400;
											return responses;
										}
										break;
									}
								
								// Create handles 403, unlike the listing operation, so
								// PerformIfResponseIs403 on its response class receives the parsed
								// error.
								case 403:
									{
										var response403String = webServiceResponse.ReadResponseAsString();
										if (response403String != null)
										{
											var response403 = ErrorDataContract.CreateFromJson(response403String);
											responses.Response403 = response403;
											return responses;
										}
										break;
									}
								
								// WWW-Authenticate is read before the body, matching the other
								// operations.
								case 401:
									{
										responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
										
										var response401String = webServiceResponse.ReadResponseAsString();
										if (response401String != null)
										{
											var response401 = ErrorDataContract.CreateFromJson(response401String);
											responses.Response401 = response401;
											return responses;
										}
										break;
									}
								
								case 500:
									{
										var response500String = webServiceResponse.ReadResponseAsString();
										if (response500String != null)
										{
											var response500 = ErrorDataContract.CreateFromJson(response500String);
											responses.Response500 = response500;
											return responses;
										}
										break;
									}
								
								case 410:
									{
										var response410String = webServiceResponse.ReadResponseAsString();
										if (response410String != null)
										{
											var response410 = ErrorDataContract.CreateFromJson(response410String);
											responses.Response410 = response410;
											return responses;
										}
										break;
									}
							}
							
							// Same fallback as the listing operation: unknown codes and null
							// bodies return the object with no parsed contract.
							return responses;
						}
					},
				CancellationToken.None,
				TaskContinuationOptions.ExecuteSynchronously,
				TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary> <para>   Creates and returns new instance of GetStructuredParameterResponses </para> <para>   Return response upon successful completion.
		/// 200 </para>   <list type="bullet"> <item>   HTTP status code 200 if get successful </item>   </list></para>   </summary>
		public Task<GetStructuredParameterResponses> GetStructuredParameter(GetStructuredParameterRequestParameters requestParameters) 

		{
			// Only the request-parameters object is needed; the id it carries is validated later,
			// inside GetUri.
			if (requestParameters == null) throw new ArgumentNullException("requestParameters");
			
			int statusCode = -1;
			
			try
			{
			var responses = new GetStructuredParameterResponses();
			
			// GetUri throws ArgumentException when either the session id or Id is null, before any
			// network activity.
			var uri = requestParameters.GetUri(_WebServiceUtility);
			var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
			
			var resultTask = _WebServiceUtility.CallAsync(
				uri,
				"GET",
				null,
				headerParameters);

			// Continuation options mirror the other operations: synchronous where possible,
			// default scheduler, not cancellable.
			return resultTask.ContinueWith(
				t =>
					{
						if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
						
						var webServiceResponse = t.Result;
						
						using (webServiceResponse)
						{
							responses.StatusCode = webServiceResponse.StatusCode;
							statusCode = (int) webServiceResponse.StatusCode;
							
							switch (statusCode)
							{
								
								// A single item parses into StructuredParameterDataContract,
								// whereas the listing parses into the plural
								// StructuredParametersDataContract.
								case 200:
									{
										var response200String = webServiceResponse.ReadResponseAsString();
										if (response200String != null)
										{
											var response200 = StructuredParameterDataContract.CreateFromJson(response200String);
											responses.Response200 = response200;
											return responses;
										}
										break;
									}
								
								case 400:
									{
										var response400String = webServiceResponse.ReadResponseAsString();
										if (response400String != null)
										{
											var response400 = ErrorDataContract.CreateFromJson(response400String);
											responses.Response400 = response400;
											return responses;
										}
										break;
									}
								
								case 403:
									{
										var response403String = webServiceResponse.ReadResponseAsString();
										if (response403String != null)
										{
											var response403 = ErrorDataContract.CreateFromJson(response403String);
											responses.Response403 = response403;
											return responses;
										}
										break;
									}
								
								// Fetching one item also handles 404, so a missing id yields a
								// parsed ErrorDataContract in Response404.
								case 404:
									{
										var response404String = webServiceResponse.ReadResponseAsString();
										if (response404String != null)
										{
											var response404 = ErrorDataContract.CreateFromJson(response404String);
											responses.Response404 = response404;
											return responses;
										}
										break;
									}
								
								// As elsewhere, the WWW-Authenticate header is stored on the
								// response before the body is parsed.
								case 401:
									{
										responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
										
										var response401String = webServiceResponse.ReadResponseAsString();
										if (response401String != null)
										{
											var response401 = ErrorDataContract.CreateFromJson(response401String);
											responses.Response401 = response401;
											return responses;
										}
										break;
									}
								
								case 500:
									{
										var response500String = webServiceResponse.ReadResponseAsString();
										if (response500String != null)
										{
											var response500 = ErrorDataContract.CreateFromJson(response500String);
											responses.Response500 = response500;
											return responses;
										}
										break;
									}
								
								case 410:
									{
										var response410String = webServiceResponse.ReadResponseAsString();
										if (response410String != null)
										{
											var response410 = ErrorDataContract.CreateFromJson(response410String);
											responses.Response410 = response410;
											return responses;
										}
										break;
									}
							}
							
							// Returned also when a handled code arrives with a null body; the
							// matching PerformIfResponseIsNNN then passes null to its handler.
							return responses;
						}
					},
				CancellationToken.None,
				TaskContinuationOptions.ExecuteSynchronously,
				TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary> <para>   Creates and returns new instance of DeleteStructuredParameterResponses </para> <para>   Return response upon successful completion.
		/// 204 </para> <para>   HTTP status code 204 if delete successful. </para>   </summary>
		public Task<DeleteStructuredParameterResponses> DeleteStructuredParameter(DeleteStructuredParameterRequestParameters requestParameters) 

		{
			// Delete sends no body, so only the request parameters are checked.
			if (requestParameters == null) throw new ArgumentNullException("requestParameters");
			
			int statusCode = -1;
			
			try
			{
			var responses = new DeleteStructuredParameterResponses();
			
			var uri = requestParameters.GetUri(_WebServiceUtility);
			var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
			
			// DELETE against the item URI, with null content and the session headers.
			var resultTask = _WebServiceUtility.CallAsync(
				uri,
				"DELETE",
				null,
				headerParameters);

			return resultTask.ContinueWith(
				t =>
					{
						if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
						
						var webServiceResponse = t.Result;
						
						using (webServiceResponse)
						{
							responses.StatusCode = webServiceResponse.StatusCode;
							statusCode = (int) webServiceResponse.StatusCode;
							
							// No case exists for 204 NoContent: a successful delete falls through
							// to the final return with only StatusCode set, which is all
							// PerformIfResponseIs204 needs.
							switch (statusCode)
							{
								
								// Error codes are listed in a different order than in the other
								// methods; order does not matter because each case matches one
								// exact code.
								case 403:
									{
										var response403String = webServiceResponse.ReadResponseAsString();
										if (response403String != null)
										{
											var response403 = ErrorDataContract.CreateFromJson(response403String);
											responses.Response403 = response403;
											return responses;
										}
										break;
									}
								
								case 404:
									{
										var response404String = webServiceResponse.ReadResponseAsString();
										if (response404String != null)
										{
											var response404 = ErrorDataContract.CreateFromJson(response404String);
											responses.Response404 = response404;
											return responses;
										}
										break;
									}
								
								case 500:
									{
										var response500String = webServiceResponse.ReadResponseAsString();
										if (response500String != null)
										{
											var response500 = ErrorDataContract.CreateFromJson(response500String);
											responses.Response500 = response500;
											return responses;
										}
										break;
									}
								
								case 400:
									{
										var response400String = webServiceResponse.ReadResponseAsString();
										if (response400String != null)
										{
											var response400 = ErrorDataContract.CreateFromJson(response400String);
											responses.Response400 = response400;
											return responses;
										}
										break;
									}
								
								case 401:
									{
										responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
										
										var response401String = webServiceResponse.ReadResponseAsString();
										if (response401String != null)
										{
											var response401 = ErrorDataContract.CreateFromJson(response401String);
											responses.Response401 = response401;
											return responses;
										}
										break;
									}
								
								case 410:
									{
										var response410String = webServiceResponse.ReadResponseAsString();
										if (response410String != null)
										{
											var response410 = ErrorDataContract.CreateFromJson(response410String);
											responses.Response410 = response410;
											return responses;
										}
										break;
									}
							}
							
							// For a successful delete this return is the normal path, since 204 is
							// not a switch case.
							return responses;
						}
					},
				CancellationToken.None,
				TaskContinuationOptions.ExecuteSynchronously,
				TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary> <para>   Creates and returns new instance of UpdateStructuredParameterResponses </para> <para>   Return response upon successful completion.
		/// 200 </para> <para>   Possible errors include: </para>   <list type="bullet"> <item>   403   User does not have permission to view structured parameters for the given Id. </item> <item>   404   Structured Parameters for supplied <paramref name="Id"/> does not exist </item> <item>   500   General error occurred while updating structured parameter </item> <item>   400   Bad Request -request data is not valid. Structured parameter identifiers cannot change. </item> <item>   410   ICWS is <see langword="in"/> the process of restarting. Please logout. </item> <item>   401   Unauthorized. User session ID is invalid or session security validation failed due to: CSRF Token validation; cookie validation; of Client IP address and configured client IP subnet validation. </item>   </list></para>   </summary>
		public Task<UpdateStructuredParameterResponses> UpdateStructuredParameter(UpdateStructuredParameterRequestParameters requestParameters, StructuredParameterDataContract request) 

		{
			// Update takes both the id-bearing parameters and the full replacement contract.
			if (requestParameters == null) throw new ArgumentNullException("requestParameters");
			if (request == null) throw new ArgumentNullException("request");
			
			int statusCode = -1;
			
			try
			{
			var responses = new UpdateStructuredParameterResponses();
			
			var uri = requestParameters.GetUri(_WebServiceUtility);
			var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
			
			// PUT sends the whole serialized contract as the new state of the item named by Id.
			var resultTask = _WebServiceUtility.CallAsync(
				uri,
				"PUT",
				request.SerializeToJson(),
				headerParameters);

			return resultTask.ContinueWith(
				t =>
					{
						if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
						
						var webServiceResponse = t.Result;
						
						using (webServiceResponse)
						{
							responses.StatusCode = webServiceResponse.StatusCode;
							statusCode = (int) webServiceResponse.StatusCode;
							
							switch (statusCode)
							{
								
								// A successful update answers 200 with an
								// UpdateOperationResultDataContract, the same type create returns
								// on 201.
								case 200:
									{
										var response200String = webServiceResponse.ReadResponseAsString();
										if (response200String != null)
										{
											var response200 = UpdateOperationResultDataContract.CreateFromJson(response200String);
											responses.Response200 = response200;
											return responses;
										}
										break;
									}
								
								case 400:
									{
										var response400String = webServiceResponse.ReadResponseAsString();
										if (response400String != null)
										{
											var response400 = ErrorDataContract.CreateFromJson(response400String);
											responses.Response400 = response400;
											return responses;
										}
										break;
									}
								
								case 403:
									{
										var response403String = webServiceResponse.ReadResponseAsString();
										if (response403String != null)
										{
											var response403 = ErrorDataContract.CreateFromJson(response403String);
											responses.Response403 = response403;
											return responses;
										}
										break;
									}
								
								// Update also handles 404 for an Id that matches no item.
								case 404:
									{
										var response404String = webServiceResponse.ReadResponseAsString();
										if (response404String != null)
										{
											var response404 = ErrorDataContract.CreateFromJson(response404String);
											responses.Response404 = response404;
											return responses;
										}
										break;
									}
								
								case 500:
									{
										var response500String = webServiceResponse.ReadResponseAsString();
										if (response500String != null)
										{
											var response500 = ErrorDataContract.CreateFromJson(response500String);
											responses.Response500 = response500;
											return responses;
										}
										break;
									}
								
								case 401:
									{
										responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
										
										var response401String = webServiceResponse.ReadResponseAsString();
										if (response401String != null)
										{
											var response401 = ErrorDataContract.CreateFromJson(response401String);
											responses.Response401 = response401;
											return responses;
										}
										break;
									}
								
								case 410:
									{
										var response410String = webServiceResponse.ReadResponseAsString();
										if (response410String != null)
										{
											var response410 = ErrorDataContract.CreateFromJson(response410String);
											responses.Response410 = response410;
											return responses;
										}
										break;
									}
							}
							
							// Unhandled codes and null bodies return the partially filled object,
							// as in every other operation.
							return responses;
						}
					},
				CancellationToken.None,
				TaskContinuationOptions.ExecuteSynchronously,
				TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		

		/// <summary>
		/// Carries the optional paging, field selection, filter, ordering and rights options for
		/// listing; every property is optional and null means "omit".
		/// </summary>
		public class GetStructuredParametersRequestParameters
		{
			
			/// <summary>
			/// Sent as the Range header object rather than in the query string; the server's answer
			/// comes back in Content_Range.
			/// </summary>
			public RangeParameter Range { get; set; }
			
			/// <summary>
			/// Each string property maps to one query parameter and is escaped in GetQueryString;
			/// an empty string is not null, so it is still sent as "select=".
			/// </summary>
			public string Select { get; set; }
			
			public string Where { get; set; }
			
			public string OrderBy { get; set; }
			
			public string RightsFilter { get; set; }
			
			/// <summary>
			/// Builds the listing URI from the session only; the session id is embedded as a path
			/// segment, and the filters become the query string.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session id must be stored as a string: a missing value or one of another
				// type both fail the "as string" cast and throw.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				// InvariantCulture keeps formatting independent of the current culture.
				// EscapeDataString encodes reserved characters, so a session id containing "/"
				// becomes "%2F" and stays within one segment.
				var relativeUrl = string.Format(
					CultureInfo.InvariantCulture,
					"/icws/{0}/configuration/structured-parameters",
					Uri.EscapeDataString(sessionId)
					);
				
				// The utility combines the relative path with the query string; when no filter is
				// set the query argument is an empty string.
				return webServiceUtility.CreateUri(relativeUrl, GetQueryString());
			}
			
			/// <summary>
			/// Each set option is appended with a leading "&amp;" and the first character is cut
			/// off at the end. For example, Select = "name" and OrderBy = "id" give
			/// "&amp;select=name&amp;orderBy=id", returned as "select=name&amp;orderBy=id".
			/// </summary>
			private string GetQueryString()
			{
				var queryBuilder = new StringBuilder();
				
				var selectParameter = Select;
				if (selectParameter != null)
				{
					// Values are escaped so characters such as spaces or "&" inside a
					// where-expression cannot split or inject query parameters.
					queryBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectParameter));
				}
				
				var whereParameter = Where;
				if (whereParameter != null)
				{
					queryBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(whereParameter));
				}
				
				var orderByParameter = OrderBy;
				if (orderByParameter != null)
				{
					queryBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByParameter));
				}
				
				var rightsFilterParameter = RightsFilter;
				if (rightsFilterParameter != null)
				{
					queryBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterParameter));
				}
				
				// Length > 0 means at least one "&key=value" was appended; ToString(1, Length - 1)
				// then drops exactly the leading "&".
				if (queryBuilder.Length > 0)
					return queryBuilder.ToString(1, queryBuilder.Length - 1);
				else
					return string.Empty;
			}
			
			/// <summary>
			/// Returns a fresh dictionary each call; headers whose session values are absent are
			/// omitted entirely rather than sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				// The CSRF token is copied from the session under the same name it is sent with; a
				// non-string value is treated as absent.
				var iCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iCSRFToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCSRFToken;
				}
				
				// The session cookie string is forwarded as a Cookie header when present.
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}
				
				// The Range value is stored as its object, not as a string, so turning it into
				// header text is left to whoever consumes the dictionary.
				var range = Range;
				if(range != null)
				{
					headerParameters["Range"] = range;
				}
				
				return headerParameters;
			}
		}
		
		/// <summary>
		/// Result of a listing call: StatusCode plus whichever parsed body matches it, read through
		/// the Perform callbacks because the ResponseNNN properties are internal.
		/// </summary>
		public class GetStructuredParametersResponses
		{
					
		/// <summary>
		/// Content-Range
		/// </summary>
		public string Content_Range { get; internal set; }
		
		/// <summary>
		/// WWW-Authenticate
		/// </summary>
		public string WWW_Authenticate { get; internal set; }
		
		/// <summary>
		/// Set only when the status was 200 and the body was non-null; otherwise null.
		/// </summary>
		internal StructuredParametersDataContract Response200 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs200(
		///         response200 => 
		///             {
		///                 // Handle response 200
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs200(Action<StructuredParametersDataContract> handler)
		{
			// A null handler is ignored rather than throwing, so callers can chain calls without
			// checks.
			if (handler == null)
				return;
			// The gate is the status code alone, not whether Response200 was filled, so a 200 with
			// no body still calls the handler.
			if(StatusCode != HttpStatusCode.OK)
				return;
			
			// Passes the parsed listing, which may be null when the body was empty.
			handler(Response200);	
		}
		
		/// <summary>
		/// Holds the parsed error body of a 400 response; null for every other status.
		/// </summary>
		internal ErrorDataContract Response400 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs400(
		///         response400 => 
		///             {
		///                 // Handle response 400
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			// Fires only for exactly 400, regardless of whether a body was parsed.
			if(StatusCode != HttpStatusCode.BadRequest)
				return;
			
			handler(Response400);	
		}
		
		internal ErrorDataContract Response500 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs500(
		///         response500 => 
		///             {
		///                 // Handle response 500
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			// Exactly 500; other 5xx codes reach only PerformDefault and PerformOnFailureResponse.
			if(StatusCode != HttpStatusCode.InternalServerError)
				return;
			
			handler(Response500);	
		}
		
		/// <summary>
		/// Filled alongside WWW_Authenticate when the status was 401.
		/// </summary>
		internal ErrorDataContract Response401 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs401(
		///         response401 => 
		///             {
		///                 // Handle response 401
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			// Matches 401 only; the challenge header is available separately through
			// WWW_Authenticate.
			if(StatusCode != HttpStatusCode.Unauthorized)
				return;
			
			handler(Response401);	
		}
		
		internal ErrorDataContract Response410 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs410(
		///         response410 => 
		///             {
		///                 // Handle response 410
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			// 410 Gone is matched exactly, like the other per-code helpers.
			if(StatusCode != HttpStatusCode.Gone)
				return;
			
			handler(Response410);	
		}
		
		/// <summary>
		/// Treats 200–299 inclusive as success; for example 204 gives true and 304 gives false.
		/// </summary>
		private bool IsSuccessStatusCode(HttpStatusCode statusCode)
		{
			var code = (int)statusCode;
			// An unset StatusCode defaults to 0, which falls outside this range and so counts as
			// failure.
			return code >= 200 && code < 300;
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformOnSuccessResponse(
		///         statusCode => 
		///             {
		///                 // Handle all success status codes (HTTP 200-299). 
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			// Fires for any 2xx code, including ones the switch did not parse, such as 202.
			if (IsSuccessStatusCode(StatusCode))
				handler(StatusCode);
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformOnFailureResponse(
		///         statusCode => 
		///             {
		///                 // Handle all failure status codes (HTTP 300-599). 
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			// Fires for everything outside 2xx, including 1xx, 3xx and a default 0, which is wider
			// than the 300–599 range in the example above.
			if (!IsSuccessStatusCode(StatusCode))
				handler(StatusCode);
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformDefault(
		///         statusCode => 
		///             {
		///                 // Handle any undocumented status codes
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformDefault(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			// Fires only for codes absent from this list, which matches the switch in
			// GetStructuredParameters; a 403, for instance, lands here.
			if (
				StatusCode != HttpStatusCode.OK &&
				
				StatusCode != HttpStatusCode.BadRequest &&
				
				StatusCode != HttpStatusCode.InternalServerError &&
				
				StatusCode != HttpStatusCode.Unauthorized &&
				
				StatusCode != HttpStatusCode.Gone)
				handler(StatusCode);
		}
		
		/// <summary>
		/// HttpStatusCode
		/// </summary>
		///
		public HttpStatusCode StatusCode { get; set; }
			
		}
		
		/// <summary>
		/// The create URI needs nothing beyond the session, so this class has no properties of its
		/// own.
		/// </summary>
		public class CreateStructuredParameterRequestParameters
		{
			
			/// <summary>
			/// Targets the same collection path used for listing; the HTTP method distinguishes
			/// creation.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				var relativeUrl = string.Format(
					CultureInfo.InvariantCulture,
					"/icws/{0}/configuration/structured-parameters",
					Uri.EscapeDataString(sessionId)
					);
				
				return webServiceUtility.CreateUri(relativeUrl, GetQueryString());
			}
			
			/// <summary>
			/// Always empty, so CreateUri receives no query for creation.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}
			
			/// <summary>
			/// Only CSRF token and cookie are forwarded; creation sends no Range header.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				var iCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iCSRFToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCSRFToken;
				}
				
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}
				
				return headerParameters;
			}
		}
		
		/// <summary>
		/// Result of a create call, populated by the 201, 400, 403, 401, 500 and 410 branches of
		/// CreateStructuredParameter.
		/// </summary>
		public class CreateStructuredParameterResponses
		{
					
		/// <summary>
		/// WWW-Authenticate
		/// </summary>
		public string WWW_Authenticate { get; internal set; }
		
		/// <summary>
		/// Parsed from a 201 body; null when the body was empty or another status arrived.
		/// </summary>
		internal UpdateOperationResultDataContract Response201 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs201(
		///         response201 => 
		///             {
		///                 // Handle response 201
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
		{
			if (handler == null)
				return;
			// Created (201), not OK, is the success gate for creation.
			if(StatusCode != HttpStatusCode.Created)
				return;
			
			handler(Response201);	
		}
		
		internal ErrorDataContract Response400 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs400(
		///         response400 => 
		///             {
		///                 // Handle response 400
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.BadRequest)
				return;
			
			handler(Response400);	
		}
		
		/// <summary>
		/// Holds the parsed 403 error body, which the create switch handles.
		/// </summary>
		internal ErrorDataContract Response403 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs403(
		///         response403 => 
		///             {
		///                 // Handle response 403
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			// Exactly 403; the handler gets null if the forbidden response had no body.
			if(StatusCode != HttpStatusCode.Forbidden)
				return;
			
			handler(Response403);	
		}
		
		internal ErrorDataContract Response500 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs500(
		///         response500 => 
		///             {
		///                 // Handle response 500
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.InternalServerError)
				return;
			
			handler(Response500);	
		}
		
		internal ErrorDataContract Response401 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs401(
		///         response401 => 
		///             {
		///                 // Handle response 401
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.Unauthorized)
				return;
			
			handler(Response401);	
		}
		
		internal ErrorDataContract Response410 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs410(
		///         response410 => 
		///             {
		///                 // Handle response 410
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.Gone)
				return;
			
			handler(Response410);	
		}
		
		/// <summary>
		/// Same 2xx test as the other response classes: 201 counts as success, 0 does not.
		/// </summary>
		private bool IsSuccessStatusCode(HttpStatusCode statusCode)
		{
			var code = (int)statusCode;
			return code >= 200 && code < 300;
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformOnSuccessResponse(
		///         statusCode => 
		///             {
		///                 // Handle all success status codes (HTTP 200-299). 
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			// A 201 satisfies both this helper and PerformIfResponseIs201, so a caller using both
			// will see two callbacks.
			if (IsSuccessStatusCode(StatusCode))
				handler(StatusCode);
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformOnFailureResponse(
		///         statusCode => 
		///             {
		///                 // Handle all failure status codes (HTTP 300-599). 
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			// Any non-2xx code, whether or not the create switch parsed a body for it.
			if (!IsSuccessStatusCode(StatusCode))
				handler(StatusCode);
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformDefault(
		///         statusCode => 
		///             {
		///                 // Handle any undocumented status codes
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformDefault(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			// Lists exactly the six codes the create switch handles; 404, for example, reaches
			// this handler.
			if (
				StatusCode != HttpStatusCode.Created &&
				
				StatusCode != HttpStatusCode.BadRequest &&
				
				StatusCode != HttpStatusCode.Forbidden &&
				
				StatusCode != HttpStatusCode.InternalServerError &&
				
				StatusCode != HttpStatusCode.Unauthorized &&
				
				StatusCode != HttpStatusCode.Gone)
				handler(StatusCode);
		}
		
		/// <summary>
		/// HttpStatusCode
		/// </summary>
		///
		public HttpStatusCode StatusCode { get; set; }
			
		}
		
		/// <summary>
		/// Identifies one item by Id and optionally narrows the returned fields and rights
		/// filtering.
		/// </summary>
		public class GetStructuredParameterRequestParameters
		{
			
			/// <summary>
			/// Required: GetUri throws ArgumentException when it is null; it becomes an escaped
			/// path segment.
			/// </summary>
			public string Id { get; set; }
			
			public string Select { get; set; }
			
			public string RightsFilter { get; set; }
			
			/// <summary>
			/// Builds ".../structured-parameters/{id}" under the session; both checks run before
			/// formatting, session id first.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				// Only null is rejected; an empty Id passes and yields a path ending in
				// "structured-parameters/".
				var id = Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				
				// Both segments are escaped independently, so an id like "a b" becomes "a%20b".
				var relativeUrl = string.Format(
					CultureInfo.InvariantCulture,
					"/icws/{0}/configuration/structured-parameters/{1}",
					Uri.EscapeDataString(sessionId),
					Uri.EscapeDataString(id)
					);
				
				return webServiceUtility.CreateUri(relativeUrl, GetQueryString());
			}
			
			/// <summary>
			/// Same leading-"&amp;" technique as the listing, limited to select and rightsFilter.
			/// </summary>
			private string GetQueryString()
			{
				var queryBuilder = new StringBuilder();
				
				var selectParameter = Select;
				if (selectParameter != null)
				{
					queryBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectParameter));
				}
				
				var rightsFilterParameter = RightsFilter;
				if (rightsFilterParameter != null)
				{
					queryBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterParameter));
				}
				
				// With only RightsFilter set, "&rightsFilter=x" becomes "rightsFilter=x"; with
				// neither set the result is empty.
				if (queryBuilder.Length > 0)
					return queryBuilder.ToString(1, queryBuilder.Length - 1);
				else
					return string.Empty;
			}
			
			/// <summary>
			/// No Range header here; paging applies only to the listing.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				var iCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iCSRFToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCSRFToken;
				}
				
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}
				
				return headerParameters;
			}
		}
		
		/// <summary>
		/// Result of a single-item fetch, covering the seven codes parsed by
		/// GetStructuredParameter.
		/// </summary>
		public class GetStructuredParameterResponses
		{
					
		/// <summary>
		/// WWW-Authenticate
		/// </summary>
		public string WWW_Authenticate { get; internal set; }
		
		/// <summary>
		/// The single-item contract, filled only by a 200 with a non-null body.
		/// </summary>
		internal StructuredParameterDataContract Response200 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs200(
		///         response200 => 
		///             {
		///                 // Handle response 200
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs200(Action<StructuredParameterDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.OK)
				return;
			
			// The handler may receive null when the 200 response carried no body.
			handler(Response200);	
		}
		
		internal ErrorDataContract Response400 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs400(
		///         response400 => 
		///             {
		///                 // Handle response 400
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.BadRequest)
				return;
			
			handler(Response400);	
		}
		
		internal ErrorDataContract Response403 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs403(
		///         response403 => 
		///             {
		///                 // Handle response 403
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.Forbidden)
				return;
			
			handler(Response403);	
		}
		
		/// <summary>
		/// Holds the parsed 404 error for an unknown id.
		/// </summary>
		internal ErrorDataContract Response404 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs404(
		///         response404 => 
		///             {
		///                 // Handle response 404
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			// Matches NotFound exactly.
			if(StatusCode != HttpStatusCode.NotFound)
				return;
			
			handler(Response404);	
		}
		
		internal ErrorDataContract Response500 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs500(
		///         response500 => 
		///             {
		///                 // Handle response 500
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.InternalServerError)
				return;
			
			handler(Response500);	
		}
		
		internal ErrorDataContract Response401 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs401(
		///         response401 => 
		///             {
		///                 // Handle response 401
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.Unauthorized)
				return;
			
			handler(Response401);	
		}
		
		internal ErrorDataContract Response410 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs410(
		///         response410 => 
		///             {
		///                 // Handle response 410
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.Gone)
				return;
			
			handler(Response410);	
		}
		
		private bool IsSuccessStatusCode(HttpStatusCode statusCode)
		{
			var code = (int)statusCode;
			return code >= 200 && code < 300;
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformOnSuccessResponse(
		///         statusCode => 
		///             {
		///                 // Handle all success status codes (HTTP 200-299). 
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			if (IsSuccessStatusCode(StatusCode))
				handler(StatusCode);
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformOnFailureResponse(
		///         statusCode => 
		///             {
		///                 // Handle all failure status codes (HTTP 300-599). 
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			if (!IsSuccessStatusCode(StatusCode))
				handler(StatusCode);
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformDefault(
		///         statusCode => 
		///             {
		///                 // Handle any undocumented status codes
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformDefault(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			// Excludes the same seven codes as the fetch switch, so only codes that method ignores
			// reach this handler.
			if (
				StatusCode != HttpStatusCode.OK &&
				
				StatusCode != HttpStatusCode.BadRequest &&
				
				StatusCode != HttpStatusCode.Forbidden &&
				
				StatusCode != HttpStatusCode.NotFound &&
				
				StatusCode != HttpStatusCode.InternalServerError &&
				
				StatusCode != HttpStatusCode.Unauthorized &&
				
				StatusCode != HttpStatusCode.Gone)
				handler(StatusCode);
		}
		
		/// <summary>
		/// HttpStatusCode
		/// </summary>
		///
		public HttpStatusCode StatusCode { get; set; }
			
		}
		
		/// <summary>
		/// Deletion needs only the item Id, validated when the URI is built.
		/// </summary>
		public class DeleteStructuredParameterRequestParameters
		{
			
			/// <summary>
			/// Required; a null Id makes GetUri throw before the DELETE is sent.
			/// </summary>
			public string Id { get; set; }
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				// Session id is checked before Id, so when both are missing the error names
				// sessionId.
				var id = Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				
				// Same item path as fetch and update; the DELETE verb selects the action.
				var relativeUrl = string.Format(
					CultureInfo.InvariantCulture,
					"/icws/{0}/configuration/structured-parameters/{1}",
					Uri.EscapeDataString(sessionId),
					Uri.EscapeDataString(id)
					);
				
				return webServiceUtility.CreateUri(relativeUrl, GetQueryString());
			}
			
			/// <summary>
			/// Always empty: delete takes no query options.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}
			
			/// <summary>
			/// Only the session CSRF token and cookie are attached.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				var iCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iCSRFToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCSRFToken;
				}
				
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}
				
				return headerParameters;
			}
		}
		
		/// <summary>
		/// Result of a delete: success is signalled by StatusCode alone, since 204 carries no body
		/// and has no ResponseNNN property.
		/// </summary>
		public class DeleteStructuredParameterResponses
		{
					
		/// <summary>
		/// WWW-Authenticate
		/// </summary>
		public string WWW_Authenticate { get; internal set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs204(
		///         () => 
		///             {
		///                 // Handle response 204
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs204(Action handler)
		{
			// A null handler is skipped silently.
			if (handler == null)
				return;
			// Gates on NoContent; a 200 from the server would not trigger this handler but would
			// still pass PerformOnSuccessResponse.
			if(StatusCode != HttpStatusCode.NoContent)
				return;
			
			// Called without arguments because there is no body to pass.
			handler();	
		}
		
		/// <summary>
		/// Parsed 403 body, set by the delete switch when present.
		/// </summary>
		internal ErrorDataContract Response403 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs403(
		///         response403 => 
		///             {
		///                 // Handle response 403
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.Forbidden)
				return;
			
			handler(Response403);	
		}
		
		internal ErrorDataContract Response404 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs404(
		///         response404 => 
		///             {
		///                 // Handle response 404
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.NotFound)
				return;
			
			handler(Response404);	
		}
		
		internal ErrorDataContract Response500 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs500(
		///         response500 => 
		///             {
		///                 // Handle response 500
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.InternalServerError)
				return;
			
			handler(Response500);	
		}
		
		internal ErrorDataContract Response400 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs400(
		///         response400 => 
		///             {
		///                 // Handle response 400
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.BadRequest)
				return;
			
			handler(Response400);	
		}
		
		internal ErrorDataContract Response401 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs401(
		///         response401 => 
		///             {
		///                 // Handle response 401
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.Unauthorized)
				return;
			
			handler(Response401);	
		}
		
		internal ErrorDataContract Response410 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs410(
		///         response410 => 
		///             {
		///                 // Handle response 410
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.Gone)
				return;
			
			handler(Response410);	
		}
		
		/// <summary>
		/// The 2xx test, under which a successful 204 counts as success.
		/// </summary>
		private bool IsSuccessStatusCode(HttpStatusCode statusCode)
		{
			var code = (int)statusCode;
			return code >= 200 && code < 300;
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformOnSuccessResponse(
		///         statusCode => 
		///             {
		///                 // Handle all success status codes (HTTP 200-299). 
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			// Fires for 204 and any other 2xx code.
			if (IsSuccessStatusCode(StatusCode))
				handler(StatusCode);
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformOnFailureResponse(
		///         statusCode => 
		///             {
		///                 // Handle all failure status codes (HTTP 300-599). 
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			if (!IsSuccessStatusCode(StatusCode))
				handler(StatusCode);
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformDefault(
		///         statusCode => 
		///             {
		///                 // Handle any undocumented status codes
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformDefault(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			// Excludes 204 plus the six error codes; a 200 or 202 from the server would land here
			// as undocumented.
			if (
				StatusCode != HttpStatusCode.NoContent &&
				
				StatusCode != HttpStatusCode.Forbidden &&
				
				StatusCode != HttpStatusCode.NotFound &&
				
				StatusCode != HttpStatusCode.InternalServerError &&
				
				StatusCode != HttpStatusCode.BadRequest &&
				
				StatusCode != HttpStatusCode.Unauthorized &&
				
				StatusCode != HttpStatusCode.Gone)
				handler(StatusCode);
		}
		
		/// <summary>
		/// HttpStatusCode
		/// </summary>
		///
		public HttpStatusCode StatusCode { get; set; }
			
		}
		
		/// <summary>
		/// Names the item to replace; the new content travels separately as the request body.
		/// </summary>
		public class UpdateStructuredParameterRequestParameters
		{
			
			/// <summary>
			/// Required; GetUri throws when it is null.
			/// </summary>
			public string Id { get; set; }
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				// Validated after the session id, matching the order in the other item-level
				// builders.
				var id = Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				
				// The item path is formatted with both segments escaped, as in fetch and delete.
				var relativeUrl = string.Format(
					CultureInfo.InvariantCulture,
					"/icws/{0}/configuration/structured-parameters/{1}",
					Uri.EscapeDataString(sessionId),
					Uri.EscapeDataString(id)
					);
				
				return webServiceUtility.CreateUri(relativeUrl, GetQueryString());
			}
			
			/// <summary>
			/// Always empty: update takes no query options.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}
			
			/// <summary>
			/// The CSRF token and cookie from the session are the only headers sent with the PUT.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				var iCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iCSRFToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCSRFToken;
				}
				
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}
				
				return headerParameters;
			}
		}
		
		/// <summary>
		/// Result of an update, covering the 200, 400, 403, 404, 500, 401 and 410 branches of
		/// UpdateStructuredParameter.
		/// </summary>
		public class UpdateStructuredParameterResponses
		{
					
		/// <summary>
		/// WWW-Authenticate
		/// </summary>
		public string WWW_Authenticate { get; internal set; }
		
		/// <summary>
		/// The operation result parsed from a 200 body, the same contract type create returns on
		/// 201.
		/// </summary>
		internal UpdateOperationResultDataContract Response200 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs200(
		///         response200 => 
		///             {
		///                 // Handle response 200
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.OK)
				return;
			
			// Passes the parsed result, or null if the 200 response had no body.
			handler(Response200);	
		}
		
		internal ErrorDataContract Response400 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs400(
		///         response400 => 
		///             {
		///                 // Handle response 400
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.BadRequest)
				return;
			
			handler(Response400);	
		}
		
		internal ErrorDataContract Response403 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs403(
		///         response403 => 
		///             {
		///                 // Handle response 403
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.Forbidden)
				return;
			
			handler(Response403);	
		}
		
		/// <summary>
		/// Set when the id to update did not exist and the server returned a 404 body.
		/// </summary>
		internal ErrorDataContract Response404 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs404(
		///         response404 => 
		///             {
		///                 // Handle response 404
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.NotFound)
				return;
			
			handler(Response404);	
		}
		
		internal ErrorDataContract Response500 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs500(
		///         response500 => 
		///             {
		///                 // Handle response 500
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.InternalServerError)
				return;
			
			handler(Response500);	
		}
		
		internal ErrorDataContract Response401 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs401(
		///         response401 => 
		///             {
		///                 // Handle response 401
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.Unauthorized)
				return;
			
			handler(Response401);	
		}
		
		internal ErrorDataContract Response410 { get; set; }
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformIfResponseIs410(
		///         response410 => 
		///             {
		///                 // Handle response 410
		///             });
		/// </code>
		/// 
		/// </summary>
		///
		public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
		{
			if (handler == null)
				return;
			if(StatusCode != HttpStatusCode.Gone)
				return;
			
			handler(Response410);	
		}
		
		/// <summary>
		/// Same 2xx range test as the other response classes.
		/// </summary>
		private bool IsSuccessStatusCode(HttpStatusCode statusCode)
		{
			var code = (int)statusCode;
			return code >= 200 && code < 300;
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformOnSuccessResponse(
		///         statusCode => 
		///             {
		///                 // Handle all success status codes (HTTP 200-299). 
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			// 200 fires this as well as PerformIfResponseIs200.
			if (IsSuccessStatusCode(StatusCode))
				handler(StatusCode);
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformOnFailureResponse(
		///         statusCode => 
		///             {
		///                 // Handle all failure status codes (HTTP 300-599). 
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			// Everything outside 200–299, including an unset status of 0.
			if (!IsSuccessStatusCode(StatusCode))
				handler(StatusCode);
		}
		
		/// <summary>
		/// Example:
		/// <code>
		/// responses
		///     .PerformDefault(
		///         statusCode => 
		///             {
		///                 // Handle any undocumented status codes
		///             });
		/// </code>
		/// </summary>
		///
		public void PerformDefault(Action<HttpStatusCode> handler)
		{
			if (handler == null)
				return;
			// Mirrors the update switch's seven codes, so only codes that method ignores, such as
			// 409 or 502, trigger this handler.
			if (
				StatusCode != HttpStatusCode.OK &&
				
				StatusCode != HttpStatusCode.BadRequest &&
				
				StatusCode != HttpStatusCode.Forbidden &&
				
				StatusCode != HttpStatusCode.NotFound &&
				
				StatusCode != HttpStatusCode.InternalServerError &&
				
				StatusCode != HttpStatusCode.Unauthorized &&
				
				StatusCode != HttpStatusCode.Gone)
				handler(StatusCode);
		}
		
		/// <summary>
		/// HttpStatusCode
		/// </summary>
		///
		public HttpStatusCode StatusCode { get; set; }
			
		}
		
	}
}
