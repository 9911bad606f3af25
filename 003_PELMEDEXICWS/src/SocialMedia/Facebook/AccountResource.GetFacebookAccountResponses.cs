/*
 * Carries a GET result back to the caller. It holds StatusCode, plus either a parsed
 * FacebookAccountResponseDataContract on 200 or an ErrorDataContract on one of six error codes.
 * AccountResource.GetFacebookAccount fills StatusCode and then the one matching property. Each
 * PerformIf method runs its handler only when StatusCode equals its code, so calling all of them
 * in a row runs at most one. The last three methods instead test the 2xx range, its complement, or
 * codes outside the listed set.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Net;

namespace PELMEDEX.ICWS.SocialMedia.Facebook
{
    public partial class AccountResource
    {
        public class GetFacebookAccountResponses
        {
            /// <summary>
            /// Read from the reply header only when the status is 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Account data for a 200 reply; null for any other status or when no body string was
            /// returned.
            /// </summary>
            internal FacebookAccountResponseDataContract Response200 { get; set; }

            /// <summary>
            /// The handler gets Response200 as stored, which may be null; a null handler makes this
            /// a no-op.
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
            /// Set for 404, which the switch in GetFacebookAccount maps here in the same way as the
            /// other error codes.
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
            /// Checks 200 ≤ code &lt; 300: for example 200 gives true, 304 gives false, and 0 gives
            /// false.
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
                // Null handlers are ignored; otherwise the handler runs for every 2xx code,
                // including 200.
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
                // Covers every non-2xx code, including unlisted ones such as 302 and the unset
                // value 0.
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
                // Runs the handler only for codes outside the seven listed below: 204 or 302 reach
                // it, while 200 and 404 do not.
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
            /// The resource assigns this before any body is parsed.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
