/*
 * Wraps the roles configuration web service in a typed client: RolesResource offers five calls
 * (list roles, create, fetch one, delete, update), each paired with a nested request-parameters
 * class and a nested responses class. A call asks its parameters object for a URI and a header
 * dictionary, both built partly from session values held by the shared IWebServiceUtility. It
 * passes them, with the HTTP verb and an optional JSON body, to CallAsync. It returns a
 * continuation task that records the status code and parses the body into the contract mapped to
 * that status. Callers then branch on the responses object through its Perform methods, which test
 * only StatusCode. A session id must already be stored in the utility, since every GetUri embeds
 * it and throws without it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Represents a PELMEDEX.ICWS.Configuration.Roles Resource.
    /// </summary>
    public class RolesResource : IResource
    {
        /// <summary>
        /// Shared by all five calls and passed into the parameter classes. It supplies session
        /// values (session id, CSRF token, cookie), builds the final Uri and performs the HTTP
        /// request, so this class holds no other state.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Constructs a PELMEDEX.ICWS.Configuration.Roles that can be used to call the PELMEDEX.ICWS.Configuration.Roles Web Service.
        /// </summary>
        public RolesResource(IWebServiceUtility webServiceUtility)
        {
            // Stored without a null check. With a null utility, the first call fails inside GetUri
            // when it asks for the session id, not here.
            this._WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Lists roles with a GET on the collection URI. Argument and session-id problems throw
        /// synchronously from this call, while transport failures surface later as a faulted task.
        /// For statuses 200, 400, 401, 410 and 500 the body is parsed into the matching ResponseNNN
        /// property; any other status leaves only StatusCode (and any headers) set.
        /// </summary>
        public Task<GetRolesResponses> GetRoles(GetRolesRequestParameters requestParameters)
        {
            // Checked before any work, so a null argument throws directly to the caller instead of
            // faulting the returned task.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            // Starts at -1 and is captured by the continuation, which overwrites it with the real
            // numeric status before the switch reads it.
            var statusCode = -1;
            try
            {
                // Created before the request so the continuation lambda can fill it in and return
                // this same instance as the task's result.
                var responses = new GetRolesResponses();
                // GetUri throws ArgumentException when the session has no string "sessionId", so
                // no request is sent in that case.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET carries no body, hence the null content argument. The header dictionary
                // already holds the CSRF token, cookie and Range entries when they are present.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                
                // ExecuteSynchronously runs the parsing on the thread that completes the HTTP task
                // where possible. TaskScheduler.Default keeps the continuation off any captured UI
                // or custom scheduler. CancellationToken.None means the continuation itself is
                // never cancelled.
                return task.ContinueWith((t) =>
                {
                    // Rethrowing inside the continuation faults the returned task. Awaiting it
                    // yields the first inner exception; reading Result yields an
                    // AggregateException around the rethrown one.
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    // Reading Result of a cancelled antecedent throws an AggregateException, which
                    // also faults the returned task. The using block disposes the response once
                    // parsing finishes, so every header and body read must happen inside it.
                    using (var webServiceResponse = t.Result)
                    {
                        // Set before the switch so that callers can always branch on StatusCode,
                        // even when the body is empty or the status is not one the switch handles.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        // Case order has no effect; each case either returns early after parsing
                        // or breaks out to the shared return below.
                        switch (statusCode)
                        {
                            case 200:
                    // The Content-Range header is read only on 200 and before the body, so it is
                    // kept even when the body turns out to be null.
                    responses.Content_Range = webServiceResponse.GetHeader("Content-Range");
                    {
                        // A null body skips parsing and falls through to break. The caller then
                        // gets StatusCode 200 with Response200 left null, and
                        // PerformIfResponseIs200 still invokes its handler, passing null.
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            // The 200 body is parsed as the role collection contract; a parse
                            // failure inside CreateFromJson would fault the returned task.
                            var response200 = RolesDataContract.CreateFromJson(responseContent);
                            responses.Response200 = response200;
                            return responses;
                        }
                    }
                            break;
                            // Error statuses share one error contract type; each is stored in its
                            // own property so the matching PerformIfResponseIs method can hand it
                            // out.
                            case 400:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response400 = response400;
                            return responses;
                        }
                    }
                            break;
                            case 500:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response500 = response500;
                            return responses;
                        }
                    }
                            break;
                            case 401:
                    // On 401 the WWW-Authenticate header is captured before the body, so it
                    // survives even when the body is null.
                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response401 = response401;
                            return responses;
                        }
                    }
                            break;
                            case 410:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response410 = response410;
                            return responses;
                        }
                    }
                            break;
                        }
                        // Reached for statuses with no case (for example 403 or 404 here) and for
                        // handled statuses whose body was null; only StatusCode and any captured
                        // header are set then.
                        return responses;
                    }
                  }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Only exceptions raised while building the request pass through here; they
                // propagate unchanged with their stack, and failures of the HTTP call itself
                // arrive through the task instead.
                throw;
            }
        }
        /// <summary>
        /// Creates a role by POSTing the serialized contract to the collection URI. Both arguments
        /// are required and checked synchronously. A 201 body is parsed as an update-operation
        /// result, while 400, 401, 403, 410 and 500 bodies become error contracts.
        /// </summary>
        public Task<CreateRoleResponses> CreateRole(CreateRoleRequestParameters requestParameters,RoleDataContract request)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            // The role body is mandatory here, unlike the GET calls, because its JSON is the POST
            // content.
            if (request == null)
                throw new ArgumentNullException("request");
            var statusCode = -1;
            try
            {
                var responses = new CreateRoleResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // SerializeToJson runs synchronously before the request starts, so a serialization
                // failure throws from CreateRole itself rather than faulting the task.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);
                
                return task.ContinueWith((t) =>
                {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    using (var webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            // Success for creation is 201, not 200. A 200 reply would fall through
                            // the switch and leave only StatusCode set.
                            case 201:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response201 = UpdateOperationResultDataContract.CreateFromJson(responseContent);
                            responses.Response201 = response201;
                            return responses;
                        }
                    }
                            break;
                            case 400:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response400 = response400;
                            return responses;
                        }
                    }
                            break;
                            // 403 is handled for create but not for GetRoles, so the set of parsed
                            // statuses differs per operation.
                            case 403:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response403 = response403;
                            return responses;
                        }
                    }
                            break;
                            case 500:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response500 = response500;
                            return responses;
                        }
                    }
                            break;
                            case 401:
                    // Same ordering as the other calls: the 401 challenge header is stored before
                    // the body is inspected.
                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response401 = response401;
                            return responses;
                        }
                    }
                            break;
                            case 410:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response410 = response410;
                            return responses;
                        }
                    }
                            break;
                        }
                        // Shared exit for unlisted statuses and null bodies; the caller's
                        // PerformDefault or PerformOnFailureResponse must handle these.
                        return responses;
                    }
                  }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Fetches a single role by Id with a GET. Id and session id are validated in GetUri and
        /// throw synchronously when missing. Statuses 200, 400, 401, 403, 404, 410 and 500 have
        /// parsed bodies.
        /// </summary>
        public Task<GetRoleResponses> GetRole(GetRoleRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            var statusCode = -1;
            try
            {
                var responses = new GetRoleResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                
                return task.ContinueWith((t) =>
                {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    // The response object is disposed at the end of this block, but the parsed
                    // contracts stored on the responses object remain usable afterwards.
                    using (var webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            // A 200 body here is a single role contract, unlike GetRoles, which
                            // parses a collection contract.
                            var response200 = RoleDataContract.CreateFromJson(responseContent);
                            responses.Response200 = response200;
                            return responses;
                        }
                    }
                            break;
                            case 400:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response400 = response400;
                            return responses;
                        }
                    }
                            break;
                            case 403:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response403 = response403;
                            return responses;
                        }
                    }
                            break;
                            // 404 is parsed for single-role calls, giving callers the error detail
                            // when the Id does not match a role.
                            case 404:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response404 = response404;
                            return responses;
                        }
                    }
                            break;
                            case 500:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response500 = response500;
                            return responses;
                        }
                    }
                            break;
                            case 401:
                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response401 = response401;
                            return responses;
                        }
                    }
                            break;
                            case 410:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response410 = response410;
                            return responses;
                        }
                    }
                            break;
                        }
                        // Statuses outside the handled set, or handled ones with no body, come
                        // back with only StatusCode and any captured header.
                        return responses;
                    }
                  }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Deletes a role by Id. No body is sent, and a success status is not parsed: 204 is not
        /// among the switch cases, so it returns through the fall-through path with just StatusCode
        /// set, matching the parameterless PerformIfResponseIs204.
        /// </summary>
        public Task<DeleteRoleResponses> DeleteRole(DeleteRoleRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            var statusCode = -1;
            try
            {
                var responses = new DeleteRoleResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE sends no content; the optional transaction id travels as a header built
                // by DeleteRoleRequestParameters.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);
                
                return task.ContinueWith((t) =>
                {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    using (var webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        // Only error statuses are listed; any success code, including 204, skips
                        // every case and reaches the final return.
                        switch (statusCode)
                        {
                            case 403:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response403 = response403;
                            return responses;
                        }
                    }
                            break;
                            case 404:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response404 = response404;
                            return responses;
                        }
                    }
                            break;
                            case 500:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response500 = response500;
                            return responses;
                        }
                    }
                            break;
                            case 400:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response400 = response400;
                            return responses;
                        }
                    }
                            break;
                            case 401:
                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response401 = response401;
                            return responses;
                        }
                    }
                            break;
                            case 410:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response410 = response410;
                            return responses;
                        }
                    }
                            break;
                        }
                        // For a 204 reply this is the normal exit, with StatusCode the only
                        // meaningful field.
                        return responses;
                    }
                  }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Replaces a role by PUTting the serialized contract to the role's URI. Both the
        /// parameters, which must carry Id, and the body are required. A 200 reply is parsed as an
        /// update-operation result, like a 201 reply from CreateRole.
        /// </summary>
        public Task<UpdateRoleResponses> UpdateRole(UpdateRoleRequestParameters requestParameters,RoleDataContract request)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            if (request == null)
                throw new ArgumentNullException("request");
            var statusCode = -1;
            try
            {
                var responses = new UpdateRoleResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // As with create, the body is serialized before the request starts, so a
                // serialization failure throws from UpdateRole directly.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);
                
                return task.ContinueWith((t) =>
                {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    using (var webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            // Update success is 200, parsed into the same result contract type
                            // that CreateRole uses for 201.
                            case 200:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response200 = UpdateOperationResultDataContract.CreateFromJson(responseContent);
                            responses.Response200 = response200;
                            return responses;
                        }
                    }
                            break;
                            case 400:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response400 = response400;
                            return responses;
                        }
                    }
                            break;
                            case 403:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response403 = response403;
                            return responses;
                        }
                    }
                            break;
                            case 404:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response404 = response404;
                            return responses;
                        }
                    }
                            break;
                            case 500:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response500 = response500;
                            return responses;
                        }
                    }
                            break;
                            case 401:
                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response401 = response401;
                            return responses;
                        }
                    }
                            break;
                            case 410:
                    {
                        var responseContent = webServiceResponse.ReadResponseAsString();
                        if (responseContent != null)
                        {
                            var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                            responses.Response410 = response410;
                            return responses;
                        }
                    }
                            break;
                        }
                        // Unlisted statuses, such as 204, and null bodies come back here with only
                        // StatusCode set.
                        return responses;
                    }
                  }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Optional query and header inputs for GetRoles. Every property may be left null, and null
        /// ones are omitted entirely rather than sent empty.
        /// </summary>
        public class GetRolesRequestParameters
        {
            /// <summary>
            /// The only property sent as a header rather than in the query string. The object
            /// itself is stored in the header dictionary, and turning it into header text is left
            /// to CallAsync.
            /// </summary>
            public RangeParameter Range { get; set; }
            /// <summary>
            /// Sent as the escaped "select" query value. An empty string is still sent as
            /// "select=", because only null is skipped.
            /// </summary>
            public String Select { get; set; }
            public String Where { get; set; }
            public String OrderBy { get; set; }
            public String RightsFilter { get; set; }
            public String ActualValues { get; set; }
            public String InheritedValues { get; set; }

            /// <summary>
            /// Builds the collection path from the session id and appends the optional query. It
            /// throws before any network work when the session id is missing.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as String" cast yields null both when the session parameter is absent and
                // when it holds a non-string value, so both cases raise the same
                // ArgumentException.
                var sessionId_tmp = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (sessionId_tmp == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // EscapeDataString keeps the session id to one path segment: a session id "s 1"
                // gives "/icws/s%201/configuration/roles", and a slash would become %2F.
                var requestUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/roles", Uri.EscapeDataString(sessionId_tmp));
                // The relative path and query string are combined into the final Uri by the
                // utility; this class never adds a host or scheme.
                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }

            /// <summary>
            /// Each non-null property appends "&amp;name=value" with the value percent-escaped,
            /// then the leading ampersand is dropped. With Select "name" and Where "x eq 1", the
            /// builder holds "&amp;select=name&amp;where=x%20eq%201" and returns
            /// "select=name&amp;where=x%20eq%201".
            /// </summary>
            private String GetQueryString()
            {
                var newQueryString = new StringBuilder();
                var Select_tmp = this.Select;
                if (Select_tmp != null)
                    newQueryString.AppendFormat("&{0}={1}", "select", Uri.EscapeDataString(Select_tmp));
                var Where_tmp = this.Where;
                if (Where_tmp != null)
                    newQueryString.AppendFormat("&{0}={1}", "where", Uri.EscapeDataString(Where_tmp));
                var OrderBy_tmp = this.OrderBy;
                if (OrderBy_tmp != null)
                    newQueryString.AppendFormat("&{0}={1}", "orderBy", Uri.EscapeDataString(OrderBy_tmp));
                var RightsFilter_tmp = this.RightsFilter;
                if (RightsFilter_tmp != null)
                    newQueryString.AppendFormat("&{0}={1}", "rightsFilter", Uri.EscapeDataString(RightsFilter_tmp));
                var ActualValues_tmp = this.ActualValues;
                if (ActualValues_tmp != null)
                    newQueryString.AppendFormat("&{0}={1}", "actualValues", Uri.EscapeDataString(ActualValues_tmp));
                var InheritedValues_tmp = this.InheritedValues;
                if (InheritedValues_tmp != null)
                    newQueryString.AppendFormat("&{0}={1}", "inheritedValues", Uri.EscapeDataString(InheritedValues_tmp));
                // ToString(1, Length - 1) removes just the first "&", which is always present when
                // anything was appended because every append starts with one.
                if (newQueryString.Length > 0)
                    return newQueryString.ToString(1, newQueryString.Length - 1);

                // With no optional values set the query is empty; an empty query is what CreateUri
                // receives.
                return string.Empty;
            }

            /// <summary>
            /// Collects headers for the request: the CSRF token and cookie come from the session,
            /// Range from this object. Each is added only when non-null, so an absent value
            /// produces no header key at all.
            /// </summary>
            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();
                // Missing or non-string session values are skipped silently here, unlike the
                // session id, which is required and throws.
                var csrfToken_tmp = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (csrfToken_tmp != null)
                    result["PELMEDEX-ICWS-CSRF-Token"] = csrfToken_tmp;
                // The cookie string is forwarded as stored in the session; this method does not
                // parse or merge it.
                var cookie_tmp = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (cookie_tmp != null)
                    result["Cookie"] = cookie_tmp;
                var Range_tmp = this.Range;
                // Range is added last; the keys are distinct, so insertion order does not
                // overwrite any entry.
                if (Range_tmp != null)
                    result["Range"] = Range_tmp;
                return result;
            }
        }

        /// <summary>
        /// Represents the result of an operation exposed by PELMEDEX.ICWS.Configuration.People.RolesResource.
        /// Inspect each property to detect the type of response received.
        /// </summary>
        public class GetRolesResponses
        {
            /// <summary>
            /// Filled only for a 200 reply, from the Content-Range header; for every other status
            /// it stays null.
            /// </summary>
            public String Content_Range { get; internal set; }
            /// <summary>
            /// Filled only for a 401 reply; null otherwise.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Internal so that only the resource can set it. Callers reach it through
            /// PerformIfResponseIs200, which gates on StatusCode.
            /// </summary>
            internal RolesDataContract Response200 { get; set; }
            /// <summary>
            /// Runs the handler only when StatusCode is 200. The handler can still receive null if
            /// the reply had no body, because the check looks at the status, not the contract.
            /// </summary>
            public void PerformIfResponseIs200(Action<RolesDataContract> handler)
            {
                if (handler == null)
                    return;
                // StatusCode has a public setter, so changing it after the call changes which
                // Perform method fires without changing the stored contracts.
                if (this.StatusCode != HttpStatusCode.OK)
                    return;
                // A null handler was already ignored above, so the only value that can be null
                // here is the contract passed in.
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Like the 200 variant but for 400, passing the parsed error contract or null when the
            /// body was missing.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
            /// <summary>
            /// Success means the 2xx range: 204 counts as success, while 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                return num >= 200 && num < 300;
            }
            /// <summary>
            /// Fires for any 2xx status, including ones this responses type has no typed handler
            /// for.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(this.StatusCode))
                    handler(StatusCode);
            }
            /// <summary>
            /// Exact complement of PerformOnSuccessResponse: for a non-null handler, exactly one of
            /// the two runs for any status.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(this.StatusCode))
                    handler(StatusCode);
            }
            /// <summary>
            /// A catch-all for statuses without a typed handler. It returns early for 200, 400,
            /// 401, 410 and 500, so with a 404 the handler runs and with a 400 it does not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode == HttpStatusCode.OK)
                    return;
                if (this.StatusCode == HttpStatusCode.BadRequest)
                    return;
                if (this.StatusCode == HttpStatusCode.InternalServerError)
                    return;
                if (this.StatusCode == HttpStatusCode.Unauthorized)
                    return;
                if (this.StatusCode == HttpStatusCode.Gone)
                    return;
                // Reached only for statuses outside the five typed ones, so combining
                // PerformDefault with all PerformIfResponseIs calls covers every status exactly
                // once.
                handler(StatusCode);
            }
            /// <summary>
            /// Set by the resource from the HTTP reply before any body parsing; all Perform methods
            /// branch on this value alone.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Inputs for CreateRole. There are no query parameters, and the only optional value is a
        /// transaction id header.
        /// </summary>
        public class CreateRoleRequestParameters
        {
            /// <summary>
            /// Sent as the PELMEDEX-ICWS-Transaction-Id header when it is non-null.
            /// </summary>
            public String PELMEDEX_ICWS_Transaction_Id { get; set; }

            /// <summary>
            /// Same collection path as GetRoles; the POST goes to the collection, not to a role Id.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId_tmp = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (sessionId_tmp == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var requestUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/roles", Uri.EscapeDataString(sessionId_tmp));
                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }

            /// <summary>
            /// Nothing is appended before the length check, so this always returns string.Empty.
            /// </summary>
            private String GetQueryString()
            {
                var newQueryString = new StringBuilder();
                if (newQueryString.Length > 0)
                    return newQueryString.ToString(1, newQueryString.Length - 1);

                return string.Empty;
            }

            /// <summary>
            /// Builds the CSRF-token and cookie headers from the session and adds the transaction
            /// id header when the property is non-null.
            /// </summary>
            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();
                var csrfToken_tmp = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (csrfToken_tmp != null)
                    result["PELMEDEX-ICWS-CSRF-Token"] = csrfToken_tmp;
                var cookie_tmp = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (cookie_tmp != null)
                    result["Cookie"] = cookie_tmp;
                // Copied into the dictionary under the hyphenated header name; the property name
                // itself uses underscores.
                var PELMEDEX_ICWS_Transaction_Id_tmp = this.PELMEDEX_ICWS_Transaction_Id;
                if (PELMEDEX_ICWS_Transaction_Id_tmp != null)
                    result["PELMEDEX-ICWS-Transaction-Id"] = PELMEDEX_ICWS_Transaction_Id_tmp;
                return result;
            }
        }

        /// <summary>
        /// Represents the result of an operation exposed by PELMEDEX.ICWS.Configuration.People.RolesResource.
        /// Inspect each property to detect the type of response received.
        /// </summary>
        public class CreateRoleResponses
        {
            /// <summary>
            /// Filled only for a 401 reply, from the WWW-Authenticate header.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Holds the parsed 201 body; null for any other status or for a 201 reply with no
            /// body.
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }
            /// <summary>
            /// Gated on 201 Created, not 200, matching the only success status CreateRole parses.
            /// </summary>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Created)
                    return;
                handler(Response201);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                // 403 has a typed handler here, unlike GetRolesResponses, which sends 403 to
                // PerformDefault.
                if (this.StatusCode != HttpStatusCode.Forbidden)
                    return;
                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                return num >= 200 && num < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(this.StatusCode))
                    handler(StatusCode);
            }
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(this.StatusCode))
                    handler(StatusCode);
            }
            /// <summary>
            /// Skips every status with a typed handler (201, 400, 401, 403, 410, 500); a 200 reply
            /// therefore reaches the handler here.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode == HttpStatusCode.Created)
                    return;
                if (this.StatusCode == HttpStatusCode.BadRequest)
                    return;
                if (this.StatusCode == HttpStatusCode.Forbidden)
                    return;
                if (this.StatusCode == HttpStatusCode.InternalServerError)
                    return;
                if (this.StatusCode == HttpStatusCode.Unauthorized)
                    return;
                if (this.StatusCode == HttpStatusCode.Gone)
                    return;
                // Also reached for other 2xx codes, so a caller may see PerformOnSuccessResponse
                // and PerformDefault both fire for one reply.
                handler(StatusCode);
            }
            /// <summary>
            /// Always set by CreateRole before the task completes; before then it holds the enum
            /// default.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Inputs for GetRole. Id is required and becomes part of the path, while the other
        /// properties are optional query values.
        /// </summary>
        public class GetRoleRequestParameters
        {
            /// <summary>
            /// Required; GetUri throws ArgumentException when it is null. An empty string is not
            /// rejected here.
            /// </summary>
            public String Id { get; set; }
            public String Select { get; set; }
            public String RightsFilter { get; set; }
            public String ActualValues { get; set; }
            public String InheritedValues { get; set; }
            public String SinglePropertyInheritedFrom { get; set; }

            /// <summary>
            /// Validates the session id first and then the Id, so a caller missing both sees the
            /// session-id error.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId_tmp = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (sessionId_tmp == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // Read into a local once, so the null check and the escaping below use the same
                // value.
                var id_tmp = this.Id;
                if (id_tmp == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                // Both segments are escaped separately: an Id "a/b" becomes "roles/a%2Fb", which
                // stays one segment instead of adding a path level.
                var requestUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/roles/{1}", Uri.EscapeDataString(sessionId_tmp), Uri.EscapeDataString(id_tmp));
                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }

            /// <summary>
            /// Same pattern as GetRoles: "&amp;name=value" for each non-null property, then the
            /// first ampersand is stripped. This query adds singlePropertyInheritedFrom but has no
            /// where or orderBy.
            /// </summary>
            private String GetQueryString()
            {
                var newQueryString = new StringBuilder();
                var Select_tmp = this.Select;
                if (Select_tmp != null)
                    newQueryString.AppendFormat("&{0}={1}", "select", Uri.EscapeDataString(Select_tmp));
                var RightsFilter_tmp = this.RightsFilter;
                if (RightsFilter_tmp != null)
                    newQueryString.AppendFormat("&{0}={1}", "rightsFilter", Uri.EscapeDataString(RightsFilter_tmp));
                var ActualValues_tmp = this.ActualValues;
                if (ActualValues_tmp != null)
                    newQueryString.AppendFormat("&{0}={1}", "actualValues", Uri.EscapeDataString(ActualValues_tmp));
                var InheritedValues_tmp = this.InheritedValues;
                if (InheritedValues_tmp != null)
                    newQueryString.AppendFormat("&{0}={1}", "inheritedValues", Uri.EscapeDataString(InheritedValues_tmp));
                var SinglePropertyInheritedFrom_tmp = this.SinglePropertyInheritedFrom;
                // Sent only when non-null, like every other optional value in this builder.
                if (SinglePropertyInheritedFrom_tmp != null)
                    newQueryString.AppendFormat("&{0}={1}", "singlePropertyInheritedFrom", Uri.EscapeDataString(SinglePropertyInheritedFrom_tmp));
                if (newQueryString.Length > 0)
                    return newQueryString.ToString(1, newQueryString.Length - 1);

                return string.Empty;
            }

            /// <summary>
            /// Only session-derived headers are added; GetRole has no Range or transaction id
            /// input.
            /// </summary>
            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();
                var csrfToken_tmp = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (csrfToken_tmp != null)
                    result["PELMEDEX-ICWS-CSRF-Token"] = csrfToken_tmp;
                var cookie_tmp = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (cookie_tmp != null)
                    result["Cookie"] = cookie_tmp;
                return result;
            }
        }

        /// <summary>
        /// Represents the result of an operation exposed by PELMEDEX.ICWS.Configuration.People.RolesResource.
        /// Inspect each property to detect the type of response received.
        /// </summary>
        public class GetRoleResponses
        {
            /// <summary>
            /// Filled only for a 401 reply.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Holds one parsed role for a 200 reply with a body; null otherwise.
            /// </summary>
            internal RoleDataContract Response200 { get; set; }
            public void PerformIfResponseIs200(Action<RoleDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.OK)
                    return;
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Forbidden)
                    return;
                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Handler for 404, the status a single-role lookup gets in addition to the collection
            /// call's set.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.NotFound)
                    return;
                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                return num >= 200 && num < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(this.StatusCode))
                    handler(StatusCode);
            }
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(this.StatusCode))
                    handler(StatusCode);
            }
            /// <summary>
            /// Returns early for the seven typed statuses (200, 400, 401, 403, 404, 410, 500) and
            /// runs the handler for anything else.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode == HttpStatusCode.OK)
                    return;
                if (this.StatusCode == HttpStatusCode.BadRequest)
                    return;
                if (this.StatusCode == HttpStatusCode.Forbidden)
                    return;
                if (this.StatusCode == HttpStatusCode.NotFound)
                    return;
                if (this.StatusCode == HttpStatusCode.InternalServerError)
                    return;
                if (this.StatusCode == HttpStatusCode.Unauthorized)
                    return;
                if (this.StatusCode == HttpStatusCode.Gone)
                    return;
                handler(StatusCode);
            }
            /// <summary>
            /// The sole input to every Perform method on this type.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Inputs for DeleteRole: a required Id for the path and an optional transaction id header.
        /// </summary>
        public class DeleteRoleRequestParameters
        {
            /// <summary>
            /// Required; a null Id throws from GetUri before any request is sent.
            /// </summary>
            public String Id { get; set; }
            /// <summary>
            /// Forwarded as a header only when non-null.
            /// </summary>
            public String PELMEDEX_ICWS_Transaction_Id { get; set; }

            /// <summary>
            /// Same path shape as GetRole, so both calls address the role the same way.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId_tmp = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (sessionId_tmp == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var id_tmp = this.Id;
                if (id_tmp == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                var requestUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/roles/{1}", Uri.EscapeDataString(sessionId_tmp), Uri.EscapeDataString(id_tmp));
                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }

            /// <summary>
            /// No query values exist for delete, so this always returns string.Empty.
            /// </summary>
            private String GetQueryString()
            {
                var newQueryString = new StringBuilder();
                if (newQueryString.Length > 0)
                    return newQueryString.ToString(1, newQueryString.Length - 1);

                return string.Empty;
            }

            /// <summary>
            /// Session CSRF token and cookie plus the optional transaction id, each added only when
            /// present.
            /// </summary>
            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();
                var csrfToken_tmp = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (csrfToken_tmp != null)
                    result["PELMEDEX-ICWS-CSRF-Token"] = csrfToken_tmp;
                var cookie_tmp = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (cookie_tmp != null)
                    result["Cookie"] = cookie_tmp;
                var PELMEDEX_ICWS_Transaction_Id_tmp = this.PELMEDEX_ICWS_Transaction_Id;
                if (PELMEDEX_ICWS_Transaction_Id_tmp != null)
                    result["PELMEDEX-ICWS-Transaction-Id"] = PELMEDEX_ICWS_Transaction_Id_tmp;
                return result;
            }
        }

        /// <summary>
        /// Represents the result of an operation exposed by PELMEDEX.ICWS.Configuration.People.RolesResource.
        /// Inspect each property to detect the type of response received.
        /// </summary>
        public class DeleteRoleResponses
        {
            /// <summary>
            /// Filled only for a 401 reply.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Takes a parameterless handler because a 204 carries no body and no contract is
            /// stored for it. Only the status decides whether it runs.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.NoContent)
                    return;
                handler();
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Forbidden)
                    return;
                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.NotFound)
                    return;
                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                return num >= 200 && num < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(this.StatusCode))
                    handler(StatusCode);
            }
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(this.StatusCode))
                    handler(StatusCode);
            }
            /// <summary>
            /// Excludes 204 and the six error statuses with typed handlers; a 200 reply, for
            /// example, would reach the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                // 204 is excluded even though DeleteRole never parses it, because
                // PerformIfResponseIs204 already covers that status.
                if (this.StatusCode == HttpStatusCode.NoContent)
                    return;
                if (this.StatusCode == HttpStatusCode.Forbidden)
                    return;
                if (this.StatusCode == HttpStatusCode.NotFound)
                    return;
                if (this.StatusCode == HttpStatusCode.InternalServerError)
                    return;
                if (this.StatusCode == HttpStatusCode.BadRequest)
                    return;
                if (this.StatusCode == HttpStatusCode.Unauthorized)
                    return;
                if (this.StatusCode == HttpStatusCode.Gone)
                    return;
                handler(StatusCode);
            }
            /// <summary>
            /// Set by DeleteRole from the reply; for a 204 it is the only value on this object
            /// besides null properties.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Inputs for UpdateRole: a required Id for the path and an optional transaction id header;
        /// the role body is passed separately.
        /// </summary>
        public class UpdateRoleRequestParameters
        {
            /// <summary>
            /// Required; null makes GetUri throw ArgumentException before serialization or sending.
            /// </summary>
            public String Id { get; set; }
            public String PELMEDEX_ICWS_Transaction_Id { get; set; }

            /// <summary>
            /// Builds the role URI the same way as GetRole and DeleteRole, validating the session
            /// id before the Id.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId_tmp = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (sessionId_tmp == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var id_tmp = this.Id;
                if (id_tmp == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                var requestUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/roles/{1}", Uri.EscapeDataString(sessionId_tmp), Uri.EscapeDataString(id_tmp));
                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }

            /// <summary>
            /// Always returns string.Empty since no query values are defined for update.
            /// </summary>
            private String GetQueryString()
            {
                var newQueryString = new StringBuilder();
                if (newQueryString.Length > 0)
                    return newQueryString.ToString(1, newQueryString.Length - 1);

                return string.Empty;
            }

            /// <summary>
            /// Adds session CSRF token and cookie, then the transaction id when set.
            /// </summary>
            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();
                var csrfToken_tmp = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (csrfToken_tmp != null)
                    result["PELMEDEX-ICWS-CSRF-Token"] = csrfToken_tmp;
                var cookie_tmp = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (cookie_tmp != null)
                    result["Cookie"] = cookie_tmp;
                var PELMEDEX_ICWS_Transaction_Id_tmp = this.PELMEDEX_ICWS_Transaction_Id;
                if (PELMEDEX_ICWS_Transaction_Id_tmp != null)
                    result["PELMEDEX-ICWS-Transaction-Id"] = PELMEDEX_ICWS_Transaction_Id_tmp;
                return result;
            }
        }

        /// <summary>
        /// Represents the result of an operation exposed by PELMEDEX.ICWS.Configuration.People.RolesResource.
        /// Inspect each property to detect the type of response received.
        /// </summary>
        public class UpdateRoleResponses
        {
            /// <summary>
            /// Filled only for a 401 reply.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Holds the parsed 200 update result; null for other statuses or an empty 200 body.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }
            /// <summary>
            /// Gated on 200 OK; for update, 200 is the only status with a parsed success body.
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.OK)
                    return;
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Forbidden)
                    return;
                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.NotFound)
                    return;
                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                return num >= 200 && num < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(this.StatusCode))
                    handler(StatusCode);
            }
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(this.StatusCode))
                    handler(StatusCode);
            }
            /// <summary>
            /// Skips 200 and the six typed error statuses, so statuses such as 201 or 204 reach the
            /// handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (this.StatusCode == HttpStatusCode.OK)
                    return;
                if (this.StatusCode == HttpStatusCode.BadRequest)
                    return;
                if (this.StatusCode == HttpStatusCode.Forbidden)
                    return;
                if (this.StatusCode == HttpStatusCode.NotFound)
                    return;
                if (this.StatusCode == HttpStatusCode.InternalServerError)
                    return;
                if (this.StatusCode == HttpStatusCode.Unauthorized)
                    return;
                if (this.StatusCode == HttpStatusCode.Gone)
                    return;
                handler(StatusCode);
            }
            /// <summary>
            /// Assigned by UpdateRole before parsing; every Perform method reads only this value to
            /// decide what to run.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
