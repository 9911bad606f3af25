/*
 * Holds the outcome of one time zones request: the status code, the WWW-Authenticate header, and a
 * parsed body property for each of the statuses 200, 400, 401, 403, 410 and 500. TimeZonesResource
 * fills it in, and callers branch on it through the Perform methods, which all ignore a null
 * handler. The per-status methods run only on an exact match. PerformOnSuccessResponse and
 * PerformOnFailureResponse divide on the 2xx range, and PerformDefault covers each status outside
 * the six known ones.
 */
using System;
using System.Net;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.System
{
    public partial class TimeZonesResource
    {
        public class TimeZonesResponses
        {
            /// <summary>
            /// Assigned only when the reply was 401, even one without a body; null for other
            /// statuses.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Null when a 200 arrived with no readable body, so the 200 handler can be given null.
            /// </summary>
            internal TimeZonesResultDataContract Response200 { get; set; }

            public void PerformIfResponseIs200(Action<TimeZonesResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                // Passes the stored contract unchanged, which may be null.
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
            /// Treats 200 through 299 as success: 204 qualifies, while 199 and 300 do not.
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
                // Every non-2xx value is failure, including 1xx, 3xx, and the 0 present when
                // StatusCode was never assigned.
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
                // Runs for statuses without a dedicated PerformIfResponseIs method, such as 404 or
                // 302. A 200 is excluded here, although PerformOnSuccessResponse still fires for
                // it.
                if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.InternalServerError && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone)
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// The setter is public and each Perform call reads this value, so changing it changes
            /// which handler is chosen.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
