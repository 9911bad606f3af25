/*
 * Wraps two HTTP GET calls that read image resource categories for the current session: one lists
 * the categories and one fetches a single category by id. Each call follows the same path: a
 * request-parameters object builds the URI and headers from its own properties plus values read
 * from the shared IWebServiceUtility session, the utility sends the request, and a continuation
 * maps the status code and JSON body onto a responses object. Callers then pass handlers to that
 * responses object's Perform methods, and each handler runs only when the stored status code
 * matches its case. The utility is the only state shared between the two calls.
 */
using PELMEDEX.ICWS.Configuration.System;

namespace PELMEDEX.TALRATEC.Configuration.System
{
    /// <summary>
    /// Each operation pairs a public method with a nested request-parameters class and a nested
    /// responses class. The classes for one operation are not used by the other.
    /// </summary>
    public class ImageResourceCategoriesResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Supplies session values (session id, CSRF token, cookie), builds URIs and performs the
        /// HTTP call. Every request made by this class goes through this one instance.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given, with no null check. A null value only fails later, on
        /// the first call.
        /// </summary>
        public ImageResourceCategoriesResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        /// <summary>
        /// Returns a task that yields a populated responses object once the HTTP call completes.
        /// Validation and URI building happen synchronously, so their exceptions reach the caller
        /// at the call site rather than through the task.
        /// </summary>
        public global::System.Threading.Tasks.Task<GetImageResourceCategoriesResponses> GetImageResourceCategories(GetImageResourceCategoriesRequestParameters requestParameters)
        {
            //
            // Contract-defined validation
            //
            if (requestParameters == null)
            {
                // Thrown directly from the method, not from the returned task.
                throw new global::System.ArgumentNullException("requestParameters");
            }

            //
            // Prepare request
            //
            var statusCode = -1;
            // Can throw ArgumentException here, synchronously, when the session holds no string
            // sessionId. This happens before any request is sent.
            var uri = requestParameters.GetUri(_WebServiceUtility);
            // Collects the CSRF token, the cookie and the optional Range value into a header
            // dictionary. Headers with no value are left out rather than sent empty.
            var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

            //
            // Prepare response
            //
            try
            {
                // Created before the request and captured by the continuation, which fills it and
                // returns it as the task's result.
                var responses = new GetImageResourceCategoriesResponses();

                //
                // Make HTTP request
                //
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                //
                // After response received
                //
                return task.ContinueWith(
                    t =>
                    {
                        //
                        // Contract-defined status code handling
                        //
                        if (t.IsFaulted)
                        {
                            // Rethrowing the AggregateException from the call makes the returned
                            // task fault in turn. An awaiting caller then receives that
                            // AggregateException as the inner exception.
                            throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                        }

                        // Reached only for a task that did not fault. The response is disposed at
                        // the end of the using block, so every header and body read must happen
                        // inside it.
                        var response = t.Result;
                        using (response)
                        {
                            // StatusCode is recorded for every status, including ones the switch
                            // does not handle. The Perform methods on the responses object choose
                            // their branch from this value alone.
                            responses.StatusCode = response.StatusCode;
                            // The integer form lets the switch match plain numbers; for example,
                            // HttpStatusCode.Unauthorized becomes 401.
                            statusCode = (int)response.StatusCode;
                            // Each handled case reads the body and deserialises it into the
                            // matching ResponseNNN property. If the body is null, the case breaks
                            // and the caller gets a responses object that has its StatusCode set
                            // but no payload.
                            switch (statusCode)
                            {
                                // The Content-Range header is captured only for 200 responses, so
                                // with any other status Content_Range stays null.
                                case 200:
                                    {
                                        //
                                        // Header Parameter Processing
                                        //
                                        responses.Content_Range = response.GetHeader("Content-Range");

                                        //
                                        // Body Deserialization
                                        //
                                        var body = response.ReadResponseAsString();
                                        if (body != null)
                                        {
                                            // A 200 body is parsed as the category data contract;
                                            // every error status below is parsed as the common
                                            // error contract.
                                            var responseTypeReference = ImageResourceCategoriesDataContract.CreateFromJson(body);
                                            responses.Response200 = responseTypeReference;
                                            return responses;
                                        }
                                    }

                                    // Reached only when a 200 response has a null body.
                                    // Response200 then stays null, and PerformIfResponseIs200
                                    // still calls its handler, passing null.
                                    break;
                                // 400, 500 and 410 follow the same pattern: they read no headers
                                // and store the parsed error body under the property named for the
                                // status.
                                case 400:
                                    {
                                        var body = response.ReadResponseAsString();
                                        if (body != null)
                                        {
                                            var responseTypeReference = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                            responses.Response400 = responseTypeReference;
                                            return responses;
                                        }
                                    }

                                    break;
                                case 500:
                                    {
                                        var body = response.ReadResponseAsString();
                                        if (body != null)
                                        {
                                            var responseTypeReference = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                            responses.Response500 = responseTypeReference;
                                            return responses;
                                        }
                                    }

                                    break;
                                // For 401 the WWW-Authenticate header is captured before the body,
                                // so it is set even when the body is null.
                                case 401:
                                    {
                                        //
                                        // Header Parameter Processing
                                        //
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                        //
                                        // Body Deserialization
                                        //
                                        var body = response.ReadResponseAsString();
                                        if (body != null)
                                        {
                                            var responseTypeReference = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                            responses.Response401 = responseTypeReference;
                                            return responses;
                                        }
                                    }

                                    break;
                                case 410:
                                    {
                                        var body = response.ReadResponseAsString();
                                        if (body != null)
                                        {
                                            var responseTypeReference = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                            responses.Response410 = responseTypeReference;
                                            return responses;
                                        }
                                    }

                                    break;
                            }

                            // Statuses not listed above, such as 404 or 503, come back with only
                            // StatusCode (and no payload). Callers handle these through
                            // PerformDefault or PerformOnFailureResponse.
                            return responses;
                        }
                    }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                // Covers only the synchronous work inside the try: creating the responses object,
                // starting the call and attaching the continuation. Exceptions raised inside the
                // continuation travel through the returned task instead.
                throw;
            }
        }
        /// <summary>
        /// Carries the optional list filters and the Range header. It turns them, together with
        /// session values from the utility, into the URI and headers the request needs.
        /// </summary>
        public class GetImageResourceCategoriesRequestParameters
        {
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The session id is read from the utility, not from this object. A missing value,
                // or one that is not a string, fails with the same exception.
                var stringSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (stringSessionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is escaped as a single path segment, so characters like '/' or '
                // ' cannot change the path; for example, "a b" becomes "a%20b". InvariantCulture
                // keeps the formatting the same on every thread culture.
                var relativeUrl = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/talratec/{0}/configuration/image-resource-categories", global::System.Uri.EscapeDataString(stringSessionId));
                // The query string is passed separately to CreateUri, without a leading '?'. It
                // may also be an empty string.
                return webServiceUtility.CreateUri(relativeUrl, GetQueryString());
            }

            /// <summary>
            /// Builds the query from whichever of Select, Where, OrderBy and RightsFilter are
            /// non-null, in that fixed order. Each value is escaped with EscapeDataString.
            /// </summary>
            private string GetQueryString()
            {
                var stringBuilder = new global::System.Text.StringBuilder();
                // Each property is read once into a local, and that local is both tested and
                // appended. A null property adds nothing, while an empty string still adds
                // "name=".
                var propertySelect = Select;

                if (propertySelect != null)
                {
                    stringBuilder.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(propertySelect));
                }

                var propertyWhere = Where;

                if (propertyWhere != null)
                {
                    stringBuilder.AppendFormat("&where={0}", global::System.Uri.EscapeDataString(propertyWhere));
                }

                var propertyOrderBy = OrderBy;

                if (propertyOrderBy != null)
                {
                    stringBuilder.AppendFormat("&orderBy={0}", global::System.Uri.EscapeDataString(propertyOrderBy));
                }

                var propertyRightsFilter = RightsFilter;

                if (propertyRightsFilter != null)
                {
                    stringBuilder.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(propertyRightsFilter));
                }

                // If no parameter was added, the builder is empty and the method returns
                // string.Empty. This avoids calling ToString(1, -1), which would throw.
                if (stringBuilder.Length <= 0)
                {
                    return string.Empty;
                }

                // Every segment starts with '&', so dropping the first character gives a valid
                // query. For example, "&select=name&where=x" becomes "select=name&where=x".
                return stringBuilder.ToString(1, stringBuilder.Length - 1);
            }

