using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebChat {
  /// <summary>
  /// A wrapper for `chatTypingIndicatorMessage` JSON values.
  /// </summary>
  public class ChatTypingIndicatorMessageDataContract : ChatMessageDataContract {
    // Property names
    private const string _ValuePropertyName = "value";

    // Local members
    private Boolean _Value;
    /// <summary>
    /// Needed because a bool cannot be null: without this flag an unset Value would be
    /// indistinguishable from false.
    /// </summary>
    private bool _ValueHasValue;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public ChatTypingIndicatorMessageDataContract() {
      // Stamps the typing-indicator URN on new instances; instances built from JSON take the type
      // from the data.
      __TypeValue = "urn:pelmedex.com:webChat:chatTypingIndicatorMessage";
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatTypingIndicatorMessageDataContract"/> class
    /// using the provided dictionary of JSON data.
    /// </summary>
    /// <param name="json">Dictionary representation of a JSON `chatTypingIndicatorMessage` value.</param>
    protected ChatTypingIndicatorMessageDataContract(IDictionary<string, Object> json)
      : base(json) {

      // JsonConverters.ToBoolean reads the member; if the key is missing, Value stays false and
      // ValueHasValue stays false.
      json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToBoolean, contractName: "ChatTypingIndicatorMessageDataContract");
    }
    /// <summary>
    /// True, if someone is typing, else false.
    /// </summary>
    public bool Value {
      get { return _Value; }
      set {
        _Value = value;
        _ValueHasValue = true;
      }
    }

    /// <summary>
    /// Specifies whether `value` has been set and contains data.
    /// </summary>
    public bool ValueHasValue {
      get { return _ValueHasValue; }
    }

    /// <inheritdoc />
    protected override void AddMembers(JsonBuilder builder) {
      base.AddMembers(builder);
      // Written only when set, so a never-assigned indicator does not send a false "not typing"
      // value.
      builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, JsonBuilder.SerializeBoolean);
    }

    /// <summary>
    /// Creates an instance of <see cref="ChatTypingIndicatorMessageDataContract"/> from the
    /// provided JSON data.
    /// </summary>
    /// <param name="json">Object serialized as JSON data.</param>
    /// <returns>A new <see cref="ChatTypingIndicatorMessageDataContract"/>.</returns>
    public static new ChatTypingIndicatorMessageDataContract CreateFromJson(string json) {
      return ConvertFromJson(JsonParser.ParseObject(json));
    }

    /// <summary>
    /// Creates an instance of <see cref="ChatTypingIndicatorMessageDataContract"/> from the
    /// provided JSON data.
    /// </summary>
    /// <param name="json">Dictionary representation of a JSON `chatTypingIndicatorMessage` value.</param>
    /// <returns>A new <see cref="ChatTypingIndicatorMessageDataContract"/>.</returns>
    public static ChatTypingIndicatorMessageDataContract ConvertFromJson(IDictionary<string, Object> json) {
      var typeName = json.GetTypeNameOrNull();
      Func<IDictionary<string, Object>, ChatTypingIndicatorMessageDataContract> factory;
      if ((typeName != null) && (_SubtypeFactories.TryGetValue(typeName, out factory))) {
        return factory(json);
      }
      return new ChatTypingIndicatorMessageDataContract(json);
    }

    private static readonly Dictionary<string, Func<IDictionary<string, Object>, ChatTypingIndicatorMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, ChatTypingIndicatorMessageDataContract>>();

    /// <summary>
    /// Registers a type as an available subtype for the given type name.
    /// </summary>
    /// <param name="typeName">The type name for the type being registered.</param>
    /// <param name="factory">A factory method that will create instances of the given type.</param>
    public static new void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, ChatTypingIndicatorMessageDataContract> factory) {
      _SubtypeFactories[typeName] = factory;
      // Mirrors the registration into the base message registry so a base-class parse also builds
      // this subtype.
      ChatMessageDataContract.RegisterSubtype(typeName, factory);
    }

    /// <inheritdoc />
    public override string ToString() {
      // Prints "<not set>" rather than False when Value was never assigned.
      return String.Format("[ChatTypingIndicatorMessageDataContract: Value='{0}']",
        _ValueHasValue ? Convert.ToString(_Value) : "<not set>");
    }
  }
}
