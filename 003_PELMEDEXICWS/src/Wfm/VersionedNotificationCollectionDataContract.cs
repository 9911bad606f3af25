/*
 * Holds a versioned list of NotificationDataContract items and converts it to and from JSON.
 * Reading goes from CreateFromJson to ConvertFromJson, which picks a registered subtype factory by
 * the JSON type name or falls back to the protected JSON constructor, and that constructor fills
 * Items from the "items" member. Writing goes through AddMembers, which adds the inherited members
 * first and then the list. Subtype factories must be registered before parsing to take effect.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    public class VersionedNotificationCollectionDataContract : VersionedObjectDataContract
    {
        public VersionedNotificationCollectionDataContract() : base()
        {
            // This runs after base(), so this URN replaces whatever type value the base
            // constructor left.
            __TypeValue = "urn:pelmedex.com:wfm:versionedNotificationCollection";
        }

        protected VersionedNotificationCollectionDataContract(IDictionary<string,object> json) : base(json)
        {
            // The value is written through the Items property rather than the field, so any value
            // delivered here also sets ItemsHasValue. Each element is built by
            // NotificationDataContract.ConvertFromJson, which lets elements be subtypes.
            json.SetValue(_ItemsPropertyName, v => Items = v, v => v.ToList(o => o.ToObject(NotificationDataContract.ConvertFromJson)), JsonBuilderOptions.None, "VersionedNotificationCollectionDataContract");
        }

        private List<NotificationDataContract> _Items;
        private bool _ItemsHasValue;

        /// <summary>
        /// Any assignment, even null, marks the value as set, and nothing resets the flag, so an
        /// explicit null stays distinct from never assigned.
        /// </summary>
        public List<NotificationDataContract> Items { get { return _Items; } set { _Items = value; _ItemsHasValue = true; } }
        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<List<NotificationDataContract>>(_ItemsPropertyName, Items, _ItemsHasValue, JsonBuilderOptions.None, l => JsonBuilder.SerializeList<NotificationDataContract>(l, JsonBuilder.SerializeDataContract));
        }

        private const string _ItemsPropertyName = "items";

        public static VersionedNotificationCollectionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static VersionedNotificationCollectionDataContract ConvertFromJson(IDictionary<string,object> json)
        {
            var subTypeName = json.GetTypeNameOrNull();
			Func<IDictionary<string,object>, VersionedNotificationCollectionDataContract> subtypeFactory = null;
            // For example, a type name with no registered factory, or no type name at all, skips
            // this branch and yields a plain instance.
            if (subTypeName != null && _SubtypeFactories.TryGetValue(subTypeName, out subtypeFactory))
                return subtypeFactory(json);

            return new VersionedNotificationCollectionDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string,object>, VersionedNotificationCollectionDataContract>> _SubtypeFactories 
			= new Dictionary<string, Func<IDictionary<string,object>, VersionedNotificationCollectionDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, VersionedNotificationCollectionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            VersionedObjectDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[VersionedNotificationCollectionDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
