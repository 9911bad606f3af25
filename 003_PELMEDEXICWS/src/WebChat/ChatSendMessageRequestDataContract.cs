using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebChat {
  /// <summary>
  /// A wrapper for `chatSendMessageRequest` JSON values.
  /// </summary>
  public class ChatSendMessageRequestDataContract : DataContractBase {
    // Property names
    private const string _MessagePropertyName = "message";
    private const string _ContentTypePropertyName = "contentType";

    // Local members
    private string _Message;
    private bool _MessageHasValue;
    private string _ContentType;
    private bool _ContentTypeHasValue;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public ChatSendMessageRequestDataContract() {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatSendMessageRequestDataContract"/> class
    /// using the provided dictionary of JSON data.
    /// </summary>
    /// <param name="json">Dictionary representation of a JSON `chatSendMessageRequest` value.</param>
    protected ChatSendMessageRequestDataContract(IDictionary<string, Object> json)
      : base(json) {

      // Each field is set only when its key is present, which keeps "absent" and "present but
      // null" distinct for serialization.
      json.SetValue(_MessagePropertyName, v => Message = v, JsonConverters.ToString, contractName: "ChatSendMessageRequestDataContract");
      json.SetValue(_ContentTypePropertyName, v => ContentType = v, JsonConverters.ToString, contractName: "ChatSendMessageRequestDataContract");
    }
    /// <summary>
    /// The text of the message to send.
    /// </summary>
    public string Message {
      get { return _Message; }
      set {
        _Message = value;
        // Setting the property, even to null, commits the field to the outgoing JSON.
        _MessageHasValue = true;
      }
    }

    /// <summary>
    /// Specifies whether `message` has been set and contains data.
    /// </summary>
    public bool MessageHasValue {
      get { return _MessageHasValue; }
    }

    /// <summary>
    /// This is a free-form field. Currently only .text/plain., .text/html., and .text/markdown. are supported.
    /// </summary>
    public string ContentType {
      get { return _ContentType; }
      set {
        _ContentType = value;
        // No check against the listed content types is made here; any string is stored and sent as
        // given.
        _ContentTypeHasValue = true;
      }
    }

    /// <summary>
    /// Specifies whether `contentType` has been set and contains data.
    /// </summary>
    public bool ContentTypeHasValue {
      get { return _ContentTypeHasValue; }
    }

    /// <inheritdoc />
    protected override void AddMembers(JsonBuilder builder) {
      // Base members are written before message and contentType.
      base.AddMembers(builder);
      builder.AddMember(_MessagePropertyName, _Message, _MessageHasValue);
      // An unset contentType is left out of the JSON, so the service receives the request without
      // that field.
      builder.AddMember(_ContentTypePropertyName, _ContentType, _ContentTypeHasValue);
    }

    /// <summary>
    /// Creates an instance of <see cref="ChatSendMessageRequestDataContract"/> from the
    /// provided JSON data.
    /// </summary>
    /// <param name="json">Object serialized as JSON data.</param>
    /// <returns>A new <see cref="ChatSendMessageRequestDataContract"/>.</returns>
    public static new ChatSendMessageRequestDataContract CreateFromJson(string json) {
      // A non-object JSON value makes ParseObject throw before any field is read.
      return ConvertFromJson(JsonParser.ParseObject(json));
    }

    /// <summary>
    /// Creates an instance of <see cref="ChatSendMessageRequestDataContract"/> from the
    /// provided JSON data.
    /// </summary>
    /// <param name="json">Dictionary representation of a JSON `chatSendMessageRequest` value.</param>
    /// <returns>A new <see cref="ChatSendMessageRequestDataContract"/>.</returns>
    public static ChatSendMessageRequestDataContract ConvertFromJson(IDictionary<string, Object> json) {
      var typeName = json.GetTypeNameOrNull();
      Func<IDictionary<string, Object>, ChatSendMessageRequestDataContract> factory;
      // Only explicitly registered type names get a subtype; all others, and a null name, produce
      // this class.
      if ((typeName != null) && (_SubtypeFactories.TryGetValue(typeName, out factory))) {
        return factory(json);
      }
      return new ChatSendMessageRequestDataContract(json);
    }

    /// <summary>
    /// Shared static state with no locking; registrations made after parsing begins can race with
    /// lookups.
    /// </summary>
    private static readonly Dictionary<string, Func<IDictionary<string, Object>, ChatSendMessageRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, ChatSendMessageRequestDataContract>>();

    /// <summary>
    /// Registers a type as an available subtype for the given type name.
    /// </summary>
    /// <param name="typeName">The type name for the type being registered.</param>
    /// <param name="factory">A factory method that will create instances of the given type.</param>
    public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, ChatSendMessageRequestDataContract> factory) {
      // Re-registering a name overwrites the earlier factory.
      _SubtypeFactories[typeName] = factory;
    }

    /// <inheritdoc />
    public override string ToString() {
      return String.Format("[ChatSendMessageRequestDataContract: Message='{0}', ContentType='{1}']",
        _MessageHasValue ? Convert.ToString(_Message) : "<not set>",
        _ContentTypeHasValue ? Convert.ToString(_ContentType) : "<not set>");
    }
  }
}
