using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebChat {
  /// <summary>
  /// A wrapper for `chatParticipantStateChangedMessage` JSON.
  /// </summary>
  public class ChatParticipantStateChangedMessageDataContract : ChatMessageDataContract {
    // Property names
    private const string _StatePropertyName = "state";
    private const string _DisplayNamePropertyName = "displayName";
    private const string _ParticipantTypePropertyName = "participantType";

    // Local members
    private ChatParticipantStateDataContract _State;
    private bool _StateHasValue;
    private string _DisplayName;
    private bool _DisplayNameHasValue;
    private string _ParticipantType;
    private bool _ParticipantTypeHasValue;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public ChatParticipantStateChangedMessageDataContract() {
      // Only this constructor stamps the type URN; the JSON constructor relies on the base reading
      // the type from the incoming data.
      __TypeValue = "urn:pelmedex.com:webChat:chatParticipantStateChangedMessage";
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatParticipantStateChangedMessageDataContract"/> class
    /// using the provided dictionary of JSON data.
    /// </summary>
    /// <param name="json">Dictionary representation of a JSON `chatParticipantStateChangedMessage` value.</param>
    protected ChatParticipantStateChangedMessageDataContract(IDictionary<string, Object> json)
      : base(json) {

      // The state is mapped from its serialized string through the enum converter; Serialize in
      // AddMembers must produce the same strings so a parse and re-serialize round trip gives back
      // the same text.
      json.SetValue(_StatePropertyName, v => State = v, JsonSerializedEnumConverters.ToChatParticipantStateDataContract, contractName: "ChatParticipantStateChangedMessageDataContract");
      json.SetValue(_DisplayNamePropertyName, v => DisplayName = v, JsonConverters.ToString, contractName: "ChatParticipantStateChangedMessageDataContract");
      json.SetValue(_ParticipantTypePropertyName, v => ParticipantType = v, JsonConverters.ToString, contractName: "ChatParticipantStateChangedMessageDataContract");
    }
    /// <summary>
    /// Gets/sets the state change for the participant.
    /// </summary>
    public ChatParticipantStateDataContract State {
      get { return _State; }
      set {
        _State = value;
        // Marked as set even for the default state value, so an explicitly assigned default is
        // still serialized.
        _StateHasValue = true;
      }
    }

    /// <summary>
    /// Specifies whether `state` has been set and contains data.
    /// </summary>
    public bool StateHasValue {
      get { return _StateHasValue; }
    }

    /// <summary>
    /// The displayName of the participant.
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
    /// The participantType of the participant.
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

    /// <inheritdoc />
    protected override void AddMembers(JsonBuilder builder) {
      // Base members, including those of ChatMessageDataContract, are written before the state,
      // display name and participant type.
      base.AddMembers(builder);
      // Uses the matching enum serializer so the written value has the same form the constructor
      // reads.
      builder.AddMember(_StatePropertyName, _State, _StateHasValue, JsonSerializedEnumConverters.Serialize);
      builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue);
      builder.AddMember(_ParticipantTypePropertyName, _ParticipantType, _ParticipantTypeHasValue);
    }

    /// <summary>
    /// Creates an instance of <see cref="ChatParticipantStateChangedMessageDataContract"/> from the
    /// provided JSON data.
    /// </summary>
    /// <param name="json">Object serialized as JSON data.</param>
    /// <returns>A new <see cref="ChatParticipantStateChangedMessageDataContract"/>.</returns>
    public static new ChatParticipantStateChangedMessageDataContract CreateFromJson(string json) {
      return ConvertFromJson(JsonParser.ParseObject(json));
    }

    /// <summary>
    /// Creates an instance of <see cref="ChatParticipantStateChangedMessageDataContract"/> from the
    /// provided JSON data.
    /// </summary>
    /// <param name="json">Dictionary representation of a JSON `chatParticipantStateChangedMessage` value.</param>
    /// <returns>A new <see cref="ChatParticipantStateChangedMessageDataContract"/>.</returns>
    public static ChatParticipantStateChangedMessageDataContract ConvertFromJson(IDictionary<string, Object> json) {
      var typeName = json.GetTypeNameOrNull();
      Func<IDictionary<string, Object>, ChatParticipantStateChangedMessageDataContract> factory;
      // Only subtypes registered on this class are consulted here; an unknown type name produces a
      // plain instance of this class.
      if ((typeName != null) && (_SubtypeFactories.TryGetValue(typeName, out factory))) {
        return factory(json);
      }
      return new ChatParticipantStateChangedMessageDataContract(json);
    }

    /// <summary>
    /// This table is separate from the base class table, so a factory registered only on
    /// ChatMessageDataContract is not found here.
    /// </summary>
    private static readonly Dictionary<string, Func<IDictionary<string, Object>, ChatParticipantStateChangedMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, ChatParticipantStateChangedMessageDataContract>>();

    /// <summary>
    /// Registers a type as an available subtype for the given type name.
    /// </summary>
    /// <param name="typeName">The type name for the type being registered.</param>
    /// <param name="factory">A factory method that will create instances of the given type.</param>
    public static new void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, ChatParticipantStateChangedMessageDataContract> factory) {
      // Adds the factory to both this class and ChatMessageDataContract, so parsing through either
      // class resolves the same type name to the subtype.
      _SubtypeFactories[typeName] = factory;
      // Without this call, parsing a message through the base class would lose the subtype and
      // build a plain base instance.
      ChatMessageDataContract.RegisterSubtype(typeName, factory);
    }

    /// <inheritdoc />
    public override string ToString() {
      // Only this class's own fields are listed; inherited message fields are not shown.
      return String.Format("[ChatParticipantStateChangedMessageDataContract: State='{0}', DisplayName='{1}', ParticipantType='{2}']",
        _StateHasValue ? Convert.ToString(_State) : "<not set>",
        _DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>",
        _ParticipantTypeHasValue ? Convert.ToString(_ParticipantType) : "<not set>");
    }
  }
}
