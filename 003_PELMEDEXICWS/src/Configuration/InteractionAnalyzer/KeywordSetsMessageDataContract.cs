/*
 * WARNING: Changes to this file may cause incorrect behavior, we suggest using generation
 *
 * This code is generated & will be overwritten.
 */

using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.InteractionAnalyzer
{
    /// <summary>
    /// Changes to the list of keyword sets that match the subscription filter
    /// </summary>
    public class KeywordSetsMessageDataContract : PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract
    {
        /// <summary>
        /// These names are the JSON member keys, shared by the parsing constructor and AddMembers,
        /// so renaming one changes both reading and writing.
        /// </summary>
        private const string _AddedPropertyName = "added";
        private const string _ChangedPropertyName = "changed";
        private const string _RemovedPropertyName = "removed";

        #region Private Fields
#pragma warning disable 0169
#pragma warning disable 0414
        /// <summary>
        /// Each list has a companion HasValue flag, so an absent member and a member explicitly set
        /// to null stay distinct.
        /// </summary>
        private List<KeywordSetDataContract> _Added;
        private bool _AddedHasValue;
        private List<KeywordSetDataContract> _Changed;
        private bool _ChangedHasValue;
        private List<string> _Removed;
        private bool _RemovedHasValue;
#pragma warning restore 0414
#pragma warning restore 0169
        #endregion

        #region Public Properties
        public List<KeywordSetDataContract> Added
        {
            get
            {
                return _Added;
            }
            set
            {
                // Assigning null still marks the member as set, so AddMembers writes it out as a
                // JSON null.
                _Added = value;
                _AddedHasValue = true;
            }
        }
        public bool AddedHasValue
        {
            get
            {
                return _AddedHasValue;
            }
        }
        public List<KeywordSetDataContract> Changed
        {
            get
            {
                return _Changed;
            }
            set
            {
                _Changed = value;
                _ChangedHasValue = true;
            }
        }
        public bool ChangedHasValue
        {
            get
            {
                return _ChangedHasValue;
            }
        }
        public List<string> Removed
        {
            get
            {
                return _Removed;
            }
            set
            {
                _Removed = value;
                _RemovedHasValue = true;
            }
        }
        public bool RemovedHasValue
        {
            get
            {
                return _RemovedHasValue;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a <see cref="KeywordSetsMessageDataContract"/> instance.
        /// </summary>
        public KeywordSetsMessageDataContract()
        {
            // The type URN is set only by the public constructor. Instances built from JSON keep
            // whatever the base constructor takes from the dictionary.
            __TypeValue = @"urn:pelmedex.com:configuration.interactionAnalyzer:keywordSetsMessage";
        }

        /// <summary>
        /// Initializes a <see cref="KeywordSetsMessageDataContract"/> instance.
        /// </summary>
        /// <param name="json">A dictionary containing all of the members needed to initialize an instance.</param>
        protected KeywordSetsMessageDataContract(IDictionary<string, object> json) : base(json)
        {
            // AllowNull lets a JSON null become a null list that still counts as set. Each element
            // goes through KeywordSetDataContract.ConvertFromJson, so registered subtypes of
            // keyword sets are honoured.
            json.SetValue(_AddedPropertyName, (v) => Added = v, (o0) => { return o0.ToList((o1) => { return o1.ToObject(KeywordSetDataContract.ConvertFromJson); }); }, JsonBuilderOptions.AllowNull, "KeywordSetsMessageDataContract");
            json.SetValue(_ChangedPropertyName, (v) => Changed = v, (o0) => { return o0.ToList((o1) => { return o1.ToObject(KeywordSetDataContract.ConvertFromJson); }); }, JsonBuilderOptions.AllowNull, "KeywordSetsMessageDataContract");
            // Removed entries are plain strings, not full keyword sets.
            json.SetValue(_RemovedPropertyName, (v) => Removed = v, (o0) => { return o0.ToList(JsonConverters.ToString); }, JsonBuilderOptions.AllowNull, "KeywordSetsMessageDataContract");
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Adds the content of the <see cref="KeywordSetsMessageDataContract"/> to an existing <see cref="JsonBuilder"/>.
        /// </summary>
        /// <param name="builder">A <see cref="JsonBuilder"/> used to assemble the JSON representation of a <see cref="KeywordSetsMessageDataContract"/>.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first, so the subscription fields precede added, changed
            // and removed in the output.
            base.AddMembers(builder);
            // Only members whose HasValue flag is true are emitted, which keeps untouched lists
            // out of the JSON entirely.
            builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.AllowNull, (list0) => { return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract); });
            builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.AllowNull, (list0) => { return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract); });
            builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.AllowNull, (list0) => { return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString); });
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Initializes a <see cref="KeywordSetsMessageDataContract"/> instance.
        /// </summary>
        /// <param name="json">A JSON string containing data to initialize a <see cref="KeywordSetsMessageDataContract"/> instance.</param>
        /// <returns>A new instance of <see cref="KeywordSetsMessageDataContract"/>.</returns>
        public static KeywordSetsMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Initializes a <see cref="KeywordSetsMessageDataContract"/> instance.
        /// </summary>
        /// <param name="json">A dictionary containing all of the members needed to initialize a <see cref="KeywordSetsMessageDataContract"/> instance.</param>
        /// <returns>A new instance of <see cref="KeywordSetsMessageDataContract"/>.</returns>
        public new static KeywordSetsMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, KeywordSetsMessageDataContract> factory;

            var typeName = json.GetTypeNameOrNull();
            // A registered factory for the JSON type name wins. With no type name, or an unknown
            // one, the plain class is built.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new KeywordSetsMessageDataContract(json);
        }

        /// <summary>
        /// Registers a factory method that will be used to create instance of the specified sub type.
        /// </summary>
        /// <param name="typeName">A <see cref="string"/> containing the full type name for KeywordSetsMessageDataContract</param>
        /// <param name="factory"> A <see cref="MessageFactory"/> that can create an instance of a class derived from <see cref="KeywordSetsMessageDataContract"/>.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, KeywordSetsMessageDataContract> factory)
        {
            // Registering the same name twice replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
            // The factory is also registered with the base message type, so parsing through the
            // base class finds this subtype too.
            PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// Returns a String that represents the current <see cref="KeywordSetsMessageDataContract"/>.
        /// </summary>
        public override string ToString()
        {
            // Unset members print as "<not set>". A set but null member prints as an empty string,
            // because Convert.ToString turns null into an empty string.
            return string.Format("[KeywordSetsMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']",
            this._AddedHasValue ? Convert.ToString(this._Added) : "<not set>", 
            this._ChangedHasValue ? Convert.ToString(this._Changed) : "<not set>", 
            this._RemovedHasValue ? Convert.ToString(this._Removed) : "<not set>");
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// This table is static and shared across all threads without a lock, so subtypes should be
        /// registered before any parsing starts.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, KeywordSetsMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, KeywordSetsMessageDataContract>>();
        #endregion

    }
}
