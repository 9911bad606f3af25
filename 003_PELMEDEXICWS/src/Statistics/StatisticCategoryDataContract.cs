/*
 * Holds one statistic category as six optional values, each paired with a flag that records
 * whether it was ever assigned, so an unset value can be told apart from one set to null. JSON
 * input enters through CreateFromJson or ConvertFromJson, which look up the payload's type name in
 * a static registry of subtype factories and otherwise call the protected JSON constructor. That
 * constructor assigns each value through its property setter, which raises the matching flag.
 * AddMembers passes every value together with its flag to the JSON builder for output.
 * RegisterSubtype must run before parsing for a registered subtype to be produced.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
    /// <summary>
    /// Represents a StatisticCategory.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "ICWS data contracts need access to many different types. <PELMEDEXCore>")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "ICWS data contracts have high cyclomatic complexity. <PELMEDEXCore>")]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "accessControlRights", Justification = "Matches interface definition. <2014-03-21/jdoe>")]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "displayString", Justification = "Matches interface definition. <2014-03-21/jdoe>")]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "licenses", Justification = "Matches interface definition. <2014-03-21/jdoe>")]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "statisticCategoryId", Justification = "Matches interface definition. <2014-03-21/jdoe>")]
    public class StatisticCategoryDataContract
        : DataContractBase
    {
        // NOTE: StatisticCategoryId, DisplayString, Description, StatisticDefinitions, AccessControlRights, Licenses

        private static readonly Dictionary<String, Func<IDictionary<String, Object>, StatisticCategoryDataContract>> _SubtypeFactories
            = new Dictionary<String, Func<IDictionary<String, Object>, StatisticCategoryDataContract>>();

        /// <summary>
        /// JSON keys shared by the reading constructor and by AddMembers, so changing one alters
        /// both the accepted input and the produced output for that member.
        /// </summary>
        private const string _StatisticCategoryIdPropertyName = "statisticCategoryId";
        private const string _DisplayStringPropertyName = "displayString";
        private const string _DescriptionPropertyName = "description";
        private const string _StatisticDefinitionsPropertyName = "statisticDefinitions";
        private const string _AccessControlRightsPropertyName = "accessControlRights";
        private const string _LicensesPropertyName = "licenses";

        /// <summary>
        /// Handed to every SetValue call in the JSON constructor along with the key being read.
        /// </summary>
        private const string _TypeName = "StatisticCategoryDataContract";

        /// <summary>
        /// Each backing field has a companion flag; only the public setter raises it, and nothing
        /// in this class ever lowers it again.
        /// </summary>
        private String _StatisticCategoryId;
        private Boolean _StatisticCategoryIdHasValue;

        private String _DisplayString;
        private Boolean _DisplayStringHasValue;

        private String _Description;
        private Boolean _DescriptionHasValue;

        /// <summary>
        /// The setter stores the caller's list reference itself, so later changes to that list are
        /// visible through this contract and in its serialized output.
        /// </summary>
        private List<StatisticDefinitionDataContract> _StatisticDefinitions;
        private Boolean _StatisticDefinitionsHasValue;

        private List<String> _AccessControlRights;
        private Boolean _AccessControlRightsHasValue;

        private List<String> _Licenses;
        private Boolean _LicensesHasValue;


        /// <summary>
        /// Create a new instance of <see cref="StatisticCategoryDataContract"/>.
        /// </summary>
        public StatisticCategoryDataContract()
        {
            /* Blank for a reason */
        }

        /// <summary>
        /// The base constructor consumes the dictionary first, then the six keys are read. Each
        /// value is routed through its property setter, not the field, so whenever SetValue
        /// delivers a value the HasValue flag is raised too. The constructor is protected so
        /// outside callers go through ConvertFromJson and its subtype dispatch, while subclasses
        /// can chain to it.
        /// </summary>
        protected StatisticCategoryDataContract(IDictionary<String, Object> json)
            : base(json)
        {
            json.SetValue( _StatisticCategoryIdPropertyName, v => StatisticCategoryId = v, JsonConverters.ToString, default(JsonBuilderOptions), _TypeName );
            json.SetValue( _DisplayStringPropertyName, v => DisplayString = v, JsonConverters.ToString, default(JsonBuilderOptions), _TypeName );
            json.SetValue( _DescriptionPropertyName, v => Description = v, JsonConverters.ToString, default(JsonBuilderOptions), _TypeName );
            // Each nested object is built by StatisticDefinitionDataContract.ConvertFromJson, so
            // subtypes registered for definitions are honoured inside a category as well.
            json.SetValue( _StatisticDefinitionsPropertyName, v => StatisticDefinitions = v, list => JsonConverters.ToList<StatisticDefinitionDataContract>( list, obj => JsonConverters.ToObject<StatisticDefinitionDataContract>( obj, StatisticDefinitionDataContract.ConvertFromJson ) ), default(JsonBuilderOptions), _TypeName );
            // Access rights and licenses are flat string lists, and each element is converted with
            // the same string converter used for the scalar members.
            json.SetValue( _AccessControlRightsPropertyName, v => AccessControlRights = v, list => JsonConverters.ToList<String>( list, JsonConverters.ToString ), default(JsonBuilderOptions), _TypeName );
            json.SetValue( _LicensesPropertyName, v => Licenses = v, list => JsonConverters.ToList<String>( list, JsonConverters.ToString ), default(JsonBuilderOptions), _TypeName );
        }

        /// <summary>
        /// Unique category Id.
        /// </summary>
        public String StatisticCategoryId
        {
            get { return _StatisticCategoryId; }
            // Assigning null still raises the flag, so the member counts as set and is passed to
            // the builder as present with a null value.
            set
            {
                _StatisticCategoryId = value;
                _StatisticCategoryIdHasValue = true;
            }
        }
        /// <summary>
        /// Read-only; once a value has been assigned, the only way back to an unset member is a new
        /// instance.
        /// </summary>
        public Boolean StatisticCategoryIdHasValue
        {
            get { return _StatisticCategoryIdHasValue; }
        }

        /// <summary>
        /// Display name for the category.
        /// </summary>
        public String DisplayString
        {
            get { return _DisplayString; }
            set
            {
                _DisplayString = value;
                _DisplayStringHasValue = true;
            }
        }
        public Boolean DisplayStringHasValue
        {
            get { return _DisplayStringHasValue; }
        }

        /// <summary>
        /// Description of the category.
        /// </summary>
        public String Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                _DescriptionHasValue = true;
            }
        }
        public Boolean DescriptionHasValue
        {
            get { return _DescriptionHasValue; }
        }

        /// <summary>
        /// Definitions contained within the category.
        /// </summary>
        public List<StatisticDefinitionDataContract> StatisticDefinitions
        {
            get { return _StatisticDefinitions; }
            set
            {
                _StatisticDefinitions = value;
                _StatisticDefinitionsHasValue = true;
            }
        }
        public Boolean StatisticDefinitionsHasValue
        {
            get { return _StatisticDefinitionsHasValue; }
        }

        /// <summary>
        /// The rights required to view definitions in this category.
        /// </summary>
        public List<String> AccessControlRights
        {
            get { return _AccessControlRights; }
            set
            {
                _AccessControlRights = value;
                _AccessControlRightsHasValue = true;
            }
        }
        public Boolean AccessControlRightsHasValue
        {
            get { return _AccessControlRightsHasValue; }
        }

        /// <summary>
        /// The licenses required to view definitions in this category.
        /// </summary>
        public List<String> Licenses
        {
            get { return _Licenses; }
            set
            {
                _Licenses = value;
                _LicensesHasValue = true;
            }
        }
        public Boolean LicensesHasValue
        {
            get { return _LicensesHasValue; }
        }

        /// <summary>
        /// Base members are added before this class's own, so they come first in the builder's
        /// output. Each call hands over the flag, leaving the choice of what to write for an unset
        /// member to the builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers( builder );
            
            builder.AddMember( _StatisticCategoryIdPropertyName, _StatisticCategoryId, _StatisticCategoryIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString );
            builder.AddMember( _DisplayStringPropertyName, _DisplayString, _DisplayStringHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString );
            builder.AddMember( _DescriptionPropertyName, _Description, _DescriptionHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString );
            // Definitions are written with SerializeDataContract, mirroring how the constructor
            // reads them back through StatisticDefinitionDataContract.ConvertFromJson.
            builder.AddMember( _StatisticDefinitionsPropertyName, _StatisticDefinitions, _StatisticDefinitionsHasValue, default(JsonBuilderOptions), list => JsonBuilder.SerializeList<StatisticDefinitionDataContract>( list, JsonBuilder.SerializeDataContract ) );
            builder.AddMember( _AccessControlRightsPropertyName, _AccessControlRights, _AccessControlRightsHasValue, default(JsonBuilderOptions), list => JsonBuilder.SerializeList<String>( list, JsonBuilder.SerializeString ) );
            builder.AddMember( _LicensesPropertyName, _Licenses, _LicensesHasValue, default(JsonBuilderOptions), list => JsonBuilder.SerializeList<String>( list, JsonBuilder.SerializeString ) );
        }

        /// <summary>
        /// Parses the text into a dictionary and then applies the same type-based dispatch as
        /// ConvertFromJson.
        /// </summary>
        public static StatisticCategoryDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// For example, if the payload names a type that RegisterSubtype stored earlier, that
        /// factory's object is returned. If the payload has no type name, or names one that was
        /// never registered, a plain StatisticCategoryDataContract is built instead.
        /// </summary>
        public static StatisticCategoryDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
            String typeName = json.GetTypeNameOrNull();
            Func<IDictionary<String, Object>, StatisticCategoryDataContract> factory;
            // The null check is needed because Dictionary.TryGetValue throws on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new StatisticCategoryDataContract(json);
        }

        /// <summary>
        /// Uses the indexer rather than Add, so registering the same name twice replaces the
        /// earlier factory instead of throwing.
        /// </summary>
        public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, StatisticCategoryDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Unflagged members print as &lt;not set&gt;, while a string member set to null prints as
        /// empty quotes. The three list members go through Convert.ToString on a List, which yields
        /// the list's type name rather than its elements.
        /// </summary>
        public override String ToString()
        {
            return "[StatisticCategoryDataContract: " +
                   $"StatisticCategoryId='{(_StatisticCategoryIdHasValue ? Convert.ToString(_StatisticCategoryId, CultureInfo.CurrentCulture) : "<not set>")}', " +
                   $"DisplayString='{(_DisplayStringHasValue ? Convert.ToString(_DisplayString, CultureInfo.CurrentCulture) : "<not set>")}', " +
                   $"Description='{(_DescriptionHasValue ? Convert.ToString(_Description, CultureInfo.CurrentCulture) : "<not set>")}', " +
                   $"StatisticDefinitions='{(_StatisticDefinitionsHasValue ? Convert.ToString(_StatisticDefinitions, CultureInfo.CurrentCulture) : "<not set>")}', " +
                   $"AccessControlRights='{(_AccessControlRightsHasValue ? Convert.ToString(_AccessControlRights, CultureInfo.CurrentCulture) : "<not set>")}', " +
                   $"Licenses='{(_LicensesHasValue ? Convert.ToString(_Licenses, CultureInfo.CurrentCulture) : "<not set>")}']";
        }
    }
}
