/*
 * Holds an alert set as a JSON data contract, pairing each of its eleven members with a flag that
 * tells "never assigned" apart from "assigned a default value". The protected dictionary
 * constructor reads each member from a parsed JSON dictionary through SetValue and the property
 * setters. AddMembers writes the members back under the same keys, passing each flag along with
 * its value. CreateFromJson parses a string and hands the dictionary to ConvertFromJson, which
 * first looks up a static registry of subtype factories by the JSON type name and otherwise builds
 * this class. ToString prints "<not set>" for every member whose flag is still false.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    public class AlertSetDataContract : DataContractBase
    {
        /// <summary>
        /// These key constants are shared by the JSON constructor and AddMembers, so the read and
        /// write sides always use the same member name; changing one changes the wire name in both
        /// directions.
        /// </summary>
        private const string _AlertSetIdPropertyName = "alertSetId";
        private const string _AccessModePropertyName = "accessMode";
        private const string _SubscribedByOtherPropertyName = "subscribedByOther";
        private const string _SubscribedByUserPropertyName = "subscribedByUser";
        private const string _OwnerPropertyName = "owner";
        private const string _OwnerDisplayNamePropertyName = "ownerDisplayName";
        private const string _DescriptionPropertyName = "description";
        private const string _CreatedPropertyName = "created";
        private const string _ModifiedPropertyName = "modified";
        private const string _ModifiedByPropertyName = "modifiedBy";
        private const string _AlertDefinitionsPropertyName = "alertDefinitions";

        /// <summary>
        /// Each value field has a companion HasValue flag that only the property setter raises, and
        /// nothing in this class lowers it again. Assigning null still counts as set: after
        /// AlertSetId = null, AlertSetIdHasValue is true and ToString shows AlertSetId='' instead
        /// of '&lt;not set&gt;'.
        /// </summary>
        private string _AlertSetId;
        private bool _AlertSetIdHasValue;
        private AlertSetAccessModeDataContract _AccessMode;
        private bool _AccessModeHasValue;
        /// <summary>
        /// For bool members the flag carries the meaning: SubscribedByOther reads false both when
        /// unset and when explicitly false, and only SubscribedByOtherHasValue tells the two apart.
        /// </summary>
        private bool _SubscribedByOther;
        private bool _SubscribedByOtherHasValue;
        private bool _SubscribedByUser;
        private bool _SubscribedByUserHasValue;
        private string _Owner;
        private bool _OwnerHasValue;
        private string _OwnerDisplayName;
        private bool _OwnerDisplayNameHasValue;
        private string _Description;
        private bool _DescriptionHasValue;
        /// <summary>
        /// An unassigned DateTime holds default(DateTime), DateTime.MinValue, so code must check
        /// CreatedHasValue rather than compare the date to detect absence.
        /// </summary>
        private DateTime _Created;
        private bool _CreatedHasValue;
        private DateTime _Modified;
        private bool _ModifiedHasValue;
        private string _ModifiedBy;
        private bool _ModifiedByHasValue;
        /// <summary>
        /// The setter stores the list reference it is given. Adding to or removing from the list
        /// through the getter leaves AlertDefinitionsHasValue as it was; only assigning a list
        /// through the setter raises it.
        /// </summary>
        private List<AlertDefinitionDataContract> _AlertDefinitions;
        private bool _AlertDefinitionsHasValue;

        /// <summary>
        /// Every flag starts false here, so a new instance serializes none of this class's members
        /// until its properties are assigned.
        /// </summary>
        public AlertSetDataContract()
        {
        }

        /// <summary>
        /// Converts JSON to a data contract.
        /// </summary>
        /// <param name="json">
        /// JSON dictionary representing the data contract.
        /// </param>
        protected AlertSetDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The base constructor has already run on the same dictionary. Each lambda goes
            // through the public setter, so a value converted by SetValue also marks its member as
            // present.
            json.SetValue(_AlertSetIdPropertyName, v => AlertSetId = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertSetDataContract");
            // AccessMode is converted by the enum converter from JsonSerializedEnumConverters
            // rather than by a JsonConverters method. Its counterpart in AddMembers is
            // JsonSerializedEnumConverters.Serialize.
            json.SetValue(_AccessModePropertyName, v => AccessMode = v, JsonSerializedEnumConverters.ToAlertSetAccessModeDataContract, JsonBuilderOptions.None, "AlertSetDataContract");
            json.SetValue(_SubscribedByOtherPropertyName, v => SubscribedByOther = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "AlertSetDataContract");
            json.SetValue(_SubscribedByUserPropertyName, v => SubscribedByUser = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "AlertSetDataContract");
            json.SetValue(_OwnerPropertyName, v => Owner = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertSetDataContract");
            json.SetValue(_OwnerDisplayNamePropertyName, v => OwnerDisplayName = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertSetDataContract");
            json.SetValue(_DescriptionPropertyName, v => Description = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertSetDataContract");
            // Created and Modified are read with JsonConverters.ToDateTime, the counterpart of
            // JsonBuilder.SerializeDateTime in AddMembers.
            json.SetValue(_CreatedPropertyName, v => Created = v, JsonConverters.ToDateTime, JsonBuilderOptions.None, "AlertSetDataContract");
            json.SetValue(_ModifiedPropertyName, v => Modified = v, JsonConverters.ToDateTime, JsonBuilderOptions.None, "AlertSetDataContract");
            json.SetValue(_ModifiedByPropertyName, v => ModifiedBy = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertSetDataContract");
            // Conversion nests two levels. ToList walks the JSON array, and ToObject turns each
            // element through AlertDefinitionDataContract.ConvertFromJson, so every element gets
            // that class's own subtype dispatch by type name.
            json.SetValue<List<AlertDefinitionDataContract>>(_AlertDefinitionsPropertyName, v => AlertDefinitions = v, o0 => JsonConverters.ToList<AlertDefinitionDataContract>(o0, o1 => JsonConverters.ToObject<AlertDefinitionDataContract>(o1, AlertDefinitionDataContract.ConvertFromJson)), JsonBuilderOptions.None, "AlertSetDataContract");
        }

        public string AlertSetId
        {
            get
            {
                return _AlertSetId;
            }
            // Raising the flag in the same setter keeps value and flag in step whether the
            // property is assigned by callers or by the JSON constructor.
            set
            {
                _AlertSetId = value;
                _AlertSetIdHasValue = true;
            }
        }

        public bool AlertSetIdHasValue
        {
            get
            {
                return _AlertSetIdHasValue;
            }
        }

        public AlertSetAccessModeDataContract AccessMode
        {
            get
            {
                return _AccessMode;
            }
            set
            {
                _AccessMode = value;
                _AccessModeHasValue = true;
            }
        }

        public bool AccessModeHasValue
        {
            get
            {
                return _AccessModeHasValue;
            }
        }

        public bool SubscribedByOther
        {
            get
            {
                return _SubscribedByOther;
            }
            set
            {
                _SubscribedByOther = value;
                _SubscribedByOtherHasValue = true;
            }
        }

        public bool SubscribedByOtherHasValue
        {
            get
            {
                return _SubscribedByOtherHasValue;
            }
        }

        public bool SubscribedByUser
        {
            get
            {
                return _SubscribedByUser;
            }
            set
            {
                _SubscribedByUser = value;
                _SubscribedByUserHasValue = true;
            }
        }

        public bool SubscribedByUserHasValue
        {
            get
            {
                return _SubscribedByUserHasValue;
            }
        }

        public string Owner
        {
            get
            {
                return _Owner;
            }
            set
            {
                _Owner = value;
                _OwnerHasValue = true;
            }
        }

        public bool OwnerHasValue
        {
            get
            {
                return _OwnerHasValue;
            }
        }

        public string OwnerDisplayName
        {
            get
            {
                return _OwnerDisplayName;
            }
            set
            {
                _OwnerDisplayName = value;
                _OwnerDisplayNameHasValue = true;
            }
        }

        public bool OwnerDisplayNameHasValue
        {
            get
            {
                return _OwnerDisplayNameHasValue;
            }
        }

        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
                _DescriptionHasValue = true;
            }
        }

        public bool DescriptionHasValue
        {
            get
            {
                return _DescriptionHasValue;
            }
        }

        public DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                _Created = value;
                _CreatedHasValue = true;
            }
        }

        public bool CreatedHasValue
        {
            get
            {
                return _CreatedHasValue;
            }
        }

        public DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                _Modified = value;
                _ModifiedHasValue = true;
            }
        }

        public bool ModifiedHasValue
        {
            get
            {
                return _ModifiedHasValue;
            }
        }

        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                _ModifiedBy = value;
                _ModifiedByHasValue = true;
            }
        }

        public bool ModifiedByHasValue
        {
            get
            {
                return _ModifiedByHasValue;
            }
        }

        /// <summary>
        /// The getter returns the stored reference itself, so callers share the list with this
        /// object.
        /// </summary>
        public List<AlertDefinitionDataContract> AlertDefinitions
        {
            get
            {
                return _AlertDefinitions;
            }
            set
            {
                _AlertDefinitions = value;
                _AlertDefinitionsHasValue = true;
            }
        }

        public bool AlertDefinitionsHasValue
        {
            get
            {
                return _AlertDefinitionsHasValue;
            }
        }

        /// <summary>
        /// Serializes the object to a JSON string.
        /// </summary>
        /// <param name="builder">
        /// JSON builder.
        /// </param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base class's members are added before this class's, so they come first in the
            // builder's output.
            base.AddMembers(builder);
            // Each call passes the value, its HasValue flag and a serializer. The keys and
            // converters mirror the JSON constructor so that a written object reads back the same
            // way.
            builder.AddMember(_AlertSetIdPropertyName, _AlertSetId, _AlertSetIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_AccessModePropertyName, _AccessMode, _AccessModeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_SubscribedByOtherPropertyName, _SubscribedByOther, _SubscribedByOtherHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember(_SubscribedByUserPropertyName, _SubscribedByUser, _SubscribedByUserHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember(_OwnerPropertyName, _Owner, _OwnerHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_OwnerDisplayNamePropertyName, _OwnerDisplayName, _OwnerDisplayNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_DescriptionPropertyName, _Description, _DescriptionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_CreatedPropertyName, _Created, _CreatedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
            builder.AddMember(_ModifiedPropertyName, _Modified, _ModifiedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
            builder.AddMember(_ModifiedByPropertyName, _ModifiedBy, _ModifiedByHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // The list is serialized element by element with SerializeDataContract, the reverse of
            // the nested ToList and ToObject conversion in the constructor.
            builder.AddMember(_AlertDefinitionsPropertyName, _AlertDefinitions, _AlertDefinitionsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Converts the specified JSON string to an object.
        /// </summary>
        /// <param name="json">
        /// Valid JSON representing the object.
        /// </param>
        /// <returns>
        /// New object.
        /// </returns>
        public static AlertSetDataContract CreateFromJson(string json)
        {
            // Parsing first and then delegating means string input goes through the same subtype
            // dispatch as dictionary input.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the specified JSON dictionary to an object.
        /// </summary>
        /// <param name="json">
        /// JSON dictionary representing the object.
        /// </param>
        /// <returns>
        /// New object.
        /// </returns>
        public static AlertSetDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name yields null, which skips the registry lookup. For example, after
            // RegisterSubtype("x", f), a dictionary whose type name is "x" is built by f(json). A
            // name that is absent or unregistered falls through to this class's own constructor.
            string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, AlertSetDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new AlertSetDataContract(json);
        }

        /// <summary>
        /// Indexer assignment replaces any factory already registered under the same name instead
        /// of throwing, so the last registration for a name wins. No member here removes an entry.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertSetDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// The registry is static, so one map serves every ConvertFromJson call. It starts empty
        /// and gains entries only through RegisterSubtype.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertSetDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertSetDataContract>>();

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        /// <returns>
        /// String representation of this object.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            // Convert.ToString on the list calls List<T>.ToString, which yields the type name and
            // not the elements. The AlertDefinitions slot therefore shows the list's type whenever
            // it is set.
            return String.Format(
                "[AlertSetDataContract: AlertSetId='{0}', AccessMode='{1}', SubscribedByOther='{2}', SubscribedByUser='{3}', Owner='{4}', OwnerDisplayName='{5}', Description='{6}', Created='{7}', Modified='{8}', ModifiedBy='{9}', AlertDefinitions='{10}']",
                _AlertSetIdHasValue ? Convert.ToString(_AlertSetId) : "<not set>",
                _AccessModeHasValue ? Convert.ToString(_AccessMode) : "<not set>",
                _SubscribedByOtherHasValue ? Convert.ToString(_SubscribedByOther) : "<not set>",
                _SubscribedByUserHasValue ? Convert.ToString(_SubscribedByUser) : "<not set>",
                _OwnerHasValue ? Convert.ToString(_Owner) : "<not set>",
                _OwnerDisplayNameHasValue ? Convert.ToString(_OwnerDisplayName) : "<not set>",
                _DescriptionHasValue ? Convert.ToString(_Description) : "<not set>",
                _CreatedHasValue ? Convert.ToString(_Created) : "<not set>",
                _ModifiedHasValue ? Convert.ToString(_Modified) : "<not set>",
                _ModifiedByHasValue ? Convert.ToString(_ModifiedBy) : "<not set>",
                _AlertDefinitionsHasValue ? Convert.ToString(_AlertDefinitions) : "<not set>"
            );
        }
    }
}
