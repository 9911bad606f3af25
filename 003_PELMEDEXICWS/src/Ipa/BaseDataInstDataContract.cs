/*
 * Holds the four optional string members of a data instance (defId, id, name, security) as a JSON
 * data contract, and picks the concrete subtype when one is read from JSON. CreateFromJson parses
 * text into a dictionary and passes it to ConvertFromJson. ConvertFromJson looks up the
 * dictionary's type name in a shared static factory table and falls back to this base class when
 * the name is missing or unknown. Each member has a HasValue flag that only its setter raises. The
 * flags let AddMembers and ToString tell a member that was never assigned from one assigned null.
 */
namespace PELMEDEX.ICWS.Ipa
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;

    /// <summary>
    /// Serves both as a concrete contract and as the base of the thirty singleton and collection
    /// subtypes registered in the static table.
    /// </summary>
    public class BaseDataInstDataContract : DataContractBase, ISpgDefIdForDataInst, ISpgIdForDataInst, ISpgName, ISpgSecurity
    {
        /// <summary>
        /// These key names are used both when reading in the JSON constructor and when writing in
        /// AddMembers, so renaming one changes both directions at once.
        /// </summary>
        private const string _DefIdPropertyName = "defId";
        private const string _IdPropertyName = "id";
        private const string _NamePropertyName = "name";
        private const string _SecurityPropertyName = "security";
        private string _DefId;
        /// <summary>
        /// Each HasValue flag starts false and becomes true on the first assignment through its
        /// property; nothing in this class resets it to false.
        /// </summary>
        private bool _DefIdHasValue;
        private string _Id;
        private bool _IdHasValue;
        private string _Name;
        private bool _NameHasValue;
        private string _Security;
        private bool _SecurityHasValue;
        /// <summary>
        /// Shared by every caller in the process and keyed by the exact type-name string, so a
        /// later registration for the same key replaces the earlier factory.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, BaseDataInstDataContract>> _SubtypeFactories;

        /// <summary>
        /// Runs once before the class is first used, so all thirty built-in subtypes are in the
        /// table before any ConvertFromJson or RegisterSubtype call.
        /// </summary>
        static BaseDataInstDataContract()
        {
            Dictionary<string, Func<IDictionary<string, object>, BaseDataInstDataContract>> dictionary1 = new Dictionary<string, Func<IDictionary<string, object>, BaseDataInstDataContract>>();
            dictionary1["urn:pelmedex.com:ipa:booleanDataInstSing"] = BooleanDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:complexDataInstSing"] = ComplexDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:currencyDataInstSing"] = CurrencyDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:dateDataInstSing"] = DateDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:dateTimeDataInstSing"] = DateTimeDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:decimalDataInstSing"] = DecimalDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:durationDataInstSing"] = DurationDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:longDataInstSing"] = LongDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:mailboxDataInstSing"] = MailboxDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:skillDataInstSing"] = SkillDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:stringDataInstSing"] = StringDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:timeDataInstSing"] = TimeDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:uriDataInstSing"] = UriDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:userQueueDataInstSing"] = UserQueueDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:workgroupQueueDataInstSing"] = WorkgroupQueueDataInstSingDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:booleanDataInstColl"] = BooleanDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:complexDataInstColl"] = ComplexDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:currencyDataInstColl"] = CurrencyDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:dateDataInstColl"] = DateDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:dateTimeDataInstColl"] = DateTimeDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:decimalDataInstColl"] = DecimalDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:durationDataInstColl"] = DurationDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:longDataInstColl"] = LongDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:mailboxDataInstColl"] = MailboxDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:skillDataInstColl"] = SkillDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:stringDataInstColl"] = StringDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:timeDataInstColl"] = TimeDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:uriDataInstColl"] = UriDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:userQueueDataInstColl"] = UserQueueDataInstCollDataContract.ConvertFromJson;
            dictionary1["urn:pelmedex.com:ipa:workgroupQueueDataInstColl"] = WorkgroupQueueDataInstCollDataContract.ConvertFromJson;
            // The table is published only after it is fully filled.
            _SubtypeFactories = dictionary1;
        }

        /// <summary>
        /// Leaves every HasValue flag false, so a contract built in code serializes only the
        /// members later assigned through the setters.
        /// </summary>
        protected BaseDataInstDataContract()
        {
        }

        /// <summary>
        /// base(json) runs first, so DataContractBase reads its members before these four. Whenever
        /// SetValue invokes one of the delegates, the assignment goes through the property setter
        /// and raises the matching HasValue flag.
        /// </summary>
        protected BaseDataInstDataContract(IDictionary<string, object> json) : base(json)
        {
            DictionaryExtensions.SetValue<string>(json, _DefIdPropertyName, delegate (string v) {
                this.DefId = v;
            }, JsonConverters.ToString, JsonBuilderOptions.Optional, "BaseDataInstDataContract");
            DictionaryExtensions.SetValue<string>(json, _IdPropertyName, delegate (string v) {
                this.Id = v;
            }, JsonConverters.ToString, JsonBuilderOptions.Optional, "BaseDataInstDataContract");
            DictionaryExtensions.SetValue<string>(json, _NamePropertyName, delegate (string v) {
                this.Name = v;
            }, JsonConverters.ToString, JsonBuilderOptions.Optional, "BaseDataInstDataContract");
            DictionaryExtensions.SetValue<string>(json, _SecurityPropertyName, delegate (string v) {
                this.Security = v;
            }, JsonConverters.ToString, JsonBuilderOptions.Optional, "BaseDataInstDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added first and these four follow in a fixed order. A subtype
            // calling base.AddMembers gets the same ordering.
            base.AddMembers(builder);
            // The HasValue flag goes to the builder together with the value, so an explicitly
            // assigned null is distinct from a member that was never assigned.
            builder.AddMember<string>(_DefIdPropertyName, this._DefId, this._DefIdHasValue, JsonBuilderOptions.Optional, new Func<string, string>(JsonBuilder.SerializeString));
            builder.AddMember<string>(_IdPropertyName, this._Id, this._IdHasValue, JsonBuilderOptions.Optional, new Func<string, string>(JsonBuilder.SerializeString));
            builder.AddMember<string>(_NamePropertyName, this._Name, this._NameHasValue, JsonBuilderOptions.Optional, new Func<string, string>(JsonBuilder.SerializeString));
            builder.AddMember<string>(_SecurityPropertyName, this._Security, this._SecurityHasValue, JsonBuilderOptions.Optional, new Func<string, string>(JsonBuilder.SerializeString));
        }

        public static BaseDataInstDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeNameOrNull = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, BaseDataInstDataContract> func = null;
            // The null check comes first because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key.
            if ((typeNameOrNull != null) && _SubtypeFactories.TryGetValue(typeNameOrNull, out func))
            {
                // For example, a stringDataInstColl type name dispatches to
                // StringDataInstCollDataContract.ConvertFromJson, which builds that subtype from
                // the same dictionary.
                return func(json);
            }
            // A missing or unregistered type name still yields an object. It reads only the
            // members this class and DataContractBase handle.
            return new BaseDataInstDataContract(json);
        }

        public static BaseDataInstDataContract CreateFromJson(string json)
        {
            // ParseObject requires the top-level JSON value to be an object; a JSON array or scalar
            // at the root fails here rather than in ConvertFromJson.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// The indexer assignment adds a new entry or overwrites an existing one, including the
        /// built-in ones. A null typeName throws ArgumentNullException from the dictionary.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseDataInstDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Unset members print as <not set>. A member assigned null prints as empty quotes. For
            // example, with DefId = "a" and nothing else set, this gives DefId='a', Id='<not
            // set>', Name='<not set>', Security='<not set>'.
            object[] args = new object[] { this._DefIdHasValue ? Convert.ToString(this._DefId) : "<not set>", this._IdHasValue ? Convert.ToString(this._Id) : "<not set>", this._NameHasValue ? Convert.ToString(this._Name) : "<not set>", this._SecurityHasValue ? Convert.ToString(this._Security) : "<not set>" };
            return string.Format("[BaseDataInstDataContract: DefId='{0}', Id='{1}', Name='{2}', Security='{3}']", args);
        }

        /// <summary>
        /// The setter raises the flag even for null, so assigning null marks the member as present
        /// rather than clearing it.
        /// </summary>
        public string DefId
        {
            get
            {
                return this._DefId;
            }
            set
            {
                this._DefId = value;
                this._DefIdHasValue = true;
            }
        }

        /// <summary>
        /// Reports whether DefId was ever assigned, either by the JSON constructor or in code. A
        /// null DefId alone cannot tell the two states apart.
        /// </summary>
        public bool DefIdHasValue
        {
            get
            {
                return this._DefIdHasValue;
            }
        }

        public string Id
        {
            get
            {
                return this._Id;
            }
            // Like every setter here, it raises the HasValue flag on each assignment. This flag is
            // what AddMembers passes to the builder for this member.
            set
            {
                this._Id = value;
                this._IdHasValue = true;
            }
        }

        public bool IdHasValue
        {
            get
            {
                return this._IdHasValue;
            }
        }

        public string Name
        {
            get
            {
                return this._Name;
            }
            // A value read from JSON and a value assigned in code are handled the same way. Both
            // set the field and raise NameHasValue.
            set
            {
                this._Name = value;
                this._NameHasValue = true;
            }
        }

        public bool NameHasValue
        {
            get
            {
                return this._NameHasValue;
            }
        }

        public string Security
        {
            get
            {
                return this._Security;
            }
            // The Security value is stored as a plain string with no parsing or validation in this
            // class.
            set
            {
                this._Security = value;
                this._SecurityHasValue = true;
            }
        }

        /// <summary>
        /// False only when Security has never been assigned through its setter since construction.
        /// </summary>
        public bool SecurityHasValue
        {
            get
            {
                return this._SecurityHasValue;
            }
        }
    }
}
