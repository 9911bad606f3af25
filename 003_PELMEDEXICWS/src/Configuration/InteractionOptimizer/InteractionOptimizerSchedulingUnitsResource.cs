/*
 * Wraps two GET calls on the interaction optimizer scheduling unit configuration endpoints: one
 * for the collection and one for a single unit by id. Each resource method asks its nested
 * request-parameters object for a URI and a header dictionary, both built from session values read
 * through the shared IWebServiceUtility. It then starts the call and, in a continuation, turns the
 * HTTP status into a typed responses object. Callers then dispatch on that object through the
 * PerformIfResponseIs, PerformOnSuccessResponse, PerformOnFailureResponse and PerformDefault
 * methods. The utility passed to the constructor is the only state the resource keeps; each call's
 * results live in its own responses object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionOptimizer
{
    /// <summary>
    /// Exposes function of the PELMEDEX.ICWS.Configuration InteractionOptimizerSchedulingUnits resource.
    /// </summary>
    public class InteractionOptimizerSchedulingUnitsResource : IResource
    {
        /// <summary>
        /// Held for the resource's lifetime and handed to every request-parameters object; it
        /// supplies session values, builds URIs and performs the HTTP call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="InteractionOptimizerSchedulingUnitsResource" /> class.
        /// </summary>
        /// <param name="webServiceUtility">The PELMEDEX.WebServices.Core.IWebServiceUtility implementation to use.</param>
        public InteractionOptimizerSchedulingUnitsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #endregion
        #region Methods
        
        /// <summary>
        /// Gets the collection of SchedulingUnits for use by the Interaction Optimizer.
        /// </summary>
		public global::System.Threading.Tasks.Task<GetInteractionOptimizerSchedulingUnitsResponses> GetInteractionOptimizerSchedulingUnits(GetInteractionOptimizerSchedulingUnitsRequestParameters requestParameters)
        {
            // Checked before any task exists, so a null argument throws from this call itself
            // rather than faulting the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation below and overwritten with the numeric status before
            // the switch reads it.
            var formattedStatusCode = -1;
            // Exceptions raised while building the URI or headers or starting the call, such as
            // the ArgumentException for a missing sessionId, leave this method synchronously; the
            // catch rethrows them unchanged, keeping their stack trace.
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns this same instance as the task result.
                var responses = new GetInteractionOptimizerSchedulingUnitsResponses();
	            // Runs first, so a missing sessionId throws here before any headers are read or
	            // any request is sent.
	            var uri = requestParameters.GetUri(_WebServiceUtility);
	            var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// A GET with no body. The header dictionary may hold the RangeParameter object
				// itself, not a formatted string.
				var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
               
                // ExecuteSynchronously on TaskScheduler.Default runs the mapping on the thread
                // that completes the call, with no captured synchronization context.
                // CancellationToken.None means the continuation cannot be cancelled apart from the
                // call.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    // Rethrowing the antecedent's AggregateException faults the returned task with
                    // an AggregateException that wraps it. A cancelled antecedent is not faulted,
                    // so reading t.Result below then throws instead.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    var response = t.Result;
                    // Disposes the response after the body has been read, on every exit from the
                    // switch, including the early returns.
                    using (response)
                    {
                        // Recorded before the switch, so a status that has no case still reaches
                        // the caller. For example, a 404 here falls through to the final return
                        // with only StatusCode set, and PerformDefault then fires.
                        responses.StatusCode = response.StatusCode;
                        formattedStatusCode = (int)response.StatusCode;
						switch (formattedStatusCode)
                    	{
							case 200:
					{
						// The Content-Range header is read only for a 200, where it describes the
						// window of items returned when a Range header was sent.
						responses.Content_Range = response.GetHeader("Content-Range");
						var json = response.ReadResponseAsString();
						// A null body breaks out of the switch to the final return with
						// Response200 unset; PerformIfResponseIs200 then passes null to its
						// handler, because it checks only the status.
						if (json != null)
						{
                            // A parse failure here throws inside the continuation, so the returned
                            // task faults instead of yielding a responses object.
                            var returnValue = InteractionOptimizerSchedulingUnitsDataContract.CreateFromJson(json);
							responses.Response200 = returnValue;
							return responses;
						}
						break;
					}
							case 400:
					{
						var json = response.ReadResponseAsString();
						if (json != null)
						{
							var returnValue = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
							responses.Response400 = returnValue;
							return responses;
						}
						break;
					}
							case 500:
					{
						var json = response.ReadResponseAsString();
						if (json != null)
						{
							var returnValue = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
							responses.Response500 = returnValue;
							return responses;
						}
						break;
					}
							case 401:
					{
						// The challenge header is stored before the body is read, so it is kept
						// even when the body is null.
						responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
						var json = response.ReadResponseAsString();
						if (json != null)
						{
							var returnValue = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
							responses.Response401 = returnValue;
							return responses;
						}
						break;
					}
							case 410:
					{
						var json = response.ReadResponseAsString();
						if (json != null)
						{
							var returnValue = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
							responses.Response410 = returnValue;
							return responses;
						}
						break;
					}
                    	}
                        
                        // Reached for statuses not listed above and for listed statuses with a
                        // null body; StatusCode is the only guaranteed field.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                // Rethrows with the original stack trace; faults inside the continuation never
                // reach here, since they surface through the returned task.
                throw;
            }
        }
        /// <summary>
        /// Gets the specified SchedulingUnit for use by the Interaction Optimizer.
        /// </summary>
		public global::System.Threading.Tasks.Task<GetInteractionOptimizerSchedulingUnitResponses> GetInteractionOptimizerSchedulingUnit(GetInteractionOptimizerSchedulingUnitRequestParameters requestParameters)
        {
            // Same synchronous null check as the collection call.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var formattedStatusCode = -1;
            try
            {
                var responses = new GetInteractionOptimizerSchedulingUnitResponses();
	            // Can throw for a missing sessionId or a missing Id, both before any request is
	            // sent.
	            var uri = requestParameters.GetUri(_WebServiceUtility);
	            var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
               
                // Same continuation setup as the collection call: synchronous execution, default
                // scheduler, no cancellation.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    var response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        formattedStatusCode = (int)response.StatusCode;
						switch (formattedStatusCode)
                    	{
							case 200:
					{
						var json = response.ReadResponseAsString();
						if (json != null)
						{
                            // Parses a single unit contract, unlike the collection call, which
                            // parses the items wrapper. No Content-Range header is read for this
                            // endpoint.
                            var returnValue = InteractionOptimizerSchedulingUnitDataContract.CreateFromJson(json);
							responses.Response200 = returnValue;
							return responses;
						}
						break;
					}
							case 400:
					{
						var json = response.ReadResponseAsString();
						if (json != null)
						{
							var returnValue = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
							responses.Response400 = returnValue;
							return responses;
						}
						break;
					}
							// The single-unit call also maps 403 and 404 bodies; the collection
							// call leaves these to the fall-through return.
							case 403:
					{
						var json = response.ReadResponseAsString();
						if (json != null)
						{
							var returnValue = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
							responses.Response403 = returnValue;
							return responses;
						}
						break;
					}
							case 404:
					{
						var json = response.ReadResponseAsString();
						if (json != null)
						{
							var returnValue = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
							responses.Response404 = returnValue;
							return responses;
						}
						break;
					}
							case 500:
					{
						var json = response.ReadResponseAsString();
						if (json != null)
						{
							var returnValue = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
							responses.Response500 = returnValue;
							return responses;
						}
						break;
					}
							case 401:
					{
						// Read before the body so the challenge survives a null body.
						responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
						var json = response.ReadResponseAsString();
						if (json != null)
						{
							var returnValue = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
							responses.Response401 = returnValue;
							return responses;
						}
						break;
					}
							case 410:
					{
						var json = response.ReadResponseAsString();
						if (json != null)
						{
							var returnValue = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
							responses.Response410 = returnValue;
							return responses;
						}
						break;
					}
                    	}
                        
                        // Fall-through for unlisted statuses and for null bodies; only StatusCode
                        // is then set.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

	    /// <summary>
	    /// A structure to hold the request parameters for the
		/// GetInteractionOptimizerSchedulingUnits method.
	    /// </summary>
		public class GetInteractionOptimizerSchedulingUnitsRequestParameters
		{
			/// <summary>
			/// Gets or sets the range.
			/// </summary>
            /// <remarks>Specifies the window of results to be returned in the response.</remarks>
			public RangeParameter Range { get; set; }
			
			/// <summary>
			/// Gets or sets the select.
			/// </summary>
			public string Select { get; set; }
			
			/// <summary>
			/// Gets or sets the where.
			/// </summary>
			public string Where { get; set; }
			
			/// <summary>
			/// Gets or sets the orderBy.
			/// </summary>
			public string OrderBy { get; set; }
			
			/// <summary>
			/// Gets or sets the rightsFilter.
			/// </summary>
			public string RightsFilter { get; set; }

		    /// <summary>
		    /// Builds the collection URI; sessionId is the only required value, and it is read from
		    /// the session rather than from this object.
		    /// </summary>
		    internal global::System.Uri GetUri(IWebServiceUtility webServiceUtility)
		    {
				// The `as string` cast makes a non-string session value count as missing, giving
				// the same ArgumentException as an absent one.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

                // The session id is escaped as one path segment; for example "a/b" becomes
                // "a%2Fb", so it cannot add path levels.
                var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-optimizer-scheduling-units", global::System.Uri.EscapeDataString(sessionId));

                // The query string may be empty when no optional filter is set.
                return webServiceUtility.CreateUri(path, this.GetQueryString());
		    }

            /// <summary>
            /// Appends each non-null filter as "&amp;name=value" in the fixed order select, where,
            /// orderBy, rightsFilter. For example, Select "id" and Where "x eq 1" give
            /// "&amp;select=id&amp;where=x%20eq%201", which returns as
            /// "select=id&amp;where=x%20eq%201".
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();
                
				var selectValue = this.Select;
				// Only null is skipped; an empty string still produces "select=" in the query.
				if (selectValue != null)
				{
                    queryString.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(selectValue));
                }
				var whereValue = this.Where;
				if (whereValue != null)
				{
                    queryString.AppendFormat("&where={0}", global::System.Uri.EscapeDataString(whereValue));
                }
				var orderByValue = this.OrderBy;
				if (orderByValue != null)
				{
                    queryString.AppendFormat("&orderBy={0}", global::System.Uri.EscapeDataString(orderByValue));
                }
				var rightsFilterValue = this.RightsFilter;
				if (rightsFilterValue != null)
				{
                    queryString.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilterValue));
                }

                // Drops the leading '&' of the first pair; an empty builder yields string.Empty,
                // since ToString(1, -1) would throw.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;            
            }

		    /// <summary>
		    /// Collects per-request headers keyed by header name: the session's CSRF token and
		    /// cookie when present as strings, plus Range when set.
		    /// </summary>
		    internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
		    {
				var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();

				// Unlike sessionId, a missing token is not an error; the header is just left out.
				var iNSDOTININDOTICWSDOTCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iNSDOTININDOTICWSDOTCSRFToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNSDOTININDOTICWSDOTCSRFToken;
				}

				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}

				// The RangeParameter is stored as an object, not a string; any conversion to a
				// header value is left to the utility's call.
				var rangeParameterValue = Range;
				if (rangeParameterValue != null)
				{
					headerParameters["Range"] = rangeParameterValue;
				}

				return headerParameters;
            }
		}
	    /// <summary>
	    /// A structure to hold the possible responses for the
		/// GetInteractionOptimizerSchedulingUnits method.
	    /// </summary>
        public class GetInteractionOptimizerSchedulingUnitsResponses
        {
			/// <summary>
			/// Gets the Content_Range.
			/// </summary>
			public string Content_Range { get; internal set; }
			/// <summary>
			/// Gets the WWW_Authenticate.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			/// <summary>
			/// Internal, so callers reach the parsed body only through PerformIfResponseIs200,
			/// which gates it by status.
			/// </summary>
			internal InteractionOptimizerSchedulingUnitsDataContract Response200 { get; set; }
			/// <summary>
			/// Performs the handler if the response was 200.
			/// </summary>
			/// <returns>Represents a list of scheduling units for use by the Interaction Optimizer.</returns>
			public void PerformIfResponseIs200(global::System.Action<InteractionOptimizerSchedulingUnitsDataContract> handler)
			{
				// A null handler is ignored rather than rejected; every dispatch method here
				// follows this rule.
				if (handler == null)
				{
					return;
				}
				// Checks the recorded status, not whether Response200 was set, so a 200 with an
				// empty body still invokes the handler with null.
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Performs the handler if the response was 400.
			/// </summary>
			/// <returns>Request parameters are invalid - for example, if a parameter is outside the expected range.</returns>
			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Fires only on 400; Response400 is null if the error body was absent.
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Performs the handler if the response was 500.
			/// </summary>
			/// <returns>An internal error has occurred on the server.</returns>
			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Performs the handler if the response was 401.
			/// </summary>
			/// <returns>Indicates that there is no session associated with the session ID in the request (HTTP Authorization header with a scheme of 'CICWS'). The client must establish a new ICWS session in order to access a contract's resources.</returns>
			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Gated on 401; WWW_Authenticate is readable separately whatever the body held.
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Performs the handler if the response was 410.
			/// </summary>
			/// <returns>DEPRECATED: Session has expired due to inactivity timeout (PELMEDEX-ICWS-Subcode: sessionExpired)</returns>
			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            /// <summary>
            /// Treats the whole 2xx range as success. For example, a 206 makes
            /// PerformOnSuccessResponse fire, but PerformIfResponseIs200 does not, and
            /// PerformDefault also fires because 206 is not in its list.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var intStatusCode = (int)statusCode;
                return (intStatusCode >= 200 && intStatusCode < 300);
            }

            /// <summary>
            /// Passes the raw status, not a parsed body, so it works for statuses the switch does
            /// not map.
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
            /// Fires for every non-2xx status, including the 400, 401, 410 and 500 cases, which
            /// also have their own typed handlers.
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
            /// Fires only for statuses with no typed PerformIfResponseIs method, so the list below
            /// has to match the cases handled in the collection call's switch.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Exactly the five statuses mapped by the collection call's switch: 200, 400, 500,
                // 401 and 410.
                if (this.StatusCode == global::System.Net.HttpStatusCode.OK || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

				handler(this.StatusCode);
            }

			/// <summary>
			/// Gets the HTTP status code.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
	    /// <summary>
	    /// A structure to hold the request parameters for the
		/// GetInteractionOptimizerSchedulingUnit method.
	    /// </summary>
		public class GetInteractionOptimizerSchedulingUnitRequestParameters
		{
			/// <summary>
			/// Gets or sets the id.
			/// </summary>
			public string Id { get; set; }
			
			/// <summary>
			/// Gets or sets the select.
			/// </summary>
			public string Select { get; set; }
			
			/// <summary>
			/// Gets or sets the rightsFilter.
			/// </summary>
			public string RightsFilter { get; set; }

		    /// <summary>
		    /// Both sessionId and Id are required. sessionId is checked first, so when both are
		    /// missing the exception names sessionId.
		    /// </summary>
		    internal global::System.Uri GetUri(IWebServiceUtility webServiceUtility)
		    {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var id = Id;
				// Only null is rejected; an empty Id passes and produces a path that ends in a
				// slash.
				if (id == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}

                // Both segments are escaped; for example Id "unit 1" becomes "unit%201".
                var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-optimizer-scheduling-units/{1}", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(id));

                return webServiceUtility.CreateUri(path, this.GetQueryString());
		    }

            /// <summary>
            /// Same scheme as the collection query, limited to select and rightsFilter, in that
            /// order.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();
                
				var selectValue = this.Select;
				if (selectValue != null)
				{
                    queryString.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(selectValue));
                }
				var rightsFilterValue = this.RightsFilter;
				if (rightsFilterValue != null)
				{
                    queryString.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilterValue));
                }

                // Strips the leading '&'; returns string.Empty when neither filter is set.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;            
            }

		    /// <summary>
		    /// Same session headers as the collection call; this endpoint sends no Range header.
		    /// </summary>
		    internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
		    {
				var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();

				var iNSDOTININDOTICWSDOTCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iNSDOTININDOTICWSDOTCSRFToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNSDOTININDOTICWSDOTCSRFToken;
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
	    /// A structure to hold the possible responses for the
		/// GetInteractionOptimizerSchedulingUnit method.
	    /// </summary>
        public class GetInteractionOptimizerSchedulingUnitResponses
        {
			/// <summary>
			/// Gets the WWW_Authenticate.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			/// <summary>
			/// Holds a single unit contract; reached through PerformIfResponseIs200 only.
			/// </summary>
			internal InteractionOptimizerSchedulingUnitDataContract Response200 { get; set; }
			/// <summary>
			/// Performs the handler if the response was 200.
			/// </summary>
			/// <returns>Represents a scheduling unit for use by the Interaction Optimizer.</returns>
			public void PerformIfResponseIs200(global::System.Action<InteractionOptimizerSchedulingUnitDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Status-gated like the collection variant, so a null body on a 200 gives the
				// handler null.
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Performs the handler if the response was 400.
			/// </summary>
			/// <returns>Request parameters are invalid - for example, if a required parameter is missing, or a parameter is outside the expected range.</returns>
			public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Performs the handler if the response was 403.
			/// </summary>
			/// <returns>Forbidden.</returns>
			public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// 403 is mapped only for this endpoint, so its dispatch method exists only here.
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(Response403);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Performs the handler if the response was 404.
			/// </summary>
			/// <returns>Not found.</returns>
			public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Fires on 404, such as an Id that names no unit, with whatever error body was
				// parsed.
				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}
				handler(Response404);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Performs the handler if the response was 500.
			/// </summary>
			/// <returns>An internal error has occurred on the server.</returns>
			public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Performs the handler if the response was 401.
			/// </summary>
			/// <returns>Indicates that there is no session associated with the session ID in the request (HTTP Authorization header with a scheme of 'CICWS'). The client must establish a new ICWS session in order to access a contract's resources.</returns>
			public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Performs the handler if the response was 410.
			/// </summary>
			/// <returns>DEPRECATED: Session has expired due to inactivity timeout (PELMEDEX-ICWS-Subcode: sessionExpired)</returns>
			public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            /// <summary>
            /// Same 2xx test as the collection responses; 2xx statuses other than 200 count as
            /// success without a parsed body.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var intStatusCode = (int)statusCode;
                return (intStatusCode >= 200 && intStatusCode < 300);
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
            /// Excludes the statuses that have typed handlers, so exactly one of PerformDefault or
            /// a PerformIfResponseIs method fires for a given status.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Seven statuses, matching this call's switch cases: 200, 400, 403, 404, 500, 401
                // and 410.
                if (this.StatusCode == global::System.Net.HttpStatusCode.OK || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Forbidden || this.StatusCode == global::System.Net.HttpStatusCode.NotFound || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

				handler(this.StatusCode);
            }

			/// <summary>
			/// Gets the HTTP status code.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}

        #endregion
    }
}
