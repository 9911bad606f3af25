/*
 * Describes one contact filter entry: the contact property to test, the kind of filter, and a list
 * of expression strings, each kept with a flag recording whether it was assigned. Parsing goes
 * from CreateFromJson to ConvertFromJson, which picks a registered subtype factory by type name or
 * else the protected JSON constructor. That constructor routes every member through SetValue and
 * the public setters. AddMembers writes the three members after the base class's members, handing
 * each value over with its flag, and ToString prints '<not set>' for any member whose flag is
 * false.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
    public class ContactFilterItemDataContract : DataContractBase
    {
        /// <summary>
        /// Each key constant is used both when reading in the constructor and when writing in
        /// AddMembers, so one edit changes both directions.
        /// </summary>
        private const string _ContactPropertyPropertyName = "contactProperty";
        private const string _FilterTypePropertyName = "filterType";
        private const string _FilterExpressionsPropertyName = "filterExpressions";
  
        private ContactPropertyDataContract _ContactProperty;
        private bool _ContactPropertyHasValue;
        private ContactFilterTypeDataContract _FilterType;
        private bool _FilterTypeHasValue;
        /// <summary>
        /// Stores the reference the setter receives; the presence flag tracks assignment, not
        /// whether the list is empty or null.
        /// </summary>
        private List<string> _FilterExpressions;
        private bool _FilterExpressionsHasValue;

        public ContactFilterItemDataContract()
        {
        }

        /// <summary>
        /// Runs the base constructor on the same dictionary first, then converts the three members
        /// in declaration order, passing the class name to SetValue with every call.
        /// </summary>
        protected ContactFilterItemDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_ContactPropertyPropertyName, v => ContactProperty = v, JsonSerializedEnumConverters.ToContactPropertyDataContract, JsonBuilderOptions.None, "ContactFilterItemDataContract");
            json.SetValue(_FilterTypePropertyName, v => FilterType = v, JsonSerializedEnumConverters.ToContactFilterTypeDataContract, JsonBuilderOptions.None, "ContactFilterItemDataContract");
            json.SetValue(_FilterExpressionsPropertyName, v => FilterExpressions = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.None, "ContactFilterItemDataContract");
        }

        public ContactPropertyDataContract ContactProperty
        {
            get { return _ContactProperty; }
            set
            {
                _ContactProperty = value;
                _ContactPropertyHasValue = true;
            }
        }
        public bool ContactPropertyHasValue
        {
            get { return _ContactPropertyHasValue; }
        }
        public ContactFilterTypeDataContract FilterType
        {
            get { return _FilterType; }
            set
            {
                _FilterType = value;
                _FilterTypeHasValue = true;
            }
        }
        public bool FilterTypeHasValue
        {
            get { return _FilterTypeHasValue; }
        }
        public List<string> FilterExpressions
        {
            get { return _FilterExpressions; }
            // Assigning null still sets FilterExpressionsHasValue to true, so a member can be
            // present with a null value.
            set
            {
                _FilterExpressions = value;
                _FilterExpressionsHasValue = true;
            }
        }
        public bool FilterExpressionsHasValue
        {
            get { return _FilterExpressionsHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Calling the base first means the inherited members are added to the builder before
            // this class's members.
            base.AddMembers(builder);
            builder.AddMember(_ContactPropertyPropertyName, _ContactProperty, _ContactPropertyHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_FilterTypePropertyName, _FilterType, _FilterTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            // The list is written through SerializeList with SerializeString for each element,
            // mirroring how the constructor reads it with JsonConverters.ToString per element.
            builder.AddMember(_FilterExpressionsPropertyName, _FilterExpressions, _FilterExpressionsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        public static ContactFilterItemDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ContactFilterItemDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName;
            Func<IDictionary<string, object>, ContactFilterItemDataContract> factory;
            // Dispatch example: if GetTypeNameOrNull returns a name registered through
            // RegisterSubtype, that factory alone builds the result and this class's constructor
            // is not called here.
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new ContactFilterItemDataContract(json);
        }
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ContactFilterItemDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, ContactFilterItemDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ContactFilterItemDataContract> factory)
        {
            // Indexer assignment means registering the same name twice keeps only the later
            // factory, and the table is static, so it is shared by every caller.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return string.Format("[ContactFilterItemDataContract: ContactProperty='{0}', FilterType='{1}', FilterExpressions='{2}']", _ContactPropertyHasValue ? Convert.ToString(_ContactProperty) : "<not set>", _FilterTypeHasValue ? Convert.ToString(_FilterType) : "<not set>", _FilterExpressionsHasValue ? Convert.ToString(_FilterExpressions) : "<not set>");
        }
    }
}
