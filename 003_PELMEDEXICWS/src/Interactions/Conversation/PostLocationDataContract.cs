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
    /// Represents the location of a post.
    /// </summary>
    [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
    public class PostLocationDataContract : DataContractBase
    {
        /// <summary>
        /// 'postId' property name.
        /// </summary>
        private const string _PostIdPropertyName = "postId";

        /// <summary>
        /// 'location' property name.
        /// </summary>
        private const string _LocationPropertyName = "location";

        #region Property Fields

        /// <summary>
        /// Property field.
        /// </summary>
        private string _PostId;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _PostIdHasValue;

        /// <summary>
        /// Property field.
        /// </summary>
        private List<string> _Location;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _LocationHasValue;

        #endregion

        /// <summary>
        /// Initializes a new <see cref="PostLocationDataContract" />.
        /// </summary>
        public PostLocationDataContract()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="PostLocationDataContract" /> using the JSON.
        /// </summary>
        /// <param name="json">The JSON representation.</param>
        protected PostLocationDataContract(IDictionary<string, object> json)
            : base(json)
        {
            Action<string> postId;
            Action<List<string>> location;
            json.SetValue(_PostIdPropertyName, postId = v => this.PostId = v, JsonConverters.ToString, contractName: "PostLocationDataContract");
            json.SetValue(_LocationPropertyName, location = v => this.Location = v, v => JsonConverters.ToList(v, JsonConverters.ToString), contractName: "PostLocationDataContract");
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

        /// <summary>
        /// Location
        /// </summary>
        public List<string> Location
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _Location; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _Location = value;
                _LocationHasValue = true;
            }
        }

        /// <summary>
        /// Location
        /// </summary>
        public bool LocationHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _LocationHasValue; }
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
            builder.AddMember(_LocationPropertyName, _Location, _LocationHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        /// <summary>
        /// Converts the JSON into an instance of a <see cref="PostLocationDataContract" />.
        /// </summary>
        /// <param name="json">The JSON to convert.</param>
        /// <returns>The converted data contract.</returns>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static PostLocationDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        #region ICWS Deserialization

        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PostLocationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PostLocationDataContract>>();

        /// <summary>
        /// Converts the JSON into an instance of a <see cref="PostLocationDataContract" /> or a derived type.
        /// </summary>
        /// <param name="json">The JSON to convert.</param>
        /// <returns>The converted data contract.</returns>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static PostLocationDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PostLocationDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new PostLocationDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory for the given type name.
        /// </summary>
        /// <param name="typeName">The type name that identifies the type.</param>
        /// <param name="factory">The function used to deserialize the type.</param>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PostLocationDataContract> factory)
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
            return string.Format("[PostLocationDataContract: PostId='{0}', Location='{1}']",
                _PostIdHasValue ? Convert.ToString(_PostId) : "<not set>",
                _LocationHasValue ? Convert.ToString(_Location) : "<not set>");
        }
    }
}
