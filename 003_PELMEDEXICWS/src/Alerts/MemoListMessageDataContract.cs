using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>Data that may be sent when a memo is added or changed.</summary>
    public class MemoListMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
    {
        /// <summary>
        /// These names are the JSON keys used both when reading in the constructor and when writing
        /// in AddMembers, so renaming one breaks round-tripping.
        /// </summary>
        private const string _AddedPropertyName = "added";
        private const string _ChangedPropertyName = "changed";
        private const string _RemovedPropertyName = "removed";

        /// <summary>
        /// Each value has a separate HasValue flag, because a null or empty collection that was set
        /// still differs from one that was never set.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, MemoDataContract> _Added;
        private bool _AddedHasValue;
        private global::System.Collections.Generic.Dictionary<string, MemoDataContract> _Changed;
        private bool _ChangedHasValue;
        private global::System.Collections.Generic.List<string> _Removed;
        private bool _RemovedHasValue;

        /// <summary>Initializes a new instance of type <c>MemoListMessageDataContract</c>. It is only really useful for subtypes; this constructor
        /// directly is not generally useful.</summary>
        public MemoListMessageDataContract()
        {
            // This type name is what identifies the object in its JSON form, and subtypes
            // overwrite it in their own constructors.
            __TypeValue = "urn:pelmedex.com:alerts:memoListMessage";
        }

        /// <summary>Initializes a new instance of type <c>MemoListMessageDataContract</c> from a JSON dictionary.</summary>
        protected MemoListMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // All three members are Optional, so a message may carry any mix of added, changed and
            // removed entries; members missing from the JSON leave their HasValue flags false.
            json.SetValue<global::System.Collections.Generic.Dictionary<string, MemoDataContract>>(_AddedPropertyName, v => { Added = v; }, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToDictionary(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1, MemoDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "MemoListMessageDataContract");
            json.SetValue<global::System.Collections.Generic.Dictionary<string, MemoDataContract>>(_ChangedPropertyName, v => { Changed = v; }, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToDictionary(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1, MemoDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "MemoListMessageDataContract");
            // Removed entries are plain strings, while added and changed entries are full
            // MemoDataContract objects keyed by string.
            json.SetValue<global::System.Collections.Generic.List<string>>(_RemovedPropertyName, v => { Removed = v; }, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<string>(o0, PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "MemoListMessageDataContract");
        }

        /// <summary>Gets or sets a <c>System.Collections.Generic.Dictionary&lt;System.String, MemoDataContract&gt;</c>, .NET type.</summary>
        public global::System.Collections.Generic.Dictionary<string, MemoDataContract> Added
        {
            get { return _Added; }
            // Any assignment, even null, marks the value as set, and nothing here ever clears the
            // flag again.
            set { _Added = value; _AddedHasValue = true; }
        }
        /// <summary>Gets whether the <see cref="Added">Added</see> property has a value.</summary>
        public bool AddedHasValue
        {
            get { return _AddedHasValue; }
        }
        /// <summary>Gets or sets a <c>System.Collections.Generic.Dictionary&lt;System.String, MemoDataContract&gt;</c>, .NET type.</summary>
        public global::System.Collections.Generic.Dictionary<string, MemoDataContract> Changed
        {
            get { return _Changed; }
            set { _Changed = value; _ChangedHasValue = true; }
        }
        /// <summary>Gets whether the <see cref="Changed">Changed</see> property has a value.</summary>
        public bool ChangedHasValue
        {
            get { return _ChangedHasValue; }
        }
        /// <summary>Gets or sets a <c>System.Collections.Generic.List&lt;System.String&gt;</c>, .NET type.</summary>
        public global::System.Collections.Generic.List<string> Removed
        {
            get { return _Removed; }
            set { _Removed = value; _RemovedHasValue = true; }
        }
        /// <summary>Gets whether the <see cref="Removed">Removed</see> property has a value.</summary>
        public bool RemovedHasValue
        {
            get { return _RemovedHasValue; }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The HasValue flag, not a null check, decides whether the member is written, so a
            // value that was never assigned is left out of the output.
            builder.AddMember<global::System.Collections.Generic.Dictionary<string, MemoDataContract>>(_AddedPropertyName, _Added, _AddedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, dict0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeDictionary<MemoDataContract>(dict0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
            builder.AddMember<global::System.Collections.Generic.Dictionary<string, MemoDataContract>>(_ChangedPropertyName, _Changed, _ChangedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, dict0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeDictionary<MemoDataContract>(dict0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
            builder.AddMember<global::System.Collections.Generic.List<string>>(_RemovedPropertyName, _Removed, _RemovedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<string>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
        }

        /// <summary>
        /// This starts empty and is filled only through RegisterSubtype. Until then every JSON
        /// object becomes this base type.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, MemoListMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, MemoListMessageDataContract>>();

        /// <summary>Creates a <c>MemoListMessageDataContract</c> instance from a JSON string.</summary>
        public static MemoListMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>Creates a <c>MemoListMessageDataContract</c> instance from a parsed JSON dictionary.</summary>
        public static MemoListMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string jsonTypeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, MemoListMessageDataContract> jsonFactory;
            // A missing or unregistered type name falls back to this class rather than failing, so
            // unknown subtypes still parse, but only their base members are kept.
            return (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out jsonFactory)) ? jsonFactory(json) : new MemoListMessageDataContract(json);
        }

        /// <summary>Registers a subtype of <see cref="MemoListMessageDataContract">MemoListMessageDataContract</see>.</summary>
        /// <param name="typeName">The JSON <c>__type</c> property value that identifies this type.</param>
        /// <param name="factory">A function that will create an instance of this type from a JSON dictionary.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, MemoListMessageDataContract> factory)
        {
            // A later registration under the same name replaces the earlier one. The factory is
            // also registered with the message base, so parsing a general message can produce the
            // subtype too.
            _SubtypeFactories[typeName] = factory;
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Collections are shown with Convert.ToString, so the output gives the collection type
            // name, not its contents.
            return string.Format("[MemoListMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? global::System.Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? global::System.Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? global::System.Convert.ToString(_Removed) : "<not set>");
        }
    }
}
