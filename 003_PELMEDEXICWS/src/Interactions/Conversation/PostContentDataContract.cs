namespace PELMEDEX.ICWS.Interactions.Conversation
{
    // Usings
    using PELMEDEX.ICWS.Interactions.SocialMedia;
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;

    /// <summary>
    /// Represents the content for a single post.
    /// </summary>
    [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
    public class PostContentDataContract : DataContractBase, IFromObject
    {
        /// <summary>
        /// 'from' property name.
        /// </summary>
        private const string _FromPropertyName = "from";

        /// <summary>
        /// 'id' property name.
        /// </summary>
        private const string _IdPropertyName = "id";

        /// <summary>
        /// 'hidden' property name.
        /// </summary>
        private const string _HiddenPropertyName = "hidden";

        /// <summary>
        /// 'contents' property name.
        /// </summary>
        private const string _ContentsPropertyName = "contents";

        /// <summary>
        /// 'allowHide' property name.
        /// </summary>
        private const string _AllowHidePropertyName = "allowHide";

        /// <summary>
        /// 'allowEdit' property name.
        /// </summary>
        private const string _AllowEditPropertyName = "allowEdit";

        /// <summary>
        /// 'allowReply' property name.
        /// </summary>
        private const string _AllowReplyPropertyName = "allowReply";

        /// <summary>
        /// 'allowLike' property name.
        /// </summary>
        private const string _AllowLikePropertyName = "allowLike";

        #region Property Fields

        /// <summary>
        /// Property field.
        /// </summary>
        private FromDataContract _From;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _FromHasValue;

        /// <summary>
        /// Property field.
        /// </summary>
        private string _Id;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _IdHasValue;

        /// <summary>
        /// Property field.
        /// </summary>
        private bool _Hidden;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _HiddenHasValue;

        /// <summary>
        /// Property field.
        /// </summary>
        private List<ContentRevisionsDataContract> _Contents;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _ContentsHasValue;

        /// <summary>
        /// Property field.
        /// </summary>
        private bool _AllowHide;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _AllowHideHasValue;

        /// <summary>
        /// Property field.
        /// </summary>
        private bool _AllowEdit;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _AllowEditHasValue;

        /// <summary>
        /// Property field.
        /// </summary>
        private bool _AllowReply;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _AllowReplyHasValue;

        /// <summary>
        /// Property field.
        /// </summary>
        private bool _AllowLike;

        /// <summary>
        /// Property has value field.
        /// </summary>
        private bool _AllowLikeHasValue;

        #endregion

        /// <summary>
        /// Initializes a new <see cref="PostContentDataContract" />.
        /// </summary>
        public PostContentDataContract()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="PostContentDataContract" /> using the JSON.
        /// </summary>
        /// <param name="json">The JSON representation.</param>
        protected PostContentDataContract(IDictionary<string, object> json)
            : base(json)
        {
            Action<FromDataContract> from;
            Action<string> id;
            Action<bool> hidden;
            Action<List<ContentRevisionsDataContract>> contents;
            Action<bool> allowHide;
            Action<bool> allowEdit;
            Action<bool> allowReply;
            Action<bool> allowLike;
            json.SetValue(_FromPropertyName, from = v => this.From = v, v => JsonConverters.ToObject(v, FromDataContract.ConvertFromJson), contractName: "PostContentDataContract");
            json.SetValue(_IdPropertyName, id = v => this.Id = v, JsonConverters.ToString, contractName: "PostContentDataContract");
            json.SetValue(_HiddenPropertyName, hidden = v => this.Hidden = v, JsonConverters.ToBoolean, contractName: "PostContentDataContract");
            json.SetValue(_ContentsPropertyName, contents = v => this.Contents = v, v => JsonConverters.ToList(v, o1 => JsonConverters.ToObject(o1, ContentRevisionsDataContract.ConvertFromJson)), contractName: "PostContentDataContract");
            json.SetValue(_AllowHidePropertyName, allowHide = v => this.AllowHide = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, contractName: "PostContentDataContract");
            json.SetValue(_AllowEditPropertyName, allowEdit = v => this.AllowEdit = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, contractName: "PostContentDataContract");
            json.SetValue(_AllowReplyPropertyName, allowReply = v => this.AllowReply = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, contractName: "PostContentDataContract");
            json.SetValue(_AllowLikePropertyName, allowLike = v => this.AllowLike = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, contractName: "PostContentDataContract");
        }

        #region Properties

        /// <summary>
        /// From
        /// </summary>
        public FromDataContract From
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _From; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _From = value;
                _FromHasValue = true;
            }
        }

        /// <summary>
        /// From
        /// </summary>
        public bool FromHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _FromHasValue; }
        }

        /// <summary>
        /// Id
        /// </summary>
        public string Id
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _Id; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _Id = value;
                _IdHasValue = true;
            }
        }

        /// <summary>
        /// Id
        /// </summary>
        public bool IdHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _IdHasValue; }
        }

        /// <summary>
        /// Hidden
        /// </summary>
        public bool Hidden
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _Hidden; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _Hidden = value;
                _HiddenHasValue = true;
            }
        }

        /// <summary>
        /// Hidden
        /// </summary>
        public bool HiddenHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _HiddenHasValue; }
        }

        /// <summary>
        /// Contents
        /// </summary>
        public List<ContentRevisionsDataContract> Contents
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _Contents; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _Contents = value;
                _ContentsHasValue = true;
            }
        }

        /// <summary>
        /// Contents
        /// </summary>
        public bool ContentsHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _ContentsHasValue; }
        }

        /// <summary>
        /// AllowHide
        /// </summary>
        public bool AllowHide
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _AllowHide; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _AllowHide = value;
                _AllowHideHasValue = true;
            }
        }

        /// <summary>
        /// AllowHide
        /// </summary>
        public bool AllowHideHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _AllowHideHasValue; }
        }

        /// <summary>
        /// AllowEdit
        /// </summary>
        public bool AllowEdit
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _AllowEdit; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _AllowEdit = value;
                _AllowEditHasValue = true;
            }
        }

        /// <summary>
        /// AllowEdit
        /// </summary>
        public bool AllowEditHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _AllowEditHasValue; }
        }

        /// <summary>
        /// AllowReply
        /// </summary>
        public bool AllowReply
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _AllowReply; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _AllowReply = value;
                _AllowReplyHasValue = true;
            }
        }

        /// <summary>
        /// AllowReply
        /// </summary>
        public bool AllowReplyHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _AllowReplyHasValue; }
        }

        /// <summary>
        /// AllowLike
        /// </summary>
        public bool AllowLike
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _AllowLike; }
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _AllowLike = value;
                _AllowLikeHasValue = true;
            }
        }

        /// <summary>
        /// AllowLike
        /// </summary>
        public bool AllowLikeHasValue
        {
            [DebuggerStepThrough]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _AllowLikeHasValue; }
        }

        #endregion

        /// <summary>
        /// Adds set values to the json builder.
        /// </summary>
        /// <param name="builder">Where to add the members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_FromPropertyName, _From, _FromHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_HiddenPropertyName, _Hidden, _HiddenHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember(_ContentsPropertyName, _Contents, _ContentsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_AllowHidePropertyName, _AllowHide, _AllowHideHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_AllowEditPropertyName, _AllowEdit, _AllowEditHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_AllowReplyPropertyName, _AllowReply, _AllowReplyHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_AllowLikePropertyName, _AllowLike, _AllowLikeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Converts the JSON into an instance of a <see cref="PostContentDataContract" />.
        /// </summary>
        /// <param name="json">The JSON to convert.</param>
        /// <returns>The converted data contract.</returns>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static PostContentDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        #region ICWS Deserialization

        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PostContentDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PostContentDataContract>>();

        /// <summary>
        /// Converts the JSON into an instance of a <see cref="PostContentDataContract" /> or a derived type.
        /// </summary>
        /// <param name="json">The JSON to convert.</param>
        /// <returns>The converted data contract.</returns>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static PostContentDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PostContentDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new PostContentDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory for the given type name.
        /// </summary>
        /// <param name="typeName">The type name that identifies the type.</param>
        /// <param name="factory">The function used to deserialize the type.</param>
        [GeneratedCode("ICWSModelBuilder", "2.1.1.2")]
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PostContentDataContract> factory)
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
            return string.Format("[PostContentDataContract: From='{0}', Id='{1}', Hidden='{2}', Contents='{3}', AllowHide='{4}', AllowEdit='{5}', AllowReply='{6}', AllowLike='{7}']",
                _FromHasValue ? Convert.ToString(_From) : "<not set>",
                _IdHasValue ? Convert.ToString(_Id) : "<not set>",
                _HiddenHasValue ? Convert.ToString(_Hidden) : "<not set>",
                _ContentsHasValue ? Convert.ToString(_Contents) : "<not set>",
                _AllowHideHasValue ? Convert.ToString(_AllowHide) : "<not set>",
                _AllowEditHasValue ? Convert.ToString(_AllowEdit) : "<not set>",
                _AllowReplyHasValue ? Convert.ToString(_AllowReply) : "<not set>",
                _AllowLikeHasValue ? Convert.ToString(_AllowLike) : "<not set>");
        }
    }
}
