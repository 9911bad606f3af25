/*
 * Reports the result of an update. It holds StatusCode, plus either the returned account data on
 * 200 or an error body on 400, 401, 403, 404, 410 or 500. AccountResource.UpdateFacebookAccount
 * assigns StatusCode and then the property for that code. Handlers passed to the PerformIf methods
 * run only on an exact match. The last three methods test the 2xx range, its complement, or codes
 * outside the handled set, so one response can satisfy more than one of them.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Net;

namespace PELMEDEX.ICWS.SocialMedia.Facebook
{
    public partial class AccountResource
    {
        public class UpdateFacebookAccountResponses
        {
            /// <summary>
            /// Holds the WWW-Authenticate header for a 401 reply; null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Parsed only for 200; null when the status differs or the body read returned null.
            /// </summary>
            internal FacebookAccountResponseDataContract Response200 { get; set; }

            /// <summary>
            /// With no handler nothing happens; on a 200 the handler may still receive null.
            /// </summary>
            public void PerformIfResponseIs200(Action<FacebookAccountResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                handler(Response200);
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

            /// <summary>
            /// Error detail for 404; the other ErrorDataContract properties stay null for this
            /// status.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                handler(Response404);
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

            /// <summary>
            /// The 401 path also fills WWW_Authenticate, so a handler here can read that header
            /// from the same object.
            /// </summary>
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

            /// <summary>
            /// Integer range check: 200 gives true, 299 gives true, and 300 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeInt = (int)statusCode;
                return 200 <= statusCodeInt && statusCodeInt < 300;
            }

            /// <summary>
            /// Perform the supplied action if this response has a 2xx status code.
            /// The action will be passed the status code.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            /// <summary>
            /// Perform the supplied action if this response does not have a 2xx status code.
            /// The action will be passed the status code.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                // Runs for any status outside 200 to 299, including codes that also have a
                // PerformIf method, such as 404.
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            /// <summary>
            /// Perform the supplied action if this response does not have a known status code.
            /// The action will be passed the status code.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                // 201 or 204 reach the handler even though they also count as success; 200 and the
                // six error codes return early.
                if (handler == null) { return; }
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                    case HttpStatusCode.Forbidden:
                    case HttpStatusCode.NotFound:
                    case HttpStatusCode.BadRequest:
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Gone:
                    case HttpStatusCode.InternalServerError:
                        return;
                    default:
                        handler(StatusCode);
                        break;
                }
            }

            /// <summary>
            /// Holds 0 until set, which lies outside both the success range and the listed codes.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
