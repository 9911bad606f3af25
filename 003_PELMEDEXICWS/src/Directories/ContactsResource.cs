/*
 * Sends create, update and delete requests for contacts in a directory to a web service and turns
 * each reply into a typed result. Each public operation hands its parameter object to the shared
 * IWebServiceUtility. The parameter object builds the escaped URL from the session's sessionId
 * plus its own IDs, and collects the CSRF token and Cookie headers from the same session store.
 * The utility's CallAsync performs the HTTP call. A continuation then stores the status code,
 * parses the JSON body for each listed code into the matching Responses property, and disposes the
 * reply. Callers choose branches through the Responses object's Perform methods, which test only
 * the stored StatusCode.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Directories
{

    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	using PELMEDEX.ICWS.Common;
	using PELMEDEX.WebServices.Core;

	
	/// <summary>
	/// Session values are read through the utility each time an operation runs and are not cached
	/// in this class.
	/// </summary>
	public class ContactsResource : IResource
	{
		/// <summary>
		/// Shared by all three operations for session lookups, URI building and the HTTP call; set
		/// once in the constructor.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public ContactsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

	
		/// <summary>
		/// Request Parameters for CreateContact
		/// </summary>
		public class CreateContactRequestParameters
		{
			/// <summary>
			/// Required: GetUri throws ArgumentException when this is null. An empty string passes
			/// that check and yields an empty last path segment, e.g.
			/// /icws/abc/directories/contacts/.
			/// </summary>
			public string DirectoryID {get; set; }
			
	
		        /// <summary>
		        /// Reads sessionId from the session store, not from this object, so a missing
		        /// session fails here before any request is sent. Each value is escaped as one path
		        /// segment: sessionId abc and DirectoryID dir 1/x give
		        /// /icws/abc/directories/contacts/dir%201%2Fx.
		        /// </summary>
		        internal Uri GetUri(IWebServiceUtility webServiceUtility)
		        {
		            var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
		            // The as-cast above turns a stored value of any other type into null, so a
		            // wrong type and a missing value raise the same error.
		            if (sessionId == null)
		                throw new ArgumentException(
		                    string.Format(
		                        CultureInfo.InvariantCulture,
		                        "Value for required parameter '{0}' was missing or of the wrong type.",
		                        "sessionId"), "sessionId");
		            var directoryId = DirectoryID;
		            if (directoryId == null)
		                throw new ArgumentException(
		                    string.Format(
		                        CultureInfo.InvariantCulture,
		                        "Value for required parameter '{0}' was missing or of the wrong type.",
		                        "directoryID"), "directoryID");
		            string url = string.Format(
		                        CultureInfo.InvariantCulture,
		                        "/icws/{0}/directories/contacts/{1}",
		                        Uri.EscapeDataString(sessionId),
		                        Uri.EscapeDataString(directoryId));

		            // The query string is empty because this request has no query parameters; both
		            // pieces go to the utility, which forms the final Uri.
		            return webServiceUtility.CreateUri(url, GetQueryString());
		        }
		        
		        private string GetQueryString()
		            {
						return string.Empty;
		            }
		        
	
		        /// <summary>
		        /// Collects optional headers. Unlike sessionId, a missing or non-string CSRF token
		        /// or cookie raises no error: the header is left out and the request still goes out
		        /// without it.
		        /// </summary>
		        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
		        {
		            IDictionary<string, object> headerParameters = new Dictionary<string, object>();

					object csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
		            string PELMEDEX_ICWS_CSRF_Token = csrfToken as string;
		            if (PELMEDEX_ICWS_CSRF_Token != null)
						headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;

					object cookies = webServiceUtility.GetSessionParameter("Cookie");
		            string Cookies = cookies as string;
		            if (Cookies != null)
						headerParameters["Cookie"] = Cookies;

					return headerParameters;
		        }
    }

		/// <summary>
		/// Container for the responses from CreateContact.
		/// </summary>
		public class CreateContactResponses
		{
			
			/// <summary>
			/// In the create operation this is set only on a 401 reply, from the WWW-Authenticate
			/// header, and it is set even when that reply has no body.
			/// </summary>
			public string WWW_Authenticate
			{
				get;
				internal set;
			}
			
			/// <summary>
			/// Holds the parsed 201 body. It stays null for any other status, and also for a 201
			/// whose body text was null.
			/// </summary>
			internal  ContactEntryIdDataContract Response201 { get; set; }
			
			
			/// <summary>
			/// Calls the handler only when StatusCode is 201 Created; the argument is null if that
			/// reply carried no body text. A null handler is ignored here and in every other
			/// Perform method.
			/// </summary>
			public void PerformIfResponseIs201(Action<ContactEntryIdDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.Created) return;
				handler(Response201);
			}
			
			/// <summary>
			/// Each ResponseNNN below is set only when the status equals its number and the body
			/// text is not null, so the 403, 400, 401, 410 and 500 handlers may receive null.
			/// </summary>
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			
			
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;
				handler(Response403);
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			
			
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
				handler(Response400);
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			
			
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			
			
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
				handler(Response410);
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			
			
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}
			
			/// <summary>
			/// Treats the whole 2xx range as success. 201 and 204 qualify, and so would 202 or 299,
			/// even though no typed handler exists for those codes.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int s_StatusCodeValue = (int)statusCode;
				return s_StatusCodeValue >= 200 && s_StatusCodeValue < 300;
			}
			
			/// <summary>
			/// Runs independently of the typed handlers, so a 201 fires both this method and
			/// PerformIfResponseIs201 when the caller registers both.
			/// </summary>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}
			
			/// <summary>
			/// Any value outside 200 to 299 counts as failure, including 1xx and 3xx codes such as
			/// 304, as well as 404.
			/// </summary>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}
			
			/// <summary>
			/// Fires only for statuses that have no dedicated handler. Example: 404 NotFound
			/// matches none of the six listed values and reaches the handler, while 201 or 500
			/// returns early. Keep this list in step with the PerformIfResponseIs methods when one
			/// is added.
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (StatusCode == global::System.Net.HttpStatusCode.Created || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(StatusCode);
			}
			
		    /// <summary>
		    /// The continuation sets this from the reply. Every Perform method decides from this
		    /// value alone, not from which ResponseNNN is filled, and the public setter lets a
		    /// caller change which branches fire.
		    /// </summary>
		    public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}

	
		/// <summary>
		/// Request Parameters for UpdateContact
		/// </summary>
		public class UpdateContactRequestParameters
		{
			public string DirectoryID {get; set; }
			/// <summary>
			/// Both IDs are required, and each becomes its own escaped path segment, with EntryID
			/// after DirectoryID.
			/// </summary>
			public string EntryID {get; set; }
			
	
		        /// <summary>
		        /// Checks run in the order sessionId, DirectoryID, EntryID, so the first missing
		        /// value names the error. Example: sessionId s, DirectoryID d and EntryID e#1 give
		        /// /icws/s/directories/contacts/d/e%231.
		        /// </summary>
		        internal Uri GetUri(IWebServiceUtility webServiceUtility)
		        {
		            var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
		            if (sessionId == null)
		                throw new ArgumentException(
		                    string.Format(
		                        CultureInfo.InvariantCulture,
		                        "Value for required parameter '{0}' was missing or of the wrong type.",
		                        "sessionId"), "sessionId");
		            var directoryId = DirectoryID;
		            if (directoryId == null)
		                throw new ArgumentException(
		                    string.Format(
		                        CultureInfo.InvariantCulture,
		                        "Value for required parameter '{0}' was missing or of the wrong type.",
		                        "directoryID"), "directoryID");
		            var entryId = EntryID;
		            if (entryId == null)
		                throw new ArgumentException(
		                    string.Format(
		                        CultureInfo.InvariantCulture,
		                        "Value for required parameter '{0}' was missing or of the wrong type.",
		                        "entryID"), "entryID");
		            string url = string.Format(
		                        CultureInfo.InvariantCulture,
		                        "/icws/{0}/directories/contacts/{1}/{2}",
		                        Uri.EscapeDataString(sessionId),
		                        Uri.EscapeDataString(directoryId),
		                        Uri.EscapeDataString(entryId));

		            return webServiceUtility.CreateUri(url, GetQueryString());
		        }
		        
		        private string GetQueryString()
		            {
						return string.Empty;
		            }
		        
	
		        /// <summary>
		        /// Adds the same optional CSRF token and Cookie headers as the create request, and
		        /// omits each one that is missing or not a string.
		        /// </summary>
		        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
		        {
		            IDictionary<string, object> headerParameters = new Dictionary<string, object>();

					object csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
		            string PELMEDEX_ICWS_CSRF_Token = csrfToken as string;
		            if (PELMEDEX_ICWS_CSRF_Token != null)
						headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;

					object cookies = webServiceUtility.GetSessionParameter("Cookie");
		            string Cookies = cookies as string;
		            if (Cookies != null)
						headerParameters["Cookie"] = Cookies;

					return headerParameters;
		        }
    }

		/// <summary>
		/// Container for the responses from UpdateContact.
		/// </summary>
		public class UpdateContactResponses
		{
			
			/// <summary>
			/// In the update operation this is set only on a 401 reply, before its body is checked.
			/// </summary>
			public string WWW_Authenticate
			{
				get;
				internal set;
			}
			
			
			/// <summary>
			/// A 204 reply carries no body, so the handler takes no argument and no Response204
			/// property exists. The update operation never reads the body for this status.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.NoContent) return;
				handler();
			}
			
			/// <summary>
			/// Null when the 403 reply had no body text; the same holds for each error property
			/// below.
			/// </summary>
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			
			
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;
				handler(Response403);
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			
			
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
				handler(Response400);
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			
			
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			
			
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
				handler(Response410);
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			
			
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}
			
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int s_StatusCodeValue = (int)statusCode;
				return s_StatusCodeValue >= 200 && s_StatusCodeValue < 300;
			}
			
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}
			
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}
			
			/// <summary>
			/// NoContent takes the place of Created in the excluded list. A 200 OK therefore
			/// reaches this handler and also PerformOnSuccessResponse.
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(StatusCode);
			}
			
		    /// <summary>
		    /// Set from the update reply; it is the only input every Perform method here tests.
		    /// </summary>
		    public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}

	
		/// <summary>
		/// Request Parameters for DeleteContact
		/// </summary>
		public class DeleteContactRequestParameters
		{
			/// <summary>
			/// Uses the same required IDs and URL shape as the update request; only the HTTP verb
			/// sent by the operation differs.
			/// </summary>
			public string DirectoryID {get; set; }
			public string EntryID {get; set; }
			
	
		        /// <summary>
		        /// Same checks and escaping as for update, e.g. EntryID a b becomes the segment
		        /// a%20b.
		        /// </summary>
		        internal Uri GetUri(IWebServiceUtility webServiceUtility)
		        {
		            var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
		            if (sessionId == null)
		                throw new ArgumentException(
		                    string.Format(
		                        CultureInfo.InvariantCulture,
		                        "Value for required parameter '{0}' was missing or of the wrong type.",
		                        "sessionId"), "sessionId");
		            var directoryId = DirectoryID;
		            if (directoryId == null)
		                throw new ArgumentException(
		                    string.Format(
		                        CultureInfo.InvariantCulture,
		                        "Value for required parameter '{0}' was missing or of the wrong type.",
		                        "directoryID"), "directoryID");
		            var entryId = EntryID;
		            if (entryId == null)
		                throw new ArgumentException(
		                    string.Format(
		                        CultureInfo.InvariantCulture,
		                        "Value for required parameter '{0}' was missing or of the wrong type.",
		                        "entryID"), "entryID");
		            string url = string.Format(
		                        CultureInfo.InvariantCulture,
		                        "/icws/{0}/directories/contacts/{1}/{2}",
		                        Uri.EscapeDataString(sessionId),
		                        Uri.EscapeDataString(directoryId),
		                        Uri.EscapeDataString(entryId));

		            return webServiceUtility.CreateUri(url, GetQueryString());
		        }
		        
		        private string GetQueryString()
		            {
						return string.Empty;
		            }
		        
	
		        /// <summary>
		        /// Sends the same optional session headers; a DELETE needs the CSRF token as much
		        /// as a PUT does when the session holds one.
		        /// </summary>
		        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
		        {
		            IDictionary<string, object> headerParameters = new Dictionary<string, object>();

					object csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
		            string PELMEDEX_ICWS_CSRF_Token = csrfToken as string;
		            if (PELMEDEX_ICWS_CSRF_Token != null)
						headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;

					object cookies = webServiceUtility.GetSessionParameter("Cookie");
		            string Cookies = cookies as string;
		            if (Cookies != null)
						headerParameters["Cookie"] = Cookies;

					return headerParameters;
		        }
    }

		/// <summary>
		/// Container for the responses from DeleteContact.
		/// </summary>
		public class DeleteContactResponses
		{
			
			public string WWW_Authenticate
			{
				get;
				internal set;
			}
			
			
			/// <summary>
			/// Same 204 handling as update: the handler takes no argument, and the body of a 204 is
			/// never read.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.NoContent) return;
				handler();
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			
			
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;
				handler(Response403);
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			
			
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
				handler(Response400);
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			
			
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			
			
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
				handler(Response410);
			}
			
			internal  PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			
			
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}
			
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int s_StatusCodeValue = (int)statusCode;
				return s_StatusCodeValue >= 200 && s_StatusCodeValue < 300;
			}
			
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}
			
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}
			
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				// Same excluded set as update, so a 200 or a 404 from a delete reaches this
				// handler.
				if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(StatusCode);
			}
			
		    /// <summary>
		    /// Set from the delete reply; the Perform methods test only this value.
		    /// </summary>
		    public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}

        /// <summary>
        /// Create a new contact in the directory
        /// </summary>
		public Task<CreateContactResponses> CreateContact(CreateContactRequestParameters requestParameters, EditableContactEntryDataContract request)
		{
			// Argument checks throw synchronously, before any task is created.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			// Casting to object forces a reference null check that ignores any == overload on the
			// contract type.
			if ((object)request == null)
			{
				throw new ArgumentNullException("request");
			}
			int statusCode = -1;
            // GetUri and GetHeaderParameters run here on the caller's thread. A missing sessionId
            // or DirectoryID therefore throws ArgumentException straight from this method rather
            // than through the returned task, and the catch rethrows it unchanged.
            try
            {
				// One Responses object per call; the continuation captures it and returns it as
				// the task result.
				CreateContactResponses responses = new CreateContactResponses();

                var uri = requestParameters .GetUri(_WebServiceUtility);
                var headerParameters = requestParameters .GetHeaderParameters(_WebServiceUtility);
				// POSTs the contract's JSON text to the built URI.
				Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
				
				// ExecuteSynchronously runs the mapping on the thread that completes the HTTP task
				// when it can. CancellationToken.None means the mapping itself cannot be
				// cancelled.
				return task.ContinueWith(
					t =>
					{
					    // A faulted call is rethrown as its AggregateException, so the returned
					    // task faults with that exception wrapped in another AggregateException. A
					    // cancelled call is not faulted; reading t.Result below then throws, and
					    // the returned task faults as well.
					    if (t.IsFaulted)
					    {
					        throw t.Exception ?? new Exception("Unable to execute web service call");
					    }

					    IWebServiceResponse response = t.Result;
						// The finally disposes the reply on every path once the body has been
						// read. The Responses object keeps only parsed data, never the live reply.
						try
						{
						responses.StatusCode = response.StatusCode;

						// The int form of the status drives the number comparisons below.
						statusCode = (int)response.StatusCode;
						
							
						// Each status block parses the body only when ReadResponseAsString returns
						// text. With null text the block falls through, the remaining checks
						// cannot match, and responses is returned with that ResponseNNN left null.
						// A JSON parse failure throws and faults the returned task.
						if (statusCode == 201)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = ContactEntryIdDataContract.CreateFromJson(contentText);
								responses.Response201 = content;
								return responses;
							}
						}
						if (statusCode == 403)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response403 = content;
								return responses;
							}
						}
						if (statusCode == 400)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response400 = content;
								return responses;
							}
						}
						// The header is copied before the body check, so it is kept even when the
						// 401 reply has no body.
						if (statusCode == 401)
						{
							responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response401 = content;
								return responses;
							}
						}
						if (statusCode == 410)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response410 = content;
								return responses;
							}
						}
						if (statusCode == 500)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response500 = content;
								return responses;
							}
						}

						// Reached for statuses without a block, e.g. 404, which keep every
						// ResponseNNN null, and for listed statuses whose body text was null.
						return responses;
						}
						finally
						{
							if (response != null) response.Dispose();
						}
					}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
            catch (Exception)
            {
				throw;
            }
		}
		
        /// <summary>
        /// Update the contact
        /// </summary>
		public Task<UpdateContactResponses> UpdateContact(UpdateContactRequestParameters requestParameters, EditableContactEntryDataContract request)
		{
			// Follows the same flow as CreateContact; the differences are the PUT verb and the
			// missing success-body block.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if ((object)request == null)
			{
				throw new ArgumentNullException("request");
			}
			int statusCode = -1;
            try
            {
				// A new Responses object per call, so calls that run at the same time never share
				// result state.
				UpdateContactResponses responses = new UpdateContactResponses();

                var uri = requestParameters .GetUri(_WebServiceUtility);
                var headerParameters = requestParameters .GetHeaderParameters(_WebServiceUtility);
				// PUTs the contract's JSON text to the URL that includes EntryID.
				Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
				
				return task.ContinueWith(
					t =>
					{
					    // Same fault handling as create: the returned task faults with the call's
					    // AggregateException wrapped again.
					    if (t.IsFaulted)
					    {
					        throw t.Exception ?? new Exception("Unable to execute web service call");
					    }

					    IWebServiceResponse response = t.Result;
						try
						{
						// Every status lands here first, so the 204 success case is visible only
						// through StatusCode.
						responses.StatusCode = response.StatusCode;

						statusCode = (int)response.StatusCode;
						
							
						// There is no 204 block. A 204 reply, or any other status without a block,
						// only sets StatusCode, and its body is never read.
						if (statusCode == 403)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response403 = content;
								return responses;
							}
						}
						if (statusCode == 400)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response400 = content;
								return responses;
							}
						}
						if (statusCode == 401)
						{
							responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response401 = content;
								return responses;
							}
						}
						if (statusCode == 410)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response410 = content;
								return responses;
							}
						}
						if (statusCode == 500)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response500 = content;
								return responses;
							}
						}

						return responses;
						}
						finally
						{
							// Disposal runs after any body read, including on a parse exception
							// thrown above.
							if (response != null) response.Dispose();
						}
					}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
            catch (Exception)
            {
				throw;
            }
		}
		
        /// <summary>
        /// Delete the contact
        /// </summary>
		public Task<DeleteContactResponses> DeleteContact(DeleteContactRequestParameters requestParameters)
		{
			// Only the parameter object is required, because a delete sends no contract body.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			int statusCode = -1;
            try
            {
				DeleteContactResponses responses = new DeleteContactResponses();

                // A missing EntryID throws here, synchronously, before CallAsync is reached.
                var uri = requestParameters .GetUri(_WebServiceUtility);
                var headerParameters = requestParameters .GetHeaderParameters(_WebServiceUtility);
				// Sends DELETE with a null body. The cast gives the null argument the string type
				// that the JSON bodies have in the other two calls.
				Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "DELETE", (string)null, headerParameters);
				
				return task.ContinueWith(
					t =>
					{
					    if (t.IsFaulted)
					    {
					        throw t.Exception ?? new Exception("Unable to execute web service call");
					    }

					    IWebServiceResponse response = t.Result;
						try
						{
						responses.StatusCode = response.StatusCode;

						statusCode = (int)response.StatusCode;
						
							
						// As with update, 204 has no block and its body is not read; the error
						// blocks match the other two operations.
						if (statusCode == 403)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response403 = content;
								return responses;
							}
						}
						if (statusCode == 400)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response400 = content;
								return responses;
							}
						}
						if (statusCode == 401)
						{
							responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response401 = content;
								return responses;
							}
						}
						if (statusCode == 410)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response410 = content;
								return responses;
							}
						}
						if (statusCode == 500)
						{
							var contentText = response.ReadResponseAsString();
							if (contentText != null)
							{
								var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentText);
								responses.Response500 = content;
								return responses;
							}
						}

						// Returned for 204 and for every status whose body was absent or
						// unhandled; callers branch on StatusCode through the Perform methods.
						return responses;
						}
						finally
						{
							if (response != null) response.Dispose();
						}
					}
				, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
            catch (Exception)
            {
				throw;
            }
		}
		
	}
}
#pragma warning restore 1591
