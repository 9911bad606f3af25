/*
 * Models a recording beep tones change message with three optional parts: added and changed tones
 * as nested data contracts, and removed entries as plain strings. ConvertFromJson either hands the
 * parsed dictionary to a registered subtype factory or builds this class through the protected
 * constructor, which fills each part through its property setter. AddMembers writes the parts back
 * after the base members, and each part's HasValue flag is passed along with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    public class RecordingBeepTonesMessageDataContract : MultipleSubscriptionMessageDataContract
    {
        private const string _AddedPropertyName = "added";
        private const string _ChangedPropertyName = "changed";
        private const string _RemovedPropertyName = "removed";
        
        /// <summary>
        /// Maps a type name found in incoming JSON to a factory for a derived message.
        /// RegisterSubtype fills it, ConvertFromJson reads it, and all instances share it, so
        /// registration has to happen before parsing.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, RecordingBeepTonesMessageDataContract>>
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RecordingBeepTonesMessageDataContract>>();
        
        private List<RecordingBeepToneDataContract> _Added;
        /// <summary>
        /// Each flag becomes true whenever its setter runs, even with null, and nothing resets it.
        /// This keeps "never assigned" distinct from "assigned null".
        /// </summary>
        private bool _AddedHasValue;
        private List<RecordingBeepToneDataContract> _Changed;
        private bool _ChangedHasValue;
        private List<string> _Removed;
        private bool _RemovedHasValue;
        
        public RecordingBeepTonesMessageDataContract() 
        {
            // Stamps the type identifier on instances built in code; the JSON constructor does not
            // set it here.
            this.__TypeValue = "urn:pelmedex.com:configuration.hardware:recordingBeepTonesMessage";
        }
        
        protected RecordingBeepTonesMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Values go through the property setters rather than the fields, so any key that
            // SetValue applies also marks its flag. Tone items are parsed by
            // RecordingBeepToneDataContract.ConvertFromJson, which also dispatches to its
            // registered subtypes.
            json.SetValue(_AddedPropertyName, v => Added = v, o0 =>
                JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, RecordingBeepToneDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "RecordingBeepTonesMessageDataContract");
            json.SetValue(_ChangedPropertyName, v => Changed = v, o0 =>
                JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, RecordingBeepToneDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "RecordingBeepTonesMessageDataContract");
            // Removed entries stay strings, so {"removed":["a","b"]} yields two strings while
            // Added and Changed stay unflagged.
            json.SetValue(_RemovedPropertyName, v => Removed = v, o0 =>
                JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.Optional, "RecordingBeepTonesMessageDataContract");
        }
        
        public List<RecordingBeepToneDataContract> Added
        {
            get { return this._Added; }
            set
            {
                this._Added = value;
                this._AddedHasValue = true;
            }
        }
        
        public Boolean AddedHasValue { get { return this._AddedHasValue; } }
        
        public List<RecordingBeepToneDataContract> Changed
        {
            get { return this._Changed; }
            set
            {
                this._Changed = value;
                this._ChangedHasValue = true;
            }
        }
        
        public Boolean ChangedHasValue { get { return this._ChangedHasValue; } }
        
        public List<string> Removed
        {
            get { return this._Removed; }
            set
            {
                this._Removed = value;
                this._RemovedHasValue = true;
            }
        }
        
        public Boolean RemovedHasValue { get { return this._RemovedHasValue; } }
        
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The key constants and per-item serializers here mirror the constructor's converters,
            // so written output uses the same shape that is read back.
            builder.AddMember(_AddedPropertyName, this._Added, this._AddedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_ChangedPropertyName, this._Changed, this._ChangedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_RemovedPropertyName, this._Removed, this._RemovedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        public static RecordingBeepTonesMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static RecordingBeepTonesMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, RecordingBeepTonesMessageDataContract> factory;
            // A null or unregistered type name falls back to this class, so unknown subtypes still
            // parse as the plain message.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            else
                return new RecordingBeepTonesMessageDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RecordingBeepTonesMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Also passes the factory to the base message class's registry, so parsing through the
            // base type can reach this subtype. A repeated name overwrites this class's entry.
            MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Unassigned parts print as <not set>. Assigned lists go through Convert.ToString,
            // which for List<T> gives the type name, not the items.
            return String.Format(@"[RecordingBeepTonesMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", this._AddedHasValue ? Convert.ToString(this._Added) : "<not set>", this._ChangedHasValue ? Convert.ToString(this._Changed) : "<not set>", this._RemovedHasValue ? Convert.ToString(this._Removed) : "<not set>"); 
        }
    }
}
