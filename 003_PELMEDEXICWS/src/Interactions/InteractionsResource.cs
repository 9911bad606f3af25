/*
 * Wraps three calls to the interactions part of the ICWS web API: creating an interaction, reading
 * its attributes, and updating its attributes. Each operation has a nested request-parameters
 * class and a nested responses class. The request-parameters class builds the URI and headers from
 * values stored in the session of the shared IWebServiceUtility. The resource method sends the
 * HTTP call and, in a continuation, parses the JSON body into a typed contract chosen by the
 * status code. The caller gets back a responses object whose Perform methods run handlers that
 * match the status code.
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

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Stateless apart from the injected utility, so one instance can serve many calls; each call
	/// creates its own responses object and captures only its own locals.
	/// </summary>
	public class InteractionsResource : IResource
	{
		/// <summary>
		/// The one collaborator for every operation here: it supplies the session values, builds
		/// the URIs and performs the HTTP calls.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// The argument is stored without a null check, so a missing utility only shows up when an
		/// operation is first invoked.
		/// </summary>
		public InteractionsResource( IWebServiceUtility webServiceUtility )
		{
			_WebServiceUtility = webServiceUtility;
		}



		/// <summary>
		/// Requests that Interaction Center create a new interaction for the user.  The start interaction procedure may be used to request a new interaction of a specified media type for the user.  Alternatively, a target address, queue name, and line appearance ID can be specified to request a new interaction.  By default, this method will return a ResultId header field, which contains a URI for a results resource corresponding to the interaction request.
		/// </summary>
		public Task<CreateInteractionResponses> CreateInteraction( CreateInteractionRequestParameters requestParameters, CreateInteractionParametersDataContract request )
		{
			// These checks throw synchronously, before any task exists, so callers see
			// ArgumentNullException directly rather than through a faulted task.
			if ( requestParameters == null )
			{
				throw new ArgumentNullException( "requestParameters" );
			}
			if ( request == null )
			{
				throw new ArgumentNullException( "request" );
			}

			// The create call is sent as a POST with a JSON body built from the request contract.
			const string method = "POST";
			int statusCode = -1;
			try
			{
				CreateInteractionResponses responses = new CreateInteractionResponses();

				// GetUri throws ArgumentException when the session has no string "sessionId". That
				// happens here, outside the continuation, so the exception also reaches the caller
				// synchronously.
				Uri uri = requestParameters.GetUri( _WebServiceUtility );
				IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters( _WebServiceUtility );
				// The request contract is serialized to JSON here, before the call starts; changes
				// made to it after this line do not affect the request that is sent.
				Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync( uri, method, request.SerializeToJson(), headerParameters );
				// The continuation runs synchronously on the thread that completes the call where
				// possible, on the default scheduler rather than any captured context, and with
				// CancellationToken.None so it cannot be skipped. Its return value becomes the
				// result of the task handed to the caller.
				return responseTask.ContinueWith( t =>
				{
					// A faulted call is rethrown as its AggregateException, which faults the
					// returned task. A canceled call is not faulted, but reading t.Result below
					// then throws, so that task also ends faulted.
					if ( t.IsFaulted )
					{
						throw t.Exception ?? new Exception( "Unable to execute web service call" );
					}
					// The response is disposed when this block ends, so the body and headers must
					// be read inside it; the returned responses object keeps only the copied
					// values.
					using ( IWebServiceResponse response = t.Result )
					{
						// StatusCode is set before any parsing, so even an unrecognised code or a
						// missing body leaves the caller a code to dispatch on.
						responses.StatusCode = response.StatusCode;
						statusCode = ( int ) response.StatusCode;
						// Only the codes with a case get a parsed body. Any other code, for
						// example 404 here, skips the switch and returns a responses object with
						// just StatusCode set, which PerformDefault then handles.
						switch ( statusCode )
						{
								#region 201
							case 201:
								// Location is copied before the body is read, so it is kept even
								// when the 201 body turns out to be null.
								responses.Location = response.GetHeader( "Location" );

								string stringResp201 = response.ReadResponseAsString();
								// A null body does not deserialize. Control then breaks out of the
								// switch and reaches the final return, leaving Response201 null,
								// so the 201 handler receives null.
								if ( stringResp201 != null )
								{
									InteractionCreatedDataContract obj201 = InteractionCreatedDataContract.CreateFromJson( stringResp201 );

									responses.Response201 = obj201;
									return responses;
								}

								break;
							#endregion
							#region 400
							case 400:
								string stringResp400 = response.ReadResponseAsString();
								if ( stringResp400 != null )
								{
									ErrorDataContract obj400 = ErrorDataContract.CreateFromJson( stringResp400 );

									responses.Response400 = obj400;
									return responses;
								}

								break;
							#endregion
							#region 401
							case 401:
								// The challenge header is read only for 401; WWW_Authenticate
								// stays null for every other status.
								responses.WWW_Authenticate = response.GetHeader( "WWW-Authenticate" );

								string stringResp401 = response.ReadResponseAsString();
								if ( stringResp401 != null )
								{
									ErrorDataContract obj401 = ErrorDataContract.CreateFromJson( stringResp401 );

									responses.Response401 = obj401;
									return responses;
								}

								break;
							#endregion
							#region 410
							case 410:
								string stringResp410 = response.ReadResponseAsString();
								if ( stringResp410 != null )
								{
									ErrorDataContract obj410 = ErrorDataContract.CreateFromJson( stringResp410 );

									responses.Response410 = obj410;
									return responses;
								}

								break;
							#endregion
							#region 500
							case 500:
								string stringResp500 = response.ReadResponseAsString();
								if ( stringResp500 != null )
								{
									ErrorDataContract obj500 = ErrorDataContract.CreateFromJson( stringResp500 );

									responses.Response500 = obj500;
									return responses;
								}

								break;
								#endregion
						}
						// Reached for codes without a case and for known codes whose body was
						// null; in both cases the parsed-response property stays unset.
						return responses;
					}
				}, CancellationToken.None,
				
				TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Takes no caller-supplied values: the URI depends only on the session id, and the query
		/// string is always empty.
		/// </summary>
		public class CreateInteractionRequestParameters
		{
			internal Uri GetUri( IWebServiceUtility webServiceUtility )
			{
				// The session id comes from the utility's session store, not from this object. A
				// value that is missing or not a string fails the same way.
				string _sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (_sessionId == null)
				{
					throw new ArgumentException( "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// The session id is escaped before it is put into the path, so a character such as
				// "/" becomes "%2F" and cannot add a path segment.
				string pathTemplate = @"/icws/{0}/interactions";
				string path = string.Format( CultureInfo.InvariantCulture,
				   pathTemplate,
				   Uri.EscapeDataString(_sessionId));

				// The path is relative; the utility combines it with its own base address and the
				// query string.
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				StringBuilder qv = new StringBuilder();
				
				// No query values are appended, so the length is 0 and string.Empty is returned.
				// The ToString(1, …) branch would only drop a leading "&".
				return qv.Length > 0 ? qv.ToString( 1, qv.Length - 1 ) : string.Empty;
			}

			/// <summary>
			/// Each header is added only when its session value exists as a string; with neither
			/// present the dictionary is empty and the call goes out without these headers.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters( IWebServiceUtility webServiceUtility )
			{
				IDictionary<string, object> headerValues = new Dictionary<string, object>();
				String headerParamTemp = null;
				headerParamTemp = webServiceUtility.GetSessionParameter( "PELMEDEX-ICWS-CSRF-Token" ) as string;
				if ( headerParamTemp != null )
				{
					headerValues["PELMEDEX-ICWS-CSRF-Token"] = headerParamTemp;
				}
				headerParamTemp = webServiceUtility.GetSessionParameter( "Cookie" ) as string;
				if ( headerParamTemp != null )
				{
					headerValues["Cookie"] = headerParamTemp;
				}

				return headerValues;
			}
		}

		/// <summary>
		/// Holds the outcome of one create call. At most one Response property is filled, the one
		/// matching StatusCode, and only when the body was non-null.
		/// </summary>
		public class CreateInteractionResponses
		{
			public string Location { get; internal set; }
			public string WWW_Authenticate { get; internal set; }


			/// <summary>
			/// Internal so callers reach it only through the 201 handler, which ties the value to
			/// the status code that produced it.
			/// </summary>
			internal InteractionCreatedDataContract Response201 { get; set; }
			/// <summary>
			/// Request processed successfully.  This method will return a ResultId header field (when requested), which contains a URI for a results resource corresponding to the interaction request.
			/// </summary>
			public void PerformIfResponseIs201( Action<InteractionCreatedDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				// Handlers fire on StatusCode alone, not on whether Response201 was parsed, so a
				// 201 with a null body calls the handler with null.
				if ( StatusCode != HttpStatusCode.Created )
				{
					return;
				}
				handler( Response201 );
			}

			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Is returned if a required value is missing or invalid.
			/// </summary>
			public void PerformIfResponseIs400( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.BadRequest )
				{
					return;
				}
				handler( Response400 );
			}

			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Session is not authenticated.  Authentication is required.  The WWW-Authenticate header field SHOULD be set to whatever is the first challenge of an Authenticate request.
			/// </summary>
			public void PerformIfResponseIs401( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.Unauthorized )
				{
					return;
				}
				handler( Response401 );
			}

			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Returned if the session has been disconnected (and no other session has assumed control).
			/// </summary>
			public void PerformIfResponseIs410( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.Gone )
				{
					return;
				}
				handler( Response410 );
			}

			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Indicates an internal server error.
			/// </summary>
			public void PerformIfResponseIs500( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.InternalServerError )
				{
					return;
				}
				handler( Response500 );
			}

			/// <summary>
			/// Checks the numeric range 200–299, for example 201 gives true and 302 gives false.
			/// This is wider than the set of codes the typed handlers cover.
			/// </summary>
			private bool IsSuccessStatusCode( HttpStatusCode statusCode )
			{
				int code = ( int ) statusCode;
				return code >= 200 && code < 300;
			}

			/// <summary>
			/// More than one Perform method can fire for the same response: a 201 runs both this
			/// handler and PerformIfResponseIs201.
			/// </summary>
			public void PerformOnSuccessResponse( Action<HttpStatusCode> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( IsSuccessStatusCode( StatusCode ) )
				{
					handler( StatusCode );
				}
			}

			/// <summary>
			/// A 400 runs this handler and PerformIfResponseIs400, but not PerformDefault.
			/// </summary>
			public void PerformOnFailureResponse( Action<HttpStatusCode> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( !IsSuccessStatusCode( StatusCode ) )
				{
					handler( StatusCode );
				}
			}

			public void PerformDefault( Action<HttpStatusCode> handler )
			{
				if ( handler == null )
				{
					return;
				}
				// These are exactly the codes that have a case in CreateInteraction's switch; a
				// code added there must also be listed here, or PerformDefault fires alongside its
				// typed handler.
				if ( StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError ) 
				{
					return;
				}
				handler( StatusCode );
			}

			/// <summary>
			/// Public and settable, so a caller can overwrite it, and every Perform method will
			/// then dispatch on the new value.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Retrieves the requested attributes of an interaction.
		/// </summary>
		public Task<GetInteractionAttributesResponses> GetInteractionAttributes( GetInteractionAttributesRequestParameters requestParameters )
		{
			// Same synchronous argument check as the create call; this operation sends no body, so
			// request parameters are the only input.
			if ( requestParameters == null )
			{
				throw new ArgumentNullException( "requestParameters" );
			}

			const string method = "GET";
			int statusCode = -1;
			try
			{
				GetInteractionAttributesResponses responses = new GetInteractionAttributesResponses();

				Uri uri = requestParameters.GetUri( _WebServiceUtility );
				IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters( _WebServiceUtility );
				// GET sends a null body; only the URI and headers carry the request.
				Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync( uri, method, null, headerParameters );
				return responseTask.ContinueWith( t =>
				{
					if ( t.IsFaulted )
					{
						throw t.Exception ?? new Exception( "Unable to execute web service call" );
					}
					using ( IWebServiceResponse response = t.Result )
					{
						responses.StatusCode = response.StatusCode;
						statusCode = ( int ) response.StatusCode;
						// Case order has no effect; the values are distinct and exactly one case
						// matches, or none.
						switch ( statusCode )
						{
								#region 200
							case 200:
								string stringResp200 = response.ReadResponseAsString();
								if ( stringResp200 != null )
								{
									// Which attributes the parsed contract holds depends on the
									// Select value sent in the query string.
									InteractionAttributesDataContract obj200 = InteractionAttributesDataContract.CreateFromJson( stringResp200 );

									responses.Response200 = obj200;
									return responses;
								}

								break;
							#endregion
							#region 404
							case 404:
								string stringResp404 = response.ReadResponseAsString();
								if ( stringResp404 != null )
								{
									ErrorDataContract obj404 = ErrorDataContract.CreateFromJson( stringResp404 );

									responses.Response404 = obj404;
									return responses;
								}

								break;
							#endregion
							#region 403
							case 403:
								string stringResp403 = response.ReadResponseAsString();
								if ( stringResp403 != null )
								{
									ErrorDataContract obj403 = ErrorDataContract.CreateFromJson( stringResp403 );

									responses.Response403 = obj403;
									return responses;
								}

								break;
							#endregion
							#region 400
							case 400:
								string stringResp400 = response.ReadResponseAsString();
								if ( stringResp400 != null )
								{
									ErrorDataContract obj400 = ErrorDataContract.CreateFromJson( stringResp400 );

									responses.Response400 = obj400;
									return responses;
								}

								break;
							#endregion
							#region 401
							case 401:
								responses.WWW_Authenticate = response.GetHeader( "WWW-Authenticate" );

								string stringResp401 = response.ReadResponseAsString();
								if ( stringResp401 != null )
								{
									ErrorDataContract obj401 = ErrorDataContract.CreateFromJson( stringResp401 );

									responses.Response401 = obj401;
									return responses;
								}

								break;
							#endregion
							#region 410
							case 410:
								string stringResp410 = response.ReadResponseAsString();
								if ( stringResp410 != null )
								{
									ErrorDataContract obj410 = ErrorDataContract.CreateFromJson( stringResp410 );

									responses.Response410 = obj410;
									return responses;
								}

								break;
							#endregion
							#region 500
							case 500:
								string stringResp500 = response.ReadResponseAsString();
								if ( stringResp500 != null )
								{
									ErrorDataContract obj500 = ErrorDataContract.CreateFromJson( stringResp500 );

									responses.Response500 = obj500;
									return responses;
								}

								break;
								#endregion
						}
						// As in the create call, an unlisted code or a null body ends here with
						// only StatusCode and possibly WWW_Authenticate set.
						return responses;
					}
				}, CancellationToken.None,
				
				TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Callers set InteractionId, which is required, and Select, which is optional; the session
		/// id is taken from the utility instead.
		/// </summary>
		public class GetInteractionAttributesRequestParameters
		{
			public string InteractionId { get; set; }


			/// <summary>
			/// Sent as the "select" query value when not null. An empty string is still sent, as
			/// "select=".
			/// </summary>
			public string Select { get; set; }

			internal Uri GetUri( IWebServiceUtility webServiceUtility )
			{
				string _sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (_sessionId == null)
				{
					throw new ArgumentException( "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// Checked only when the URI is built, inside the resource call, so a missing id
				// surfaces as ArgumentException from GetInteractionAttributes.
				if (this.InteractionId == null)
				{
					throw new ArgumentException( "Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				}

				string pathTemplate = @"/icws/{0}/interactions/{1}";
				string path = string.Format( CultureInfo.InvariantCulture,
				   pathTemplate,
				   Uri.EscapeDataString(_sessionId),
				   Uri.EscapeDataString(InteractionId));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				StringBuilder qv = new StringBuilder();

				// Each parameter is written with a leading "&". With Select = "x y" the builder
				// holds "&select=x%20y", and the ToString(1, …) below drops the first character to
				// give "select=x%20y".
				if (Select != null)
				{
					qv.AppendFormat( "&select={0}", Uri.EscapeDataString( Select ) );
				}
				// With no Select the builder stays empty and string.Empty is returned, so the URI
				// has no query.
				return qv.Length > 0 ? qv.ToString( 1, qv.Length - 1 ) : string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters( IWebServiceUtility webServiceUtility )
			{
				// Same header rules as the create call: a value is included only when the session
				// holds it as a string.
				IDictionary<string, object> headerValues = new Dictionary<string, object>();
				String headerParamTemp = null;
				headerParamTemp = webServiceUtility.GetSessionParameter( "PELMEDEX-ICWS-CSRF-Token" ) as string;
				if ( headerParamTemp != null )
				{
					headerValues["PELMEDEX-ICWS-CSRF-Token"] = headerParamTemp;
				}
				headerParamTemp = webServiceUtility.GetSessionParameter( "Cookie" ) as string;
				if ( headerParamTemp != null )
				{
					headerValues["Cookie"] = headerParamTemp;
				}

				return headerValues;
			}
		}

		/// <summary>
		/// Filled by GetInteractionAttributes. Its typed handlers cover 200, 404, 403, 400, 401,
		/// 410 and 500, matching that method's switch.
		/// </summary>
		public class GetInteractionAttributesResponses
		{

			public string WWW_Authenticate { get; internal set; }


			/// <summary>
			/// Null when the status is 200 but the body was null, and the 200 handler still fires
			/// with null.
			/// </summary>
			internal InteractionAttributesDataContract Response200 { get; set; }
			/// <summary>
			/// Is returned if request was successful.
			/// </summary>
			public void PerformIfResponseIs200( Action<InteractionAttributesDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.OK )
				{
					return;
				}
				handler( Response200 );
			}

			internal ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Returned if the interaction does not exist.
			/// </summary>
			public void PerformIfResponseIs404( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.NotFound )
				{
					return;
				}
				handler( Response404 );
			}

			internal ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Returned if the interaction specified in the request could not be read due to lack
			/// of view permission of user.
			/// </summary>
			public void PerformIfResponseIs403( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.Forbidden )
				{
					return;
				}
				handler( Response403 );
			}

			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Returned if a required parameter is missing or invalid.
			/// </summary>
			public void PerformIfResponseIs400( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.BadRequest )
				{
					return;
				}
				handler( Response400 );
			}

			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Session is not authenticated.  Authentication is required.  The WWW-Authenticate header field SHOULD be set to whatever is the first challenge of an Authenticate request.
			/// </summary>
			public void PerformIfResponseIs401( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.Unauthorized )
				{
					return;
				}
				handler( Response401 );
			}

			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Returned if the session has been disconnected (and no other session has assumed control).
			/// </summary>
			public void PerformIfResponseIs410( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.Gone )
				{
					return;
				}
				handler( Response410 );
			}

			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Indicates an internal server error.
			/// </summary>
			public void PerformIfResponseIs500( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.InternalServerError )
				{
					return;
				}
				handler( Response500 );
			}

			private bool IsSuccessStatusCode( HttpStatusCode statusCode )
			{
				int code = ( int ) statusCode;
				return code >= 200 && code < 300;
			}

			public void PerformOnSuccessResponse( Action<HttpStatusCode> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( IsSuccessStatusCode( StatusCode ) )
				{
					handler( StatusCode );
				}
			}

			public void PerformOnFailureResponse( Action<HttpStatusCode> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( !IsSuccessStatusCode( StatusCode ) )
				{
					handler( StatusCode );
				}
			}

			public void PerformDefault( Action<HttpStatusCode> handler )
			{
				if ( handler == null )
				{
					return;
				}
				// Lists exactly the codes that have a case in GetInteractionAttributes. For
				// example a 204 is not listed, so it goes to this handler and to
				// PerformOnSuccessResponse.
				if ( StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError ) 
				{
					return;
				}
				handler( StatusCode );
			}

			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Updates user-modifiable properties of an interaction like its userData or notes. 
		/// </summary>
		public Task<UpdateInteractionAttributesResponses> UpdateInteractionAttributes( UpdateInteractionAttributesRequestParameters requestParameters, InteractionAttributesUpdateDataContract request )
		{
			// Both arguments are required. The attribute changes travel in the JSON body, and the
			// URI only names the interaction.
			if ( requestParameters == null )
			{
				throw new ArgumentNullException( "requestParameters" );
			}
			if ( request == null )
			{
				throw new ArgumentNullException( "request" );
			}

			// The update is sent with POST to the same path the attributes are read from; the verb
			// is what makes it an update.
			const string method = "POST";
			int statusCode = -1;
			try
			{
				UpdateInteractionAttributesResponses responses = new UpdateInteractionAttributesResponses();

				Uri uri = requestParameters.GetUri( _WebServiceUtility );
				IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters( _WebServiceUtility );
				Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync( uri, method, request.SerializeToJson(), headerParameters );
				return responseTask.ContinueWith( t =>
				{
					if ( t.IsFaulted )
					{
						throw t.Exception ?? new Exception( "Unable to execute web service call" );
					}
					using ( IWebServiceResponse response = t.Result )
					{
						responses.StatusCode = response.StatusCode;
						statusCode = ( int ) response.StatusCode;
						// There is no 200 case, so a successful update reads no body and returns
						// with only StatusCode set.
						switch ( statusCode )
						{
							#region 404
							case 404:
								string stringResp404 = response.ReadResponseAsString();
								if ( stringResp404 != null )
								{
									ErrorDataContract obj404 = ErrorDataContract.CreateFromJson( stringResp404 );

									responses.Response404 = obj404;
									return responses;
								}

								break;
							#endregion
							#region 403
							case 403:
								string stringResp403 = response.ReadResponseAsString();
								if ( stringResp403 != null )
								{
									ErrorDataContract obj403 = ErrorDataContract.CreateFromJson( stringResp403 );

									responses.Response403 = obj403;
									return responses;
								}

								break;
							#endregion
							#region 400
							case 400:
								string stringResp400 = response.ReadResponseAsString();
								if ( stringResp400 != null )
								{
									ErrorDataContract obj400 = ErrorDataContract.CreateFromJson( stringResp400 );

									responses.Response400 = obj400;
									return responses;
								}

								break;
							#endregion
							#region 401
							case 401:
								responses.WWW_Authenticate = response.GetHeader( "WWW-Authenticate" );

								string stringResp401 = response.ReadResponseAsString();
								if ( stringResp401 != null )
								{
									ErrorDataContract obj401 = ErrorDataContract.CreateFromJson( stringResp401 );

									responses.Response401 = obj401;
									return responses;
								}

								break;
							#endregion
							#region 410
							case 410:
								string stringResp410 = response.ReadResponseAsString();
								if ( stringResp410 != null )
								{
									ErrorDataContract obj410 = ErrorDataContract.CreateFromJson( stringResp410 );

									responses.Response410 = obj410;
									return responses;
								}

								break;
							#endregion
							#region 500
							case 500:
								string stringResp500 = response.ReadResponseAsString();
								if ( stringResp500 != null )
								{
									ErrorDataContract obj500 = ErrorDataContract.CreateFromJson( stringResp500 );

									responses.Response500 = obj500;
									return responses;
								}

								break;
								#endregion
						}
						// Reached directly for 200 and any other code without a case, and after a
						// break when an error body was null.
						return responses;
					}
				}, CancellationToken.None,
				
				TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Only InteractionId is caller-supplied; there is no Select, so the query string is always
		/// empty.
		/// </summary>
		public class UpdateInteractionAttributesRequestParameters
		{
			public string InteractionId { get; set; }

			internal Uri GetUri( IWebServiceUtility webServiceUtility )
			{
				string _sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (_sessionId == null)
				{
					throw new ArgumentException( "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// A null id is rejected here, but an empty string passes and produces a path that
				// ends in "/".
				if (this.InteractionId == null)
				{
					throw new ArgumentException( "Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				}

				string pathTemplate = @"/icws/{0}/interactions/{1}";
				string path = string.Format( CultureInfo.InvariantCulture,
				   pathTemplate,
				   Uri.EscapeDataString(_sessionId),
				   Uri.EscapeDataString(InteractionId));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				StringBuilder qv = new StringBuilder();
				
				// Always empty for this operation, so CreateUri is given string.Empty.
				return qv.Length > 0 ? qv.ToString( 1, qv.Length - 1 ) : string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters( IWebServiceUtility webServiceUtility )
			{
				IDictionary<string, object> headerValues = new Dictionary<string, object>();
				String headerParamTemp = null;
				headerParamTemp = webServiceUtility.GetSessionParameter( "PELMEDEX-ICWS-CSRF-Token" ) as string;
				if ( headerParamTemp != null )
				{
					headerValues["PELMEDEX-ICWS-CSRF-Token"] = headerParamTemp;
				}
				headerParamTemp = webServiceUtility.GetSessionParameter( "Cookie" ) as string;
				if ( headerParamTemp != null )
				{
					headerValues["Cookie"] = headerParamTemp;
				}

				return headerValues;
			}
		}

		/// <summary>
		/// The 200 handler takes no argument because a successful update has no parsed body; the
		/// error statuses carry ErrorDataContract values as in the other responses classes.
		/// </summary>
		public class UpdateInteractionAttributesResponses
		{
			public string WWW_Authenticate { get; internal set; }


			/// <summary>
			/// Is returned if request was successful.
			/// </summary>
			public void PerformIfResponseIs200( Action handler )
			{
				if ( handler == null )
				{
					return;
				}
				// Fires on StatusCode alone, since there is no Response200 to pass on.
				if ( StatusCode != HttpStatusCode.OK )
				{
					return;
				}
				handler();
			}

			internal ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Returned if the interaction does not exist.
			/// </summary>
			public void PerformIfResponseIs404( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.NotFound )
				{
					return;
				}
				handler( Response404 );
			}

			internal ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Returned if the interaction specified in the request could not be read or modified (i.e. insufficient access rights).
			/// </summary>
			public void PerformIfResponseIs403( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.Forbidden )
				{
					return;
				}
				handler( Response403 );
			}

			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Returned if a required parameter is missing or invalid.
			/// </summary>
			public void PerformIfResponseIs400( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.BadRequest )
				{
					return;
				}
				handler( Response400 );
			}

			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Session is not authenticated.  Authentication is required.  The WWW-Authenticate header field SHOULD be set to whatever is the first challenge of an Authenticate request.
			/// </summary>
			public void PerformIfResponseIs401( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.Unauthorized )
				{
					return;
				}
				handler( Response401 );
			}

			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Returned if the session has been disconnected (and no other session has assumed control).
			/// </summary>
			public void PerformIfResponseIs410( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.Gone )
				{
					return;
				}
				handler( Response410 );
			}

			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Indicates an internal server error.
			/// </summary>
			public void PerformIfResponseIs500( Action<ErrorDataContract> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( StatusCode != HttpStatusCode.InternalServerError )
				{
					return;
				}
				handler( Response500 );
			}

			private bool IsSuccessStatusCode( HttpStatusCode statusCode )
			{
				int code = ( int ) statusCode;
				return code >= 200 && code < 300;
			}

			public void PerformOnSuccessResponse( Action<HttpStatusCode> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( IsSuccessStatusCode( StatusCode ) )
				{
					handler( StatusCode );
				}
			}

			public void PerformOnFailureResponse( Action<HttpStatusCode> handler )
			{
				if ( handler == null )
				{
					return;
				}
				if ( !IsSuccessStatusCode( StatusCode ) )
				{
					handler( StatusCode );
				}
			}

			public void PerformDefault( Action<HttpStatusCode> handler )
			{
				if ( handler == null )
				{
					return;
				}
				// OK is listed even though the switch has no 200 case, so a successful update
				// never reaches this handler. It is handled by PerformIfResponseIs200 and
				// PerformOnSuccessResponse instead.
				if ( StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError ) 
				{
					return;
				}
				handler( StatusCode );
			}

			/// <summary>
			/// Set by the continuation before any body is read, so it is present for every response
			/// the caller receives.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
