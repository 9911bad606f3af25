/*
 * Wraps the skills configuration endpoints of a session-scoped web service as five task-returning
 * calls: list, create, fetch one, delete and update. Each call asks its nested request-parameters
 * object for a URI and a header dictionary, both built from session values held by the shared
 * IWebServiceUtility. It then sends the HTTP verb through CallAsync and attaches a continuation
 * that switches on the numeric status, reads headers and the body string for the documented codes,
 * and parses the body into a data contract. The filled-in per-call responses object is the task's
 * result, and callers inspect it through handler methods that dispatch on StatusCode alone.
 */
using System;
using System.Collections.Generic;

using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Implements methods for the Skills resource.
    /// </summary>
    public class SkillsResource : IResource
    {
        /// <summary>
        /// Shared by every call and handed down to each request-parameters object, so session
        /// values (session id, CSRF token, cookie), URI construction and the HTTP transport all
        /// come from this one instance.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="SkillsResource" /> class.
        /// </summary>
        /// <param name="webServiceUtility">The web service utility.</param>
        public SkillsResource(IWebServiceUtility webServiceUtility) 
        {
            // Stored as given with no check; every member call on it happens later, when one of
            // the request methods builds its URI and headers.
            _WebServiceUtility = webServiceUtility;
        }
            
        /// <summary>
        /// Gets all skills.
        /// </summary>
        /// <param name="requestParameters">The request parameters.</param>
        /// <returns>GetSkillsResponses.</returns>
        /// <exception cref="System.ArgumentNullException">requestParameters</exception>

        public Task<GetSkillsResponses> GetSkills(GetSkillsRequestParameters requestParameters)
        {
            // Validation runs before any other work, so a null argument throws synchronously from
            // this method instead of producing a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation and assigned the numeric status just before the switch
            // reads it, so the -1 starting value is never what the switch sees.
            var statusCode = -1;
            // Anything thrown while building the URI or headers, or while starting the call,
            // escapes from here synchronously. An example is the ArgumentException GetUri raises
            // when the session holds no string session id. The catch rethrows with a bare throw,
            // so the original stack trace is kept.
            try
            {
                // Created before the call and filled in by the continuation. This same instance is
                // what the returned task yields for every status code, documented or not.
                var getSkillsResponses = new GetSkillsResponses();
                // Produces /icws/{sessionId}/configuration/skills with any select, where, orderBy
                // and rightsFilter values from this request appended as the query string.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Carries the session's CSRF token and cookie and, when the caller set one, the
                // Range parameter object.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET carries no body, so the content argument is null. The headers dictionary
                // goes to the transport exactly as built.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                // No OnlyOnRanToCompletion option is given, so this continuation runs after
                // success, fault or cancellation alike. ExecuteSynchronously lets it run on the
                // completing thread, CancellationToken.None means it cannot be skipped, and
                // TaskScheduler.Default keeps it off any ambient scheduler.
                return task.ContinueWith(
                        t =>
                        {
                            // A faulted transport call is rethrown inside the continuation, and
                            // that faults the task returned to the caller. An awaiting caller
                            // receives the transport task's AggregateException, with the
                            // underlying error in its InnerExceptions.
                            if (t.IsFaulted)
                            {
                                throw t.Exception ?? new Exception("Unable to execute web service call");
                            }

                            // A cancelled antecedent is not faulted and so reaches this line.
                            // Reading Result on it throws, which also faults the returned task.
                            var webServiceResponse = t.Result;
                            // Disposes the response on every exit from this block, including the
                            // early returns inside the switch. Everything kept on the responses
                            // object has already been read out as a string or parsed contract by
                            // then.
                            using (webServiceResponse)
                            {
                                // Recorded before the switch so that undocumented codes still
                                // reach the caller; they are then visible through PerformDefault
                                // and the success/failure handlers.
                                getSkillsResponses.StatusCode = webServiceResponse.StatusCode;
                                // Cast to int so the switch can match plain numeric literals. For
                                // example, HttpStatusCode.NotFound becomes 404, which has no case
                                // in this call and falls straight through to the final return.
                                statusCode = (int)webServiceResponse.StatusCode;
                                switch (statusCode)
                                {
                                    case 200:
                                        // Content-Range is read only on a 200, and before the
                                        // body, so it is kept even when the body string comes back
                                        // null.
                                        getSkillsResponses.Content_Range = webServiceResponse.GetHeader("Content-Range");
                                        // The body is read as a string once and handed to the
                                        // parser; the response is not read again afterwards.
                                        var response200String = webServiceResponse.ReadResponseAsString();
                                        if (response200String != null)
                                        {
                                            // Parses the list payload into the collection
                                            // contract. If the body string was null, Response200
                                            // stays null while StatusCode is still 200.
                                            var response200 = SkillsDataContract.CreateFromJson(response200String);
                                            getSkillsResponses.Response200 = response200;
                                            return getSkillsResponses;
                                        }

                                        // Reached only when the 200 body string was null; control
                                        // then goes to the shared return with just the status and
                                        // Content-Range set.
                                        break;
                                    case 400:
                                        // Error payloads for 400, 401, 500 and 410 are all parsed
                                        // into ErrorDataContract and stored in the property named
                                        // after the code.
                                        var response400String = webServiceResponse.ReadResponseAsString();
                                        if (response400String != null)
                                        {
                                            var response400 = ErrorDataContract.CreateFromJson(response400String);
                                            getSkillsResponses.Response400 = response400;
                                            return getSkillsResponses;
                                        }

                                        break;
                                    case 401:
                                        // WWW-Authenticate is captured only for a 401, and ahead
                                        // of the body read, in the same way Content-Range is
                                        // handled on a 200.
                                        getSkillsResponses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                        var response401String = webServiceResponse.ReadResponseAsString();
                                        if (response401String != null)
                                        {
                                            var response401 = ErrorDataContract.CreateFromJson(response401String);
                                            getSkillsResponses.Response401 = response401;
                                            return getSkillsResponses;
                                        }

                                        break;
                                    case 500:
                                        // A 500 carries a parsed error body when one was returned.
                                        // Callers reach it through PerformIfResponseIs500, which
                                        // also fires with null when the body string was null.
                                        var response500String = webServiceResponse.ReadResponseAsString();
                                        if (response500String != null)
                                        {
                                            var response500 = ErrorDataContract.CreateFromJson(response500String);
                                            getSkillsResponses.Response500 = response500;
                                            return getSkillsResponses;
                                        }

                                        break;
                                    case 410:
                                        // 410 is handled like the other error codes: the body is
                                        // parsed when present, otherwise only the status is
                                        // recorded.
                                        var response410String = webServiceResponse.ReadResponseAsString();
                                        if (response410String != null)
                                        {
                                            var response410 = ErrorDataContract.CreateFromJson(response410String);
                                            getSkillsResponses.Response410 = response410;
                                            return getSkillsResponses;
                                        }

                                        break;
                                }

                                // Shared exit for status codes without a case and for handled
                                // codes whose body string was null. In both situations only
                                // StatusCode and any captured header are set.
                                return getSkillsResponses;
                            }
                        },
                        CancellationToken.None,
                        TaskContinuationOptions.ExecuteSynchronously,
                        TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows unchanged. Exceptions raised inside the continuation never come through
                // here, because they happen after this method has already returned the task.
                throw;
            }
        }
            
        /// <summary>
        /// Creates a skill.
        /// </summary>
        /// <param name="requestParameters">The request parameters.</param>
        /// <param name="request">The request.</param>
        /// <returns>CreateSkillResponses.</returns>
        /// <exception cref="System.ArgumentNullException">requestParameters
        /// or
        /// request</exception>

        public Task<CreateSkillResponses> CreateSkill(CreateSkillRequestParameters requestParameters, SkillDataContract request)
        {
            // Both arguments are checked before the URI is built. The request is serialized as an
            // argument to CallAsync, so this check is what turns a null request into an
            // ArgumentNullException.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Assigned by the continuation from the response before the switch reads it, as in the
            // list call.
            var statusCode = -1;
            // Errors from GetUri, from header gathering, and from SerializeToJson while the call
            // arguments are evaluated all surface synchronously through this block.
            try
            {
                // Result holder for the create call. The continuation fills it in and returns it
                // for every status code.
                var createSkillResponses = new CreateSkillResponses();
                // Uses the same collection path as GetSkills; the POST verb is what distinguishes
                // the two. This parameters type contributes no query string.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Only the session-derived CSRF token and cookie; a create has no Range header.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // POST sends the skill serialized to JSON. Serialization happens here, before the
                // transport task is created, so changes made to request after this line do not
                // affect what is sent.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
                return task.ContinueWith(
                        t =>
                        {
                            // A transport fault is rethrown to fault the returned task, so a
                            // caller never receives a CreateSkillResponses for a call that never
                            // produced a response.
                            if (t.IsFaulted)
                            {
                                throw t.Exception ?? new Exception("Unable to execute web service call");
                            }

                            // Throws if the antecedent was cancelled, which faults the returned
                            // task in the same way as a transport fault.
                            var webServiceResponse = t.Result;
                            // The response is disposed when this block exits; the parsed contracts
                            // and header string stored below do not depend on it.
                            using (webServiceResponse)
                            {
                                // Stored first, so every outcome carries its status even when no
                                // case below matches.
                                createSkillResponses.StatusCode = webServiceResponse.StatusCode;
                                statusCode = (int)webServiceResponse.StatusCode;
                                // Documented outcomes for create are 201, 400, 401, 403, 500 and
                                // 410; any other code returns with only StatusCode set.
                                switch (statusCode)
                                {
                                    case 201:
                                        var response201String = webServiceResponse.ReadResponseAsString();
                                        if (response201String != null)
                                        {
                                            // A 201 body parses into
                                            // UpdateOperationResultDataContract rather than into a
                                            // skill contract, the same type the update call uses
                                            // for its 200.
                                            var response201 = UpdateOperationResultDataContract.CreateFromJson(response201String);
                                            createSkillResponses.Response201 = response201;
                                            return createSkillResponses;
                                        }

                                        // Only a null 201 body string gets here; the caller then
                                        // sees StatusCode 201 with a null Response201.
                                        break;
                                    case 400:
                                        var response400String = webServiceResponse.ReadResponseAsString();
                                        if (response400String != null)
                                        {
                                            // 400 error body parsed for the caller; a null body
                                            // string leaves Response400 null.
                                            var response400 = ErrorDataContract.CreateFromJson(response400String);
                                            createSkillResponses.Response400 = response400;
                                            return createSkillResponses;
                                        }

                                        break;
                                    case 401:
                                        // The authentication challenge header is saved before the
                                        // body is read, so it survives even when the 401 has no
                                        // body.
                                        createSkillResponses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                        var response401String = webServiceResponse.ReadResponseAsString();
                                        if (response401String != null)
                                        {
                                            var response401 = ErrorDataContract.CreateFromJson(response401String);
                                            createSkillResponses.Response401 = response401;
                                            return createSkillResponses;
                                        }

                                        break;
                                    case 403:
                                        // 403 is handled here but not by the list call; the
                                        // per-call responses types differ in which codes they
                                        // expose.
                                        var response403String = webServiceResponse.ReadResponseAsString();
                                        if (response403String != null)
                                        {
                                            var response403 = ErrorDataContract.CreateFromJson(response403String);
                                            createSkillResponses.Response403 = response403;
                                            return createSkillResponses;
                                        }

                                        break;
                                    case 500:
                                        // 500 with a body becomes a parsed ErrorDataContract;
                                        // otherwise only the status is recorded.
                                        var response500String = webServiceResponse.ReadResponseAsString();
                                        if (response500String != null)
                                        {
                                            var response500 = ErrorDataContract.CreateFromJson(response500String);
                                            createSkillResponses.Response500 = response500;
                                            return createSkillResponses;
                                        }

                                        break;
                                    case 410:
                                        // 410 follows the same pattern as the other error codes.
                                        var response410String = webServiceResponse.ReadResponseAsString();
                                        if (response410String != null)
                                        {
                                            var response410 = ErrorDataContract.CreateFromJson(response410String);
                                            createSkillResponses.Response410 = response410;
                                            return createSkillResponses;
                                        }

                                        break;
                                }

                                // Shared exit for undocumented codes and for documented codes with
                                // a null body string.
                                return createSkillResponses;
                            }
                        },
                        CancellationToken.None,
                        TaskContinuationOptions.ExecuteSynchronously,
                        TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows synchronous failures unchanged; failures inside the continuation
                // surface through the returned task instead.
                throw;
            }
        }
            
        /// <summary>
        /// Retrieves an existing, configured skill.
        /// </summary>
        /// <param name="requestParameters">The request parameters.</param>
        /// <returns>GetSkillResponses.</returns>
        /// <exception cref="System.ArgumentNullException">requestParameters</exception>

        public Task<GetSkillResponses> GetSkill(GetSkillRequestParameters requestParameters)
        {
            // Checked synchronously, before the URI or headers are built.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Initial value is replaced by the cast status code before the switch uses it.
            var statusCode = -1;
            // A missing session id or a null Id makes GetUri throw ArgumentException here, before
            // any request is sent.
            try
            {
                // Holder for the single-skill fetch; the continuation populates it and returns it
                // for every status.
                var getSkillResponses = new GetSkillResponses();
                // Requires both the session id and Id. GetUri checks the session id first, so when
                // both are missing the exception names sessionId.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Same two session-derived headers as create, delete and update.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET with no body, addressed to the individual skill path.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                return task.ContinueWith(
                        t =>
                        {
                            // Transport faults become faults of the returned task, with the
                            // original AggregateException passed on.
                            if (t.IsFaulted)
                            {
                                throw t.Exception ?? new Exception("Unable to execute web service call");
                            }

                            // Throws on a cancelled antecedent, which faults the returned task
                            // instead of producing a result.
                            var webServiceResponse = t.Result;
                            using (webServiceResponse)
                            {
                                // Set before the switch, so an unlisted code such as 409 still
                                // reaches PerformDefault and PerformOnFailureResponse.
                                getSkillResponses.StatusCode = webServiceResponse.StatusCode;
                                statusCode = (int)webServiceResponse.StatusCode;
                                // Seven documented codes: 200, 400, 403, 404, 401, 500 and 410.
                                // Case order has no effect, since a switch on integer constants
                                // matches exactly one case.
                                switch (statusCode)
                                {
                                    case 200:
                                        var response200String = webServiceResponse.ReadResponseAsString();
                                        if (response200String != null)
                                        {
                                            // A 200 parses into the single-skill contract, not the
                                            // collection contract that GetSkills uses.
                                            var response200 = SkillDataContract.CreateFromJson(response200String);
                                            getSkillResponses.Response200 = response200;
                                            return getSkillResponses;
                                        }

                                        // A null 200 body string leaves Response200 null and falls
                                        // to the shared return.
                                        break;
                                    case 400:
                                        var response400String = webServiceResponse.ReadResponseAsString();
                                        if (response400String != null)
                                        {
                                            // Parsed 400 error kept for PerformIfResponseIs400.
                                            var response400 = ErrorDataContract.CreateFromJson(response400String);
                                            getSkillResponses.Response400 = response400;
                                            return getSkillResponses;
                                        }

                                        break;
                                    case 403:
                                        var response403String = webServiceResponse.ReadResponseAsString();
                                        if (response403String != null)
                                        {
                                            // Parsed 403 error; this call and the update call are
                                            // the two that also handle 404 alongside 403.
                                            var response403 = ErrorDataContract.CreateFromJson(response403String);
                                            getSkillResponses.Response403 = response403;
                                            return getSkillResponses;
                                        }

                                        break;
                                    case 404:
                                        var response404String = webServiceResponse.ReadResponseAsString();
                                        if (response404String != null)
                                        {
                                            // A 404 body parses into the shared error contract and
                                            // is exposed through PerformIfResponseIs404.
                                            var response404 = ErrorDataContract.CreateFromJson(response404String);
                                            getSkillResponses.Response404 = response404;
                                            return getSkillResponses;
                                        }

                                        break;
                                    case 401:
                                        // WWW-Authenticate is captured on a 401 before the body is
                                        // read, so the challenge survives a null body.
                                        getSkillResponses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                        var response401String = webServiceResponse.ReadResponseAsString();
                                        if (response401String != null)
                                        {
                                            var response401 = ErrorDataContract.CreateFromJson(response401String);
                                            getSkillResponses.Response401 = response401;
                                            return getSkillResponses;
                                        }

                                        break;
                                    case 500:
                                        var response500String = webServiceResponse.ReadResponseAsString();
                                        if (response500String != null)
                                        {
                                            // Parsed 500 error kept for PerformIfResponseIs500.
                                            var response500 = ErrorDataContract.CreateFromJson(response500String);
                                            getSkillResponses.Response500 = response500;
                                            return getSkillResponses;
                                        }

                                        break;
                                    case 410:
                                        var response410String = webServiceResponse.ReadResponseAsString();
                                        if (response410String != null)
                                        {
                                            // Parsed 410 error kept for PerformIfResponseIs410.
                                            var response410 = ErrorDataContract.CreateFromJson(response410String);
                                            getSkillResponses.Response410 = response410;
                                            return getSkillResponses;
                                        }

                                        break;
                                }

                                // Shared exit when no case returned early.
                                return getSkillResponses;
                            }
                        },
                        CancellationToken.None,
                        TaskContinuationOptions.ExecuteSynchronously,
                        TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows the synchronous failures described above unchanged.
                throw;
            }
        }
            
        /// <summary>
        /// Deletes an existing, configured skill.
        /// </summary>
        /// <param name="requestParameters">The request parameters.</param>
        /// <returns>DeleteSkillResponses.</returns>
        /// <exception cref="System.ArgumentNullException">requestParameters</exception>

        public Task<DeleteSkillResponses> DeleteSkill(DeleteSkillRequestParameters requestParameters)
        {
            // Thrown synchronously, before any URI or header work.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Overwritten with the response's numeric status before the switch reads it.
            var statusCode = -1;
            // Missing session id or Id surfaces here as a synchronous ArgumentException from
            // GetUri.
            try
            {
                // Holder for the delete outcome. A successful delete leaves every data property
                // null, since no body is parsed.
                var deleteSkillResponses = new DeleteSkillResponses();
                // Builds the individual skill path from the session id and Id; both are required.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Only CSRF token and cookie headers.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE sends no content.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                return task.ContinueWith(
                        t =>
                        {
                            // A transport fault is rethrown to fault the returned task.
                            if (t.IsFaulted)
                            {
                                throw t.Exception ?? new Exception("Unable to execute web service call");
                            }

                            // Cancelled antecedents throw on this read and fault the returned
                            // task.
                            var webServiceResponse = t.Result;
                            // The response is disposed on every path out of this block, including
                            // the immediate 204 return.
                            using (webServiceResponse)
                            {
                                // Recorded before branching, so a 204 result carries its status
                                // even though nothing else is set.
                                deleteSkillResponses.StatusCode = webServiceResponse.StatusCode;
                                statusCode = (int)webServiceResponse.StatusCode;
                                switch (statusCode)
                                {
                                    case 204:
                                        // 204 returns at once without reading the body, since
                                        // there is no contract to parse; callers react through the
                                        // parameterless PerformIfResponseIs204.
                                        return deleteSkillResponses;
                                    case 403:
                                        var response403String = webServiceResponse.ReadResponseAsString();
                                        if (response403String != null)
                                        {
                                            // Parsed 403 error; a null body string leaves
                                            // Response403 null while StatusCode stays 403.
                                            var response403 = ErrorDataContract.CreateFromJson(response403String);
                                            deleteSkillResponses.Response403 = response403;
                                            return deleteSkillResponses;
                                        }

                                        break;
                                    case 404:
                                        var response404String = webServiceResponse.ReadResponseAsString();
                                        if (response404String != null)
                                        {
                                            // A 404 for a delete is reported like any other
                                            // documented error: parsed body, matching property.
                                            var response404 = ErrorDataContract.CreateFromJson(response404String);
                                            deleteSkillResponses.Response404 = response404;
                                            return deleteSkillResponses;
                                        }

                                        break;
                                    case 500:
                                        var response500String = webServiceResponse.ReadResponseAsString();
                                        if (response500String != null)
                                        {
                                            // Parsed 500 error body.
                                            var response500 = ErrorDataContract.CreateFromJson(response500String);
                                            deleteSkillResponses.Response500 = response500;
                                            return deleteSkillResponses;
                                        }

                                        break;
                                    case 400:
                                        var response400String = webServiceResponse.ReadResponseAsString();
                                        if (response400String != null)
                                        {
                                            // Parsed 400 error body.
                                            var response400 = ErrorDataContract.CreateFromJson(response400String);
                                            deleteSkillResponses.Response400 = response400;
                                            return deleteSkillResponses;
                                        }

                                        break;
                                    case 401:
                                        // Challenge header saved before the body read, as in the
                                        // other calls.
                                        deleteSkillResponses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                        var response401String = webServiceResponse.ReadResponseAsString();
                                        if (response401String != null)
                                        {
                                            var response401 = ErrorDataContract.CreateFromJson(response401String);
                                            deleteSkillResponses.Response401 = response401;
                                            return deleteSkillResponses;
                                        }

                                        break;
                                    case 410:
                                        var response410String = webServiceResponse.ReadResponseAsString();
                                        if (response410String != null)
                                        {
                                            // Parsed 410 error body.
                                            var response410 = ErrorDataContract.CreateFromJson(response410String);
                                            deleteSkillResponses.Response410 = response410;
                                            return deleteSkillResponses;
                                        }

                                        break;
                                }

                                // Shared exit for undocumented codes and for error codes with a
                                // null body string.
                                return deleteSkillResponses;
                            }
                        },
                        CancellationToken.None,
                        TaskContinuationOptions.ExecuteSynchronously,
                        TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows unchanged; continuation failures are reported through the returned
                // task.
                throw;
            }
        }
            
        /// <summary>
        /// Updates a configured skill.
        /// </summary>
        /// <param name="requestParameters">The request parameters.</param>
        /// <param name="request">The request.</param>
        /// <returns>UpdateSkillResponses.</returns>
        /// <exception cref="System.ArgumentNullException">requestParameters
        /// or
        /// request</exception>

        public Task<UpdateSkillResponses> UpdateSkill(UpdateSkillRequestParameters requestParameters, SkillDataContract request)
        {
            // Both arguments are validated first, because request is serialized while the call
            // arguments are evaluated.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Replaced by the real status before the switch reads it.
            var statusCode = -1;
            // GetUri, header gathering and SerializeToJson can all throw here, synchronously and
            // before any request is sent.
            try
            {
                // Holder for the update outcome, returned for every status.
                var updateSkillResponses = new UpdateSkillResponses();
                // Same individual skill path as fetch and delete, so Id is required.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Session-derived CSRF token and cookie only.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // PUT sends the full skill serialized to JSON; the string is produced now, so
                // later edits to request do not change it.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                return task.ContinueWith(
                        t =>
                        {
                            // A faulted transport task faults the returned task with the
                            // transport's AggregateException.
                            if (t.IsFaulted)
                            {
                                throw t.Exception ?? new Exception("Unable to execute web service call");
                            }

                            // Throws if the antecedent was cancelled, faulting the returned task.
                            var webServiceResponse = t.Result;
                            // Disposed when the block exits; only strings and parsed contracts are
                            // kept.
                            using (webServiceResponse)
                            {
                                // Stored before the switch so unlisted codes still reach the
                                // caller.
                                updateSkillResponses.StatusCode = webServiceResponse.StatusCode;
                                statusCode = (int)webServiceResponse.StatusCode;
                                // Documented update outcomes: 200, 400, 403, 404, 500, 401 and
                                // 410.
                                switch (statusCode)
                                {
                                    case 200:
                                        var response200String = webServiceResponse.ReadResponseAsString();
                                        if (response200String != null)
                                        {
                                            // An update's 200 parses into
                                            // UpdateOperationResultDataContract, matching the 201
                                            // result of create rather than returning a skill.
                                            var response200 = UpdateOperationResultDataContract.CreateFromJson(response200String);
                                            updateSkillResponses.Response200 = response200;
                                            return updateSkillResponses;
                                        }

                                        // A null 200 body string leaves Response200 null and
                                        // reaches the shared return.
                                        break;
                                    case 400:
                                        var response400String = webServiceResponse.ReadResponseAsString();
                                        if (response400String != null)
                                        {
                                            // Parsed 400 error body.
                                            var response400 = ErrorDataContract.CreateFromJson(response400String);
                                            updateSkillResponses.Response400 = response400;
                                            return updateSkillResponses;
                                        }

                                        break;
                                    case 403:
                                        var response403String = webServiceResponse.ReadResponseAsString();
                                        if (response403String != null)
                                        {
                                            // Parsed 403 error body.
                                            var response403 = ErrorDataContract.CreateFromJson(response403String);
                                            updateSkillResponses.Response403 = response403;
                                            return updateSkillResponses;
                                        }

                                        break;
                                    case 404:
                                        var response404String = webServiceResponse.ReadResponseAsString();
                                        if (response404String != null)
                                        {
                                            // Parsed 404 error body.
                                            var response404 = ErrorDataContract.CreateFromJson(response404String);
                                            updateSkillResponses.Response404 = response404;
                                            return updateSkillResponses;
                                        }

                                        break;
                                    case 500:
                                        var response500String = webServiceResponse.ReadResponseAsString();
                                        if (response500String != null)
                                        {
                                            // Parsed 500 error body.
                                            var response500 = ErrorDataContract.CreateFromJson(response500String);
                                            updateSkillResponses.Response500 = response500;
                                            return updateSkillResponses;
                                        }

                                        break;
                                    case 401:
                                        // Challenge header captured before the body read.
                                        updateSkillResponses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                        var response401String = webServiceResponse.ReadResponseAsString();
                                        if (response401String != null)
                                        {
                                            var response401 = ErrorDataContract.CreateFromJson(response401String);
                                            updateSkillResponses.Response401 = response401;
                                            return updateSkillResponses;
                                        }

                                        break;
                                    case 410:
                                        var response410String = webServiceResponse.ReadResponseAsString();
                                        if (response410String != null)
                                        {
                                            // Parsed 410 error body.
                                            var response410 = ErrorDataContract.CreateFromJson(response410String);
                                            updateSkillResponses.Response410 = response410;
                                            return updateSkillResponses;
                                        }

                                        break;
                                }

                                // Shared exit for codes without a case or with a null body string.
                                return updateSkillResponses;
                            }
                        },
                        CancellationToken.None,
                        TaskContinuationOptions.ExecuteSynchronously,
                        TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows synchronous failures unchanged.
                throw;
            }
        }
            
        /// <summary>
        /// Parameters for request.
        /// </summary>
        public class GetSkillsRequestParameters 
        {
            /// <summary>
            /// Gets or sets the range parameter. May be null.
            /// </summary>
            /// <value>The range parameter.</value>
            public RangeParameter Range { get; set; }

            /// <summary>
            /// Desired properties. Would be acceptable for this to contain nested values.
            /// </summary>
            /// <value>The select.</value>
            public string Select { get; set; }

            /// <summary>
            /// SQL-like clause for filtering.
            /// </summary>
            /// <value>The where.</value>
            public string Where { get; set; }

            /// <summary>
            /// SQL-like clause for sorting. Options: ascending/descending.
            /// </summary>
            /// <value>The order by.</value>
            public string OrderBy { get; set; }

            /// <summary>
            /// Type of rights needed to be returned.
            /// </summary>
            /// <value>The rights filter.</value>
            public string RightsFilter { get; set; }

            /// <summary>
            /// The session id must be stored as a string; the 'as string' cast yields null for
            /// anything else, and that null triggers the ArgumentException below.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility) 
            {
                var sessionIdForUri = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdForUri == null)
                {
                    // Raised synchronously to the GetSkills caller, because GetUri runs before the
                    // transport task exists.
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The session id is percent-escaped so it stays a single path segment, for example
                // 'a/b' becomes 'a%2Fb'. InvariantCulture keeps the formatting independent of the
                // thread's culture.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/skills", 
                    Uri.EscapeDataString(sessionIdForUri)
                );
                // Hands the path and the possibly empty query string to the utility, which
                // produces the final absolute URI.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Each non-null value is appended with a leading '&amp;' in a fixed order (select,
            /// where, orderBy, rightsFilter), and the first '&amp;' is trimmed at the end. Only
            /// null is skipped, so an empty string still emits its name with no value.
            /// </summary>
            private string GetQueryString() 
            {
                var queryStringBuilder = new StringBuilder();

                var select = Select;
                if (select != null)
                {
                    // EscapeDataString percent-encodes characters that would otherwise split or
                    // end the query, such as a space to %20 and '&' to %26.
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }

                var where = Where;
                if (where != null)
                {
                    // Where clauses usually contain spaces and operators, which escaping keeps
                    // inside this one parameter value; for example 'a b' is sent as 'a%20b'.
                    queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                }

                var orderBy = OrderBy;
                if (orderBy != null)
                {
                    // Sort clause, escaped the same way as the filter.
                    queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                }

                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    // Rights filter, appended last.
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }
                
                // Drops the leading '&'. With Select 'id' and OrderBy 'name' the builder holds
                // '&select=id&orderBy=name' (23 characters), and ToString(1, 22) returns
                // 'select=id&orderBy=name'. With nothing set, the result is an empty string.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Builds a name-to-object map for CallAsync. Session values that are absent or not
            /// strings are left out instead of causing an error, unlike the session id in GetUri.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) 
            {
                var headerParameters = new Dictionary<string, object>();

                // Read under the same key used as the header name.
                var cSRFTokenHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFTokenHeader != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFTokenHeader;
                }

                // The session cookie is forwarded as a raw header value when the session holds one
                // as a string.
                var cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeader != null)
                {
                    headerParameters["Cookie"] = cookieHeader;
                }

                // Range is stored as the RangeParameter object itself rather than as text, which
                // is why the dictionary's values are typed as object.
                var rangeHeader = Range;
                if (rangeHeader != null)
                {
                    headerParameters["Range"] = rangeHeader;
                }
                
                // Holds zero to three entries, depending on which session values and request
                // properties are present.
                return headerParameters;
            }
        }

        /// <summary>
        /// Responses for the call with support callbacks.
        /// </summary>
        public class GetSkillsResponses 
        {
            /// <summary>
            /// Gets the Content_range.
            /// </summary>
            /// <value>The Content_range value.</value>

            public string Content_Range { get; internal set; }
                
            /// <summary>
            /// Gets the Www_authenticate.
            /// </summary>
            /// <value>The Www_authenticate value.</value>

            public string WWW_Authenticate { get; internal set; }
                
            /// <summary>
            /// Set by GetSkills only for a 200 with a non-null body string; callers reach it
            /// through PerformIfResponseIs200.
            /// </summary>
            internal SkillsDataContract Response200
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 200.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs200(Action<SkillsDataContract> handler)
            {
                // A null handler is ignored rather than rejected, so these methods can be called
                // unconditionally.
                if (handler == null)
                {
                    return;
                }
                // The check uses StatusCode alone, so on a 200 the handler runs even when
                // Response200 stayed null because the body string was null.
                if (!StatusCode.Equals(HttpStatusCode.OK))
                {
                    return;
                }
                handler(Response200);
            }

            /// <summary>
            /// Filled only for a 400 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 400.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Matches only HttpStatusCode.BadRequest, i.e. 400.
                if (!StatusCode.Equals(HttpStatusCode.BadRequest))
                {
                    return;
                }
                handler(Response400);
            }

            /// <summary>
            /// Filled only for a 500 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 500.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.InternalServerError))
                {
                    return;
                }
                handler(Response500);
            }

            /// <summary>
            /// Filled only for a 401 whose body string was non-null; the challenge header is kept
            /// separately in WWW_Authenticate.
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 401.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.Unauthorized))
                {
                    return;
                }
                handler(Response401);
            }

            /// <summary>
            /// Filled only for a 410 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 410.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // HttpStatusCode.Gone is 410.
                if (!StatusCode.Equals(HttpStatusCode.Gone))
                {
                    return;
                }
                handler(Response410);
            }
            /// <summary>
            /// Treats the whole 2xx range as success: 200 and 204 qualify, 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int)statusCode;
                return numericStatusCode >= 200 && numericStatusCode <= 299;
            }

            /// <summary>
            /// Performs a specified action if the response code was a successful http response.
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Success and failure handling are exact complements, so with the same non-null
                // handler passed to both, exactly one of them runs.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }   
            }

            /// <summary>
            /// Performs a specified action if the response code was an unsuccessful http response.
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Any status outside 200–299 counts as failure, including the documented 400, 401,
                // 500 and 410.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }   
            }

            /// <summary>
            /// Performs a specified action only if no handlers were invoked for the request (ex: an undocumented response was received).
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The listed codes are exactly the cases GetSkills handles. Any other code, such
                // as 403 or 404, reaches the handler. The choice rests on StatusCode alone and
                // does not depend on which other Perform methods the caller has already used.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTPStatusCode of the response.
            /// </summary>
            /// <value>The status code.</value>
            public HttpStatusCode StatusCode { get; set;}
        }
        /// <summary>
        /// Parameters for request.
        /// </summary>
        public class CreateSkillRequestParameters 
        {
            /// <summary>
            /// This type has no request properties, so the URI depends only on the session id; the
            /// path is the same collection path that GetSkills uses.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility) 
            {
                var sessionIdForUri = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdForUri == null)
                {
                    // Raised synchronously to the CreateSkill caller before any request is sent.
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The escaped session id forms the only variable path segment.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/skills", 
                    Uri.EscapeDataString(sessionIdForUri)
                );
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Nothing is ever appended to the builder, so this always returns string.Empty, and
            /// the URI carries no query.
            /// </summary>
            private string GetQueryString() 
            {
                var queryStringBuilder = new StringBuilder();

                                
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Gathers only the CSRF token and cookie, skipping either one when the session holds
            /// no string value for it.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) 
            {
                var headerParameters = new Dictionary<string, object>();

                var cSRFTokenHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFTokenHeader != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFTokenHeader;
                }

                var cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeader != null)
                {
                    headerParameters["Cookie"] = cookieHeader;
                }

                                
                // Zero, one or two entries, depending on which session values are present.
                return headerParameters;
            }
        }

        /// <summary>
        /// Responses for the call with support callbacks.
        /// </summary>
        public class CreateSkillResponses 
        {
            /// <summary>
            /// Gets the Www_authenticate.
            /// </summary>
            /// <value>The Www_authenticate value.</value>

            public string WWW_Authenticate { get; internal set; }
                
            /// <summary>
            /// Set only for a 201 with a non-null body string; holds the operation result that
            /// create returns.
            /// </summary>
            internal UpdateOperationResultDataContract Response201
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 201.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // HttpStatusCode.Created is 201. A null Response201 is passed through unchanged if
                // the body string was null.
                if (!StatusCode.Equals(HttpStatusCode.Created))
                {
                    return;
                }
                handler(Response201);
            }

            /// <summary>
            /// Filled only for a 400 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 400.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.BadRequest))
                {
                    return;
                }
                handler(Response400);
            }

            /// <summary>
            /// Filled only for a 401 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 401.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.Unauthorized))
                {
                    return;
                }
                handler(Response401);
            }

            /// <summary>
            /// Filled only for a 403 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response403
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 403.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // HttpStatusCode.Forbidden is 403.
                if (!StatusCode.Equals(HttpStatusCode.Forbidden))
                {
                    return;
                }
                handler(Response403);
            }

            /// <summary>
            /// Filled only for a 500 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 500.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.InternalServerError))
                {
                    return;
                }
                handler(Response500);
            }

            /// <summary>
            /// Filled only for a 410 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 410.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.Gone))
                {
                    return;
                }
                handler(Response410);
            }
            /// <summary>
            /// 2xx-range test: 201 is success, 400 is not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int)statusCode;
                return numericStatusCode >= 200 && numericStatusCode <= 299;
            }

            /// <summary>
            /// Performs a specified action if the response code was a successful http response.
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // A 201 from create makes this fire, so it overlaps with PerformIfResponseIs201
                // rather than excluding it.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }   
            }

            /// <summary>
            /// Performs a specified action if the response code was an unsuccessful http response.
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Runs for every non-2xx code, documented or not.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }   
            }

            /// <summary>
            /// Performs a specified action only if no handlers were invoked for the request (ex: an undocumented response was received).
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The listed codes mirror the create switch: 201, 400, 401, 403, 500 and 410. For
                // example, a 200 or a 404 falls through to the handler.
                if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTPStatusCode of the response.
            /// </summary>
            /// <value>The status code.</value>
            public HttpStatusCode StatusCode { get; set;}
        }
        /// <summary>
        /// Parameters for request.
        /// </summary>
        public class GetSkillRequestParameters 
        {
            /// <summary>
            /// Id of skill to retrieve.
            /// </summary>
            /// <value>The identifier.</value>
            public string Id { get; set; }

            /// <summary>
            /// Properties to get.
            /// </summary>
            /// <value>The select.</value>
            public string Select { get; set; }

            /// <summary>
            /// Rights to get from POST /icws/connection/security.
            /// </summary>
            /// <value>The rights filter.</value>
            public string RightsFilter { get; set; }

            /// <summary>
            /// The session id is checked before Id, so when both are missing the exception names
            /// sessionId.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility) 
            {
                var sessionIdForUri = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdForUri == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Only null is rejected; any other string, after escaping, becomes the final path
                // segment.
                var idForUri = Id;
                if (idForUri == null)
                {
                    // Raised synchronously to the GetSkill caller, before any request is sent.
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // Both segments are escaped independently; for example Id 'x y' yields
                // /icws/{sessionId}/configuration/skills/x%20y.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/skills/{1}", 
                    Uri.EscapeDataString(sessionIdForUri), 
Uri.EscapeDataString(idForUri)
                );
                // The query string may be empty when neither Select nor RightsFilter is set.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Only select and rightsFilter are supported here, appended in that order with leading
            /// '&amp;' characters.
            /// </summary>
            private string GetQueryString() 
            {
                var queryStringBuilder = new StringBuilder();

                var select = Select;
                if (select != null)
                {
                    // Escaped so property lists with separators or spaces stay a single value.
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }
                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }
                
                // With only RightsFilter 'view' the builder holds '&rightsFilter=view', and
                // trimming the first character gives 'rightsFilter=view'.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Same two optional session headers as create, delete and update; there is no Range
            /// here.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) 
            {
                var headerParameters = new Dictionary<string, object>();

                var cSRFTokenHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFTokenHeader != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFTokenHeader;
                }

                var cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeader != null)
                {
                    headerParameters["Cookie"] = cookieHeader;
                }

                                
                // Zero, one or two entries.
                return headerParameters;
            }
        }

        /// <summary>
        /// Responses for the call with support callbacks.
        /// </summary>
        public class GetSkillResponses 
        {
            /// <summary>
            /// Gets the Www_authenticate.
            /// </summary>
            /// <value>The Www_authenticate value.</value>

            public string WWW_Authenticate { get; internal set; }
                
            /// <summary>
            /// Holds the single parsed skill for a 200 with a non-null body string.
            /// </summary>
            internal SkillDataContract Response200
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 200.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs200(Action<SkillDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.OK))
                {
                    return;
                }
                // May pass null when the 200 body string was null.
                handler(Response200);
            }

            /// <summary>
            /// Filled only for a 400 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 400.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.BadRequest))
                {
                    return;
                }
                handler(Response400);
            }

            /// <summary>
            /// Filled only for a 403 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response403
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 403.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.Forbidden))
                {
                    return;
                }
                handler(Response403);
            }

            /// <summary>
            /// Filled only for a 404 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response404
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 404.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // HttpStatusCode.NotFound is 404.
                if (!StatusCode.Equals(HttpStatusCode.NotFound))
                {
                    return;
                }
                handler(Response404);
            }

            /// <summary>
            /// Filled only for a 500 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 500.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.InternalServerError))
                {
                    return;
                }
                handler(Response500);
            }

            /// <summary>
            /// Filled only for a 401 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 401.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.Unauthorized))
                {
                    return;
                }
                handler(Response401);
            }

            /// <summary>
            /// Filled only for a 410 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 410.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.Gone))
                {
                    return;
                }
                handler(Response410);
            }
            /// <summary>
            /// Range test over 200–299 inclusive.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int)statusCode;
                return numericStatusCode >= 200 && numericStatusCode <= 299;
            }

            /// <summary>
            /// Performs a specified action if the response code was a successful http response.
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // On a 200 this fires alongside PerformIfResponseIs200.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }   
            }

            /// <summary>
            /// Performs a specified action if the response code was an unsuccessful http response.
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Fires for all of the documented error codes as well as any unlisted non-2xx
                // code.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }   
            }

            /// <summary>
            /// Performs a specified action only if no handlers were invoked for the request (ex: an undocumented response was received).
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Mirrors the GetSkill switch: 200, 400, 403, 404, 500, 401 and 410. Any other
                // code, for example 409 or 204, reaches the handler.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTPStatusCode of the response.
            /// </summary>
            /// <value>The status code.</value>
            public HttpStatusCode StatusCode { get; set;}
        }
        /// <summary>
        /// Parameters for request.
        /// </summary>
        public class DeleteSkillRequestParameters 
        {
            /// <summary>
            /// Id of skill to delete.
            /// </summary>
            /// <value>The identifier.</value>
            public string Id { get; set; }

            /// <summary>
            /// The session id and Id are both required and checked in that order; a missing one
            /// throws ArgumentException synchronously.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility) 
            {
                var sessionIdForUri = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdForUri == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Only null is rejected; any other value becomes the escaped last path segment.
                var idForUri = Id;
                if (idForUri == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // Builds the same individual skill path that fetch and update use; the DELETE verb
                // is what makes this a deletion.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/skills/{1}", 
                    Uri.EscapeDataString(sessionIdForUri), 
Uri.EscapeDataString(idForUri)
                );
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Nothing is ever appended, so the result is always string.Empty.
            /// </summary>
            private string GetQueryString() 
            {
                var queryStringBuilder = new StringBuilder();

                                
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// CSRF token and cookie only, each skipped when the session has no string value for
            /// it.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) 
            {
                var headerParameters = new Dictionary<string, object>();

                var cSRFTokenHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFTokenHeader != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFTokenHeader;
                }

                var cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeader != null)
                {
                    headerParameters["Cookie"] = cookieHeader;
                }

                                
                return headerParameters;
            }
        }

        /// <summary>
        /// Responses for the call with support callbacks.
        /// </summary>
        public class DeleteSkillResponses 
        {
            /// <summary>
            /// Gets the Www_authenticate.
            /// </summary>
            /// <value>The Www_authenticate value.</value>

            public string WWW_Authenticate { get; internal set; }
                
            /// <summary>
            /// Performs a specified action if the response code is 204.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs204(Action handler) 
            {
                // A successful delete keeps no body, so this handler takes no arguments.
                if (handler == null)
                {
                    return;
                }
                // HttpStatusCode.NoContent is 204.
                if (!StatusCode.Equals(HttpStatusCode.NoContent))
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Filled only for a 403 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response403
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 403.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.Forbidden))
                {
                    return;
                }
                handler(Response403);
            }

            /// <summary>
            /// Filled only for a 404 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response404
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 404.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.NotFound))
                {
                    return;
                }
                handler(Response404);
            }

            /// <summary>
            /// Filled only for a 500 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 500.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.InternalServerError))
                {
                    return;
                }
                handler(Response500);
            }

            /// <summary>
            /// Filled only for a 400 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 400.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.BadRequest))
                {
                    return;
                }
                handler(Response400);
            }

            /// <summary>
            /// Filled only for a 401 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 401.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.Unauthorized))
                {
                    return;
                }
                handler(Response401);
            }

            /// <summary>
            /// Filled only for a 410 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 410.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.Gone))
                {
                    return;
                }
                handler(Response410);
            }
            /// <summary>
            /// Range test over 200–299 inclusive.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int)statusCode;
                return numericStatusCode >= 200 && numericStatusCode <= 299;
            }

            /// <summary>
            /// Performs a specified action if the response code was a successful http response.
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // A 204 counts as success here, so both this and PerformIfResponseIs204 fire for a
                // completed delete.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }   
            }

            /// <summary>
            /// Performs a specified action if the response code was an unsuccessful http response.
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Fires for each non-2xx code, documented or not.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }   
            }

            /// <summary>
            /// Performs a specified action only if no handlers were invoked for the request (ex: an undocumented response was received).
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Mirrors the delete switch: 204, 403, 404, 500, 400, 401 and 410. A 200 from this
                // endpoint is not listed, so it reaches the handler.
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTPStatusCode of the response.
            /// </summary>
            /// <value>The status code.</value>
            public HttpStatusCode StatusCode { get; set;}
        }
        /// <summary>
        /// Parameters for request.
        /// </summary>
        public class UpdateSkillRequestParameters 
        {
            /// <summary>
            /// Id of skill to update.
            /// </summary>
            /// <value>The identifier.</value>
            public string Id { get; set; }

            /// <summary>
            /// The session id is checked first and Id second; either one missing throws
            /// ArgumentException before the body is sent.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility) 
            {
                var sessionIdForUri = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdForUri == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Only null is rejected here.
                var idForUri = Id;
                if (idForUri == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // The same individual skill path as fetch and delete, with both segments escaped.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/skills/{1}", 
                    Uri.EscapeDataString(sessionIdForUri), 
Uri.EscapeDataString(idForUri)
                );
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Always returns string.Empty, since no query parameters are defined for an update.
            /// </summary>
            private string GetQueryString() 
            {
                var queryStringBuilder = new StringBuilder();

                                
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// CSRF token and cookie only; the JSON body is supplied separately by UpdateSkill.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) 
            {
                var headerParameters = new Dictionary<string, object>();

                var cSRFTokenHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFTokenHeader != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFTokenHeader;
                }

                var cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeader != null)
                {
                    headerParameters["Cookie"] = cookieHeader;
                }

                                
                // Zero, one or two entries.
                return headerParameters;
            }
        }

        /// <summary>
        /// Responses for the call with support callbacks.
        /// </summary>
        public class UpdateSkillResponses 
        {
            /// <summary>
            /// Gets the Www_authenticate.
            /// </summary>
            /// <value>The Www_authenticate value.</value>

            public string WWW_Authenticate { get; internal set; }
                
            /// <summary>
            /// Set only for a 200 with a non-null body string; holds the operation result, not the
            /// updated skill.
            /// </summary>
            internal UpdateOperationResultDataContract Response200
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 200.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.OK))
                {
                    return;
                }
                // May pass null when the 200 body string was null.
                handler(Response200);
            }

            /// <summary>
            /// Filled only for a 400 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 400.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.BadRequest))
                {
                    return;
                }
                handler(Response400);
            }

            /// <summary>
            /// Filled only for a 403 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response403
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 403.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.Forbidden))
                {
                    return;
                }
                handler(Response403);
            }

            /// <summary>
            /// Filled only for a 404 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response404
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 404.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.NotFound))
                {
                    return;
                }
                handler(Response404);
            }

            /// <summary>
            /// Filled only for a 500 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 500.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.InternalServerError))
                {
                    return;
                }
                handler(Response500);
            }

            /// <summary>
            /// Filled only for a 401 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 401.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.Unauthorized))
                {
                    return;
                }
                handler(Response401);
            }

            /// <summary>
            /// Filled only for a 410 whose body string was non-null.
            /// </summary>
            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            /// Performs a specified action if the response code is 410.
            /// </summary>
            /// <param name="handler">The action to call.</param>

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!StatusCode.Equals(HttpStatusCode.Gone))
                {
                    return;
                }
                handler(Response410);
            }
            /// <summary>
            /// Range test over 200–299 inclusive.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int)statusCode;
                return numericStatusCode >= 200 && numericStatusCode <= 299;
            }

            /// <summary>
            /// Performs a specified action if the response code was a successful http response.
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // On a 200 this fires alongside PerformIfResponseIs200.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }   
            }

            /// <summary>
            /// Performs a specified action if the response code was an unsuccessful http response.
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Runs for every code outside 200–299.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }   
            }

            /// <summary>
            /// Performs a specified action only if no handlers were invoked for the request (ex: an undocumented response was received).
            /// </summary>
            /// <param name="handler">The action to call.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Mirrors the update switch: 200, 400, 403, 404, 500, 401 and 410. Any other code,
                // such as 201 or 409, reaches the handler.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTPStatusCode of the response.
            /// </summary>
            /// <value>The status code.</value>
            public HttpStatusCode StatusCode { get; set;}
        }
    }
}
