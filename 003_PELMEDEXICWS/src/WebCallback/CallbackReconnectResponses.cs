using System;
using System.Net;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.WebCallback
{
    /// <summary>
	/// Reconnect Responses
	/// </summary>
	public partial class ReconnectResource
    {
        /// <summary>
	    /// The possible responses for the CallbackReconnect Web Services API operation.
	    /// </summary>
	    public class CallbackReconnectResponses
        {
            // <summary>
            /// Performs an action if the response is an '204' HTTP response code. 
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                // A null handler is ignored, matching the other PerformIf methods.
                if (handler == null)
                {
                    return;
                }
                // 204 carries no body, so this handler takes no argument and there is no
                // Response204 property.
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Holds the parsed error body of a 400 reply, or null when that reply had no body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            // <summary>
            /// Performs an action if the response is an '400' HTTP response code. 
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                // May pass null if the 400 reply carried no content.
                handler(Response400);
            }

            internal ErrorDataContract Response410 { get; set; }

            // <summary>
            /// Performs an action if the response is an '410' HTTP response code. 
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response500 { get; set; }

            // <summary>
            /// Performs an action if the response is an '500' HTTP response code. 
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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
            /// Treats the whole 2xx range as success, so 204 and any other 2xx code count; 1xx and
            /// 3xx count as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeValue = (int)statusCode;
                return statusCodeValue >= 200 && statusCodeValue <= 299;
            }

            /// <summary>
            /// Runs alongside PerformIfResponseIs204, not instead of it.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// Fires for every non-2xx code, including 400, 410 and 500 that also have their own
            /// handlers.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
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
            /// Catch-all for codes without a dedicated handler; the list below must match the
            /// PerformIfResponseIs methods, or a code will be handled twice or not at all.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Is the status code one of the other explicitly defined result types?
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.StatusCode);
            }

			/// <summary>
			/// Gets the HTTP status code for the response.
			/// </summary>
			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
        }
    }
}
