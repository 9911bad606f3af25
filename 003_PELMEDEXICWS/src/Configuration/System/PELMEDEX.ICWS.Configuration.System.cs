using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Describes a configuration object.
    /// </summary>
    public class LayoutDataContract :
        DataContractBase,
        global::PELMEDEX.ICWS.Configuration.IStandardProperties
    {
        /// <summary>
        /// These strings are the JSON member names used both for reading and for writing. Renaming
        /// one breaks round-tripping with the service, because the constructor and AddMembers would
        /// no longer agree with the payload.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
        private const string _DescriptionPropertyName = "description";
        private const string _ImageResourcePropertyName = "imageResource";
        private const string _LocationPropertyName = "location";
        private const string _PositionDefaultHeightPropertyName = "positionDefaultHeight";
        private const string _PositionDefaultWidthPropertyName = "positionDefaultWidth";
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue;
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        private string _Notes;
        private bool _NotesHasValue;
        private ConfigurationIdDataContract _AccessControlGroupAssignment;
        private bool _AccessControlGroupAssignmentHasValue;
        private string _Description;
        private bool _DescriptionHasValue;
        private ConfigurationIdDataContract _ImageResource;
        private bool _ImageResourceHasValue;
        private ConfigurationIdDataContract _Location;
        private bool _LocationHasValue;
        private int? _PositionDefaultHeight;
        private bool _PositionDefaultHeightHasValue;
        private int? _PositionDefaultWidth;
        private bool _PositionDefaultWidthHasValue;

        public LayoutDataContract() { }

        protected LayoutDataContract(IDictionary<string, object> json) : base(json)
        {
            // Every read goes through the public setters, so any member assigned here also has its
            // HasValue flag raised, even when the assigned value is null.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o0 => o0.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.IsOptional, "LayoutDataContract");
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.IsOptional, "LayoutDataContract");
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o0 => o0.ToList(o1 => o1.ToObject(CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.IsOptional, "LayoutDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.IsOptional, "LayoutDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.IsOptional, "LayoutDataContract");
            json.SetValue(_AccessControlGroupAssignmentPropertyName, v => AccessControlGroupAssignment = v, o0 => o0.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.IsOptional, "LayoutDataContract");
            json.SetValue(_DescriptionPropertyName, v => Description = v, JsonConverters.ToString, JsonBuilderOptions.IsOptional, "LayoutDataContract");
            json.SetValue(_ImageResourcePropertyName, v => ImageResource = v, o0 => o0.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.IsOptional, "LayoutDataContract");
            json.SetValue(_LocationPropertyName, v => Location = v, o0 => o0.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.IsOptional, "LayoutDataContract");
            json.SetValue(_PositionDefaultHeightPropertyName, v => PositionDefaultHeight = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.IsOptional, "LayoutDataContract");
            json.SetValue(_PositionDefaultWidthPropertyName, v => PositionDefaultWidth = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.IsOptional, "LayoutDataContract");
        }

        /// <summary>
        /// Gets or sets the configuration ID. Cannot be modified after object creation.
        /// This property is also available through the IStandardProperties interface.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            // The flag is raised on every assignment, including null, and nothing here ever clears
            // it. Once a member has been assigned, it stays marked as set for the life of the
            // object.
            set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
        }

        /// <summary>
        /// Gets a value that indicates whether the ConfigurationId property has been set.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }

        /// <summary>
        /// Gets or sets creation date.   Read-only.
        /// This property is also available through the IStandardProperties interface.
        /// </summary>
        public DateTime? CreatedDate
        {
            get { return _CreatedDate; }
            // The value is nullable, so "set to null" and "never set" differ only through
            // CreatedDateHasValue, not through the value itself.
            set { _CreatedDate = value; _CreatedDateHasValue = true; }
        }

        /// <summary>
        /// Gets a value that indicates whether the CreatedDate property has been set.
        /// </summary>
        public bool CreatedDateHasValue
        {
            get { return _CreatedDateHasValue; }
        }

        /// <summary>
        /// Gets or sets the custom attributes. Custom attributes can be used to store additional
        /// information that is not defined by the configurable property set.
        /// Custom attribute names must be unique and must consist solely of lowercase letters, numbers, and underscores.
        /// It is recommended that custom attributes be named like "theme_color"
        /// to avoid name collisions with future ICWS schema updates.
        /// This property is also available through the IStandardProperties interface.
        /// </summary>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get { return _CustomAttributes; }
            // The list is stored by reference. Adding items to it later does not touch the flag,
            // and the flag is already true from this assignment.
            set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
        }

        /// <summary>
        /// Gets a value that indicates whether the CustomAttributes property has been set.
        /// </summary>
        public bool CustomAttributesHasValue
        {
            get { return _CustomAttributesHasValue; }
        }

        /// <summary>
        /// Gets or sets last modification date.   Read-only.
        /// This property is also available through the IStandardProperties interface.
        /// </summary>
        public DateTime? LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
        }

        /// <summary>
        /// Gets a value that indicates whether the LastModifiedDate property has been set.
        /// </summary>
        public bool LastModifiedDateHasValue
        {
            get { return _LastModifiedDateHasValue; }
        }

        /// <summary>
        /// Gets or sets the optional notes about the configuration.
        /// This property is also available through the IStandardProperties interface.
        /// </summary>
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; _NotesHasValue = true; }
        }

        /// <summary>
        /// Gets a value that indicates whether the Notes property has been set.
        /// </summary>
        public bool NotesHasValue
        {
            get { return _NotesHasValue; }
        }

        /// <summary>
        /// The Id of the current AccessControlGroup assignment for this layout.
        /// </summary>
        public ConfigurationIdDataContract AccessControlGroupAssignment
        {
            get { return _AccessControlGroupAssignment; }
            set { _AccessControlGroupAssignment = value; _AccessControlGroupAssignmentHasValue = true; }
        }

        /// <summary>
        /// Gets a value that indicates whether the AccessControlGroupAssignment property has been set.
        /// </summary>
        public bool AccessControlGroupAssignmentHasValue
        {
            get { return _AccessControlGroupAssignmentHasValue; }
        }

        /// <summary>
        /// Brief description of the layout object
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; _DescriptionHasValue = true; }
        }

        /// <summary>
        /// Gets a value that indicates whether the Description property has been set.
        /// </summary>
        public bool DescriptionHasValue
        {
            get { return _DescriptionHasValue; }
        }

        /// <summary>
        /// The Id of the image Resource currently used by this layout
        /// </summary>
        public ConfigurationIdDataContract ImageResource
        {
            get { return _ImageResource; }
            set { _ImageResource = value; _ImageResourceHasValue = true; }
        }

        /// <summary>
        /// Gets a value that indicates whether the ImageResource property has been set.
        /// </summary>
        public bool ImageResourceHasValue
        {
            get { return _ImageResourceHasValue; }
        }

        /// <summary>
        /// The Id of the Location that owns this layout
        /// </summary>
        public ConfigurationIdDataContract Location
        {
            get { return _Location; }
            set { _Location = value; _LocationHasValue = true; }
        }

        /// <summary>
        /// Gets a value that indicates whether the Location property has been set.
        /// </summary>
        public bool LocationHasValue
        {
            get { return _LocationHasValue; }
        }

        /// <summary>
        /// The default height in pixels that layout positions will use, if future calls are made
        /// that just updated zone names, but don't have any height setup by the client
        /// </summary>
        public int? PositionDefaultHeight
        {
            get { return _PositionDefaultHeight; }
            // A null height assigned here is still marked as set and is passed to the builder with
            // its flag. Leave the property untouched if it must stay out of the payload.
            set { _PositionDefaultHeight = value; _PositionDefaultHeightHasValue = true; }
        }

        /// <summary>
        /// Gets a value that indicates whether the PositionDefaultHeight property has been set.
        /// </summary>
        public bool PositionDefaultHeightHasValue
        {
            get { return _PositionDefaultHeightHasValue; }
        }

        /// <summary>
        /// The default width in pixels that layout positions will use, if future calls are made
        /// that just updated zone names, but don't have any width setup by the client
        /// </summary>
        public int? PositionDefaultWidth
        {
            get { return _PositionDefaultWidth; }
            // The same rule applies as for the height: assigning null still marks the width as
            // set.
            set { _PositionDefaultWidth = value; _PositionDefaultWidthHasValue = true; }
        }

        /// <summary>
        /// Gets a value that indicates whether the PositionDefaultWidth property has been set.
        /// </summary>
        public bool PositionDefaultWidthHasValue
        {
            get { return _PositionDefaultWidthHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written first, so the members it adds come before the layout's
            // own fields in the output.
            base.AddMembers(builder);
            // The HasValue flag is passed next to each value so the builder can tell a member that
            // was never set from one that was set to null. Changing these flags changes what goes
            // out on the wire.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeDateTime);
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.IsOptional, (list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract)));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeString);
            builder.AddMember(_AccessControlGroupAssignmentPropertyName, _AccessControlGroupAssignment, _AccessControlGroupAssignmentHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DescriptionPropertyName, _Description, _DescriptionHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeString);
            builder.AddMember(_ImageResourcePropertyName, _ImageResource, _ImageResourceHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_LocationPropertyName, _Location, _LocationHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_PositionDefaultHeightPropertyName, _PositionDefaultHeight, _PositionDefaultHeightHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeInt);
            builder.AddMember(_PositionDefaultWidthPropertyName, _PositionDefaultWidth, _PositionDefaultWidthHasValue, JsonBuilderOptions.IsOptional, JsonBuilder.SerializeInt);
        }

        /// <summary>
        /// Creates an instance of LayoutDataContract from a JSON string.
        /// </summary>
        /// <param name="json">The JSON representation of the object</param>
        /// <returns>An instance of LayoutDataContract</returns>
        public static new LayoutDataContract CreateFromJson(string json)
        {
            // ParseObject returns the parsed root as a dictionary, so this method only accepts a
            // JSON object at the top level.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the parsed JSON into the appropriate (sub)type.
        /// </summary>
        /// <param name="json">The JSON representation of the object.</param>
        /// <returns>An instance of LayoutDataContract.</returns>
        public static new LayoutDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name or one with no registered factory falls back to building a plain
            // LayoutDataContract. An unknown subtype is therefore read without error, but only its
            // base fields are kept.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LayoutDataContract> factory;
            if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            // The protected constructor is only reached through here or through a subclass, so
            // JSON reading always passes through the subtype lookup first.
            return new LayoutDataContract(json);
        }

        /// <summary>
        /// Registers a specialized factory that may be used by ConvertFromJson to instantiate subclasses.
        /// </summary>
        /// <param name="typeName">The type name for the type being registered.</param>
        /// <param name="factory">A function for creating subtypes.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LayoutDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory instead of adding
            // a second one. A null type name throws, because Dictionary does not accept null keys.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Unset members print as "<not set>", while a member set to null prints as an empty
            // value, so the two states stay apart in logs. Lists print through Convert.ToString,
            // which gives the list's type name rather than its elements.
            return String.Format(@"[LayoutDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccessControlGroupAssignment='{5}', Description='{6}', ImageResource='{7}', Location='{8}', PositionDefaultHeight='{9}', PositionDefaultWidth='{10}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _AccessControlGroupAssignmentHasValue ? Convert.ToString(_AccessControlGroupAssignment) : "<not set>", _DescriptionHasValue ? Convert.ToString(_Description) : "<not set>", _ImageResourceHasValue ? Convert.ToString(_ImageResource) : "<not set>", _LocationHasValue ? Convert.ToString(_Location) : "<not set>", _PositionDefaultHeightHasValue ? Convert.ToString(_PositionDefaultHeight) : "<not set>", _PositionDefaultWidthHasValue ? Convert.ToString(_PositionDefaultWidth) : "<not set>");
        }

        /// <summary>
        /// Each contract class keeps its own registry, so subtypes registered here never affect
        /// LayoutsDataContract or the base class. The registry is static, so a registration lasts
        /// for the whole process.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, LayoutDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LayoutDataContract>>();
    }

    /// <summary>
    /// This type wraps a list of layouts under the "items" member.
    /// </summary>
    public class LayoutsDataContract :
        DataContractBase
    {
        private const string _ItemsPropertyName = "items";
        private List<LayoutDataContract> _Items;
        private bool _ItemsHasValue;

        public LayoutsDataContract() { }

        protected LayoutsDataContract(IDictionary<string, object> json) : base(json)
        {
            // Unlike the layout fields, "items" is read with JsonBuilderOptions.None rather than
            // IsOptional. Each element goes through LayoutDataContract.ConvertFromJson, so
            // registered layout subtypes also apply inside the list.
            json.SetValue(_ItemsPropertyName, v => Items = v, o0 => o0.ToList(o1 => o1.ToObject(LayoutDataContract.ConvertFromJson)), JsonBuilderOptions.None, "LayoutsDataContract");
        }

        public List<LayoutDataContract> Items
        {
            get { return _Items; }
            // Assigning the list, even a null or empty one, marks Items as set.
            set { _Items = value; _ItemsHasValue = true; }
        }

        /// <summary>
        /// Gets a value that indicates whether the Items property has been set.
        /// </summary>
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Items is written with JsonBuilderOptions.None rather than IsOptional, which matches
            // how it is read in the constructor.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, (list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract)));
        }

        /// <summary>
        /// Creates an instance of LayoutsDataContract from a JSON string.
        /// </summary>
        /// <param name="json">The JSON representation of the object</param>
        /// <returns>An instance of LayoutsDataContract</returns>
        public static new LayoutsDataContract CreateFromJson(string json)
        {
            // The top-level JSON must be an object holding "items", not a bare array.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the parsed JSON into the appropriate (sub)type.
        /// </summary>
        /// <param name="json">The JSON representation of the object.</param>
        /// <returns>An instance of LayoutsDataContract.</returns>
        public static new LayoutsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LayoutsDataContract> factory;
            // This follows the same fallback as the layout contract: without a matching registered
            // factory, a plain LayoutsDataContract is built.
            if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new LayoutsDataContract(json);
        }

        /// <summary>
        /// Registers a specialized factory that may be used by ConvertFromJson to instantiate subclasses.
        /// </summary>
        /// <param name="typeName">The type name for the type being registered.</param>
        /// <param name="factory">A function for creating subtypes.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LayoutsDataContract> factory)
        {
            // A later registration for the same name replaces the earlier one, and a null name
            // throws.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return String.Format(@"[LayoutsDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }

        /// <summary>
        /// This registry is separate from the layout registry, so list subtypes and layout subtypes
        /// are registered independently.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, LayoutsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LayoutsDataContract>>();
    }
}
