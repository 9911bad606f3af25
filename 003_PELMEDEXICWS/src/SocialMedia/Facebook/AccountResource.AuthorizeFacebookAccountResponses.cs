/*
 * Holds the outcome of the authorize call: the HTTP status plus at most one parsed body, filled in
 * by AccountResource.AuthorizeFacebookAccount. Callers dispatch with the PerformIf methods, each
 * of which runs its handler only when StatusCode equals one code. The success, failure and default
 * methods instead test ranges or the listed set. StatusCode must be set before any of these is
 * useful. Until then it holds 0, which counts both as a failure and as an unknown code.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Net;

namespace PELMEDEX.ICWS.SocialMedia.Facebook
{
    public partial class AccountResource
    {
        public class AuthorizeFacebookAccountResponses
        {
            /// <summary>
            /// Set only when the status is 401, from the response header of that name; null
            /// otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Parsed body of a 201 reply; stays null for other statuses or when the body read
            /// returned null.
            /// </summary>
            internal FacebookAccountResponseDataContract Response201 { get; set; }

            /// <summary>
            /// A null handler is ignored rather than raising. The handler can still receive null if
            /// the 201 reply had no body string.
            /// </summary>
            public void PerformIfResponseIs201(Action<FacebookAccountResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Created)
                {
                    return;
                }
                handler(Response201);
            }

            /// <summary>
            /// The error bodies for 400, 401, 403, 410 and 500 share ErrorDataContract; each
            /// property is filled only for its own code.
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
            /// Treats 200 through 299 inclusive as success: 201 gives true, while 300 and 199 give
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
                // The known codes are the six that have a PerformIf method. Any other code, such
                // as 204 or 404, reaches the handler, so a 2xx like 204 triggers both this and
                // PerformOnSuccessResponse.
                if (handler == null) { return; }
                switch (StatusCode)
                {
                    case HttpStatusCode.Created:
                    case HttpStatusCode.Forbidden:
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
            /// AccountResource assigns this from the reply before any body is parsed.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