            /// <summary>
            /// Returns a fresh dictionary on each call, so the caller can change it without
            /// affecting later requests. Values are objects because Range is passed through as a
            /// RangeParameter rather than a string.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var parameters = new global::System.Collections.Generic.Dictionary<string, object>();
                // The CSRF token and the cookie come from session state, not from this object.
                // Each one is added only when the session holds it as a string.
                var parameterTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-TALRATEC-CSRF-Token") as string;

                if (parameterTokenValue != null)
                {
                    parameters["PELMEDEX-TALRATEC-CSRF-Token"] = parameterTokenValue;
                }

                var parameterCookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;

                if (parameterCookieValue != null)
                {
                    parameters["Cookie"] = parameterCookieValue;
                }

                var valueRange = Range;

                // Casting to object forces a plain reference null check. Any == operator that
                // RangeParameter might overload is bypassed.
                if ((object)valueRange != null)
                {
                    parameters["Range"] = valueRange;
                }

                return parameters;
            }
            /// <summary>
            /// Sent as the Range header when non-null. A 200 response may answer it with a
            /// Content-Range header.
            /// </summary>
            public PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }
            /// <summary>
            /// Select, Where, OrderBy and RightsFilter are optional query values. Null means the
            /// parameter is left out entirely.
            /// </summary>
            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }
        }
        /// <summary>
        /// Holds the outcome of the list call: the status code, the headers captured for 200 and
        /// 401, and at most one parsed body. The body sits in the ResponseNNN property that matches
        /// the status.
        /// </summary>
        public class GetImageResourceCategoriesResponses
        {
            /// <summary>
            /// Set only when the status was 200.
            /// </summary>
            public string Content_Range { get; internal set; }
            /// <summary>
            /// Set only when the status was 401. It may still be null if the server sent no such
            /// header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Internal, so callers reach it only through PerformIfResponseIs200. That method hands
            /// it over only when the status matches.
            /// </summary>
            internal ImageResourceCategoriesDataContract Response200 { get; set; }
            /// <summary>
            /// The handler runs only when StatusCode is exactly 200, and a null handler is ignored.
            /// Each PerformIfResponseIsNNN below works the same way for its own status and body.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action<ImageResourceCategoriesDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                // This may pass null when the 200 body was null or when StatusCode was set
                // directly.
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }
            /// <summary>
            /// Treats 200 through 299 as success; for example, 204 is a success and 304 is not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var codeValue = (int)statusCode;
                return codeValue >= 200 && codeValue < 300;
            }

            /// <summary>
            /// Runs the handler for any 2xx status, whether or not that status has its own Perform
            /// method. It can therefore run alongside PerformIfResponseIs200.
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Runs the handler for every status outside 200–299, including the declared 400, 401,
            /// 410 and 500.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// A catch-all for statuses with no PerformIfResponseIsNNN method. For example, 404 or
            /// 503 reaches the handler, but 401 does not.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must match the PerformIfResponseIsNNN methods. A status added to one
                // but not the other would be handled twice or not at all.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
            /// <summary>
            /// Publicly settable, so callers may set it directly. Every Perform method reads this
            /// value alone, not which ResponseNNN property is filled.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Fetches one category by Id. It follows the same request, continuation and error path as
        /// GetImageResourceCategories, but it sends no Range header and also maps 403 and 404.
        /// </summary>
        public global::System.Threading.Tasks.Task<GetImageResourceCategoryResponses> GetImageResourceCategory(GetImageResourceCategoryRequestParameters requestParameters)
        {
            //
            // Contract-defined validation
            //
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            //
            // Prepare request
            //
            var statusCode = -1;
            // Throws synchronously when sessionId is missing from the session or Id is null.
            var uri = requestParameters.GetUri(_WebServiceUtility);
            var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

            //
            // Prepare response
            //
            try
            {
                // As in the list call, this object is captured by the continuation and becomes the
                // task's result.
                var responses = new GetImageResourceCategoryResponses();

                //
                // Make HTTP request
                //
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                //
                // After response received
                //
                return task.ContinueWith(
                    t =>
                    {
                        //
                        // Contract-defined status code handling
                        //
                        if (t.IsFaulted)
                        {
                            // A faulted call rethrows its AggregateException, so the returned task
                            // faults in turn.
                            throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                        }

                        // The response is disposed when the using block ends, so the body must be
                        // read inside it.
                        var response = t.Result;
                        using (response)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            switch (statusCode)
                            {
                                // No Content-Range header is read here: the single-item call
                                // neither sends nor captures range data.
                                case 200:
                                    {
                                        var body = response.ReadResponseAsString();
                                        if (body != null)
                                        {
                                            var responseTypeReference = ImageResourceCategoryDataContract.CreateFromJson(body);
                                            responses.Response200 = responseTypeReference;
                                            return responses;
                                        }
                                    }

                                    break;
                                case 400:
                                    {
                                        var body = response.ReadResponseAsString();
                                        if (body != null)
                                        {
                                            var responseTypeReference = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                            responses.Response400 = responseTypeReference;
                                            return responses;
                                        }
                                    }

                                    break;
                                // A 403 or 404 body is parsed into the common error contract and
                                // stored under Response403 or Response404.
                                case 403:
                                    {
                                        var body = response.ReadResponseAsString();
                                        if (body != null)
                                        {
                                            var responseTypeReference = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                            responses.Response403 = responseTypeReference;
                                            return responses;
                                        }
                                    }

                                    break;
                                case 404:
                                    {
                                        var body = response.ReadResponseAsString();
                                        if (body != null)
                                        {
                                            var responseTypeReference = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                            responses.Response404 = responseTypeReference;
                                            return responses;
                                        }
                                    }

                                    break;
                                case 500:
                                    {
                                        var body = response.ReadResponseAsString();
                                        if (body != null)
                                        {
                                            var responseTypeReference = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                            responses.Response500 = responseTypeReference;
                                            return responses;
                                        }
                                    }

                                    break;
                                // WWW-Authenticate is captured before the body is read, so it is
                                // kept even when the 401 body is null.
                                case 401:
                                    {

                                        //
                                        // Header Parameter Processing
                                        //
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                        //
                                        // Body Deserialization
                                        //
                                        var body = response.ReadResponseAsString();
                                        if (body != null)
                                        {
                                            var responseTypeReference = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                            responses.Response401 = responseTypeReference;
                                            return responses;
                                        }
                                    }

                                    break;
                                case 410:
                                    {
                                        var body = response.ReadResponseAsString();
                                        if (body != null)
                                        {
                                            var responseTypeReference = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                            responses.Response410 = responseTypeReference;
                                            return responses;
                                        }
                                    }

                                    break;
                            }

                            // Any other status, or a handled status whose body was null, returns
                            // with only StatusCode (and possibly WWW_Authenticate) set.
                            return responses;
                        }
                    }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Carries the required Id and the optional Select and RightsFilter. It has no Range
        /// property, so its header dictionary never contains Range.
        /// </summary>
        public class GetImageResourceCategoryRequestParameters
        {
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var stringSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (stringSessionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Id is required. A null Id throws ArgumentException before the URI is built,
                // though an empty string passes this check.
                var propertyId = Id;

                if (propertyId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // Both path segments are escaped separately. An Id like "x/y" becomes "x%2Fy", so
                // it stays one segment rather than adding a path level.
                var relativeUrl = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/talratec/{0}/configuration/image-resource-categories/{1}", global::System.Uri.EscapeDataString(stringSessionId), global::System.Uri.EscapeDataString(propertyId));
                return webServiceUtility.CreateUri(relativeUrl, GetQueryString());
            }

            /// <summary>
            /// Adds only select and rightsFilter, in that order. It uses the same rule as the list
            /// call: a leading '&amp;' is dropped and an empty result comes back as string.Empty.
            /// </summary>
            private string GetQueryString()
            {
                var stringBuilder = new global::System.Text.StringBuilder();
                var propertySelect = Select;

                if (propertySelect != null)
                {
                    stringBuilder.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(propertySelect));
                }

                var propertyRightsFilter = RightsFilter;

                if (propertyRightsFilter != null)
                {
                    stringBuilder.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(propertyRightsFilter));
                }

                if (stringBuilder.Length <= 0)
                {
                    return string.Empty;
                }

                // Example: Select="name" with RightsFilter null gives "&select=name", which is
                // returned as "select=name".
                return stringBuilder.ToString(1, stringBuilder.Length - 1);
            }

            /// <summary>
            /// Same CSRF-token and cookie rules as the list call: each header is added only when
            /// the session holds a string for it.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var parameters = new global::System.Collections.Generic.Dictionary<string, object>();
                var parameterTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-TALRATEC-CSRF-Token") as string;

                if (parameterTokenValue != null)
                {
                    parameters["PELMEDEX-TALRATEC-CSRF-Token"] = parameterTokenValue;
                }

                var parameterCookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;

                if (parameterCookieValue != null)
                {
                    parameters["Cookie"] = parameterCookieValue;
                }

                // Contains at most two entries, and none when the session holds neither value.
                return parameters;
            }
            public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }
        }
        /// <summary>
        /// The single-item counterpart of GetImageResourceCategoriesResponses. It adds 403 and 404
        /// results and has no Content_Range property.
        /// </summary>
        public class GetImageResourceCategoryResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Filled only for a 200 response with a non-null body. Callers read it through
            /// PerformIfResponseIs200.
            /// </summary>
            internal ImageResourceCategoryDataContract Response200 { get; set; }
            public void PerformIfResponseIs200(global::System.Action<ImageResourceCategoryDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }
            /// <summary>
            /// Filled for a 403 response with a body. It is handed over by PerformIfResponseIs403
            /// only when the status is Forbidden.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }
            /// <summary>
            /// Filled for a 404 response with a body. It is handed over by PerformIfResponseIs404
            /// only when the status is NotFound.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }
            /// <summary>
            /// Same 200–299 success range as the list responses. A 404, for example, goes to
            /// PerformOnFailureResponse.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var codeValue = (int)statusCode;
                return codeValue >= 200 && codeValue < 300;
            }

            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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

            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// The handler runs only for statuses outside the seven declared ones; for example, 503
            /// reaches it, but 403 and 404 do not.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Lists the seven statuses that have their own Perform method. Keep it in step
                // with both those methods and the switch in GetImageResourceCategory.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
            /// <summary>
            /// Drives every Perform method in this class. It is set from the HTTP response, even
            /// when no body was parsed.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
