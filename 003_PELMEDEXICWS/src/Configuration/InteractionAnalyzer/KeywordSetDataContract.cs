/*
 * Represents one Interaction Analyzer keyword set as a JSON-backed data contract. Each of its
 * eight members is stored alongside a flag recording whether it was ever assigned, so an
 * unassigned member can be told apart from one assigned null. Incoming JSON arrives through
 * CreateFromJson or ConvertFromJson, which may hand the parsed dictionary to a registered subtype
 * factory; otherwise they call the protected constructor to fill each member by key. Outgoing JSON
 * comes from AddMembers, which passes each value with its flag to the builder under the same key
 * constants used for reading. Subtype factories live in one static dictionary for the whole type.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionAnalyzer
{
    ///<summary>
    /// A set of keywords in an Interaction Analyzer.
    ///</summary>
    public class KeywordSetDataContract : DataContractBase, IStandardProperties
    {

        #region Constructor

        /// <summary>
        /// Leaves every member unassigned, so each HasValue flag starts false and ToString shows
        /// every member as not set until a property is assigned.
        /// </summary>
        public KeywordSetDataContract()
            : base()
        {
        }

        /// <summary>
        /// Fills members from an already parsed JSON object, and is protected so outside callers go
        /// through ConvertFromJson, which applies subtype dispatch first. Each setter lambda
        /// assigns through the public property, so any member SetValue delivers also gets its
        /// HasValue flag raised, while members whose lambda is never invoked stay unassigned.
        /// </summary>
        protected KeywordSetDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The nested configuration id is converted through
            // ConfigurationIdDataContract.ConvertFromJson, so any subtype registered there is
            // honored here too. The trailing argument passes this class's name,
            // "KeywordSetDataContract", along with each key.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, obj0 => JsonConverters.ToObject<ConfigurationIdDataContract>(obj0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.NeverOmit, typeof(KeywordSetDataContract).Name);
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.NeverOmit, typeof(KeywordSetDataContract).Name);
            // Lists are converted element by element, each element going through
            // CustomAttributeDataContract.ConvertFromJson, so one JSON array yields a List whose
            // items may be registered subtypes.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, list0 => JsonConverters.ToList(list0, obj0 => JsonConverters.ToObject<CustomAttributeDataContract>(obj0, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.NeverOmit, typeof(KeywordSetDataContract).Name);
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.NeverOmit, typeof(KeywordSetDataContract).Name);
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.NeverOmit, typeof(KeywordSetDataContract).Name);
            json.SetValue(_AccessControlGroupAssignmentPropertyName, v => AccessControlGroupAssignment = v, obj0 => JsonConverters.ToObject<ConfigurationIdDataContract>(obj0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.NeverOmit, typeof(KeywordSetDataContract).Name);
            json.SetValue(_CategoryPropertyName, v => Category = v, JsonConverters.ToString, JsonBuilderOptions.NeverOmit, typeof(KeywordSetDataContract).Name);
            // Keywords follow the same per-element pattern through
            // KeywordDataContract.ConvertFromJson.
            json.SetValue(_KeywordsPropertyName, v => Keywords = v, list0 => JsonConverters.ToList(list0, obj0 => JsonConverters.ToObject<KeywordDataContract>(obj0, KeywordDataContract.ConvertFromJson)), JsonBuilderOptions.NeverOmit, typeof(KeywordSetDataContract).Name);
        }

        #endregion

        #region Subtypes

        /// <summary>
        /// Maps a JSON type name to a factory that builds a subclass instance; only RegisterSubtype
        /// fills it and ConvertFromJson reads it. Because it is static, one registration affects
        /// every later conversion of this type, including keyword sets nested inside
        /// KeywordSetsDataContract.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, KeywordSetDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, KeywordSetDataContract>>();

        #endregion

        #region Constants

        /// <summary>
        /// JSON keys shared by the constructor and AddMembers; changing one renames the member in
        /// both directions, so parsed and serialized objects keep matching.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
        private const string _CategoryPropertyName = "category";
        private const string _KeywordsPropertyName = "keywords";

        #endregion

        #region Private Fields

        private PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// Each value field is paired with a flag that only its property setter raises, and nothing
        /// here clears it again; a member assigned null therefore still counts as set.
        /// </summary>
        private bool _ConfigurationIdHasValue;
        private Nullable<DateTime> _CreatedDate;
        private bool _CreatedDateHasValue;
        private List<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        private Nullable<DateTime> _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        private String _Notes;
        private bool _NotesHasValue;
        private PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract _AccessControlGroupAssignment;
        private bool _AccessControlGroupAssignmentHasValue;
        private String _Category;
        private bool _CategoryHasValue;
        private List<PELMEDEX.ICWS.Configuration.InteractionAnalyzer.KeywordDataContract> _Keywords;
        private bool _KeywordsHasValue;

        #endregion
    
        #region Public Properties

        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            // Every setter has this shape: store the value and mark it set, even when the value is
            // null. AddMembers and ToString test the flag rather than testing the value for null.
            set
            {
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }

        /// <summary>
        /// True once ConfigurationId has been assigned, either through the setter or during JSON
        /// conversion; it is not a null check on the value.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }

        public Nullable<DateTime> CreatedDate
        {
            get { return _CreatedDate; }
            set
            {
                _CreatedDate = value;
                _CreatedDateHasValue = true;
            }
        }

        public bool CreatedDateHasValue
        {
            get { return _CreatedDateHasValue; }
        }

        /// <summary>
        /// The getter returns the stored list itself, so adding to it changes what AddMembers later
        /// writes without touching the flag; an untouched member reads as null with its flag false.
        /// </summary>
        public List<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract> CustomAttributes
        {
            get { return _CustomAttributes; }
            set
            {
                _CustomAttributes = value;
                _CustomAttributesHasValue = true;
            }
        }

        public bool CustomAttributesHasValue
        {
            get { return _CustomAttributesHasValue; }
        }

        public Nullable<DateTime> LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set
            {
                _LastModifiedDate = value;
                _LastModifiedDateHasValue = true;
            }
        }

        public bool LastModifiedDateHasValue
        {
            get { return _LastModifiedDateHasValue; }
        }

        public String Notes
        {
            get { return _Notes; }
            set
            {
                _Notes = value;
                _NotesHasValue = true;
            }
        }

        public bool NotesHasValue
        {
            get { return _NotesHasValue; }
        }

        /// <summary>
        /// The access control group to which to assign this keyword set.
        /// </summary>
        /// <remarks>
        /// Read Only:
        /// false
        /// 
        /// Write Only:
        /// false
        /// </remarks>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract AccessControlGroupAssignment
        {
            get { return _AccessControlGroupAssignment; }
            set
            {
                _AccessControlGroupAssignment = value;
                _AccessControlGroupAssignmentHasValue = true;
            }
        }

        /// <summary>
        /// Whether AccessControlGroupAssignment has been set.
        /// </summary>
        public bool AccessControlGroupAssignmentHasValue
        {
            get { return _AccessControlGroupAssignmentHasValue; }
        }

        /// <summary>
        /// The category in which to include this keyword set.
        /// </summary>
        /// <remarks>
        /// Read Only:
        /// false
        /// 
        /// Write Only:
        /// false
        /// </remarks>
        public String Category
        {
            get { return _Category; }
            set
            {
                _Category = value;
                _CategoryHasValue = true;
            }
        }

        /// <summary>
        /// Whether Category has been set.
        /// </summary>
        public bool CategoryHasValue
        {
            get { return _CategoryHasValue; }
        }

        /// <summary>
        /// The set of keywords to analyze.
        /// </summary>
        /// <remarks>
        /// Read Only:
        /// false
        /// 
        /// Write Only:
        /// false
        /// </remarks>
        public List<PELMEDEX.ICWS.Configuration.InteractionAnalyzer.KeywordDataContract> Keywords
        {
            get { return _Keywords; }
            set
            {
                _Keywords = value;
                _KeywordsHasValue = true;
            }
        }

        /// <summary>
        /// Whether Keywords has been set.
        /// </summary>
        public bool KeywordsHasValue
        {
            get { return _KeywordsHasValue; }
        }


        #endregion

        #region AddMembers method

        /// <summary>
        /// Writes this contract's members into a JSON object being built. The base members come
        /// first, then these eight in a fixed order. Each call hands the builder the raw value, its
        /// HasValue flag, the NeverOmit option and a serializer for that member's type, so the
        /// builder has what it needs to tell an unassigned member from one set to null.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.NeverOmit, JsonBuilder.SerializeDataContract<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.NeverOmit, JsonBuilder.SerializeDateTime);
            // List members serialize each element through the element type's data contract
            // serializer, mirroring the per-element conversion in the constructor.
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.NeverOmit, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.NeverOmit, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.NeverOmit, JsonBuilder.SerializeString);
            builder.AddMember(_AccessControlGroupAssignmentPropertyName, _AccessControlGroupAssignment, _AccessControlGroupAssignmentHasValue, JsonBuilderOptions.NeverOmit, JsonBuilder.SerializeDataContract<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>);
            builder.AddMember(_CategoryPropertyName, _Category, _CategoryHasValue, JsonBuilderOptions.NeverOmit, JsonBuilder.SerializeString);
            builder.AddMember(_KeywordsPropertyName, _Keywords, _KeywordsHasValue, JsonBuilderOptions.NeverOmit, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract<PELMEDEX.ICWS.Configuration.InteractionAnalyzer.KeywordDataContract>));
        }
        #endregion

        #region CreateFromJson methods

        /// <summary>
        /// Parses a JSON string into a dictionary and hands it to ConvertFromJson, so string input
        /// gets the same subtype dispatch as already parsed input.
        /// </summary>
        public static KeywordSetDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        #endregion

        #region ConvertFromJson method

        /// <summary>
        /// Hides the base ConvertFromJson with a version that returns this type. When the JSON
        /// carries a type name registered with RegisterSubtype, that factory builds the result. A
        /// missing name and an unregistered name both fall back to a plain KeywordSetDataContract
        /// filled by the protected constructor.
        /// </summary>
        public static new KeywordSetDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, KeywordSetDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new KeywordSetDataContract(json);
        }
        #endregion

        #region RegisterSubtype method

        /// <summary>
        /// Adds or replaces the factory for a type name, so registering the same name twice keeps
        /// only the later factory. A registration affects only conversions made after the call.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, KeywordSetDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        #endregion

        #region ToString method

        /// <summary>
        /// Builds a debugging summary of all eight members. Unassigned members print as &lt;not
        /// set&gt;, and an assigned null prints as an empty string because Convert.ToString returns
        /// String.Empty for null. Lists print as the List type name rather than their contents,
        /// since List does not override ToString.
        /// </summary>
        public override string ToString()
        {
            return string.Format(@"[KeywordSetDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccessControlGroupAssignment='{5}', Category='{6}', Keywords='{7}']",
                _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
                _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>",
                _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>",
                _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>",
                _NotesHasValue ? Convert.ToString(_Notes) : "<not set>",
                _AccessControlGroupAssignmentHasValue ? Convert.ToString(_AccessControlGroupAssignment) : "<not set>",
                _CategoryHasValue ? Convert.ToString(_Category) : "<not set>",
                _KeywordsHasValue ? Convert.ToString(_Keywords) : "<not set>");
        }
        #endregion
    }
}
