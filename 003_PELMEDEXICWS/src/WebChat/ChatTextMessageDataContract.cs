using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebChat {
  /// <summary>
  /// A wrapper for `chatTextMessage` JSON values.
  /// </summary>
  public class ChatTextMessageDataContract : ChatMessageDataContract {
    // Property names
    private const string _ContentTypePropertyName = "contentType";
    private const string _ValuePropertyName = "value";

    // Local members
    private string _ContentType;
    private bool _ContentTypeHasValue;
    private string _Value;
    private bool _ValueHasValue;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public ChatTextMessageDataContract() {
      // The URN identifies this subtype in the type field; the JSON constructor relies on the base
      // reading the type from the incoming data instead.
      __TypeValue = "urn:pelmedex.com:webChat:chatTextMessage";
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatTextMessageDataContract"/> class
    /// using the provided dictionary of JSON data.
    /// </summary>
    /// <param name="json">Dictionary representation of a JSON `chatTextMessage` value.</param>
    protected ChatTextMessageDataContract(IDictionary<string, Object> json)
      : base(json) {

      // The content type is taken as an unchecked string; the supported values in the doc comment
      // are not enforced here.
      json.SetValue(_ContentTypePropertyName, v => ContentType = v, JsonConverters.ToString, contractName: "ChatTextMessageDataContract");
      json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToString, contractName: "ChatTextMessageDataContract");
    }
    /// <summary>
    /// The content type for the message.  Only .text/plain., .text/html., and .text/markdown. are supported.
    /// </summary>
    public string ContentType {
      get { return _ContentType; }
      set {
        _ContentType = value;
        // Assigning null still counts as set, so null is written out instead of the member being
        // left out.
        _ContentTypeHasValue = true;
      }
    }

    /// <summary>
    /// Specifies whether `contentType` has been set and contains data.
    /// </summary>
    public bool ContentTypeHasValue {
      get { return _ContentTypeHasValue; }
    }

    /// <summary>
    /// The value of the message.
    /// </summary>
    public string Value {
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
      // Inherited message members come first in the output, then contentType and value.
      base.AddMembers(builder);
      builder.AddMember(_ContentTypePropertyName, _ContentType, _ContentTypeHasValue);
      builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue);
    }

    /// <summary>
    /// Creates an instance of <see cref="ChatTextMessageDataContract"/> from the
    /// provided JSON data.
    /// </summary>
    /// <param name="json">Object serialized as JSON data.</param>
    /// <returns>A new <see cref="ChatTextMessageDataContract"/>.</returns>
    public static new ChatTextMessageDataContract CreateFromJson(string json) {
      // ParseObject throws ArgumentException when the JSON text is not an object.
      return ConvertFromJson(JsonParser.ParseObject(json));
    }

    /// <summary>
    /// Creates an instance of <see cref="ChatTextMessageDataContract"/> from the
    /// provided JSON data.
    /// </summary>
    /// <param name="json">Dictionary representation of a JSON `chatTextMessage` value.</param>
    /// <returns>A new <see cref="ChatTextMessageDataContract"/>.</returns>
    public static ChatTextMessageDataContract ConvertFromJson(IDictionary<string, Object> json) {
      var typeName = json.GetTypeNameOrNull();
      Func<IDictionary<string, Object>, ChatTextMessageDataContract> factory;
      // Falls back to this class when the type name is missing or unregistered, even if the name
      // belongs to some other message type.
      if ((typeName != null) && (_SubtypeFactories.TryGetValue(typeName, out factory))) {
        return factory(json);
      }
      return new ChatTextMessageDataContract(json);
    }

    /// <summary>
    /// Separate from the ChatMessageDataContract table; RegisterSubtype keeps the two in step.
    /// </summary>
    private static readonly Dictionary<string, Func<IDictionary<string, Object>, ChatTextMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, ChatTextMessageDataContract>>();

    /// <summary>
    /// Registers a type as an available subtype for the given type name.
    /// </summary>
    /// <param name="typeName">The type name for the type being registered.</param>
    /// <param name="factory">A factory method that will create instances of the given type.</param>
    public static new void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, ChatTextMessageDataContract> factory) {
      // Registering here also registers on ChatMessageDataContract, so parsing through the base
      // class yields this subtype for the same name.
      _SubtypeFactories[typeName] = factory;
      ChatMessageDataContract.RegisterSubtype(typeName, factory);
    }

    /// <inheritdoc />
    public override string ToString() {
      return String.Format("[ChatTextMessageDataContract: ContentType='{0}', Value='{1}']",
        _ContentTypeHasValue ? Convert.ToString(_ContentType) : "<not set>",
        _ValueHasValue ? Convert.ToString(_Value) : "<not set>");
    }
  }
}
