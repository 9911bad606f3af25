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
    /// Represents the ID of a post that was just written.
    /// </summary>
    [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
    public class PostedIdDataContract : DataContractBase
    {
        /// <summary>
        /// 'postId' property name.
        /// </summary>
        private const string _PostIdPropertyName = "postId";

        #region Property Fields

        /// <summary>
        /// Property field.
        /// </summary>
        private string _PostId;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _PostIdHasValue;

        #endregion

        /// <summary>
        /// Initializes a new <see cref="PostedIdDataContract" />.
        /// </summary>
        public PostedIdDataContract()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="PostedIdDataContract" /> using the JSON.
        /// </summary>
        /// <param name="json">The JSON representation.</param>
        protected PostedIdDataContract(IDictionary<string, object> json)
            : base(json)
        {
            Action<string> postId;
            json.SetValue(_PostIdPropertyName, postId = v => this.PostId = v, JsonConverters.ToString, contractName: "PostedIdDataContract");
        }

        #region Properties

        /// <summary>
        /// PostId
        /// </summary>
        public string PostId
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _PostId; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _PostId = value;
                _PostIdHasValue = true;
            }
        }

        /// <summary>
        /// PostId
        /// </summary>
        public bool PostIdHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _PostIdHasValue; }
        }

        #endregion

        /// <summary>
        /// Adds set values to the json builder.
        /// </summary>
        /// <param name="builder">Where to add the members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_PostIdPropertyName, _PostId, _PostIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Converts the JSON into an instance of a <see cref="PostedIdDataContract" />.
        /// </summary>
        /// <param name="json">The JSON to convert.</param>
        /// <returns>The converted data contract.</returns>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static PostedIdDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        #region ICWS Deserialization

        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PostedIdDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PostedIdDataContract>>();

        /// <summary>
        /// Converts the JSON into an instance of a <see cref="PostedIdDataContract" /> or a derived type.
        /// </summary>
        /// <param name="json">The JSON to convert.</param>
        /// <returns>The converted data contract.</returns>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static PostedIdDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PostedIdDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new PostedIdDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory for the given type name.
        /// </summary>
        /// <param name="typeName">The type name that identifies the type.</param>
        /// <param name="factory">The function used to deserialize the type.</param>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PostedIdDataContract> factory)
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
            return string.Format("[PostedIdDataContract: PostId='{0}']",
                _PostIdHasValue ? Convert.ToString(_PostId) : "<not set>");
        }
    }
}
