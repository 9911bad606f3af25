/*
 * Holds the reply to a web-callback create call as four optional members, each paired with a flag
 * that records whether it was ever assigned. Parsing runs from CreateFromJson through
 * ConvertFromJson, which either hands the parsed object to a registered subtype factory or runs
 * the JSON constructor. That constructor feeds each member through its property setter, so any
 * member it assigns also raises that member's flag. AddMembers works in the reverse direction,
 * appending the base members first and then these four together with their flags.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebCallback
{
    public class CallbackCreateResponseDataContract : CallbackBaseDataContract
    {
        public CallbackCreateResponseDataContract()
        {
            // Only the parameterless constructor stamps the type URN; the JSON constructor below
            // does not set it here.
            __TypeValue = "urn:pelmedex.com:webCallback:callbackCreateResponse";
        }

        protected CallbackCreateResponseDataContract(IDictionary<string, object> json) : base(json) 
        {
            // Each call names the JSON key, a setter lambda and a converter. Routing through the
            // property setter rather than the field means any value assigned here also sets the
            // matching HasValue flag.
            json.SetValue(_ParticipantIDPropertyName, v => ParticipantID = v, JsonConverters.ToGuid, JsonBuilderOptions.None, "CallbackCreateResponseDataContract");
            json.SetValue(_DateFormatPropertyName, v => DateFormat = v, JsonConverters.ToString, JsonBuilderOptions.None, "CallbackCreateResponseDataContract");
            json.SetValue(_TimeFormatPropertyName, v => TimeFormat = v, JsonConverters.ToString, JsonBuilderOptions.None, "CallbackCreateResponseDataContract");
            json.SetValue(_CallbackIDPropertyName, v => CallbackID = v, JsonConverters.ToString, JsonBuilderOptions.None, "CallbackCreateResponseDataContract");
        }

        /// <summary>
        /// Reading returns the field's default until a value is assigned, so check
        /// ParticipantIDHasValue to tell an unset ID from an assigned one. Assigning any value,
        /// including the default, sets the flag, and nothing in this class clears it.
        /// </summary>
        public Guid ParticipantID
        {
            get { return _ParticipantID; }
            set
            {
                _ParticipantID = value;
                _ParticipantIDHasValue = true;
            }
        }

        public bool ParticipantIDHasValue
        {
            get { return _ParticipantIDHasValue; }
        }

        /// <summary>
        /// A null assignment still counts as set: DateFormatHasValue becomes true, and the null is
        /// what AddMembers and ToString then see.
        /// </summary>
        public string DateFormat
        {
            get { return _DateFormat; }
            set
            {
                _DateFormat = value;
                _DateFormatHasValue = true;
            }
        }

        public bool DateFormatHasValue
        {
            get { return _DateFormatHasValue; }
        }

        public string TimeFormat
        {
            get { return _TimeFormat; }
            set
            {
                _TimeFormat = value;
                _TimeFormatHasValue = true;
            }
        }

        public bool TimeFormatHasValue
        {
            get { return _TimeFormatHasValue; }
        }

        public string CallbackID
        {
            get { return _CallbackID; }
            set
            {
                _CallbackID = value;
                _CallbackIDHasValue = true;
            }
        }

        public bool CallbackIDHasValue
        {
            get { return _CallbackIDHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are appended first, so they come before this type's four. Each member
            // is passed with its HasValue flag and with the Guid or string serializer that matches
            // its type.
            base.AddMembers(builder);
            builder.AddMember(_ParticipantIDPropertyName, _ParticipantID, _ParticipantIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeGuid);
            builder.AddMember(_DateFormatPropertyName, _DateFormat, _DateFormatHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_TimeFormatPropertyName, _TimeFormat, _TimeFormatHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_CallbackIDPropertyName, _CallbackID, _CallbackIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        public static CallbackCreateResponseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static CallbackCreateResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A type name that is present in the JSON and was registered through RegisterSubtype
            // selects that subtype's factory. A null name or an unregistered one falls back to
            // constructing this class, so a payload naming an unknown URN still yields a plain
            // CallbackCreateResponseDataContract.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, CallbackCreateResponseDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new CallbackCreateResponseDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CallbackCreateResponseDataContract> factory)
        {
            // Indexer assignment means a second registration under the same name replaces the
            // first instead of throwing. The same factory is also passed to
            // CallbackBaseDataContract.RegisterSubtype, keeping the base registry in step with
            // this one.
            _SubtypeFactories[typeName] = factory;
            CallbackBaseDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Unset members print as <not set>, and a set null string prints as empty quotes. For
            // example, with only CallbackID='abc' set, the result is ParticipantID='<not set>',
            // DateFormat='<not set>', TimeFormat='<not set>', CallbackID='abc'.
            return string.Format(@"[CallbackCreateResponseDataContract: ParticipantID='{0}', DateFormat='{1}', TimeFormat='{2}', CallbackID='{3}']", _ParticipantIDHasValue ? Convert.ToString(_ParticipantID) : "<not set>", _DateFormatHasValue ? Convert.ToString(_DateFormat) : "<not set>", _TimeFormatHasValue ? Convert.ToString(_TimeFormat) : "<not set>", _CallbackIDHasValue ? Convert.ToString(_CallbackID) : "<not set>");
        }

        private Guid _ParticipantID;
        private bool _ParticipantIDHasValue;
        private string _DateFormat;
        private bool _DateFormatHasValue;
        private string _TimeFormat;
        private bool _TimeFormatHasValue;
        private string _CallbackID;
        private bool _CallbackIDHasValue;
        private const string _ParticipantIDPropertyName = "participantID";
        private const string _DateFormatPropertyName = "dateFormat";
        private const string _TimeFormatPropertyName = "timeFormat";
        private const string _CallbackIDPropertyName = "callbackID";
        /// <summary>
        /// Static, so it is shared by every instance; RegisterSubtype fills it and ConvertFromJson
        /// reads it.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, CallbackCreateResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CallbackCreateResponseDataContract>>();
    }
}
