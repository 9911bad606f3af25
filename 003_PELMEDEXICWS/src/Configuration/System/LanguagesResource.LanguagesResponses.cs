/*
 * Holds the result of one languages request: the HTTP status, the WWW-Authenticate header, and a
 * parsed body property for each of the statuses 200, 400, 401, 403, 410 and 500. LanguagesResource
 * fills it in, and callers dispatch through the Perform methods, each of which does nothing when
 * given a null handler. The per-status methods need an exact status match.
 * PerformOnSuccessResponse and PerformOnFailureResponse split on 2xx, and PerformDefault handles
 * every status outside the six known ones.
 */
using System;
using System.Net;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.System
{
    public partial class LanguagesResource
    {
        public class LanguagesResponses
        {
            /// <summary>
            /// Set only for a 401 reply, whether or not that reply had a body; otherwise null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Remains null if a 200 came back with no readable body, so the 200 handler may be
            /// passed null.
            /// </summary>
            internal LanguagesResultDataContract Response200 { get; set; }

            public void PerformIfResponseIs200(Action<LanguagesResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                // The stored contract is passed as is, which may be null.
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
            /// Success means 200 through 299, so 204 counts while 199 and 300 do not.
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
                // Any non-2xx value counts as failure, including 1xx, 3xx, and the 0 left when
                // StatusCode was never set.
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
                // Handles statuses that have no PerformIfResponseIs method, for example 404 or
                // 302. A 200 never reaches this handler, even though PerformOnSuccessResponse also
                // runs for it.
                if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.InternalServerError && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone)
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Publicly settable and read by every Perform call, so altering it changes which
            /// handler runs.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
