/*
 * Holds the outcome of one IVR handlers request: the status code, the WWW-Authenticate header, and
 * a parsed body property for each known status (200, 400, 401, 403, 410, 500). The resource fills
 * it in, and callers then dispatch on the status through the Perform methods, each of which
 * returns quietly on a null handler. The per-status methods fire only on an exact match.
 * PerformOnSuccessResponse and PerformOnFailureResponse split on the 2xx range, and PerformDefault
 * catches every status outside the six known ones.
 */
using System;
using System.Net;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.System
{
    public partial class IvrHandlersResource
    {
        public class IvrHandlersResponses
        {
            /// <summary>
            /// Filled in only when the server answered 401, even if that reply had no body; for
            /// other statuses it stays null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Stays null when a 200 arrived without a readable body, so the 200 handler can
            /// receive null.
            /// </summary>
            internal IvrHandlersResultDataContract Response200 { get; set; }

            public void PerformIfResponseIs200(Action<IvrHandlersResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                // The handler gets whatever was stored, which may be null; it is not re-parsed
                // here.
                handler(Response200);
            }
            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }
            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler(Response403);
            }
            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }
            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            /// <summary>
            /// Treats 200 through 299 as success, so 204 passes while 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeAsInt = (int)statusCode;
                return (statusCodeAsInt >= 200 && statusCodeAsInt < 300);
            }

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

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Everything outside 2xx counts as failure, including 1xx and 3xx codes and the
                // value 0 left when StatusCode was never set.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Fires for codes that have no PerformIfResponseIs method, such as 404 or 302. A
                // 200 is excluded here even though PerformOnSuccessResponse also fires for it, so
                // the two can be combined without double handling.
                if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.InternalServerError && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone)
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// The setter is public and every Perform method reads this value when it is called, so
            /// changing it later changes which handlers run.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
