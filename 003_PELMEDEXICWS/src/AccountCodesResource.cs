/*
 * Wraps the account-codes configuration endpoints of a web service so callers can list, create,
 * read, delete and update account codes. For each operation, a nested request-parameter class
 * builds a session-scoped path, a query string and a header dictionary. The matching public method
 * sends these through an injected IWebServiceUtility and maps the reply's status code and JSON
 * body onto a nested response class. Session values ('sessionId', the CSRF token and 'Cookie') are
 * read from that utility on every call, so a session must be stored there before any method is
 * used. Callers then read results only through handler methods that fire when StatusCode matches.
 */
namespace PELMEDEX.ICWS
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS.Common;

    namespace Configuration.People
    {
        /// <summary>
        /// Groups the request and response types for each operation with the methods that run them.
        /// One instance holds a single IWebServiceUtility and uses it for every call, so all
        /// operations made through it share the same session values and transport.
        /// </summary>
        public class AccountCodesResource : IResource
        {

            /// <summary>
            /// Returns a list of account-codes.
            /// </summary>
            public class GetAccountCodesRequestParameters
            {
                /// <summary>
                /// Specifies a continuous range of entries on a single page to fetch. 
                /// </summary>
                public RangeParameter Range { get; set; }
            
                /// <summary>
                /// Designates which fields should be returned. For example, all account codes along with the description property can be retrieved by ...account-codes?select=['description']
                /// </summary>
                public string Select { get; set; }

                /// <summary>
                /// Provides filtering by desired account-codes using a Where Equality Expression. For example, the following retrieves all account codes labeled Customer A) …account-codes?where='name=Customer A'
                /// </summary>
                public string Where { get; set; }

                /// <summary>
                /// Provides sorting based on the Order By Expression. For example, the following sorts all account codes by name: …account-codes?orderBy='name'
                /// </summary>
                public string OrderBy { get; set; }

                /// <summary>
                /// The use of this parameter will filter the results to only the items for which the caller has that right. Only the view right is currently supported. For example, …users?rightsFilter=view
                /// </summary>
                public string RightsFilter { get; set; }

                /// <summary>
                /// Builds the absolute address for the list call from the session id alone, because
                /// listing needs no account-code id in the path; filters travel in the query string
                /// instead.
                /// </summary>
                internal Uri GetUri(IWebServiceUtility webServiceUtility)
                {
                    // The 'as string' cast means a session value stored under this key with a
                    // non-string type is treated exactly like a missing one and leads to the
                    // exception below.
                    string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                    if (sessionId == null)
                    {
                        // Thrown synchronously while the request is being prepared, so no network
                        // call is made when the session id is absent; the public method lets it
                        // escape to its caller directly.
                        throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                    }
                    // The session id is percent-escaped before it is placed in the path, so
                    // characters such as '/' or '?' inside it become %2F and %3F and cannot add
                    // path segments or start a query. InvariantCulture keeps formatting
                    // independent of the thread culture.
                    string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/account-codes", Uri.EscapeDataString(sessionId));

                    // Hands the path and the possibly empty query string to the utility, which
                    // owns the base address and joins the two into the final Uri.
                    return webServiceUtility.CreateUri(path, GetQueryString());
                }

                /// <summary>
                /// Concatenates the optional filters in a fixed order (select, where, orderBy,
                /// rightsFilter), each escaped and prefixed with '&amp;'. The leading '&amp;' is
                /// removed at the end, so the result has no '?' and no separator at either end.
                /// </summary>
                private string GetQueryString()
                {
                    // Starts empty; its length after all appends decides whether any query string
                    // is returned at all.
                    StringBuilder queryStringBuilder = new StringBuilder();

                    string select = Select;
                    // Only null skips a parameter; an empty string still appends 'select=' with an
                    // empty value, so callers clear a filter by setting it to null, not to "".
                    if (select != null)
                    {
                        // Uri.EscapeDataString escapes reserved characters in the value, so a
                        // value containing '&' or '=' cannot be read by the server as a new
                        // parameter.
                        queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                    }
                    string where = Where;
                    if (where != null)
                    {
                        // Example: Where = "name=Customer A" is appended as
                        // "&where=name%3DCustomer%20A", with the inner '=' and the space escaped.
                        queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                    }
                    string orderBy = OrderBy;
                    if (orderBy != null)
                    {
                        // The sort expression is escaped the same way; a plain value such as
                        // "name" passes through unchanged as "&orderBy=name".
                        queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                    }
                    string rightsFilter = RightsFilter;
                    if (rightsFilter != null)
                    {
                        // Appended last, so when several filters are set the rights filter always
                        // ends the query string.
                        queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                    }

                    // Every appended piece begins with '&', so skipping the first character yields
                    // a well-formed list. Example: Where "name=Customer A" plus OrderBy "name"
                    // builds "&where=name%3DCustomer%20A&orderBy=name" and returns
                    // "where=name%3DCustomer%20A&orderBy=name".
                    if (queryStringBuilder.Length > 0)
                    {
                        return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
                    }

                    // With no filters set the builder stays empty, and ToString(1, -1) would
                    // throw, so the empty string is returned instead.
                    return string.Empty;
                }

                /// <summary>
                /// Collects the headers sent with the list call: the CSRF token and cookie copied
                /// from the session, plus the optional paging range. A fresh dictionary is built on
                /// each call, so changing the session between calls takes effect on the next
                /// request.
                /// </summary>
                internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
                {
                    IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                    // Like the session id, a token stored with a non-string type is ignored;
                    // unlike the session id, a missing token is not an error and the header is
                    // simply left out.
                    string pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;

                    if (pelmedex_ICWS_CSRF_Token != null)
                    {
                        // The header name is used as the dictionary key exactly as the server
                        // expects it.
                        headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
                    }

                    // The cookie is optional in the same way as the token; when absent, no Cookie
                    // entry is added and the call goes out without one.
                    string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;

                    if (cookie != null)
                    {
                        headerParameters["Cookie"] = cookie;
                    }

                    // Paging is sent as a header rather than in the query string. The
                    // RangeParameter object itself is stored, not a string, so turning it into
                    // header text is left to CallAsync.
                    RangeParameter range = Range;
                    if (range != null)
                    {
                        headerParameters["Range"] = range;
                    }

                    return headerParameters;
                }
            }

            /// <summary>
            /// A list of account-codes.
            /// </summary>
            public class GetAccountCodesResponses
            {
                /// <summary>
                /// Filled only for a 200 reply, from the reply's Content-Range header, before the
                /// body is read; for any other status code it stays null.
                /// </summary>
                public string Content_Range { get; internal set; }

                /// <summary>
                /// Filled only for a 401 reply, and before the body is read, so it is kept even
                /// when that reply has no body.
                /// </summary>
                public string WWW_Authenticate { get; internal set; }

                /// <summary>
                /// returns an account-code resource (Response Class
                /// </summary>
                internal AccountCodesDataContract Response200 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 200.
                /// </summary>
                public void PerformIfResponseIs200(Action<AccountCodesDataContract> handler)
                {
                    // A null handler is ignored rather than rejected, so callers can pass handlers
                    // conditionally without checking them first.
                    if (handler == null)
                    {
                        return;
                    }

                    // Compares against the exact status code, so a different 2xx code such as 206
                    // does not run this handler; use PerformOnSuccessResponse for the whole range.
                    if (StatusCode != HttpStatusCode.OK)
                    {
                        return;
                    }

                    // Response200 is null when the 200 reply had no body, because the continuation
                    // only parses non-null content; the handler must therefore accept null.
                    handler(Response200);
                }

                /// <summary>
                /// Filled only when a 400 reply arrived with a non-null body; the same rule holds
                /// for each ResponseNNN property below.
                /// </summary>
                internal ErrorDataContract Response400 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 400.
                /// </summary>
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

                    // The handlers are not mutually exclusive across methods: a 400 runs this one,
                    // PerformOnFailureResponse and nothing else, so callers may combine specific
                    // and general handlers.
                    handler(Response400);
                }

                internal ErrorDataContract Response500 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 500.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 401.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 410.
                /// </summary>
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
                /// Treats the whole 2xx range as success. Example: 204 gives 204 &gt;= 200 and 204
                /// &lt; 300, so true; 304 and 401 give false.
                /// </summary>
                private bool IsSuccessStatusCode(HttpStatusCode statusCode)
                {
                    int statusCodeValue = (int)statusCode;
                    return statusCodeValue >= 200 && statusCodeValue < 300;
                }

                /// <summary>
                /// Performs the given handler for successful responses.
                /// </summary>
                public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // Passes the status code itself, so one success handler can tell codes such as
                    // 200 and 206 apart.
                    if (IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                /// <summary>
                /// Performs the given handler for failure responses.
                /// </summary>
                public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // If StatusCode was never assigned it keeps the enum default of 0, which falls
                    // outside 2xx, so a failure handler would run.
                    if (!IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                /// <summary>
                /// Performs the given handler if no handled status code was received.
                /// </summary>
                public void PerformDefault(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // Lists exactly the codes that the list call's continuation has a case for;
                    // any other code, such as 403 or 404, reaches the default handler. This list
                    // must change whenever a case is added to or removed from GetAccountCodes.
                    if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                    {
                        return;
                    }

                    handler(StatusCode);
                }


                /// <summary>
                /// Status Code returned from the call
                /// </summary>
                public HttpStatusCode StatusCode { get; set; }
            } // public class GetAccountCodesResponses

            /// <summary>
            /// Create an account-code using the account code defined in the JSON request body.
            /// </summary>
            public class CreateAccountCodeRequestParameters
            {
                /// <summary>
                /// Produces the same collection path as the list call; the create operation is told
                /// apart only by the POST method used in CreateAccountCode.
                /// </summary>
                internal Uri GetUri(IWebServiceUtility webServiceUtility)
                {
                    // The same type rule applies as in the list call: only a string stored under
                    // 'sessionId' is accepted.
                    string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                    if (sessionId == null)
                    {
                        throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                    }
                    string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/account-codes", Uri.EscapeDataString(sessionId));

                    return webServiceUtility.CreateUri(path, GetQueryString());
                }

                /// <summary>
                /// Create takes no query parameters, so the utility always receives an empty query
                /// string.
                /// </summary>
                private string GetQueryString()
                {

                    return string.Empty;
                }

                /// <summary>
                /// Sends only the session-derived headers; create has no paging, so there is no
                /// Range entry.
                /// </summary>
                internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
                {
                    IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                    string pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;

                    if (pelmedex_ICWS_CSRF_Token != null)
                    {
                        headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
                    }

                    string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;

                    if (cookie != null)
                    {
                        headerParameters["Cookie"] = cookie;
                    }

                    return headerParameters;
                }
            }

            /// <summary>
            /// Create an account-code using the account code defined in the JSON request body.
            /// </summary>
            public class CreateAccountCodeResponses
            {
                /// <summary>
                /// Filled only on a 401 reply, before the body is read.
                /// </summary>
                public string WWW_Authenticate { get; internal set; }

                /// <summary>
                /// returns the result of the update operation
                /// </summary>
                internal UpdateOperationResultDataContract Response201 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 201.
                /// </summary>
                public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
                {
                    // A null handler is skipped silently, in the same way as in every other
                    // handler method.
                    if (handler == null)
                    {
                        return;
                    }

                    // Only 201 Created counts here; a server that answered 200 to a create would
                    // not run this handler and would reach PerformDefault instead.
                    if (StatusCode != HttpStatusCode.Created)
                    {
                        return;
                    }

                    // Response201 holds the parsed update-operation result, or null when the 201
                    // reply carried no body.
                    handler(Response201);
                }

                internal ErrorDataContract Response400 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 400.
                /// </summary>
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
                /// 403 is handled for create, unlike the list call, so a Forbidden reply here is
                /// parsed into an error object instead of falling to the default handler.
                /// </summary>
                internal ErrorDataContract Response403 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 403.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 500.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 401.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 410.
                /// </summary>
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
                /// The same 200–299 success range is used in all the response classes; for create,
                /// 201 lies inside it.
                /// </summary>
                private bool IsSuccessStatusCode(HttpStatusCode statusCode)
                {
                    int statusCodeValue = (int)statusCode;
                    return statusCodeValue >= 200 && statusCodeValue < 300;
                }

                /// <summary>
                /// Performs the given handler for successful responses.
                /// </summary>
                public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // A 201 reply runs both this handler and PerformIfResponseIs201 if both are
                    // called, because each method checks the status on its own.
                    if (IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                /// <summary>
                /// Performs the given handler for failure responses.
                /// </summary>
                public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    if (!IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                /// <summary>
                /// Performs the given handler if no handled status code was received.
                /// </summary>
                public void PerformDefault(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // The excluded codes mirror the cases in the create continuation, including
                    // 201 and 403; keep both in step when the handled set changes.
                    if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                    {
                        return;
                    }

                    handler(StatusCode);
                }


                /// <summary>
                /// Status Code returned from the call
                /// </summary>
                public HttpStatusCode StatusCode { get; set; }
            } // public class CreateAccountCodeResponses

            /// <summary>
            /// Returns an account-code based on it's id.
            /// </summary>
            public class GetAccountCodeRequestParameters
            {
                /// <summary>
                /// The id of the account code. Id's can be retrieved using …/account-codes?select=['id']
                /// </summary>
                public string Id { get; set; }

                /// <summary>
                /// Designates the desired fields that should be returned. For example, account-codes/ID?select=['description']
                /// </summary>
                public string Select { get; set; }

                /// <summary>
                /// The use of this parameter will filter the results to only the items for which the caller has that right. Only the view right is currently supported. For example, users/ID?rightsFilter=view
                /// </summary>
                public string RightsFilter { get; set; }

                /// <summary>
                /// Builds the path for a single account code, with the id as its last segment.
                /// </summary>
                internal Uri GetUri(IWebServiceUtility webServiceUtility)
                {
                    // The session id is checked before the id, so when both are missing the
                    // exception names 'sessionId'.
                    string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                    if (sessionId == null)
                    {
                        throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                    }
                    // Only null is rejected; an empty id passes and yields a path ending in
                    // '/account-codes/', which is the collection path with a trailing slash.
                    string id = Id;
                    if (id == null)
                    {
                        throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                    }
                    // Both values are escaped separately, so an id of "a/b" becomes "a%2Fb" and
                    // stays one path segment instead of adding a level.
                    string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/account-codes/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));

                    return webServiceUtility.CreateUri(path, GetQueryString());
                }

                /// <summary>
                /// Same strip-the-first-'&amp;' scheme as the list query, but only select and
                /// rightsFilter are supported for a single item. Example: Select "x" and
                /// RightsFilter "view" give "select=x&amp;rightsFilter=view".
                /// </summary>
                private string GetQueryString()
                {
                    StringBuilder queryStringBuilder = new StringBuilder();

                    string select = Select;
                    if (select != null)
                    {
                        queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                    }
                    string rightsFilter = RightsFilter;
                    if (rightsFilter != null)
                    {
                        queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                    }

                    // When neither parameter is set the length is 0, and the empty-string branch
                    // below avoids calling ToString(1, -1).
                    if (queryStringBuilder.Length > 0)
                    {
                        return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
                    }

                    return string.Empty;
                }

                /// <summary>
                /// Single-item reads send no paging header; only the token and cookie are copied
                /// when present as strings.
                /// </summary>
                internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
                {
                    IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                    string pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;

                    if (pelmedex_ICWS_CSRF_Token != null)
                    {
                        headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
                    }

                    string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;

                    if (cookie != null)
                    {
                        headerParameters["Cookie"] = cookie;
                    }

                    return headerParameters;
                }
            }

            /// <summary>
            /// Returns an account-code based on it's id.
            /// </summary>
            public class GetAccountCodeResponses
            {
                /// <summary>
                /// Filled only on a 401 reply.
                /// </summary>
                public string WWW_Authenticate { get; internal set; }

                /// <summary>
                /// returns an account-code resource (Response Class
                /// </summary>
                internal AccountCodeDataContract Response200 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 200.
                /// </summary>
                public void PerformIfResponseIs200(Action<AccountCodeDataContract> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // An exact match on 200; any other success code leaves Response200 unused.
                    if (StatusCode != HttpStatusCode.OK)
                    {
                        return;
                    }

                    // Handlers receive a single AccountCodeDataContract here, not the list
                    // contract used by GetAccountCodesResponses.
                    handler(Response200);
                }

                internal ErrorDataContract Response400 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 400.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 403.
                /// </summary>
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
                /// 404 is handled for the by-id operations because the id may not exist; the list
                /// call has no such case.
                /// </summary>
                internal ErrorDataContract Response404 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 404.
                /// </summary>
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

                    // Response404 is null if the Not Found reply had no body, so the handler
                    // should not assume error details are present.
                    handler(Response404);
                }

                internal ErrorDataContract Response500 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 500.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 401.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 410.
                /// </summary>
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
                /// Same 2xx success range as the other response classes.
                /// </summary>
                private bool IsSuccessStatusCode(HttpStatusCode statusCode)
                {
                    int statusCodeValue = (int)statusCode;
                    return statusCodeValue >= 200 && statusCodeValue < 300;
                }

                /// <summary>
                /// Performs the given handler for successful responses.
                /// </summary>
                public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    if (IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                /// <summary>
                /// Performs the given handler for failure responses.
                /// </summary>
                public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    if (!IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                /// <summary>
                /// Performs the given handler if no handled status code was received.
                /// </summary>
                public void PerformDefault(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // Mirrors the seven cases in the GetAccountCode continuation; a code outside
                    // them, such as 409, reaches the handler given here.
                    if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                    {
                        return;
                    }

                    handler(StatusCode);
                }


                /// <summary>
                /// Status Code returned from the call
                /// </summary>
                public HttpStatusCode StatusCode { get; set; }
            } // public class GetAccountCodeResponses

            /// <summary>
            /// Deletes an account-code based on it's id.
            /// </summary>
            public class DeleteAccountCodeRequestParameters
            {
                /// <summary>
                /// The id of the account code. Id's can be retrieved using …/account-codes?select=['id']
                /// </summary>
                public string Id { get; set; }

                /// <summary>
                /// The delete address is identical to the get-by-id address; the DELETE method
                /// passed by DeleteAccountCode is what makes the call a deletion.
                /// </summary>
                internal Uri GetUri(IWebServiceUtility webServiceUtility)
                {
                    string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                    if (sessionId == null)
                    {
                        throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                    }
                    // The required id is checked after the session, and a null id stops the call
                    // before anything is sent.
                    string id = Id;
                    if (id == null)
                    {
                        throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                    }
                    // The escaping rules match GetAccountCode, so an id that reads an item also
                    // deletes that same item.
                    string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/account-codes/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));

                    return webServiceUtility.CreateUri(path, GetQueryString());
                }

                /// <summary>
                /// Delete has no query options, so the query string is always empty.
                /// </summary>
                private string GetQueryString()
                {

                    return string.Empty;
                }

                /// <summary>
                /// Only the CSRF token and cookie are sent, each only when stored as a string in
                /// the session.
                /// </summary>
                internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
                {
                    IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                    string pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;

                    if (pelmedex_ICWS_CSRF_Token != null)
                    {
                        headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
                    }

                    string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;

                    if (cookie != null)
                    {
                        headerParameters["Cookie"] = cookie;
                    }

                    return headerParameters;
                }
            }

            /// <summary>
            /// Deletes an account-code based on it's id.
            /// </summary>
            public class DeleteAccountCodeResponses
            {
                /// <summary>
                /// Filled only on a 401 reply, before its body is read.
                /// </summary>
                public string WWW_Authenticate { get; internal set; }

                /// <summary>
                /// Performs the given handler if the response was 204.
                /// </summary>
                public void PerformIfResponseIs204(Action handler)
                {
                    // A null handler is ignored, as in every handler method in this class.
                    if (handler == null)
                    {
                        return;
                    }

                    // The delete continuation has no case for 204, yet StatusCode is set before
                    // the switch, so a 204 still reaches this check and runs the handler.
                    if (StatusCode != HttpStatusCode.NoContent)
                    {
                        return;
                    }

                    // The handler takes no argument because a 204 reply stores no body in this
                    // class.
                    handler();
                }

                /// <summary>
                /// Filled only for a 400 reply with a non-null body; the same holds for the other
                /// error properties of this class.
                /// </summary>
                internal ErrorDataContract Response400 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 400.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 403.
                /// </summary>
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

                internal ErrorDataContract Response404 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 404.
                /// </summary>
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

                internal ErrorDataContract Response500 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 500.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 401.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 410.
                /// </summary>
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
                /// A 204 reply counts as success here, so PerformOnSuccessResponse runs for a
                /// completed delete.
                /// </summary>
                private bool IsSuccessStatusCode(HttpStatusCode statusCode)
                {
                    int statusCodeValue = (int)statusCode;
                    return statusCodeValue >= 200 && statusCodeValue < 300;
                }

                /// <summary>
                /// Performs the given handler for successful responses.
                /// </summary>
                public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // Any 2xx, including 204, runs this handler; it is independent of
                    // PerformIfResponseIs204.
                    if (IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                /// <summary>
                /// Performs the given handler for failure responses.
                /// </summary>
                public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    if (!IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                /// <summary>
                /// Performs the given handler if no handled status code was received.
                /// </summary>
                public void PerformDefault(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // 204 is excluded here even though the continuation has no case for it,
                    // because it has its own handler; removing it would make a successful delete
                    // also run the default handler.
                    if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                    {
                        return;
                    }

                    handler(StatusCode);
                }


                /// <summary>
                /// Status Code returned from the call
                /// </summary>
                public HttpStatusCode StatusCode { get; set; }
            } // public class DeleteAccountCodeResponses

            /// <summary>
            /// Updates an account-code based on it's id
            /// </summary>
            public class UpdateAccountCodeRequestParameters
            {
                /// <summary>
                /// The id of the account code. Id's can be retrieved using …/account-codes?select=['id']
                /// </summary>
                public string Id { get; set; }

                /// <summary>
                /// Update targets the same item path as get and delete; the PUT method and JSON
                /// body supplied by UpdateAccountCode distinguish it.
                /// </summary>
                internal Uri GetUri(IWebServiceUtility webServiceUtility)
                {
                    string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                    if (sessionId == null)
                    {
                        throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                    }
                    // The id must be set before calling UpdateAccountCode; a null id throws
                    // ArgumentException naming 'id' before any request is built.
                    string id = Id;
                    if (id == null)
                    {
                        throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                    }
                    // The session id and id are each escaped into their own path segment, as in
                    // the other by-id operations.
                    string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/account-codes/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));

                    return webServiceUtility.CreateUri(path, GetQueryString());
                }

                /// <summary>
                /// Update carries all its data in the body, so no query string is produced.
                /// </summary>
                private string GetQueryString()
                {

                    return string.Empty;
                }

                /// <summary>
                /// Builds the same token and cookie headers as the other write operations; no Range
                /// is involved.
                /// </summary>
                internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
                {
                    IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                    string pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;

                    if (pelmedex_ICWS_CSRF_Token != null)
                    {
                        headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
                    }

                    string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;

                    if (cookie != null)
                    {
                        headerParameters["Cookie"] = cookie;
                    }

                    return headerParameters;
                }
            }

            /// <summary>
            /// Updates an account-code based on it's id
            /// </summary>
            public class UpdateAccountCodeResponses
            {
                /// <summary>
                /// Filled only on a 401 reply.
                /// </summary>
                public string WWW_Authenticate { get; internal set; }

                /// <summary>
                /// returns the result of the update operation
                /// </summary>
                internal UpdateOperationResultDataContract Response200 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 200.
                /// </summary>
                public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
                {
                    // A null handler is skipped without error.
                    if (handler == null)
                    {
                        return;
                    }

                    // Update reports success with 200, unlike create, which uses 201.
                    if (StatusCode != HttpStatusCode.OK)
                    {
                        return;
                    }

                    // Response200 carries the update-operation result, or null if the 200 reply
                    // had no body.
                    handler(Response200);
                }

                internal ErrorDataContract Response400 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 400.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 403.
                /// </summary>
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
                /// A 404 here typically means the id in the path matched no account code; the
                /// parsed error, if any, is kept for the handler.
                /// </summary>
                internal ErrorDataContract Response404 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 404.
                /// </summary>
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

                internal ErrorDataContract Response500 { get; set; }

                /// <summary>
                /// Performs the given handler if the response was 500.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 401.
                /// </summary>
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

                /// <summary>
                /// Performs the given handler if the response was 410.
                /// </summary>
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
                /// The shared 2xx rule means 200 and any other 2xx code count as success for
                /// update.
                /// </summary>
                private bool IsSuccessStatusCode(HttpStatusCode statusCode)
                {
                    int statusCodeValue = (int)statusCode;
                    return statusCodeValue >= 200 && statusCodeValue < 300;
                }

                /// <summary>
                /// Performs the given handler for successful responses.
                /// </summary>
                public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    if (IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                /// <summary>
                /// Performs the given handler for failure responses.
                /// </summary>
                public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    if (!IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                /// <summary>
                /// Performs the given handler if no handled status code was received.
                /// </summary>
                public void PerformDefault(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // These seven codes match the cases in the update continuation; every other
                    // code goes to the default handler.
                    if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                    {
                        return;
                    }

                    handler(StatusCode);
                }


                /// <summary>
                /// Status Code returned from the call
                /// </summary>
                public HttpStatusCode StatusCode { get; set; }
            } // public class UpdateAccountCodeResponses

            /// <summary>
            /// Set once by the constructor and used by every operation to read session values,
            /// build addresses and send requests.
            /// </summary>
            private readonly IWebServiceUtility _WebServiceUtility;

            /// <summary>
            /// The utility is not checked for null here; a null value first fails inside GetUri
            /// when a session value is read, as a NullReferenceException.
            /// </summary>
            public AccountCodesResource(IWebServiceUtility webServiceUtility)
            {
                _WebServiceUtility = webServiceUtility;
            }

            /// <summary>
            /// Returns a list of account-codes.
            /// </summary>
            /// <param name="requestParameters">Web Service parameters</param>
            public Task<GetAccountCodesResponses> GetAccountCodes(GetAccountCodesRequestParameters requestParameters)
            {
                // Checked before anything else, so a null argument fails synchronously instead of
                // inside the returned task.
                if (requestParameters == null)
                {
                    throw new ArgumentNullException("requestParameters");
                }

                int statusCode = -1;

                // Everything in the try runs before the request completes, so exceptions from
                // GetUri or CallAsync are rethrown directly to the caller rather than returned as
                // a faulted task.
                try
                {
                    // Created before the call and captured by the continuation, which fills it in
                    // and returns this same instance.
                    GetAccountCodesResponses response = new GetAccountCodesResponses();
                    // GetUri is called before the headers are built, so a missing session id stops
                    // the call before any header is read.
                    Uri uri = requestParameters.GetUri(_WebServiceUtility);
                    var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                    // A list request sends no body, hence null content.
                    var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                    // The continuation turns the raw reply into a typed response.
                    // ExecuteSynchronously asks it to run on the thread that completes the call,
                    // and TaskScheduler.Default keeps it off any ambient scheduler such as a UI
                    // context.
                    return task.ContinueWith(t =>
                    {
                        // A faulted call is rethrown, so the returned task faults with the
                        // original exception wrapped in it. A canceled call does not pass this
                        // check; reading t.Result below then throws instead.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The reply is disposed when the block ends, whether through a return
                        // inside the switch, the final return, or an exception while parsing, so
                        // every body must be read inside this block.
                        using (IWebServiceResponse responseMessage = t.Result)
                        {
                            // Set before the switch so that even codes without a case, or cases
                            // whose body is null, leave the caller a StatusCode to test.
                            response.StatusCode = responseMessage.StatusCode;
                            statusCode = (int)responseMessage.StatusCode;

                            // Each case reads the body as a string and parses it with the matching
                            // contract type. A non-null body returns at once; a null body breaks
                            // out and ends at the final return with the ResponseNNN property left
                            // null.
                            switch ((int)responseMessage.StatusCode)
                            {
                                case 200:
                                    // Read before the body, so the range header is kept even if
                                    // the body is missing.
                                    response.Content_Range = responseMessage.GetHeader("Content-Range");

                                    {
                                        // Each case declares responseContent inside its own
                                        // braces, which lets the same variable name be reused in
                                        // every case of the switch.
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            // If parsing throws, the exception leaves the
                                            // continuation and the returned task faults; the reply
                                            // is still disposed by the using block.
                                            response.Response200 = AccountCodesDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    // Reached only when a 200 reply had no body; control continues
                                    // to the final return with Response200 null.
                                    break;
                                case 400:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response400 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 500:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response500 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 401:
                                    // Read before the body, so the authentication challenge is
                                    // kept even when the 401 reply has no body.
                                    response.WWW_Authenticate = responseMessage.GetHeader("WWW-Authenticate");

                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response401 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 410:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response410 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                            }

                            // Reached for codes without a case and for cases whose body was null;
                            // the response then holds only StatusCode and any header read above.
                            return response;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
                }
                catch (Exception)
                {
                    // The rethrow keeps the original stack trace and adds no handling, so
                    // preparation errors reach the caller unchanged.
                    throw;
                }
            }

            /// <summary>
            /// Create an account-code using the account code defined in the JSON request body.
            /// </summary>
            /// <param name="requestParameters">Web Service parameters</param>
            /// <param name="request">request body content</param>
            public Task<CreateAccountCodeResponses> CreateAccountCode(CreateAccountCodeRequestParameters requestParameters, AccountCodeDataContract request)
            {
                // Both arguments are required; the parameters object is checked first.
                if (requestParameters == null)
                {
                    throw new ArgumentNullException("requestParameters");
                }
                // A null body is rejected up front instead of being serialized and sent.
                if (request == null)
                {
                    throw new ArgumentNullException("request");
                }

                int statusCode = -1;

                try
                {
                    CreateAccountCodeResponses response = new CreateAccountCodeResponses();
                    Uri uri = requestParameters.GetUri(_WebServiceUtility);
                    var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                    // The body is serialized synchronously while the request is prepared, so a
                    // serialization error escapes the method directly and no request is sent.
                    var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
                    // Runs under the same continuation settings as the other operations, with the
                    // same rules for faulted calls, disposal and null bodies.
                    return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (IWebServiceResponse responseMessage = t.Result)
                        {
                            response.StatusCode = responseMessage.StatusCode;
                            statusCode = (int)responseMessage.StatusCode;

                            switch ((int)responseMessage.StatusCode)
                            {
                                // Only 201 is parsed as a success body for create; a 200 reply
                                // would fall through with no parsed body and only StatusCode set.
                                case 201:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response201 = UpdateOperationResultDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 400:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response400 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                // A Forbidden reply is parsed into Response403, which
                                // GetAccountCodes has no equivalent for.
                                case 403:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response403 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 500:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response500 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 401:
                                    // Captured before the body, as in every 401 case, so the
                                    // challenge survives an empty reply.
                                    response.WWW_Authenticate = responseMessage.GetHeader("WWW-Authenticate");

                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response401 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 410:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response410 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                            }

                            // Reached for unhandled codes and for handled codes whose body was
                            // null.
                            return response;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
                }
                catch (Exception)
                {
                    // Rethrows unchanged, so validation errors and serialization errors reach the
                    // caller synchronously.
                    throw;
                }
            }

            /// <summary>
            /// Returns an account-code based on it's id.
            /// </summary>
            /// <param name="requestParameters">Web Service parameters</param>
            public Task<GetAccountCodeResponses> GetAccountCode(GetAccountCodeRequestParameters requestParameters)
            {
                // A null parameters object fails before the id or session are examined.
                if (requestParameters == null)
                {
                    throw new ArgumentNullException("requestParameters");
                }

                int statusCode = -1;

                try
                {
                    GetAccountCodeResponses response = new GetAccountCodeResponses();
                    Uri uri = requestParameters.GetUri(_WebServiceUtility);
                    var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                    // Reading one item uses GET with no body, like the list call but on the item
                    // path.
                    var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                    // The continuation mirrors the list version apart from the 403 and 404 cases
                    // and the absence of a Content-Range header.
                    return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (IWebServiceResponse responseMessage = t.Result)
                        {
                            response.StatusCode = responseMessage.StatusCode;
                            statusCode = (int)responseMessage.StatusCode;

                            switch ((int)responseMessage.StatusCode)
                            {
                                // The 200 body is parsed as a single account code, matching the
                                // type expected by PerformIfResponseIs200.
                                case 200:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response200 = AccountCodeDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 400:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response400 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 403:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response403 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                // A 404 reply is parsed into Response404 when it has a body;
                                // without one, only StatusCode 404 is set.
                                case 404:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response404 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 500:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response500 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 401:
                                    response.WWW_Authenticate = responseMessage.GetHeader("WWW-Authenticate");

                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response401 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 410:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response410 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                            }

                            // Reached for codes outside the seven cases, or when a handled reply
                            // had no body.
                            return response;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
                }
                catch (Exception)
                {
                    // Rethrows preparation errors, such as a missing id or session id, without
                    // wrapping them.
                    throw;
                }
            }

            /// <summary>
            /// Deletes an account-code based on it's id.
            /// </summary>
            /// <param name="requestParameters">Web Service parameters</param>
            public Task<DeleteAccountCodeResponses> DeleteAccountCode(DeleteAccountCodeRequestParameters requestParameters)
            {
                // The parameters object must be non-null; its Id is validated later inside GetUri.
                if (requestParameters == null)
                {
                    throw new ArgumentNullException("requestParameters");
                }

                int statusCode = -1;

                try
                {
                    DeleteAccountCodeResponses response = new DeleteAccountCodeResponses();
                    Uri uri = requestParameters.GetUri(_WebServiceUtility);
                    var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                    // DELETE is sent with no body; the target is identified only by the id in the
                    // path.
                    var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                    return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (IWebServiceResponse responseMessage = t.Result)
                        {
                            response.StatusCode = responseMessage.StatusCode;
                            statusCode = (int)responseMessage.StatusCode;

                            // The switch has no case for 204, so a successful delete always takes
                            // the final return with only StatusCode set, and
                            // PerformIfResponseIs204 relies on that value alone.
                            switch ((int)responseMessage.StatusCode)
                            {
                                // Each error case parses the body when one is present and
                                // otherwise leaves the property null.
                                case 400:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response400 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 403:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response403 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 404:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response404 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 500:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response500 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 401:
                                    // Recorded before the body, so a bodiless 401 still exposes
                                    // the challenge header.
                                    response.WWW_Authenticate = responseMessage.GetHeader("WWW-Authenticate");

                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response401 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 410:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response410 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                            }

                            // Returns the partly filled response for 204, unhandled codes and
                            // bodiless error replies alike.
                            return response;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
                }
                catch (Exception)
                {
                    // Errors from GetUri, such as a null Id, reach the caller synchronously
                    // through this rethrow.
                    throw;
                }
            }

            /// <summary>
            /// Updates an account-code based on it's id
            /// </summary>
            /// <param name="requestParameters">Web Service parameters</param>
            /// <param name="request">request body content</param>
            public Task<UpdateAccountCodeResponses> UpdateAccountCode(UpdateAccountCodeRequestParameters requestParameters, AccountCodeDataContract request)
            {
                // The parameters object is checked before the body, so when both are null the
                // exception names 'requestParameters'.
                if (requestParameters == null)
                {
                    throw new ArgumentNullException("requestParameters");
                }
                // Update requires a body; a null body fails here instead of sending an empty PUT.
                if (request == null)
                {
                    throw new ArgumentNullException("request");
                }

                int statusCode = -1;

                try
                {
                    UpdateAccountCodeResponses response = new UpdateAccountCodeResponses();
                    Uri uri = requestParameters.GetUri(_WebServiceUtility);
                    var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                    // The full account code is serialized and sent with PUT to the item path;
                    // serialization happens before the request, so its failures escape
                    // synchronously.
                    var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                    // The continuation handles the same status codes as GetAccountCode, but parses
                    // 200 as an update-operation result instead of an account code.
                    return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (IWebServiceResponse responseMessage = t.Result)
                        {
                            response.StatusCode = responseMessage.StatusCode;
                            statusCode = (int)responseMessage.StatusCode;

                            switch ((int)responseMessage.StatusCode)
                            {
                                // Update success is read from a 200 reply, unlike create's 201,
                                // and is parsed into the update-operation result contract.
                                case 200:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response200 = UpdateOperationResultDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 400:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response400 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 403:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response403 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                // A 404 usually means the id in the path matched no account code;
                                // the error body is parsed when present.
                                case 404:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response404 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 500:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response500 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 401:
                                    // The challenge header is kept before the body is read, as in
                                    // the other operations.
                                    response.WWW_Authenticate = responseMessage.GetHeader("WWW-Authenticate");

                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response401 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                                case 410:
                                    {
                                        string responseContent = responseMessage.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            response.Response410 = ErrorDataContract.CreateFromJson(responseContent);
                                            return response;
                                        }
                                    }

                                    break;
                            }

                            // The final return gives back the same response instance that was
                            // created before the call, filled as far as the reply allowed.
                            return response;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
                }
                catch (Exception)
                {
                    // Preparation errors, including a null Id or a failed serialization, propagate
                    // unchanged through this rethrow.
                    throw;
                }
            }
        }
    }
}
