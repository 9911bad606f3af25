namespace PELMEDEX.ICWS.Interactions.Conversation
{
    // Usings
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;

    /// <summary>
    /// Represents an update to a post.
    /// </summary>
    [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
    public class PostUpdateDataContract : DataContractBase
    {
        /// <summary>
        /// 'hide' property name.
        /// </summary>
        private const string _HidePropertyName = "hide";

        /// <summary>
        /// 'text' property name.
        /// </summary>
        private const string _TextPropertyName = "text";

        #region Property Fields

        /// <summary>
        /// Property field.
        /// </summary>
        private bool _Hide;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _HideHasValue;

        /// <summary>
        /// Property field.
        /// </summary>
        private string _Text;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _TextHasValue;

        #endregion

        /// <summary>
        /// Initializes a new <see cref="PostUpdateDataContract" />.
        /// </summary>
        public PostUpdateDataContract()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="PostUpdateDataContract" /> using the JSON.
        /// </summary>
        /// <param name="json">The JSON representation.</param>
        protected PostUpdateDataContract(IDictionary<string, object> json)
            : base(json)
        {
            Action<bool> hide;
            Action<string> text;
            json.SetValue(_HidePropertyName, hide = v => this.Hide = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, contractName: "PostUpdateDataContract");
            json.SetValue(_TextPropertyName, text = v => this.Text = v, JsonConverters.ToString, JsonBuilderOptions.Optional, contractName: "PostUpdateDataContract");
        }

        #region Properties

        /// <summary>
        /// Hide
        /// <para>
        /// Optional. Default: unmodified.
        /// </para>
        /// </summary>
        public bool Hide
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _Hide; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _Hide = value;
                _HideHasValue = true;
            }
        }

        /// <summary>
        /// Hide
        /// <para>
        /// Optional. Default: unmodified.
        /// </para>
        /// </summary>
        public bool HideHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _HideHasValue; }
        }

        /// <summary>
        /// Text
        /// <para>
        /// Optional. Default: unmodified.
        /// </para>
        /// </summary>
        public string Text
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _Text; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _Text = value;
                _TextHasValue = true;
            }
        }

        /// <summary>
        /// Text
        /// <para>
        /// Optional. Default: unmodified.
        /// </para>
        /// </summary>
        public bool TextHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _TextHasValue; }
        }

        #endregion

        /// <summary>
        /// Adds set values to the json builder.
        /// </summary>
        /// <param name="builder">Where to add the members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_HidePropertyName, _Hide, _HideHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_TextPropertyName, _Text, _TextHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Converts the JSON into an instance of a <see cref="PostUpdateDataContract" />.
        /// </summary>
        /// <param name="json">The JSON to convert.</param>
        /// <returns>The converted data contract.</returns>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static PostUpdateDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        #region ICWS Deserialization

        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PostUpdateDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PostUpdateDataContract>>();

        /// <summary>
        /// Converts the JSON into an instance of a <see cref="PostUpdateDataContract" /> or a derived type.
        /// </summary>
        /// <param name="json">The JSON to convert.</param>
        /// <returns>The converted data contract.</returns>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static PostUpdateDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PostUpdateDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new PostUpdateDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory for the given type name.
        /// </summary>
        /// <param name="typeName">The type name that identifies the type.</param>
        /// <param name="factory">The function used to deserialize the type.</param>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PostUpdateDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        /// <summary>
        /// Gets the <see cref="string" /> representation.
        /// </summary>
        /// <returns>The <see cref="string" /> representation.</returns>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public override string ToString()
        {
            return string.Format("[PostUpdateDataContract: Hide='{0}', Text='{1}']",
                _HideHasValue ? Convert.ToString(_Hide) : "<not set>",
                _TextHasValue ? Convert.ToString(_Text) : "<not set>");
        }
    }
}
