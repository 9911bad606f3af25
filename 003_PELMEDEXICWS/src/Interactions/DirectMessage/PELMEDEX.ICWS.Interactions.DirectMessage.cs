using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.DirectMessage
{
	/// <summary>
	/// Contains a message identifier.
	/// </summary>
	public class MessagedIdDataContract : DataContractBase
	{
		/// <summary>
		/// Creates a new instance of the <see cref="MessagedIdDataContract"/> class.
		/// </summary>
		public MessagedIdDataContract() {}
		/// <summary>
		/// Creates an instance using the given JSON.
		/// </summary>
		/// <param name="json">The JSON to use to construct the object.</param>
		protected MessagedIdDataContract(IDictionary<String, Object> json) : base(json)
		{
			json.SetValue(_MessageIdPropertyName, (v) => { MessageId = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "MessagedIdDataContract");
		}

		/// <summary>
		/// Uniquely identifies a message within an interaction.
		/// </summary>
		public String MessageId
		{
			get { return _MessageId; }
			// The flag stays true once any value is assigned, including null. Nothing resets it,
			// so "set to null" and "never set" stay distinct.
			set { _MessageId = value; _MessageIdHasValue = true; }
		}
		private String _MessageId;
		private Boolean _MessageIdHasValue;
		/// <summary>
		/// Returns true if MessageId has been set, otherwise false.
		/// </summary>
		public Boolean MessageIdHasValue
		{
			get { return _MessageIdHasValue; }
		}

		/// <summary>
		/// Adds the members of this instance to the builder.
		/// </summary>
		/// <param name="builder">Builds the JSON representation of this object.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Passes the has-value flag along so the builder can tell an unset member from one set
			// to null.
			builder.AddMember(_MessageIdPropertyName, _MessageId, _MessageIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}
		private const String _MessageIdPropertyName = "messageId";

		/// <summary>
		/// Creates an instance using the given JSON.
		/// </summary>
		/// <param name="json">The JSON string to use to construct the object.</param>
		public static MessagedIdDataContract CreateFromJson(string json)
		{
			// parse the string into an object graph and pass to the constructor
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Creates an instance using the given JSON.
		/// </summary>
		/// <param name="json">The JSON dictionary to use to construct the object.</param>
		public static MessagedIdDataContract ConvertFromJson(IDictionary<String, Object> json)
		{
			var actualClassName = json.GetTypeNameOrNull();
			Func<IDictionary<String, Object>, MessagedIdDataContract> factory;
			// Chooses the concrete class from the type name carried in the JSON. A missing or
			// unregistered name falls back to this class, so unknown subtypes still load as the
			// base shape.
			if (actualClassName != null && _SubtypeFactories.TryGetValue(actualClassName, out factory))
				return factory(json);
			return new MessagedIdDataContract(json);
		}
		/// <summary>
		/// Adds a subtype of this data contract type.
		/// </summary>
		/// <param name="typeName">The pelmedex type name.</param>
		/// <param name="factory">The delegate to create the subclass instance from json.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<String, Object>, MessagedIdDataContract> factory)
		{
			// Registering the same type name again replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}

		private static readonly Dictionary<String, Func<IDictionary<String, Object>, MessagedIdDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, MessagedIdDataContract>>();

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		public override String ToString()
		{
			// Shows "<not set>" only when the setter was never called. A value set to null prints
			// as empty quotes.
			return String.Format("[MessagedIdDataContract: MessageId='{0}']", _MessageIdHasValue ? Convert.ToString(_MessageId) : "<not set>");
		}
	}

	public class MessagesContentsDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		/// <summary>
		/// Creates a new instance of the <see cref="MessagesContentsDataContract"/> class.
		/// </summary>
		public MessagesContentsDataContract() { __TypeValue = "urn:pelmedex.com:interactions.directMessage:messagesContents"; }
		/// <summary>
		/// Creates an instance using the given JSON.
		/// </summary>
		/// <param name="json">The JSON to use to construct the object.</param>
		protected MessagesContentsDataContract(IDictionary<String, Object> json) : base(json)
		{
			json.SetValue(_InteractionIdPropertyName, (v) => { InteractionId = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "MessagesContentsDataContract");
			// Each list element goes through MessageContentDataContract.ConvertFromJson, so
			// elements that name a registered subtype are built as that subtype.
			json.SetValue(_MessagesPropertyName, (v) => { Messages = v; }, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, MessageContentDataContract.ConvertFromJson)), JsonBuilderOptions.None, "MessagesContentsDataContract");
		}

		/// <summary>
		/// Identifies interaction.
		/// </summary>
		public String InteractionId
		{
			get { return _InteractionId; }
			set { _InteractionId = value; _InteractionIdHasValue = true; }
		}
		private String _InteractionId;
		private Boolean _InteractionIdHasValue;
		/// <summary>
		/// Returns true if InteractionId has been set, otherwise false.
		/// </summary>
		public Boolean InteractionIdHasValue
		{
			get { return _InteractionIdHasValue; }
		}

		/// <summary>
		/// Content of the messages.
		/// </summary>
		public List<MessageContentDataContract> Messages
		{
			get { return _Messages; }
			set { _Messages = value; _MessagesHasValue = true; }
		}
		private List<MessageContentDataContract> _Messages;
		private Boolean _MessagesHasValue;
		/// <summary>
		/// Returns true if Messages has been set, otherwise false.
		/// </summary>
		public Boolean MessagesHasValue
		{
			get { return _MessagesHasValue; }
		}

		/// <summary>
		/// Adds the members of this instance to the builder.
		/// </summary>
		/// <param name="builder">Builds the JSON representation of this object.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			// Each list element is written as a data contract, matching how the constructor reads
			// it back.
			builder.AddMember(_MessagesPropertyName, _Messages, _MessagesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		private const String _InteractionIdPropertyName = "interactionId";
		private const String _MessagesPropertyName = "messages";

		/// <summary>
		/// Creates an instance using the given JSON.
		/// </summary>
		/// <param name="json">The JSON string to use to construct the object.</param>
		public new static MessagesContentsDataContract CreateFromJson(string json)
		{
			// parse the string into an object graph and pass to the constructor
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Creates an instance using the given JSON.
		/// </summary>
		/// <param name="json">The JSON dictionary to use to construct the object.</param>
		public new static MessagesContentsDataContract ConvertFromJson(IDictionary<String, Object> json)
		{
			var actualClassName = json.GetTypeNameOrNull();
			Func<IDictionary<String, Object>, MessagesContentsDataContract> factory;
			// A registered name builds the subtype. Any other name, or no name at all, builds this
			// class.
			if (actualClassName != null && _SubtypeFactories.TryGetValue(actualClassName, out factory))
				return factory(json);
			return new MessagesContentsDataContract(json);
		}
		/// <summary>
		/// Adds a subtype of this data contract type.
		/// </summary>
		/// <param name="typeName">The pelmedex type name.</param>
		/// <param name="factory">The delegate to create the subclass instance from json.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<String, Object>, MessagesContentsDataContract> factory)
		{
			// Registering the same type name again replaces the earlier factory here and in the
			// base registry.
			_SubtypeFactories[typeName] = factory;
			// Registering in the base class too means MessageDataContract.ConvertFromJson will
			// also build this subtype when it meets the same type name. Without this, JSON read
			// through the base type would fall back to the base class.
			PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
		}

		private static readonly Dictionary<String, Func<IDictionary<String, Object>, MessagesContentsDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, MessagesContentsDataContract>>();

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		public override String ToString()
		{
			return String.Format("[MessagesContentsDataContract: InteractionId='{0}', Messages='{1}']", _InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>", _MessagesHasValue ? Convert.ToString(_Messages) : "<not set>");
		}
	}

	public class NillableMessagesContentsDataContract : DataContractBase
	{
		/// <summary>
		/// Creates a new instance of the <see cref="NillableMessagesContentsDataContract"/> class.
		/// </summary>
		public NillableMessagesContentsDataContract() {}
		/// <summary>
		/// Creates an instance using the given JSON.
		/// </summary>
		/// <param name="json">The JSON to use to construct the object.</param>
		protected NillableMessagesContentsDataContract(IDictionary<String, Object> json) : base(json)
		{
			// Each list element goes through MessageContentDataContract.ConvertFromJson, so
			// elements that name a registered subtype are built as that subtype.
			json.SetValue(_MessagesPropertyName, (v) => { Messages = v; }, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, MessageContentDataContract.ConvertFromJson)), JsonBuilderOptions.None, "NillableMessagesContentsDataContract");
		}

		/// <summary>
		/// Content of the messages.
		/// </summary>
		public List<MessageContentDataContract> Messages
		{
			get { return _Messages; }
			set { _Messages = value; _MessagesHasValue = true; }
		}
		private List<MessageContentDataContract> _Messages;
		private Boolean _MessagesHasValue;
		/// <summary>
		/// Returns true if Messages has been set, otherwise false.
		/// </summary>
		public Boolean MessagesHasValue
		{
			get { return _MessagesHasValue; }
		}

		/// <summary>
		/// Adds the members of this instance to the builder.
		/// </summary>
		/// <param name="builder">Builds the JSON representation of this object.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_MessagesPropertyName, _Messages, _MessagesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		private const String _MessagesPropertyName = "messages";

		/// <summary>
		/// Creates an instance using the given JSON.
		/// </summary>
		/// <param name="json">The JSON string to use to construct the object.</param>
		public static NillableMessagesContentsDataContract CreateFromJson(string json)
		{
			// parse the string into an object graph and pass to the constructor
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Creates an instance using the given JSON.
		/// </summary>
		/// <param name="json">The JSON dictionary to use to construct the object.</param>
		public static NillableMessagesContentsDataContract ConvertFromJson(IDictionary<String, Object> json)
		{
			var actualClassName = json.GetTypeNameOrNull();
			Func<IDictionary<String, Object>, NillableMessagesContentsDataContract> factory;
			if (actualClassName != null && _SubtypeFactories.TryGetValue(actualClassName, out factory))
				return factory(json);
			return new NillableMessagesContentsDataContract(json);
		}
		/// <summary>
		/// Adds a subtype of this data contract type.
		/// </summary>
		/// <param name="typeName">The pelmedex type name.</param>
		/// <param name="factory">The delegate to create the subclass instance from json.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<String, Object>, NillableMessagesContentsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		private static readonly Dictionary<String, Func<IDictionary<String, Object>, NillableMessagesContentsDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, NillableMessagesContentsDataContract>>();

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		public override String ToString()
		{
			return String.Format("[NillableMessagesContentsDataContract: Messages='{0}']", _MessagesHasValue ? Convert.ToString(_Messages) : "<not set>");
		}
	}

	public class ImagesResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImagesResource"/> class.
		/// </summary>
		/// <param name="webServiceUtility">Provides information used for web service calls and information about the current session.</param>
		public ImagesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Gets an image given the interaction ID and image resource ID.
		/// </summary>
		/// <param name="requestParameters">Provides a container for required and optional parameters for this request.</param>
		public Task<DirectMessageGetImageResponses> DirectMessageGetImage(DirectMessageGetImageRequestParameters requestParameters)
		{
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");
			var responseStatusCode = -1;
			try
			{
				var responses = new DirectMessageGetImageResponses();
				var uri = requestParameters.GetUri(this._WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
				var response = this._WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
				// ExecuteSynchronously runs the status handling on the thread that finished the
				// call, and TaskScheduler.Default keeps it off any ambient UI scheduler. The
				// returned task completes only after the body has been read and the response
				// disposed.
				return response.ContinueWith(t =>
				{
					// A failed call makes the returned task fault with the call's exception
					// instead of producing a responses object.
					if (t.IsFaulted)
						throw t.Exception ?? new Exception("Unable to execute web service call");
					var serviceResponse = t.Result;
					// The response is disposed when this block exits, so every header and body
					// read must happen inside it.
					using (serviceResponse)
					{
						// StatusCode is stored before the body is read. Even when no body is
						// deserialized, callers can still branch on the code.
						responses.StatusCode = serviceResponse.StatusCode;
						responseStatusCode = (int) serviceResponse.StatusCode;
						switch (responseStatusCode)
						{
							case 200:
							{
								var json = serviceResponse.ReadResponseAsString();
								// A null body leaves Response200 unset. A 200 handler can then
								// receive null even though the status matched.
								if (json != null)
								{
									var deserializedResponse = PELMEDEX.ICWS.Interactions.SocialMedia.SocialMediaImageDataContract.CreateFromJson(json);
									responses.Response200 = deserializedResponse;
									return responses;
								}
								break;
							}
							case 404:
							{
								var json = serviceResponse.ReadResponseAsString();
								if (json != null)
								{
									var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response404 = deserializedResponse;
									return responses;
								}
								break;
							}
							case 403:
							{
								var json = serviceResponse.ReadResponseAsString();
								if (json != null)
								{
									var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response403 = deserializedResponse;
									return responses;
								}
								break;
							}
							case 400:
							{
								var json = serviceResponse.ReadResponseAsString();
								if (json != null)
								{
									var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response400 = deserializedResponse;
									return responses;
								}
								break;
							}
							case 401:
							{
								// Read before the body so the challenge header is kept even if the
								// 401 response has no body.
								responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
								var json = serviceResponse.ReadResponseAsString();
								if (json != null)
								{
									var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response401 = deserializedResponse;
									return responses;
								}
								break;
							}
							case 410:
							{
								var json = serviceResponse.ReadResponseAsString();
								if (json != null)
								{
									var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response410 = deserializedResponse;
									return responses;
								}
								break;
							}
							case 500:
							{
								var json = serviceResponse.ReadResponseAsString();
								if (json != null)
								{
									var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
									responses.Response500 = deserializedResponse;
									return responses;
								}
								break;
							}
						}
						// Reached for undocumented statuses and for documented ones without a
						// body. Only StatusCode, and for 401 the header, are filled in.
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
		/// Container for all required and optional parameters for the 'DirectMessageGetImage' method.
		/// </summary>
		public class DirectMessageGetImageRequestParameters
		{
			/// <summary>
			/// Identifies the interaction that owns the message.
			/// </summary>
			public String InteractionId { get; set; }
			/// <summary>
			/// Identified the image resource associated with the message.
			/// </summary>
			public String ImageId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session id comes from the session state, not from the caller. A missing or
				// non-string value stops the request before any call is made.
				var pathParameter0 = webServiceUtility.GetSessionParameter("sessionId") as String;
				if (pathParameter0 == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				var pathParameter1 = InteractionId;
				// InteractionId must be set by the caller. An empty string passes this check and
				// yields an empty path segment.
				if (pathParameter1 == null)
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				var pathParameter2 = ImageId;
				if (pathParameter2 == null)
					throw new ArgumentException("Value for required parameter 'imageId' was missing or of the wrong type.", "imageId");
				// Each segment is escaped separately, so a slash or space in an id cannot change
				// the path shape. For example, session "s1", interaction "a/b" and image "x y"
				// give /icws/s1/interactions/a%2Fb/direct-message/images/x%20y.
				var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/direct-message/images/{2}", Uri.EscapeDataString(pathParameter0), Uri.EscapeDataString(pathParameter1), Uri.EscapeDataString(pathParameter2));
				var queryString = GetQueryString();
				return webServiceUtility.CreateUri(path, queryString);
			}
			private String GetQueryString()
			{
				// This method defines no query parameters, so the URI is built from the path
				// alone.
				return String.Empty;
			}
			internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<String, Object>();
				// Both headers are optional. Each is added only when the session holds a string
				// value for it, and is otherwise left out instead of being sent empty.
				var __CsrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
				if (__CsrfTokenValue != null)
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = __CsrfTokenValue;
				var CookieValue = webServiceUtility.GetSessionParameter("Cookie") as String;
				if (CookieValue != null)
					headerParameters["Cookie"] = CookieValue;
				return headerParameters;
			}
		}
		/// <summary>
		/// Container for all HTTP status code and responses for each status code for the 'DirectMessageGetImage' method.
		/// </summary>
		public class DirectMessageGetImageResponses
		{
			/// <summary>
			/// Gets the "WWW-Authenticate" response header.
			/// </summary>
			public String WWW_Authenticate { get; internal set; }

			internal PELMEDEX.ICWS.Interactions.SocialMedia.SocialMediaImageDataContract Response200 { get; set; }
			/// <summary>
			/// Performs the provided operation if the service returned an HTTP 200 "OK" response.
			/// </summary>
			public void PerformIfResponseIs200(Action<PELMEDEX.ICWS.Interactions.SocialMedia.SocialMediaImageDataContract> handler)
			{
				if (handler == null)
					return;
				// The handler runs only on an exact 200 match. A null handler is ignored rather
				// than raising an error.
				if (StatusCode != HttpStatusCode.OK)
					return;
				handler(Response200);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Performs the provided operation if the service returned an HTTP 404 "Not Found" response.
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.NotFound)
					return;
				handler(Response404);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Performs the provided operation if the service returned an HTTP 403 "Forbidden" response.
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.Forbidden)
					return;
				handler(Response403);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Performs the provided operation if the service returned an HTTP 400 "Bad Request" response.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.BadRequest)
					return;
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Performs the provided operation if the service returned an HTTP 401 "Unauthorized" response.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.Unauthorized)
					return;
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Performs the provided operation if the service returned an HTTP 410 "Gone" response.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.Gone)
					return;
				handler(Response410);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Performs the provided operation if the service returned an HTTP 500 "Internal Server Error" response.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.InternalServerError)
					return;
				handler(Response500);
			}
			private Boolean IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (Int32)statusCode;
				// Only 200 through 299 count as success. For example, 204 counts as success, while
				// 199 and 304 count as failure.
				return code >= 200 && code < 300;
			}
			/// <summary>
			/// Performs the provided operation if the service returned a success (2xx) response.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				// Covers every 2xx code, documented or not, so a 204 reaches this handler but not
				// PerformIfResponseIs200.
				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}
			/// <summary>
			/// Performs the provided operation if the service returned a failure (non-2xx) response code.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				// Any non-2xx code reaches this handler, including documented ones such as 404, so
				// it can run alongside a status-specific handler.
				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}
			/// <summary>
			/// Performs the provided operation if the service returned a default response. This method will perform the operation if the service returned a response, but the response was not documented.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				// These are exactly the statuses handled by the switch in DirectMessageGetImage.
				// Adding a documented status there means adding it here too, or it will also
				// trigger the default handler.
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
					return;
				handler(StatusCode);
			}
			/// <summary>
			/// Gets the HTTP status code returned from the service.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

	}
}
