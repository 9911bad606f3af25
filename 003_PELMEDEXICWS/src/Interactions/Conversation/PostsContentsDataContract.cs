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
    /// Represents the contents of a collection of posts.
    /// </summary>
    [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
    public class PostsContentsDataContract : DataContractBase
    {
        /// <summary>
        /// 'posts' property name.
        /// </summary>
        private const string _PostsPropertyName = "posts";

        #region Property Fields

        /// <summary>
        /// Property field.
        /// </summary>
        private List<PostContentDataContract> _Posts;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _PostsHasValue;

        #endregion

        /// <summary>
        /// Initializes a new <see cref="PostsContentsDataContract" />.
        /// </summary>
        public PostsContentsDataContract()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="PostsContentsDataContract" /> using the JSON.
        /// </summary>
        /// <param name="json">The JSON representation.</param>
        protected PostsContentsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            Action<List<PostContentDataContract>> posts;
            json.SetValue(_PostsPropertyName, posts = v => this.Posts = v, v => JsonConverters.ToList(v, o1 => JsonConverters.ToObject(o1, PostContentDataContract.ConvertFromJson)), contractName: "PostsContentsDataContract");
        }

        #region Properties

        /// <summary>
        /// Posts
        /// </summary>
        public List<PostContentDataContract> Posts
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _Posts; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _Posts = value;
                _PostsHasValue = true;
            }
        }

        /// <summary>
        /// Posts
        /// </summary>
        public bool PostsHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _PostsHasValue; }
        }

        #endregion

        /// <summary>
        /// Adds set values to the json builder.
        /// </summary>
        /// <param name="builder">Where to add the members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_PostsPropertyName, _Posts, _PostsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Converts the JSON into an instance of a <see cref="PostsContentsDataContract" />.
        /// </summary>
        /// <param name="json">The JSON to convert.</param>
        /// <returns>The converted data contract.</returns>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static PostsContentsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        #region ICWS Deserialization

        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PostsContentsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PostsContentsDataContract>>();

        /// <summary>
        /// Converts the JSON into an instance of a <see cref="PostsContentsDataContract" /> or a derived type.
        /// </summary>
        /// <param name="json">The JSON to convert.</param>
        /// <returns>The converted data contract.</returns>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static PostsContentsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PostsContentsDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new PostsContentsDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory for the given type name.
        /// </summary>
        /// <param name="typeName">The type name that identifies the type.</param>
        /// <param name="factory">The function used to deserialize the type.</param>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PostsContentsDataContract> factory)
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
            return string.Format("[PostsContentsDataContract: Posts='{0}']",
                _PostsHasValue ? Convert.ToString(_Posts) : "<not set>");
        }
    }
}
