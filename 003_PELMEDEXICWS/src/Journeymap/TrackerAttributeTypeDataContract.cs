/*
 * Describes a tracker attribute type as a data contract that extends the config attribute type
 * contract with two optional lists. One holds legal string values; the other is an applies-to list
 * whose items pass through the serialized-enum converters in both directions. Reading goes from
 * CreateFromJson to ConvertFromJson to the protected dictionary constructor, which runs the base
 * constructor before reading its own keys. Writing goes through AddMembers after the base members.
 * Subtype factories are kept in this class's registry and are also passed to the base class
 * registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    public class TrackerAttributeTypeDataContract : ConfigAttributeTypeBaseDataContract
    {
        private const string _LegalValuesPropertyName = "legalValues";
        private const string _AppliesToListPropertyName = "appliesToList";

        private List<string> _LegalValues;
        private bool _LegalValuesHasValue;
        private List<AppliesToDataContract> _AppliesToList;
        private bool _AppliesToListHasValue;
        public TrackerAttributeTypeDataContract()
        {
            // Only the parameterless constructor stamps the type URN; the dictionary constructor
            // does not set __TypeValue itself.
            __TypeValue = "urn:pelmedex.com:journeymap:trackerAttributeType";
        }
        protected TrackerAttributeTypeDataContract(IDictionary<string, object> json) : base(json) 
        {
            // Each list is converted element by element, strings through JsonConverters.ToString
            // and applies-to items through JsonSerializedEnumConverters. The setter then marks the
            // list as present.
            json.SetValue<List<string>>(_LegalValuesPropertyName, (v) => LegalValues = v, (o0) => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Optional, "TrackerAttributeTypeDataContract");
            json.SetValue<List<AppliesToDataContract>>(_AppliesToListPropertyName, (v) => AppliesToList = v, (o0) => JsonConverters.ToList<AppliesToDataContract>(o0, JsonSerializedEnumConverters.ToAppliesToDataContract), JsonBuilderOptions.Optional, "TrackerAttributeTypeDataContract");
        }

        public List<string> LegalValues
        {
            get { return _LegalValues; }
            // The list is stored by reference, so later changes to the caller's list appear in the
            // output. Setting null still marks it as present.
            set { _LegalValues = value; _LegalValuesHasValue = true; }
        }

        public bool LegalValuesHasValue
        {
            get { return _LegalValuesHasValue; }
        }

        public List<AppliesToDataContract> AppliesToList
        {
            get { return _AppliesToList; }
            set { _AppliesToList = value; _AppliesToListHasValue = true; }
        }

        public bool AppliesToListHasValue
        {
            get { return _AppliesToListHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Lists are serialized with element serializers that mirror the converters used when
            // reading, again after the base members.
            builder.AddMember(_LegalValuesPropertyName, _LegalValues, _LegalValuesHasValue, JsonBuilderOptions.Optional, (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            builder.AddMember(_AppliesToListPropertyName, _AppliesToList, _AppliesToListHasValue, JsonBuilderOptions.Optional, (list0) => JsonBuilder.SerializeList(list0, JsonSerializedEnumConverters.Serialize));
        }

        public static TrackerAttributeTypeDataContract CreateFromJson(string json)
        {
            return TrackerAttributeTypeDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static TrackerAttributeTypeDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, TrackerAttributeTypeDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                // With no type name or no registered factory, the JSON is read as a plain tracker
                // attribute type.
                return new TrackerAttributeTypeDataContract(json);
            }
        }

        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TrackerAttributeTypeDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Also registering with the base class lets ConfigAttributeTypeBaseDataContract's own
            // lookup find this factory under the same type name. Because the new modifier hides
            // the base method, a call through this class updates both registries.
            ConfigAttributeTypeBaseDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return "[TrackerAttributeTypeDataContract: "
                 + "LegalValues='" + (_LegalValuesHasValue ? Convert.ToString(_LegalValues) : "<not set>") + "', "
                 + "AppliesToList='" + (_AppliesToListHasValue ? Convert.ToString(_AppliesToList) : "<not set>") + "'"
                 + "]";
        }
        private static readonly Dictionary<string, Func<IDictionary<string, object>, TrackerAttributeTypeDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TrackerAttributeTypeDataContract>>();
    }
}
