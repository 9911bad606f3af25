/*
 * Wraps three REST calls on questionnaire directories within a session: creating one with a JSON
 * body (POST), listing them (GET) and deleting one by id (DELETE). Each operation asks its
 * request-parameters container for the URI and for the CSRF-token and Cookie headers, all drawn
 * from session parameters held by the shared web service utility, then sends the call through that
 * utility. A continuation reads the status code, parses the body into the contract type declared
 * for that code, and stores it in a per-operation responses container. Callers then branch on the
 * result through that container's PerformIfResponseIs, success, failure and default methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.AgentQuality
{
    /// <summary>
    /// This class provides methods to complete various operations on the Directories collection.
    /// </summary>
    public class QuestionnaireDirectoriesResource : IResource
    {
        /// <summary>
        /// Shared by all three operations and passed into each parameter container, so the session
        /// id, the CSRF token, the cookie, URI building and the HTTP call all come from this one
        /// object.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuestionnaireDirectoriesResource" /> class.
        /// </summary>
        /// <param name="webServiceUtility">Instance of a web service utility.</param>
        public QuestionnaireDirectoriesResource(IWebServiceUtility webServiceUtility)
        {
            // Stored without checks; nothing else in this class assigns it, so a resource instance
            // keeps talking through the utility it was built with.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Create a Questionnaire directory.
        /// </summary>
        public Task<CreateQuestionnaireDirResponses> CreateQuestionnaireDir(CreateQuestionnaireDirRequestParameters requestParameters, PELMEDEX.ICWS.QualityManagement.CreateQuestionnaireDirRequestDataContract request)
        {
            // Argument checks run synchronously, so a null argument throws from this call itself
            // instead of coming back as a faulted task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            // The request is required because it is serialized to JSON and sent as the POST
            // payload.
            if (request == null) throw new ArgumentNullException("request");
            // Captured by the continuation, which overwrites it with the numeric status before
            // switching on it, so the switch never sees the -1 start value.
            int statusCode = -1;
            // Everything up to CallAsync runs on the caller's thread; an exception here, such as
            // the ArgumentException GetUri throws when the session has no string sessionId, leaves
            // this method directly rather than through the returned task.
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns it as the task's result; each call gets its own instance, so results of
                // separate calls never mix.
                var responses = new CreateQuestionnaireDirResponses();
                // Builds /icws/{sessionId}/agent-quality/questionnaire-directories from the
                // utility's session parameters, throwing before any network traffic if sessionId
                // is absent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Holds only the CSRF token and Cookie values that exist in the session; absent
                // ones are left out rather than sent empty.
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The data contract becomes a JSON string here, and the returned task completes
                // when the utility produces the HTTP response.
                var response = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParams);
                // ExecuteSynchronously lets the parsing run on the thread that completed the call,
                // TaskScheduler.Default keeps it off any UI or custom scheduler, and
                // CancellationToken.None means the continuation is always scheduled once the call
                // task ends.
                return response.ContinueWith<CreateQuestionnaireDirResponses>(t =>
                {
                    // A faulted call is rethrown as its AggregateException, so the task handed to
                    // the caller faults too; the fallback message covers only a fault that carries
                    // no exception.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                    // Reached only when the call task is not faulted; if it was canceled, reading
                    // Result throws here and the returned task faults as well.
                    var asyncResponse = t.Result;
                    // The HTTP response is disposed when this block ends, so the body and any
                    // header must be read inside it; the responses object keeps only the parsed
                    // contracts and the header string.
                    using (asyncResponse)
                    {
                        // Set before any body is read so that, whichever branch follows, the
                        // returned container reports the real status and its Perform methods
                        // dispatch on it.
                        responses.StatusCode = asyncResponse.StatusCode;
                        statusCode = (int) asyncResponse.StatusCode;
                        // Each listed code maps to one Response property; any other status, for
                        // example 404 or 200, skips the switch and returns with only StatusCode
                        // set.
                        switch (statusCode)
                        {
                            case (int) HttpStatusCode.Created:
                            {
                                    // A null body breaks out of the case, leaving Response201 null
                                    // while StatusCode is still Created, so a
                                    // PerformIfResponseIs201 handler then receives null.
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        // Parsed as the success contract; every error code below
                                        // is parsed into the shared ErrorDataContract instead.
                                        var body = PELMEDEX.ICWS.QualityManagement.CreateQuestionnaireDirResponseDataContract.CreateFromJson(bodyAsString);
                                        responses.Response201 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.Forbidden:
                            {
                                    // Each error case repeats the same read, null check and parse,
                                    // differing only in which Response property receives the
                                    // result.
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response403 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.BadRequest:
                            {
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response400 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.Unauthorized:
                            {
                                    // The WWW-Authenticate header is read before the body check,
                                    // so it is kept even when a 401 arrives with no body.
                                    responses.WWW_Authenticate = asyncResponse.GetHeader(@"WWW-Authenticate");
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response401 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.Gone:
                            {
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response410 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.InternalServerError:
                            {
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response500 = body;
                                        return responses;
                                    }
                                    break;
                                }
                        }
                        // Reached for unlisted codes and for listed codes whose body was null;
                        // both return the container with only StatusCode, plus WWW_Authenticate
                        // for a 401, filled.
                        return responses;
                    }
                },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception)
            {
                // A bare throw keeps the original stack trace; only synchronous failures reach
                // here, since faults inside the continuation travel through the task instead.
                throw;
            }
        }

        /// <summary>
        /// Get a list of the Directories.
        /// </summary>
        public Task<GetQuestionnaireDirsResponses> GetQuestionnaireDirs(GetQuestionnaireDirsRequestParameters requestParameters)
        {
            // Only the parameters object is required; a GET carries no request body.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            int statusCode = -1;
            try
            {
                var responses = new GetQuestionnaireDirsResponses();
                // Same collection path as the create call; the parameters add no query string.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A null body is passed because GET sends no payload, while the session headers
                // are still attached.
                var response = _WebServiceUtility.CallAsync(uri, "GET", null, headerParams);
                return response.ContinueWith<GetQuestionnaireDirsResponses>(t =>
                {
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                    var asyncResponse = t.Result;
                    using (asyncResponse)
                    {
                        responses.StatusCode = asyncResponse.StatusCode;
                        statusCode = (int) asyncResponse.StatusCode;
                        switch (statusCode)
                        {
                            // 200 is the only success code this operation parses; its body becomes
                            // the list contract.
                            case (int) HttpStatusCode.OK:
                            {
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.QualityManagement.GetQuestionnaireDirsResponseDataContract.CreateFromJson(bodyAsString);
                                        responses.Response200 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.BadRequest:
                            {
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response400 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.Unauthorized:
                            {
                                    // The challenge header is captured even if the 401 body turns
                                    // out to be null.
                                    responses.WWW_Authenticate = asyncResponse.GetHeader(@"WWW-Authenticate");
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response401 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.Gone:
                            {
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response410 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.InternalServerError:
                            {
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response500 = body;
                                        return responses;
                                    }
                                    break;
                                }
                        }
                        // A 200 whose body read returns null also ends here, so Response200 stays
                        // null and PerformIfResponseIs200 hands null to its handler.
                        return responses;
                    }
                },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Delete a Directory.
        /// </summary>
        public Task<DeleteQuestionnaireDirResponses> DeleteQuestionnaireDir(DeleteQuestionnaireDirRequestParameters requestParameters)
        {
            // DirectoryId is checked later, inside GetUri, so a missing id throws
            // ArgumentException synchronously from this method rather than ArgumentNullException.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            int statusCode = -1;
            try
            {
                var responses = new DeleteQuestionnaireDirResponses();
                // Appends the escaped DirectoryId as the last path segment after the session's
                // directory collection path.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE sends no body; the target directory is identified only by the URI.
                var response = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParams);
                return response.ContinueWith<DeleteQuestionnaireDirResponses>(t =>
                {
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                    var asyncResponse = t.Result;
                    using (asyncResponse)
                    {
                        responses.StatusCode = asyncResponse.StatusCode;
                        statusCode = (int) asyncResponse.StatusCode;
                        // No case handles 204 NoContent: a successful delete passes through the
                        // switch and returns with just StatusCode set, which is all
                        // PerformIfResponseIs204 checks.
                        switch (statusCode)
                        {
                            case (int) HttpStatusCode.Forbidden:
                            {
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response403 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.BadRequest:
                            {
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response400 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.Unauthorized:
                            {
                                    responses.WWW_Authenticate = asyncResponse.GetHeader(@"WWW-Authenticate");
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response401 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.Gone:
                            {
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response410 = body;
                                        return responses;
                                    }
                                    break;
                                }
                            case (int) HttpStatusCode.InternalServerError:
                            {
                                    var bodyAsString = asyncResponse.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(bodyAsString);
                                        responses.Response500 = body;
                                        return responses;
                                    }
                                    break;
                                }
                        }
                        // Reached by a 204 success as well as by unlisted codes and by listed
                        // codes whose body was null.
                        return responses;
                    }
                },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            // ReSharper disable once RedundantCatchClause
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Container for parameters to the CreateQuestionnaireDir operation.
        /// </summary>
        public class CreateQuestionnaireDirRequestParameters
        {
            /// <summary>
            /// Reads the session id from the utility each time it runs instead of storing it, so
            /// the URI reflects the session parameter current at call time.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as string;
                // A missing parameter and a non-string value both yield null from the as cast, so
                // either case throws this ArgumentException.
                if (sessionId == null) throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // EscapeDataString keeps the id a single path segment, for example a/b becomes
                // a%2Fb; InvariantCulture keeps the formatting independent of the thread culture.
                var relPath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/agent-quality/questionnaire-directories", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(relPath, GetQueryString());
            }

            private string GetQueryString()
            {
                // This container has no properties, so there is nothing to put in the query and
                // CreateUri receives an empty query string.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary is built on every call, so the caller may change it without
                // affecting later requests.
                IDictionary<string, object> headers = new Dictionary<string, object>();
                string headerParam = null;
                // Values that are missing or not strings are skipped, so the header is absent
                // instead of sent as null.
                headerParam = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerParam != null) headers[@"PELMEDEX-ICWS-CSRF-Token"] = headerParam;
                // The session cookie is forwarded as a raw Cookie header next to the CSRF token;
                // both are read fresh from the utility on each call.
                headerParam = webServiceUtility.GetSessionParameter(@"Cookie") as string;
                if (headerParam != null) headers[@"Cookie"] = headerParam;
                return headers;
            }
        }


        /// <summary>
        /// Container for responses from the CreateQuestionnaireDir operation.
        /// </summary>
        public class CreateQuestionnaireDirResponses
        {
            /// <summary>
            /// Gets the WWW_Authenticate header if it was part of the response from the CreateQuestionnaireDir operation. Response type: 401: Unauthorized.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Filled only by the continuation in this assembly, since the setter is internal; it
            /// stays null unless a 201 arrived with a non-null body.
            /// </summary>
            internal PELMEDEX.ICWS.QualityManagement.CreateQuestionnaireDirResponseDataContract Response201 { get; set;
            }

            /// <summary>
            /// Dispatches on StatusCode alone, not on whether Response201 was parsed, so the
            /// handler may receive null; a null handler is ignored.
            /// </summary>
            public void PerformIfResponseIs201(Action<PELMEDEX.ICWS.QualityManagement.CreateQuestionnaireDirResponseDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Created) return;
                handler(Response201);
            }


            /// <summary>
            /// Holds the parsed error body of a 403; the other error properties follow the same
            /// rule for their own codes.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set;
            }

            /// <summary>
            /// Each PerformIfResponseIs method does nothing unless StatusCode is exactly its code,
            /// so at most one of them runs for a given container.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }


            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set;
            }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }


            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set;
            }

            /// <summary>
            /// For a 401 the WWW_Authenticate property can be read alongside the error body passed
            /// here.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }


            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set;
            }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }


            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set;
            }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }


            /// <summary>
            /// Treats every code from 200 to 299 as success: 201 and 204 pass, 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Performs an action on success response to the CreateQuestionnaireDir operation.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Fires for any 2xx, including 2xx codes this operation does not parse, such as
                // 200.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action on failure response to the CreateQuestionnaireDir operation.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Any code outside 200 to 299 counts as failure, including codes with their own
                // PerformIfResponseIs method, so this can run alongside one of them, for example
                // with 403.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action when there is no explicit response code to the CreateQuestionnaireDir operation. Status Code was: {StatusCode}.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Lists exactly the codes that have a PerformIfResponseIs method; a 404 or a 200
                // runs the handler, while a 201 or a 403 does not.
                if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError) return;
                // Since 200 is not in that list, a 200 reply triggers both
                // PerformOnSuccessResponse and this handler.
                handler(StatusCode);
            }


            /// <summary>
            /// Gets the status code returned by the CreateQuestionnaireDir operation.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }



        /// <summary>
        /// Container for parameters to the GetQuestionnaireDirs operation.
        /// </summary>
        public class GetQuestionnaireDirsRequestParameters
        {
            /// <summary>
            /// Builds the same path as the create container; the two operations differ only in HTTP
            /// verb and body.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as string;
                if (sessionId == null) throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var relPath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/agent-quality/questionnaire-directories", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(relPath, GetQueryString());
            }

            private string GetQueryString()
            {
                // The list request has no properties to encode, so the query string stays empty.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Same header rule as for create: a header is added only when its session value is
                // a non-null string.
                IDictionary<string, object> headers = new Dictionary<string, object>();
                string headerParam = null;
                headerParam = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerParam != null) headers[@"PELMEDEX-ICWS-CSRF-Token"] = headerParam;
                headerParam = webServiceUtility.GetSessionParameter(@"Cookie") as string;
                if (headerParam != null) headers[@"Cookie"] = headerParam;
                return headers;
            }
        }


        /// <summary>
        /// Container for responses from the GetQuestionnaireDirs operation.
        /// </summary>
        public class GetQuestionnaireDirsResponses
        {
            /// <summary>
            /// Gets the WWW_Authenticate header if it was part of the response from the GetQuestionnaireDirs operation. Response type: 401: Unauthorized.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Populated only when a 200 arrived with a non-null body; otherwise the list contract
            /// is null.
            /// </summary>
            internal PELMEDEX.ICWS.QualityManagement.GetQuestionnaireDirsResponseDataContract Response200 { get; set;
            }

            /// <summary>
            /// Runs for a 200 even when the body was missing, in which case the handler receives
            /// null.
            /// </summary>
            public void PerformIfResponseIs200(Action<PELMEDEX.ICWS.QualityManagement.GetQuestionnaireDirsResponseDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;
                handler(Response200);
            }


            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set;
            }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }


            /// <summary>
            /// Filled from a 401 body; the matching WWW_Authenticate header is kept separately and
            /// may be set when this is null.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set;
            }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }


            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set;
            }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }


            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set;
            }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }


            /// <summary>
            /// Same 200 to 299 range; for this operation 200 counts as success and 410 as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Performs an action on success response to the GetQuestionnaireDirs operation.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action on failure response to the GetQuestionnaireDirs operation.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action when there is no explicit response code to the GetQuestionnaireDirs operation. Status Code was: {StatusCode}.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Five codes are explicit here; a 201 reply, for instance, reaches this handler
                // and also PerformOnSuccessResponse.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError) return;
                handler(StatusCode);
            }


            /// <summary>
            /// Gets the status code returned by the GetQuestionnaireDirs operation.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }


        /// <summary>
        /// Container for parameters to the DeleteQuestionnaireDir operation.
        /// </summary>
        public class DeleteQuestionnaireDirRequestParameters
        {
            /// <summary>
            /// The directory ID
            /// </summary>
            public string DirectoryId { get; set; }

            /// <summary>
            /// Validates sessionId first and DirectoryId second, so when both are missing the
            /// exception names sessionId.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as string;
                if (sessionId == null) throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var directoryId = DirectoryId;
                // DirectoryId is the only caller-supplied value in any of these containers and
                // must be set before DeleteQuestionnaireDir is called.
                if (directoryId == null) throw new ArgumentException(@"Value for required parameter 'directoryId' was missing or of the wrong type.", "directoryId");
                // Each segment is escaped on its own; an id such as x y is sent as x%20y.
                var relPath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/agent-quality/questionnaire-directories/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(directoryId));
                return webServiceUtility.CreateUri(relPath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Delete still needs the CSRF token and cookie, collected under the same rules as
                // the other operations.
                IDictionary<string, object> headers = new Dictionary<string, object>();
                string headerParam = null;
                headerParam = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerParam != null) headers[@"PELMEDEX-ICWS-CSRF-Token"] = headerParam;
                headerParam = webServiceUtility.GetSessionParameter(@"Cookie") as string;
                if (headerParam != null) headers[@"Cookie"] = headerParam;
                return headers;
            }
        }


        /// <summary>
        /// Container for responses from the DeleteQuestionnaireDir operation.
        /// </summary>
        public class DeleteQuestionnaireDirResponses
        {
            /// <summary>
            /// Gets the WWW_Authenticate header if it was part of the response from the DeleteQuestionnaireDir operation. Response type: 401: Unauthorized.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Takes a handler with no argument because the continuation stores nothing for a 204;
            /// only StatusCode decides whether it runs.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NoContent) return;
                handler();
            }

            /// <summary>
            /// Set only for a 403 with a non-null body, read inside the continuation before the
            /// response was disposed.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set;
            }

            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }


            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set;
            }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }


            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set;
            }

            /// <summary>
            /// As with the other operations, a 401 container also carries the WWW_Authenticate
            /// header when the server sent one.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }


            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set;
            }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }


            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set;
            }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }


            /// <summary>
            /// 204 lies in the 200 to 299 range, so a successful delete runs
            /// PerformOnSuccessResponse as well as PerformIfResponseIs204.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Performs an action on success response to the DeleteQuestionnaireDir operation.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action on failure response to the DeleteQuestionnaireDir operation.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action when there is no explicit response code to the DeleteQuestionnaireDir operation. Status Code was: {StatusCode}.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // NoContent is listed though no Response property exists for it, so a 204 never
                // reaches the default handler, while a 200 or a 404 does.
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError) return;
                handler(StatusCode);
            }


            /// <summary>
            /// Gets the status code returned by the DeleteQuestionnaireDir operation.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
