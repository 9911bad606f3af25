using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebChat {
  /// <summary>
  /// A wrapper for `chatHistoryItem` JSON values.
  /// </summary>
  public class ChatHistoryItemDataContract : DataContractBase {
    // Property names
    private const string _TimestampPropertyName = "timestamp";
    private const string _DisplayNamePropertyName = "displayName";
    private const string _ParticipantTypePropertyName = "participantType";
    private const string _MessagePropertyName = "message";

    // Local members
    private string _Timestamp;
    private bool _TimestampHasValue;
    private string _DisplayName;
    private bool _DisplayNameHasValue;
    private string _ParticipantType;
    private bool _ParticipantTypeHasValue;
    private string _Message;
    private bool _MessageHasValue;

    /// <summary>
    /// Default constructor.
    /// </summary>
    protected ChatHistoryItemDataContract() {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatHistoryItemDataContract"/> class
    /// using the provided dictionary of JSON data.
    /// </summary>
    /// <param name="json">Dictionary representation of a JSON `chatHistoryItem` value.</param>
    protected ChatHistoryItemDataContract(IDictionary<string, Object> json)
      : base(json) {

      // Each property is assigned through its setter, so only keys present in the JSON mark their
      // HasValue flag; an absent key leaves the field null and the flag false.
      json.SetValue(_TimestampPropertyName, v => Timestamp = v, JsonConverters.ToString, contractName: "ChatHistoryItemDataContract");
      json.SetValue(_DisplayNamePropertyName, v => DisplayName = v, JsonConverters.ToString, contractName: "ChatHistoryItemDataContract");
      json.SetValue(_ParticipantTypePropertyName, v => ParticipantType = v, JsonConverters.ToString, contractName: "ChatHistoryItemDataContract");
      json.SetValue(_MessagePropertyName, v => Message = v, JsonConverters.ToString, contractName: "ChatHistoryItemDataContract");
    }
    /// <summary>
    /// The timestamp for this entry, in ISO 8601 format.
    /// </summary>
    public string Timestamp {
      get { return _Timestamp; }
      set {
        _Timestamp = value;
        // The flag stays true even when null is assigned, so "set to null" and "never set" remain
        // distinct and decide what AddMembers writes.
        _TimestampHasValue = true;
      }
    }

    /// <summary>
    /// Specifies whether `timestamp` has been set and contains data.
    /// </summary>
    public bool TimestampHasValue {
      // Read-only; once set, a field cannot be returned to the unset state.
      get { return _TimestampHasValue; }
    }

    /// <summary>
    /// The participant that sent this message.
    /// </summary>
    public string DisplayName {
      get { return _DisplayName; }
      set {
        _DisplayName = value;
        _DisplayNameHasValue = true;
      }
    }

    /// <summary>
    /// Specifies whether `displayName` has been set and contains data.
    /// </summary>
    public bool DisplayNameHasValue {
      get { return _DisplayNameHasValue; }
    }

    /// <summary>
    /// The Participant Type of the participant that sent this message.
    /// </summary>
    public string ParticipantType {
      get { return _ParticipantType; }
      set {
        _ParticipantType = value;
        _ParticipantTypeHasValue = true;
      }
    }

    /// <summary>
    /// Specifies whether `participantType` has been set and contains data.
    /// </summary>
    public bool ParticipantTypeHasValue {
      get { return _ParticipantTypeHasValue; }
    }

    /// <summary>
    /// The actual text that was sent.
    /// </summary>
    public string Message {
      get { return _Message; }
      set {
        _Message = value;
        _MessageHasValue = true;
      }
    }

    /// <summary>
    /// Specifies whether `message` has been set and contains data.
    /// </summary>
    public bool MessageHasValue {
      get { return _MessageHasValue; }
    }

    /// <inheritdoc />
    protected override void AddMembers(JsonBuilder builder) {
      // Base members are written first, so the inherited fields come before this type's own fields
      // in the output.
      base.AddMembers(builder);
      // The HasValue flag decides whether the member is written at all, so unset fields are left
      // out of the JSON instead of being sent as null.
      builder.AddMember(_TimestampPropertyName, _Timestamp, _TimestampHasValue);
      builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue);
      builder.AddMember(_ParticipantTypePropertyName, _ParticipantType, _ParticipantTypeHasValue);
      builder.AddMember(_MessagePropertyName, _Message, _MessageHasValue);
    }

    /// <summary>
    /// Creates an instance of <see cref="ChatHistoryItemDataContract"/> from the
    /// provided JSON data.
    /// </summary>
    /// <param name="json">Object serialized as JSON data.</param>
    /// <returns>A new <see cref="ChatHistoryItemDataContract"/>.</returns>
    public static new ChatHistoryItemDataContract CreateFromJson(string json) {
      // ParseObject throws ArgumentException if the text parses to something other than a JSON
      // object, such as an array.
      return ConvertFromJson(JsonParser.ParseObject(json));
    }

    /// <summary>
    /// Creates an instance of <see cref="ChatHistoryItemDataContract"/> from the
    /// provided JSON data.
    /// </summary>
    /// <param name="json">Dictionary representation of a JSON `chatHistoryItem` value.</param>
    /// <returns>A new <see cref="ChatHistoryItemDataContract"/>.</returns>
    public static ChatHistoryItemDataContract ConvertFromJson(IDictionary<string, Object> json) {
      // A subtype factory is used only when the JSON carries a type name that has been registered;
      // a missing or unknown name falls back to this base type.
      var typeName = json.GetTypeNameOrNull();
      Func<IDictionary<string, Object>, ChatHistoryItemDataContract> factory;
      if ((typeName != null) && (_SubtypeFactories.TryGetValue(typeName, out factory))) {
        return factory(json);
      }
      return new ChatHistoryItemDataContract(json);
    }

    /// <summary>
    /// Static and unsynchronized, so it is shared by every caller; register subtypes before any
    /// concurrent parsing starts.
    /// </summary>
    private static readonly Dictionary<string, Func<IDictionary<string, Object>, ChatHistoryItemDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, ChatHistoryItemDataContract>>();

    /// <summary>
    /// Registers a type as an available subtype for the given type name.
    /// </summary>
    /// <param name="typeName">The type name for the type being registered.</param>
    /// <param name="factory">A factory method that will create instances of the given type.</param>
    public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, ChatHistoryItemDataContract> factory) {
      // Indexer assignment means registering the same name again replaces the earlier factory
      // instead of throwing.
      _SubtypeFactories[typeName] = factory;
    }

    /// <inheritdoc />
    public override string ToString() {
      // Unset fields print as "<not set>", while a field explicitly set to null prints as an empty
      // string.
      return String.Format("[ChatHistoryItemDataContract: Timestamp='{0}', DisplayName='{1}', ParticipantType='{2}', Message='{3}']",
        _TimestampHasValue ? Convert.ToString(_Timestamp) : "<not set>",
        _DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>",
        _ParticipantTypeHasValue ? Convert.ToString(_ParticipantType) : "<not set>",
        _MessageHasValue ? Convert.ToString(_Message) : "<not set>");
    }
  }
}
