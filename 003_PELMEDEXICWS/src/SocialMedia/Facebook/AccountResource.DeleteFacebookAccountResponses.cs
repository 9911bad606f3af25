/*
 * Holds the outcome of a delete call: the status code and, for error statuses, the parsed
 * ErrorDataContract. A 204 success carries no body, so its handler takes no argument.
 * AccountResource.DeleteFacebookAccount sets StatusCode first and then at most one response
 * property. Callers dispatch with the PerformIf methods for exact codes, or with the success,
 * failure and default methods for ranges.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Net;

namespace PELMEDEX.ICWS.SocialMedia.Facebook
{
    public partial class AccountResource
    {
        public class DeleteFacebookAccountResponses
        {
            /// <summary>
            /// Filled only on a 401 reply, from the header of the same name.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Runs only for 204. The resource's switch has no 204 case, so apart from StatusCode
            /// nothing on this object is set for that status.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Null unless the status was 403 and a body string was read; the handler below may
            /// still receive null.
            /// </summary>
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
            /// 404 is handled here, as in the get and update responses; the authorize responses
            /// have no such case.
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
            /// Range test on the numeric code: 204 gives true, 404 gives false, and an unset
            /// StatusCode of 0 gives false.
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
                // The handler is called at most once per call, and it gets the stored code rather
                // than a parsed body.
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
                // Returns early for the seven codes that have a PerformIf method, 204 among them.
                // So a 200 or 202 reaches the handler while 204 does not.
                if (handler == null) { return; }
                switch (StatusCode)
                {
                    case HttpStatusCode.NoContent:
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
            /// Holds 0 until assigned, and both PerformOnFailureResponse and PerformDefault treat 0
            /// as a match.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
