using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Sends the two contact-list-source GET requests for a session. It turns each HTTP response
    /// into a typed result whose fields depend on the status code.
    /// </summary>
    public class ContactListSourcesResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactListSourcesResource"/> class.
        /// This will create a new instance of the ContactListSourcesResource object that is used to make requests to the PELMEDEX Web Services platform.
        /// </summary>
        /// <param name="webServiceUtility">Object that implements the IWebServiceUtility interface for the session being used to make the requests.</param>
        public ContactListSourcesResource(IWebServiceUtility webServiceUtility)
        {
            // The utility is not checked for null. A null value fails only later, when a request
            // builds its URI.
            _WebServiceUtility = webServiceUtility;
        }
        /// <summary>
        /// Gets a list of contact list sources.
        /// </summary>
        /// <param name="requestParameters">Parameters that customize the outgoing contact list sources request to the server.</param>
        public Task<GetContactListSourcesResponses> GetContactListSources(GetContactListSourcesRequestParameters requestParameters)
        {
            // Throws synchronously on the calling thread instead of returning a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            try
            {
                var responses = new GetContactListSourcesResponses();

                // Building the URI throws ArgumentException synchronously if the session holds no
                // string "sessionId", so no request is sent in that case.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request is a GET with no body. Only the headers gathered from the session
                // and parameters are sent.
                var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

                // ExecuteSynchronously lets the parsing run on the thread that completed the call
                // when possible. TaskScheduler.Default keeps it off any scheduler that is current
                // for the caller, such as a UI context.
                return responseTask.ContinueWith(t =>
                {
                    // A faulted call is rethrown as its AggregateException, so the returned task
                    // faults with that exception nested inside another AggregateException. A
                    // canceled call reaches t.Result below, which throws, so the returned task
                    // faults rather than being canceled.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    // The response is disposed when this block ends, so headers and body must be
                    // read inside it. Nothing returned here may refer back to the response.
                    using (IWebServiceResponse response = t.Result)
                    {
                        // StatusCode is set before any body handling, so it is the only field
                        // guaranteed to be filled, even for codes the switch does not list or when
                        // a body is null.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        switch (statusCode)
                        {
                            case (int) HttpStatusCode.OK:
                            {
                                // Content-Range is captured only on 200. It carries the bounds
                                // that were actually returned for a ranged request.
                                responses.Content_Range = response.GetHeader("Content-Range");

                                var body = response.ReadResponseAsString();
                                // A null body breaks out and returns the object with Response200
                                // still null. PerformIfResponseIs200 will then call its handler
                                // with null.
                                if (body != null)
                                {
                                    var @object = ContactListSourcesDataContract.CreateFromJson(body);
                                    responses.Response200 = @object;

                                    return responses;
                                }

                                break;
                            }
                            case (int) HttpStatusCode.BadRequest:
                            {
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var @object = ErrorDataContract.CreateFromJson(body);
                                    responses.Response400 = @object;

                                    return responses;
                                }

                                break;
                            }
                            case (int) HttpStatusCode.InternalServerError:
                            {
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var @object = ErrorDataContract.CreateFromJson(body);
                                    responses.Response500 = @object;

                                    return responses;
                                }

                                break;
                            }
                            case (int) HttpStatusCode.Unauthorized:
                            {
                                // WWW-Authenticate is read before the body, so it is kept even
                                // when the body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var @object = ErrorDataContract.CreateFromJson(body);
                                    responses.Response401 = @object;

                                    return responses;
                                }

                                break;
                            }
                            case (int) HttpStatusCode.Gone:
                            {
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var @object = ErrorDataContract.CreateFromJson(body);
                                    responses.Response410 = @object;

                                    return responses;
                                }

                                break;
                            }
                        }

                        // Unlisted status codes, and listed ones with a null body, end here with
                        // only StatusCode (and any captured header) set. Callers should use
                        // PerformDefault or PerformOnFailureResponse for these.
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
        /// Gets a contact list source.
        /// </summary>
        /// <param name="requestParameters">Parameters that customize the outgoing contact list source request to the server.</param>
        public Task<GetContactListSourceResponses> GetContactListSource(GetContactListSourceRequestParameters requestParameters)
        {
            // Throws synchronously instead of returning a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            try
            {
                var responses = new GetContactListSourceResponses();

                // URI building throws ArgumentException synchronously when the session id or Id is
                // missing, before any request is made.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

                // Same continuation setup as the list call: it runs synchronously where possible,
                // on the default scheduler, and takes no cancellation token, so it always runs
                // once the call completes.
                return responseTask.ContinueWith(t =>
                {
                    // A faulted call surfaces as an AggregateException nested inside the returned
                    // task's AggregateException. A canceled call faults at t.Result below.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    // Headers and body are read inside this block because the response is disposed
                    // when it ends.
                    using (IWebServiceResponse response = t.Result)
                    {
                        // StatusCode is always recorded first. The other fields are filled only
                        // for the listed codes and only when a body is present.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        switch (statusCode)
                        {
                            case (int) HttpStatusCode.OK:
                            {
                                // When the body is null, Response200 stays null and the 200
                                // handler receives null.
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var @object = ContactListSourceDataContract.CreateFromJson(body);
                                    responses.Response200 = @object;

                                    return responses;
                                }

                                break;
                            }
                            case (int) HttpStatusCode.BadRequest:
                            {
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var @object = ErrorDataContract.CreateFromJson(body);
                                    responses.Response400 = @object;

                                    return responses;
                                }

                                break;
                            }
                            case (int) HttpStatusCode.Forbidden:
                            {
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var @object = ErrorDataContract.CreateFromJson(body);
                                    responses.Response403 = @object;

                                    return responses;
                                }

                                break;
                            }
                            case (int) HttpStatusCode.NotFound:
                            {
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var @object = ErrorDataContract.CreateFromJson(body);
                                    responses.Response404 = @object;

                                    return responses;
                                }

                                break;
                            }
                            case (int) HttpStatusCode.InternalServerError:
                            {
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var @object = ErrorDataContract.CreateFromJson(body);
                                    responses.Response500 = @object;

                                    return responses;
                                }

                                break;
                            }
                            case (int) HttpStatusCode.Unauthorized:
                            {
                                // WWW-Authenticate is captured before the body check, so it
                                // survives a null body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var @object = ErrorDataContract.CreateFromJson(body);
                                    responses.Response401 = @object;

                                    return responses;
                                }

                                break;
                            }
                            case (int) HttpStatusCode.Gone:
                            {
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var @object = ErrorDataContract.CreateFromJson(body);
                                    responses.Response410 = @object;

                                    return responses;
                                }

                                break;
                            }
                        }

                        // Status codes outside the switch and null bodies end here with only
                        // StatusCode and any captured header set.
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
        /// Options for the list request. Every null property is left out of the query, and Range is
        /// sent as a header.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "where")]
        public class GetContactListSourcesRequestParameters
        {
            /// <summary>
            /// Gets or sets a value which will filter the list to return a subset of the full list.
            ///
            /// This is equivalent to specifying a value for the 'Range' HTTP header.
            ///
            /// The range does not have to be valid.
            /// That is to say, it is possible to request a range that is out of the scope of the data.
            /// For example it is possible to request entries 9 to 12 even if the data set has only 5 entries.
            /// This is not considered an error.
            /// </summary>
            public RangeParameter Range { get; set; }
            /// <summary>
            /// Gets or sets a value which will limit the output to the specified properties only.
            ///
            /// The values are comma separated.
            /// If the select is omitted, all properties are returned.
            /// Valid values for this parameter can be obtained from the 'selectable' section of the metadata for the resource.
            /// For each selectable property, the 'name' attribute of the corresponding metadata element is to be used as a value for the parameter.
            /// For example to only return the 'id' and 'displayname' properties for all objects, specify 'id,displayname' as the value for this parameter.
            ///
            /// Additionally you may include one level deep property references by using '.' as a separator between a reference property name and its member property.
            /// For example to include the 'id' and the 'people.id' and 'people.displayname' properties specify 'id,people.id,people.displayname' as the value for the parameter.
            ///
            /// When specifying properties for object type values or lists of object type values, '*' and '!' may be used as a wildcard.
            /// '*' means include all properties and '!' means exclude all properties.
            /// If '*' is not provided or is not first in the sequence of select expressions, then the only properties included for an object type are its id and uri properties.
            ///
            /// Example usages:
            /// 'name'             - Results in an object with only the 'name' property included
            /// 'selectedaction'   - Results in an object, where the 'selectedaction' property contains only the id and uri properties.
            ///                      That is, 'selectedaction.name' would result in an error.
            /// 'selectedaction.*' - Results in an object, where the 'selectedaction' property contains all the properties of that type
            /// 'selectedaction.!' - Results in an object, where the 'selectedaction' property contains only the id and uri properties
            /// 'selectedaction,name' - Results in an object, where two properties are included: 'selectedaction' and 'name'.
            ///                         The 'selectedaction' property contains only the id and uri properties.
            /// 'selectedaction.*,name' - Results in an object, where two properties are included: 'selectedaction' and 'name'.
            ///                           The 'selectedaction' property contains all of its object type properties
            /// 'selectedaction.!,name' - Results in an object, where two properties are included: 'selectedaction' and 'name'.
            ///                           The 'selectedaction' property contains only the id and uri properties
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// Gets or sets the filter condition to be applied on the list.
            ///
            /// Filters are expressed as C# expressions and become part of query string.
            /// This requires proper escaping of the filter string.
            /// Valid C# expression syntax can be found here: http://msdn.microsoft.com/en-us/library/bb361179
            /// Filters are performed on data types, not on string representations of those data types.
            /// Valid values for filter properties can be obtained from the 'filterable' section of the metadata for the resource.
            /// For each filterable property, the 'name' attribute of the corresponding metadata element is to be used as a value in the filter expression.
            /// For boolean properties, the C# expressions true and false should be used.
            /// For example the filter string 'null != username &amp;&amp; mustchangepassword == false' would first have to be escaped.
            /// Once escaped, the query string sent to the PELMEDEX Web Services platform will be: 'where=null%20%21%3d%20username%20%26%26%20mustchangepassword%20%3d%3d%20false'
            ///
            /// Additionally you may include a one level deep property reference by using '.' as a separator between a reference property name and its member property.
            /// For example to use the 'id' property of the 'template' property in the filter, specify 'template.id' as the property name in the filter expression.
            /// </summary>
            public string Where { get; set; }
            /// <summary>
            /// Gets or sets a value which is used to determine the order of the data entries in the resulting list.
            ///
            /// The values are comma separated and sorting is asserted in the presented order.
            /// Valid values for sort properties can be obtained from the 'sortable' section of the metadata for the resource.
            /// For each sortable property, the 'name' attribute of the corresponding metadata element is to be used as a value for the parameter.
            /// In addition to a metadata value, each comma separated element may be wrapped in the 'ascending()' or 'descending()'.
            /// If no sort direction is explicitly specified, the property will be sorted in an ascending order.
            /// For example to sort by the 'username' property in descending order followed by the 'isresetpasswordallowed' property specify 'descending(username),isresetpasswordallowed', 'descending(username),ascending(isresetpasswordallowed)' or 'descending(username),ascending(isresetpasswordallowed)'.
            ///
            /// Additionally you may include a one level deep property reference by using '.' as a separator between a reference property name and its member property.
            /// For example to use the 'id' property of the 'template' property, specify 'template.id' as the property name.
            /// </summary>
            public string OrderBy { get; set; }
            /// <summary>
            /// Gets or sets a value which will indicate how the resulting list will be filtered based on the rights the session has on the applicable object within the list.
            ///
            /// If this value is omitted then the default behavior is to list only the entries where the session has 'View' access to the object.
            /// If a multi-query input contains an array of rightsFilter values, each query will use its matching index value in the rightsFilter array.
            /// If an array of rightsFilter values is supplied it must have the same number of values as the number of queries to be executed or else the entire call will error out.
            ///
            /// Valid values are as follows.
            ///
            /// 0 - List only entries where the session has 'View' access to the object
            /// 1 - List only entries where the session has 'Change' (Edit) access to the object
            /// 2 - List only entries where the session has 'Remove' (Delete) access to the object
            /// 3 - List only entries where the session has 'ChangeRights' (Administer) access to the object
            /// </summary>
            public string RightsFilter { get; set; }
            /// <summary>
            /// Gets or sets a value which will indicate whether to instruct the server to return values for multi-language fields in multi-language format.
            ///
            /// This will affect all multi-language fields present in the result set.
            /// Multi-language fields are always present in multi-language format in responses to POST would-be 'create' requests and would-be 'update' responses.
            /// Note that passing 'true' for this value requires the session to possess the 'Multi-language fields' privilege or the server will return an error.
            /// </summary>
            public string MultiLanguage { get; set; }
            /// <summary>
            /// Builds "/icws/{sessionId}/configuration/contact-list-sources" plus the query. It
            /// needs the session parameter "sessionId" to be a string.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                object sessionId = webServiceUtility.GetSessionParameter("sessionId");
                // A null or non-string session value fails this check, because 'is' is false for
                // null.
                if (!(sessionId is string))
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // The session id is escaped because it becomes a path segment. Any '/' or '?' in
                // it would otherwise change the route.
                string uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/contact-list-sources", Uri.EscapeDataString((string)sessionId));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            /// <summary>
            /// Appends each non-null parameter as "&amp;name=value" in a fixed order, then strips
            /// the first '&amp;'. An empty string is still sent as "name=".
            /// </summary>
            private string GetQueryString()
            {
                var builder = new StringBuilder();
                var selectValue = Select;
                if (selectValue != null)
                {
                    // Each value is escaped in full, so commas, spaces, '&' and '=' inside Select
                    // cannot break the query into extra pairs.
                    builder.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                }
                var whereValue = Where;
                if (whereValue != null)
                {
                    // Where holds an expression with characters such as '&', '=' and '!'. Escaping
                    // keeps it as one query value.
                    builder.AppendFormat("&where={0}", Uri.EscapeDataString(whereValue));
                }
                var orderByValue = OrderBy;
                if (orderByValue != null)
                {
                    builder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByValue));
                }
                // RightsFilter is passed through as text. The code does not check its range; the
                // server decides what is valid.
                var rightsFilterValue = RightsFilter;
                if (rightsFilterValue != null)
                {
                    builder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
                }
                var multiLanguageValue = MultiLanguage;
                // MultiLanguage is sent as given. The code does not restrict it to "true" or
                // "false".
                if (multiLanguageValue != null)
                {
                    builder.AppendFormat("&multiLanguage={0}", Uri.EscapeDataString(multiLanguageValue));
                }

                // With nothing appended this returns an empty query string. Without this check,
                // ToString(1, -1) would throw ArgumentOutOfRangeException.
                if (builder.Length <= 0)
                    return string.Empty;

                // Drops the leading '&' that every appended pair starts with, so Select "id" and
                // Where "x" give "&select=id&where=x" and this returns "select=id&where=x".
                return builder.ToString(1, builder.Length - 1);
            }

            /// <summary>
            /// Collects the headers for the list request. Session values are added only when they
            /// are strings, and Range only when it is set.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                // The CSRF token is sent only when the session holds it as a string. Any other
                // type, or absence, omits the header.
                object pelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                if (pelmedexIcwsCsrfToken is string)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = (string) pelmedexIcwsCsrfToken;
                }
                // The Cookie header is added only for a string session value.
                object cookie = webServiceUtility.GetSessionParameter("Cookie");
                if (cookie is string)
                {
                    headers["Cookie"] = (string) cookie;
                }
                var rangeValue = Range;
                if (rangeValue != null)
                {
                    // Range is only a header, never part of the query string. It is stored as the
                    // RangeParameter object, and turning it into text is left to the call that
                    // sends the headers.
                    headers["Range"] = rangeValue;
                }
                return headers;
            }
        }

        /// <summary>
        /// Result of the list request. Exactly one typed Response field is filled, matching
        /// StatusCode, or none if the body was absent or the code is unlisted.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "This type is instantiated by generated code.")]
        public class GetContactListSourcesResponses
        {
            /// <summary>
            /// A combination of the bounds being requested and the meta data for the operation.
            /// </summary>
            public string Content_Range { get; internal set; }
            /// <summary>
            /// A value indicating that the request failed because the client was missing credentials for authentication.
            /// See http://www.ietf.org/rfc/rfc2617.txt for more information.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// All the requested information was retrieved and returned.
            /// </summary>
            internal ContactListSourcesDataContract Response200 { get; set; }
            /// <summary>
            /// All the requested information was retrieved and returned.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs200(Action<ContactListSourcesDataContract> handler)
            {
                // A null handler is ignored rather than rejected.
                if (handler == null)
                    return;

                // Only the status code is checked, so the handler can receive null when the body
                // was absent.
                if (StatusCode != HttpStatusCode.OK)
                    return;

                // Response200 may be null here if the server sent no body.
                handler(Response200);
            }
            /// <summary>
            /// The request had one or more errors that prevent it from being successfully posted.
            ///
            /// Error 300 - Faulted sort property
            /// Error 310 - Faulted filter property
            /// Error 420 - Missing property value
            /// Error 25811 - Sort query has no sortable properties
            /// Error 25812 - Filter query has no filterable properties
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// The request had one or more errors that prevent it from being successfully posted.
            ///
            /// Error 300 - Faulted sort property
            /// Error 310 - Faulted filter property
            /// Error 420 - Missing property value
            /// Error 25811 - Sort query has no sortable properties
            /// Error 25812 - Filter query has no filterable properties
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                // The check is on StatusCode alone; Response400 may still be null.
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
            /// <summary>
            /// An exception occurred on the server while processing the request.
            ///
            /// Error 9 - Exception thrown
            /// Error 40 - Access denied
            /// Error 4104 - Deserialization of datetime value ({0}) failed. Should be in format: {1}
            /// Error 10020 - Invalid license type
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// An exception occurred on the server while processing the request.
            ///
            /// Error 9 - Exception thrown
            /// Error 40 - Access denied
            /// Error 4104 - Deserialization of datetime value ({0}) failed. Should be in format: {1}
            /// Error 10020 - Invalid license type
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                // Response500 can be null if the 500 response had no body.
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }
            /// <summary>
            /// The authorization header provided with the request was not valid for the specified session.
            /// See the Set-Cookie and WWW-Authenticate headers for information about a session and how to authenticate.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// The authorization header provided with the request was not valid for the specified session.
            /// See the Set-Cookie and WWW-Authenticate headers for information about a session and how to authenticate.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                // The handler receives null when the 401 body was absent. WWW_Authenticate may
                // still be set.
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            /// <summary>
            /// The request could not be translated into valid PELMEDEX ICWS format.
            /// This can happen if while parsing a query string an invalid parameter is encountered, or if required parameters are missing.
            /// A query string is invalid if for example a required parameter is not present, or an enum value cannot be parsed.
            /// Extra parameters that are not recognized by the server will be ignored and will not cause this error.
            /// The required parameter 'sessionId' is part of the url template.
            ///
            /// Error 520 - No valid query grammar was detected
            /// Error 8800 - An exception occurred while reading the request stream
            /// Error 8801 - An exception occurred while parsing the request stream
            /// Error 8802 - Empty request stream
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// The request could not be translated into valid PELMEDEX ICWS format.
            /// This can happen if while parsing a query string an invalid parameter is encountered, or if required parameters are missing.
            /// A query string is invalid if for example a required parameter is not present, or an enum value cannot be parsed.
            /// Extra parameters that are not recognized by the server will be ignored and will not cause this error.
            /// The required parameter 'sessionId' is part of the url template.
            ///
            /// Error 520 - No valid query grammar was detected
            /// Error 8800 - An exception occurred while reading the request stream
            /// Error 8801 - An exception occurred while parsing the request stream
            /// Error 8802 - Empty request stream
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                // Response410 is null if the 410 response carried no body.
                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }

            /// <summary>
            /// Only 2xx counts as success, so 204 is a success and 304, 401 or 410 are failures.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeInt = (int)statusCode;
                return ((statusCodeInt >= 200) && (statusCodeInt < 300));
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Runs the handler for any 2xx code, including ones that have no typed field, such
                // as 204.
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Runs the handler for every non-2xx code, whether or not a typed
                // PerformIfResponseIs handler also applies.
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // The handler runs only for codes that have no dedicated PerformIfResponseIs
                // method. This list must stay in step with the switch in GetContactListSources.
                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            /// <summary>
            /// StatusCode has a public setter and defaults to 0 until set. A value of 0 matches no
            /// typed handler, counts as failure, and reaches PerformDefault.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Options for fetching one source by Id. Id is required and becomes part of the path; the
        /// other values go in the query.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "where")]
        public class GetContactListSourceRequestParameters
        {
            /// <summary>
            /// Gets or sets the ID of the list (name column in database table).
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// Gets or sets a value which will limit the output to the specified properties only.
            ///
            /// The values are comma separated.
            /// If the select is omitted, all properties are returned.
            /// Valid values for this parameter can be obtained from the 'selectable' section of the metadata for the resource.
            /// For each selectable property, the 'name' attribute of the corresponding metadata element is to be used as a value for the parameter.
            /// For example to only return the 'id' and 'displayname' properties for all objects, specify 'id,displayname' as the value for this parameter.
            ///
            /// Additionally you may include one level deep property references by using '.' as a separator between a reference property name and its member property.
            /// For example to include the 'id' and the 'people.id' and 'people.displayname' properties specify 'id,people.id,people.displayname' as the value for the parameter.
            ///
            /// When specifying properties for object type values or lists of object type values, '*' and '!' may be used as a wildcard.
            /// '*' means include all properties and '!' means exclude all properties.
            /// If '*' is not provided or is not first in the sequence of select expressions, then the only properties included for an object type are its id and uri properties.
            ///
            /// Example usages:
            /// 'name'             - Results in an object with only the 'name' property included
            /// 'selectedaction'   - Results in an object, where the 'selectedaction' property contains only the id and uri properties.
            ///                      That is, 'selectedaction.name' would result in an error.
            /// 'selectedaction.*' - Results in an object, where the 'selectedaction' property contains all the properties of that type
            /// 'selectedaction.!' - Results in an object, where the 'selectedaction' property contains only the id and uri properties
            /// 'selectedaction,name' - Results in an object, where two properties are included: 'selectedaction' and 'name'.
            ///                         The 'selectedaction' property contains only the id and uri properties.
            /// 'selectedaction.*,name' - Results in an object, where two properties are included: 'selectedaction' and 'name'.
            ///                           The 'selectedaction' property contains all of its object type properties
            /// 'selectedaction.!,name' - Results in an object, where two properties are included: 'selectedaction' and 'name'.
            ///                           The 'selectedaction' property contains only the id and uri properties
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// Gets or sets a value which will indicate whether the object will be returned based on how the requesting session is allowed to access the object.
            ///
            /// If this value is omitted then the default behavior is to return the object only if the requesting session has 'View' access to the object.
            /// If the requesting session does not have the desired access to the object, an error will be returned instead.
            ///
            /// Valid values are as follows.
            ///
            /// 0 - View access required
            /// 1 - Change (Edit) access required
            /// 2 - Remove (Delete) access required
            /// 3 - ChangeRights (Administer) access required
            /// </summary>
            public string RightsFilter { get; set; }
            /// <summary>
            /// Gets or sets a value which will indicate whether to instruct the server to return values for multi-language fields in multi-language format.
            ///
            /// This will affect all multi-language fields present in the result set.
            /// Multi-language fields are always present in multi-language format in responses to POST would-be 'create' requests and would-be 'update' responses.
            /// Note that passing 'true' for this value requires the session to possess the 'Multi-language fields' privilege or the server will return an error.
            /// </summary>
            public string MultiLanguage { get; set; }
            /// <summary>
            /// Builds "/icws/{sessionId}/configuration/contact-list-sources/{Id}" plus the query.
            /// It throws if either value is missing.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                object sessionId = webServiceUtility.GetSessionParameter("sessionId");
                // A null or non-string session value fails here, because 'is' is false for null.
                if (!(sessionId is string))
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                string id = Id;
                // Id is required because it forms the last path segment. It is escaped below so
                // reserved characters cannot split the path.
                if (id == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                // Both the session id and Id are percent-escaped, so each stays a single path
                // segment.
                string uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/contact-list-sources/{1}", Uri.EscapeDataString((string)sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            /// <summary>
            /// Works like the list query builder but only handles select, rightsFilter and
            /// multiLanguage.
            /// </summary>
            private string GetQueryString()
            {
                var builder = new StringBuilder();
                var selectValue = Select;
                if (selectValue != null)
                {
                    builder.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                }
                var rightsFilterValue = RightsFilter;
                if (rightsFilterValue != null)
                {
                    builder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
                }
                var multiLanguageValue = MultiLanguage;
                if (multiLanguageValue != null)
                {
                    builder.AppendFormat("&multiLanguage={0}", Uri.EscapeDataString(multiLanguageValue));
                }

                // Returns an empty query string when no parameter is set. Without this check,
                // ToString(1, -1) would throw.
                if (builder.Length <= 0)
                    return string.Empty;

                // Drops the leading '&' shared by every pair, so Select "id" with RightsFilter "1"
                // becomes "select=id&rightsFilter=1".
                return builder.ToString(1, builder.Length - 1);
            }

            /// <summary>
            /// Collects only the session-derived headers, since a single-object request has no
            /// range.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                // The CSRF token header is included only when the session value is a string.
                object pelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                if (pelmedexIcwsCsrfToken is string)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = (string) pelmedexIcwsCsrfToken;
                }
                object cookie = webServiceUtility.GetSessionParameter("Cookie");
                if (cookie is string)
                {
                    headers["Cookie"] = (string) cookie;
                }

                // This request sends no Range header. Only the session-derived headers go out.
                return headers;
            }
        }

        /// <summary>
        /// Result of the single-source request. It adds 403 and 404 to the codes the list result
        /// handles.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "This type is instantiated by generated code.")]
        public class GetContactListSourceResponses
        {
            /// <summary>
            /// A value indicating that the request failed because the client was missing credentials for authentication.
            /// See http://www.ietf.org/rfc/rfc2617.txt for more information.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// A new instance of a ContactListSource object.
            /// </summary>
            internal ContactListSourceDataContract Response200 { get; set; }
            /// <summary>
            /// A new instance of a ContactListSource object.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs200(Action<ContactListSourceDataContract> handler)
            {
                if (handler == null)
                    return;

                // The handler gets null when the 200 response had no body.
                if (StatusCode != HttpStatusCode.OK)
                    return;

                handler(Response200);
            }
            /// <summary>
            /// The request contained one or more errors that prevent it from being successfully posted.
            ///
            /// Error 420 - Missing property value
            /// Error 300 - Faulted sort property
            /// Error 310 - Faulted filter property
            /// Error 25809 - Sort query has no sortable properties
            /// Error 25810 - Filter query has no filterable properties
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// The request contained one or more errors that prevent it from being successfully posted.
            ///
            /// Error 420 - Missing property value
            /// Error 300 - Faulted sort property
            /// Error 310 - Faulted filter property
            /// Error 25809 - Sort query has no sortable properties
            /// Error 25810 - Filter query has no filterable properties
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
            /// <summary>
            /// The session does not have the required permissions to complete the request.
            ///
            /// Error 40 - Access denied
            /// Error 61200 - ICWS configuration session does not have the configuration license
            /// Error 61201 - ICWS configuration session does not have the permission to perform the action
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// The session does not have the required permissions to complete the request.
            ///
            /// Error 40 - Access denied
            /// Error 61200 - ICWS configuration session does not have the configuration license
            /// Error 61201 - ICWS configuration session does not have the permission to perform the action
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                // Response403 is null when the 403 response had no body.
                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }
            /// <summary>
            /// No contact list source with the supplied parameters could be found.
            ///
            /// Error 130 - No object found
            /// Error 61500 - ICWS configuration contact list source not found
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// No contact list source with the supplied parameters could be found.
            ///
            /// Error 130 - No object found
            /// Error 61500 - ICWS configuration contact list source not found
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                // The handler may receive null if the 404 body was absent.
                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }
            /// <summary>
            /// An exception occurred on the server while processing the request.
            /// An example exception might be that the session does not have the appropriate permissions to perform the action.
            ///
            /// Error 9 - Exception thrown
            /// Error 40 - Access denied
            /// Error 62000 - ICWS configuration failure during create
            /// Error 62001 - ICWS configuration failure during reference check
            /// Error 62002 - ICWS configuration update failure
            /// Error 62003 - ICWS configuration failure during remove
            /// Error 62004 - ICWS configuration failure during read
            /// Error 62005 - ICWS configuration failure during object key lookup
            /// Error 62006 - ICWS configuration failure during convert key to resource URI
            /// Error 62007 - ICWS configuration failed to encrypt/decrypt data
            /// Error 62008 - ICWS configuration server data validation failure
            /// Error 62009 - Failure during deserialization of data
            /// Error 4104 - Deserialization of datetime value ({0}) failed. Should be in format: {1}
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// An exception occurred on the server while processing the request.
            /// An example exception might be that the session does not have the appropriate permissions to perform the action.
            ///
            /// Error 9 - Exception thrown
            /// Error 40 - Access denied
            /// Error 62000 - ICWS configuration failure during create
            /// Error 62001 - ICWS configuration failure during reference check
            /// Error 62002 - ICWS configuration update failure
            /// Error 62003 - ICWS configuration failure during remove
            /// Error 62004 - ICWS configuration failure during read
            /// Error 62005 - ICWS configuration failure during object key lookup
            /// Error 62006 - ICWS configuration failure during convert key to resource URI
            /// Error 62007 - ICWS configuration failed to encrypt/decrypt data
            /// Error 62008 - ICWS configuration server data validation failure
            /// Error 62009 - Failure during deserialization of data
            /// Error 4104 - Deserialization of datetime value ({0}) failed. Should be in format: {1}
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }
            /// <summary>
            /// The authorization header provided with the request was not valid for the specified session.
            /// See the Set-Cookie and WWW-Authenticate headers for information about a session and how to authenticate.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// The authorization header provided with the request was not valid for the specified session.
            /// See the Set-Cookie and WWW-Authenticate headers for information about a session and how to authenticate.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            /// <summary>
            /// The request could not be translated into valid PELMEDEX ICWS format.
            /// This can happen if while parsing a query string an invalid parameter is encountered, or if required parameters are missing.
            /// A query string is invalid if for example a required parameter is not present, or an enum value cannot be parsed.
            /// Extra parameters that are not recognized by the server will be ignored and will not cause this error.
            /// The required parameter 'sessionId' is part of the url template.
            ///
            /// Error 520 - No valid query grammar was detected
            /// Error 8800 - An exception occurred while reading the request stream
            /// Error 8801 - An exception occurred while parsing the request stream
            /// Error 8802 - Empty request stream
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// The request could not be translated into valid PELMEDEX ICWS format.
            /// This can happen if while parsing a query string an invalid parameter is encountered, or if required parameters are missing.
            /// A query string is invalid if for example a required parameter is not present, or an enum value cannot be parsed.
            /// Extra parameters that are not recognized by the server will be ignored and will not cause this error.
            /// The required parameter 'sessionId' is part of the url template.
            ///
            /// Error 520 - No valid query grammar was detected
            /// Error 8800 - An exception occurred while reading the request stream
            /// Error 8801 - An exception occurred while parsing the request stream
            /// Error 8802 - Empty request stream
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }

            /// <summary>
            /// Only 200 to 299 count as success. A redirect such as 302 counts as failure here.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeInt = (int)statusCode;
                return ((statusCodeInt >= 200) && (statusCodeInt < 300));
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // The handler runs only for codes without a dedicated handler. This list must
                // match the switch in GetContactListSource, including 403 and 404.
                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            /// <summary>
            /// StatusCode defaults to 0 if never set. The typed handlers then all skip, and
            /// PerformDefault and PerformOnFailureResponse run.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
