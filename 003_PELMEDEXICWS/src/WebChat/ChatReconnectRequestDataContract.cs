using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebChat {
  /// <summary>
  /// A wrapper for `chatReconnectRequest` JSON values.
  /// </summary>
  public class ChatReconnectRequestDataContract : DataContractBase {
    // Property names
    private const string _ChatIdPropertyName = "chatId";
    private const string _ParticipantIdPropertyName = "participantId";

    // Local members
    private string _ChatId;
    private bool _ChatIdHasValue;
    private string _ParticipantId;
    private bool _ParticipantIdHasValue;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public ChatReconnectRequestDataContract() {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatReconnectRequestDataContract"/> class
    /// using the provided dictionary of JSON data.
    /// </summary>
    /// <param name="json">Dictionary representation of a JSON `chatReconnectRequest` value.</param>
    protected ChatReconnectRequestDataContract(IDictionary<string, Object> json)
      : base(json) {

      // Both IDs are optional when parsing; a missing key leaves its HasValue flag false rather
      // than raising an error.
      json.SetValue(_ChatIdPropertyName, v => ChatId = v, JsonConverters.ToString, contractName: "ChatReconnectRequestDataContract");
      json.SetValue(_ParticipantIdPropertyName, v => ParticipantId = v, JsonConverters.ToString, contractName: "ChatReconnectRequestDataContract");
    }
    /// <summary>
    /// The Id of the chat that should be rejoined.
    /// </summary>
    public string ChatId {
      get { return _ChatId; }
      set {
        _ChatId = value;
        // The flag is set even for null or empty IDs, so those values are still written to the
        // JSON.
        _ChatIdHasValue = true;
      }
    }

    /// <summary>
    /// Specifies whether `chatId` has been set and contains data.
    /// </summary>
    public bool ChatIdHasValue {
      get { return _ChatIdHasValue; }
    }

    /// <summary>
    /// The Id of the participant that should rejoin the chat. This can be retrieved from the state of the chat prior to the reconnect request.
    /// </summary>
    public string ParticipantId {
      get { return _ParticipantId; }
      set {
        _ParticipantId = value;
        _ParticipantIdHasValue = true;
      }
    }

    /// <summary>
    /// Specifies whether `participantId` has been set and contains data.
    /// </summary>
    public bool ParticipantIdHasValue {
      get { return _ParticipantIdHasValue; }
    }

    /// <inheritdoc />
    protected override void AddMembers(JsonBuilder builder) {
      // Members are written in a fixed order: the base members, then chatId, then participantId.
      base.AddMembers(builder);
      // An ID that was never set is left out of the request entirely, so the server sees the field
      // as absent rather than null.
      builder.AddMember(_ChatIdPropertyName, _ChatId, _ChatIdHasValue);
      builder.AddMember(_ParticipantIdPropertyName, _ParticipantId, _ParticipantIdHasValue);
    }

    /// <summary>
    /// Creates an instance of <see cref="ChatReconnectRequestDataContract"/> from the
    /// provided JSON data.
    /// </summary>
    /// <param name="json">Object serialized as JSON data.</param>
    /// <returns>A new <see cref="ChatReconnectRequestDataContract"/>.</returns>
    public static new ChatReconnectRequestDataContract CreateFromJson(string json) {
      // Throws if the JSON text is not an object, because ParseObject requires one.
      return ConvertFromJson(JsonParser.ParseObject(json));
    }

    /// <summary>
    /// Creates an instance of <see cref="ChatReconnectRequestDataContract"/> from the
    /// provided JSON data.
    /// </summary>
    /// <param name="json">Dictionary representation of a JSON `chatReconnectRequest` value.</param>
    /// <returns>A new <see cref="ChatReconnectRequestDataContract"/>.</returns>
    public static ChatReconnectRequestDataContract ConvertFromJson(IDictionary<string, Object> json) {
      // A registered type name builds the subtype; anything else, including a missing name, builds
      // this class.
      var typeName = json.GetTypeNameOrNull();
      Func<IDictionary<string, Object>, ChatReconnectRequestDataContract> factory;
      if ((typeName != null) && (_SubtypeFactories.TryGetValue(typeName, out factory))) {
        return factory(json);
      }
      return new ChatReconnectRequestDataContract(json);
    }

    /// <summary>
    /// Static registry shared across threads with no locking; fill it before any concurrent use.
    /// </summary>
    private static readonly Dictionary<string, Func<IDictionary<string, Object>, ChatReconnectRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, ChatReconnectRequestDataContract>>();

    /// <summary>
    /// Registers a type as an available subtype for the given type name.
    /// </summary>
    /// <param name="typeName">The type name for the type being registered.</param>
    /// <param name="factory">A factory method that will create instances of the given type.</param>
    public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, ChatReconnectRequestDataContract> factory) {
      // Unlike the message classes, this class has no base registry to forward to, so only this
      // table is updated.
      _SubtypeFactories[typeName] = factory;
    }

    /// <inheritdoc />
    public override string ToString() {
      return String.Format("[ChatReconnectRequestDataContract: ChatId='{0}', ParticipantId='{1}']",
        _ChatIdHasValue ? Convert.ToString(_ChatId) : "<not set>",
        _ParticipantIdHasValue ? Convert.ToString(_ParticipantId) : "<not set>");
    }
  }
}
