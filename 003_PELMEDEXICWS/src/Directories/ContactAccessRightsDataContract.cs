/*
 * Carries four boolean access flags for a contact (read, create, update, delete) between JSON and
 * objects. Each flag has a backing field and a HasValue companion that any assignment turns on, so
 * an explicit false can be told apart from a value never given. The protected JSON constructor
 * fills flags through the property setters, and AddMembers writes them back with their HasValue
 * state. ConvertFromJson picks a registered subtype factory by the JSON type name before falling
 * back to this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
    public class ContactAccessRightsDataContract : DataContractBase
    {
        /// <summary>
        /// Shared by all instances and keyed by type name; RegisterSubtype writes into it and
        /// ConvertFromJson reads from it.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ContactAccessRightsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ContactAccessRightsDataContract>>();

        public ContactAccessRightsDataContract()
        {
        }

        /// <summary>
        /// Runs the base constructor first; each SetValue gets a lambda that goes through the
        /// public setter, so any value it assigns also sets the matching HasValue flag.
        /// </summary>
        protected ContactAccessRightsDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue(_ReadPropertyName, v => Read = v, JsonConverters.ToBoolean, JsonBuilderOptions.NoCreate, "ContactAccessRightsDataContract");
            json.SetValue(_CreatePropertyName, v => Create = v, JsonConverters.ToBoolean, JsonBuilderOptions.NoCreate, "ContactAccessRightsDataContract");
            json.SetValue(_UpdatePropertyName, v => Update = v, JsonConverters.ToBoolean, JsonBuilderOptions.NoCreate, "ContactAccessRightsDataContract");
            json.SetValue(_DeletePropertyName, v => Delete = v, JsonConverters.ToBoolean, JsonBuilderOptions.NoCreate, "ContactAccessRightsDataContract");
        }

        private const string _ReadPropertyName = "read";
        private bool _Read;
        private bool _ReadHasValue;

        /// <summary>
        /// Assigning either true or false marks the flag as set; nothing clears it back to unset.
        /// </summary>
        public bool Read
        {
            get { return _Read; }
            set
            {
                _Read = value;
                _ReadHasValue = true;
            }
        }

        public bool ReadHasValue
        {
            get { return _ReadHasValue; }
        }

        private const string _CreatePropertyName = "create";
        private bool _Create;
        private bool _CreateHasValue;

        public bool Create
        {
            get { return _Create; }
            set
            {
                _Create = value;
                _CreateHasValue = true;
            }
        }

        public bool CreateHasValue
        {
            get { return _CreateHasValue; }
        }

        private const string _UpdatePropertyName = "update";
        private bool _Update;
        private bool _UpdateHasValue;

        public bool Update
        {
            get { return _Update; }
            set
            {
                _Update = value;
                _UpdateHasValue = true;
            }
        }

        public bool UpdateHasValue
        {
            get { return _UpdateHasValue; }
        }

        private const string _DeletePropertyName = "delete";
        private bool _Delete;
        private bool _DeleteHasValue;

        public bool Delete
        {
            get { return _Delete; }
            set
            {
                _Delete = value;
                _DeleteHasValue = true;
            }
        }

        public bool DeleteHasValue
        {
            get { return _DeleteHasValue; }
        }

        /// <summary>
        /// Base members go in before these four, and each call passes the HasValue flag beside the
        /// value so the builder can tell set from unset.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ReadPropertyName, _Read, _ReadHasValue,  JsonBuilderOptions.NoCreate, JsonBuilder.SerializeBoolean);
            builder.AddMember(_CreatePropertyName, _Create, _CreateHasValue,  JsonBuilderOptions.NoCreate, JsonBuilder.SerializeBoolean);
            builder.AddMember(_UpdatePropertyName, _Update, _UpdateHasValue,  JsonBuilderOptions.NoCreate, JsonBuilder.SerializeBoolean);
            builder.AddMember(_DeletePropertyName, _Delete, _DeleteHasValue,  JsonBuilderOptions.NoCreate, JsonBuilder.SerializeBoolean);
        }

        public static ContactAccessRightsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// With no type name, or a name never registered, a plain ContactAccessRightsDataContract
        /// is built from the same dictionary.
        /// </summary>
        public static ContactAccessRightsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ContactAccessRightsDataContract> factory;
            if (typeName != null &&
                _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new ContactAccessRightsDataContract(json);
        }

        /// <summary>
        /// A second registration for the same name replaces the first.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ContactAccessRightsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Unset flags print as &lt;not set&gt;; with only Read set to false the output shows
        /// Read='False' and &lt;not set&gt; for the other three.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[ContactAccessRightsDataContract: Read='{0}', Create='{1}', Update='{2}', Delete='{3}']", _ReadHasValue ? Convert.ToString(_Read) : "<not set>", _CreateHasValue ? Convert.ToString(_Create) : "<not set>", _UpdateHasValue ? Convert.ToString(_Update) : "<not set>", _DeleteHasValue ? Convert.ToString(_Delete) : "<not set>");
        }
    }
}
