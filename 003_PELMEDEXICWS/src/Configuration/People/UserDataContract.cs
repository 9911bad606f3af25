/*
 * Maps a record between a JSON object and 66 properties, each backed by a field and a flag that
 * records whether it was ever assigned. Reading runs CreateFromJson, which parses text into a
 * dictionary, then ConvertFromJson, which hands that dictionary to a factory registered for its
 * type name or to the protected constructor. The constructor lets the base class read first, then
 * routes each key through a converter into the matching property setter. Writing runs AddMembers,
 * which gives the builder each field, its flag and a serializer after the base members. The key
 * constants serve both directions, and ToString reads the same flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Configuration.People.Accessrights;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Every property follows one pattern: a private const key, a backing field, a HasValue flag, a
    /// property whose setter stores the value and raises the flag, and a read-only HasValue
    /// accessor. No member here ever lowers a flag, so a property assigned even once, even to null,
    /// stays marked as set for the life of the instance. Adding a property means extending that
    /// block, AddMembers, the protected constructor, and both the format string and the argument
    /// list of ToString, with their positions kept aligned.
    /// </summary>
    public class UserDataContract
        : DataContractBase
        , IStandardProperties
    {
        /// <summary>
        /// Adds the properties of this instance that have been set to the JSON builder.
        /// </summary>
        /// <param name="builder">Builder that receives the members of this instance.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members reach the builder before any member of this class. The 66 calls
            // that follow hand over members in exactly the listed order, which is not alphabetical
            // by key: clientConfigurationProperties comes between umRemoteOverride and
            // utilizations. Reordering these calls therefore changes the order in which the
            // builder receives them.
            base.AddMembers(builder);
            // Each call passes the key constant, the raw field, its flag, the default options and
            // a serializer matched to the field's type. Because the flag is passed instead of the
            // field being tested for null, a property explicitly set to null stays distinct from
            // one never assigned, and this class filters nothing itself. Nested contracts such as
            // this ConfigurationIdDataContract go to SerializeDataContract whole.
            builder.AddMember<ConfigurationIdDataContract>(
                _ConfigurationIdPropertyName,
                _ConfigurationId,
                _ConfigurationIdHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            // Nullable dates go to SerializeDateTime with the type argument DateTime?, which
            // matches the field. A date that was set to null therefore reaches the builder as null
            // with a true flag, instead of being dropped here.
            builder.AddMember<DateTime?>(
                _CreatedDatePropertyName,
                _CreatedDate,
                _CreatedDateHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDateTime);
            // Lists need a lambda because SerializeList takes both the list and a serializer for
            // each element; here each CustomAttributeDataContract element goes through
            // SerializeDataContract. The lambda captures no state and the field is passed
            // unchanged, so a null list with a true flag gets whatever handling SerializeList
            // gives to null.
            builder.AddMember<List<CustomAttributeDataContract>>(
                _CustomAttributesPropertyName,
                _CustomAttributes,
                _CustomAttributesHasValue,
                JsonBuilderOptions.Default,
                (List<CustomAttributeDataContract> list0) => { return JsonBuilder.SerializeList<CustomAttributeDataContract>(list0,  JsonBuilder.SerializeDataContract); });
            // Uses the same type, serializer and flag handling as createdDate. The two dates are
            // written independently, each under its own key and flag.
            builder.AddMember<DateTime?>(
                _LastModifiedDatePropertyName,
                _LastModifiedDate,
                _LastModifiedDateHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDateTime);
            // Strings go to SerializeString. An empty string and null are different field values,
            // and both count as set once assigned, so clearing Notes to null still hands the
            // member over with a true flag.
            builder.AddMember<string>(
                _NotesPropertyName,
                _Notes,
                _NotesHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            // Uses the same ConfigurationIdDataContract handling as configurationId, but through a
            // separate field and flag, so setting one never marks the other.
            builder.AddMember<ConfigurationIdDataContract>(
                _AccessControlGroupAssignmentPropertyName,
                _AccessControlGroupAssignment,
                _AccessControlGroupAssignmentHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            // AccessRightsPropertiesDataContract comes from the Accessrights namespace imported at
            // the top. Like the other nested contracts, it is passed as one value under its own
            // key and serialized by SerializeDataContract.
            builder.AddMember<AccessRightsPropertiesDataContract>(
                _AccessRightsPropertyName,
                _AccessRights,
                _AccessRightsHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            // Nullable booleans go to SerializeBoolean. Together with the flag this gives four
            // states that can reach the builder: unset, set to null, true and false.
            builder.AddMember<bool?>(
                _AcdAgentGreetingPropertyName,
                _AcdAgentGreeting,
                _AcdAgentGreetingHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeBoolean);
            // A plain string member, independent of the acdAgentGreeting boolean just above; the
            // code never checks either of the two against the other.
            builder.AddMember<string>(
                _AcdAgentGreetingFilePropertyName,
                _AcdAgentGreetingFile,
                _AcdAgentGreetingFileHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            builder.AddMember<AdministrativeRightsPropertiesDataContract>(
                _AdministrativeRightsPropertyName,
                _AdministrativeRights,
                _AdministrativeRightsHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<string>(
                _AliasPropertyName,
                _Alias,
                _AliasHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            // The Acd and NonAcd auto-answer members are separate bool? fields with separate
            // flags, so either one can be handed over without the other.
            builder.AddMember<bool?>(
                _AutoAnswerAcdInteractionsPropertyName,
                _AutoAnswerAcdInteractions,
                _AutoAnswerAcdInteractionsHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeBoolean);
            builder.AddMember<bool?>(
                _AutoAnswerNonAcdInteractionsPropertyName,
                _AutoAnswerNonAcdInteractions,
                _AutoAnswerNonAcdInteractionsHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeBoolean);
            // Uses the same list pattern as customAttributes, with ConfigurationIdDataContract
            // elements. The workgroups entry at the end of the method uses an identical lambda, so
            // the two lists are written alike and differ only in key and field.
            builder.AddMember<List<ConfigurationIdDataContract>>(
                _CallbackEnabledWorkgroupsPropertyName,
                _CallbackEnabledWorkgroups,
                _CallbackEnabledWorkgroupsHasValue,
                JsonBuilderOptions.Default,
                (List<ConfigurationIdDataContract> list0) => { return JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0,  JsonBuilder.SerializeDataContract); });
            // A third nullable date, written exactly like createdDate and lastModifiedDate under
            // the key clientConfigDateLastModified.
            builder.AddMember<DateTime?>(
                _ClientConfigDateLastModifiedPropertyName,
                _ClientConfigDateLastModified,
                _ClientConfigDateLastModifiedHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDateTime);
            // InheritableConfigurationIdDataContract is a different type from the
            // ConfigurationIdDataContract used by neighbouring members, but both go through
            // SerializeDataContract, so the builder call has the same shape.
            builder.AddMember<InheritableConfigurationIdDataContract>(
                _ClientConfigurationTemplatePropertyName,
                _ClientConfigurationTemplate,
                _ClientConfigurationTemplateHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            // The ClientTemplateInfoDataContract elements are written one by one through
            // SerializeDataContract inside SerializeList, as with customAttributes.
            builder.AddMember<List<ClientTemplateInfoDataContract>>(
                _ClientTemplatePropertyName,
                _ClientTemplate,
                _ClientTemplateHasValue,
                JsonBuilderOptions.Default,
                (List<ClientTemplateInfoDataContract> list0) => { return JsonBuilder.SerializeList<ClientTemplateInfoDataContract>(list0,  JsonBuilder.SerializeDataContract); });
            // Nullable integers go to SerializeInt. Cost, homeSite and whisperToneLevel are the
            // three int? members, and all three use it.
            builder.AddMember<int?>(
                _CostPropertyName,
                _Cost,
                _CostHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeInt);
            builder.AddMember<ConfigurationIdDataContract>(
                _DefaultWorkstationPropertyName,
                _DefaultWorkstation,
                _DefaultWorkstationHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<string>(
                _EmergencyResponderLocationIDPropertyName,
                _EmergencyResponderLocationID,
                _EmergencyResponderLocationIDHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            builder.AddMember<bool?>(
                _ExcludeFromDirectoryPropertyName,
                _ExcludeFromDirectory,
                _ExcludeFromDirectoryHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeBoolean);
            builder.AddMember<string>(
                _ExtensionPropertyName,
                _Extension,
                _ExtensionHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            builder.AddMember<bool?>(
                _FaxCapabilityPropertyName,
                _FaxCapability,
                _FaxCapabilityHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeBoolean);
            builder.AddMember<int?>(
                _HomeSitePropertyName,
                _HomeSite,
                _HomeSiteHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeInt);
            // InteractionDisconnectedAction and InteractionOfferingAction share a type but are
            // written separately. The timeout two calls below uses
            // InheritableDurationPropertyDataContract instead.
            builder.AddMember<ConfigurationIdDataContract>(
                _InteractionDisconnectedActionPropertyName,
                _InteractionDisconnectedAction,
                _InteractionDisconnectedActionHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<ConfigurationIdDataContract>(
                _InteractionOfferingActionPropertyName,
                _InteractionOfferingAction,
                _InteractionOfferingActionHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            // InheritableDurationPropertyDataContract is used here and for the four parked
            // timeouts, five members in all. Each of them is written whole by
            // SerializeDataContract.
            builder.AddMember<InheritableDurationPropertyDataContract>(
                _InteractionOfferingTimeoutPropertyName,
                _InteractionOfferingTimeout,
                _InteractionOfferingTimeoutHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<LicensePropertiesDataContract>(
                _LicensePropertiesPropertyName,
                _LicenseProperties,
                _LicensePropertiesHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<ConfigurationIdDataContract>(
                _LocationPropertyName,
                _Location,
                _LocationHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<bool?>(
                _LyncIntegrationEnabledPropertyName,
                _LyncIntegrationEnabled,
                _LyncIntegrationEnabledHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeBoolean);
            builder.AddMember<string>(
                _LyncLineUriPropertyName,
                _LyncLineUri,
                _LyncLineUriHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            // This is the only list whose elements go through
            // JsonSerializedEnumConverters.Serialize instead of a contract or string serializer.
            // It is written as an expression-bodied lambda, which behaves the same as the braced
            // lambdas elsewhere.
            builder.AddMember<List<LyncOptionDataContract>>(
                _LyncOptionPropertyName,
                _LyncOption,
                _LyncOptionHasValue,
                JsonBuilderOptions.Default,
                (List<LyncOptionDataContract> list0) => JsonBuilder.SerializeList<LyncOptionDataContract>(list0, JsonSerializedEnumConverters.Serialize));
            builder.AddMember<string>(
                _LyncSipAddressPropertyName,
                _LyncSipAddress,
                _LyncSipAddressHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            builder.AddMember<MailboxPropertiesDataContract>(
                _MailboxPropertiesPropertyName,
                _MailboxProperties,
                _MailboxPropertiesHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<string>(
                _MwiAddressPropertyName,
                _MwiAddress,
                _MwiAddressHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            builder.AddMember<bool?>(
                _MwiEnabledPropertyName,
                _MwiEnabled,
                _MwiEnabledHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeBoolean);
            // This is the only single enum-converted member. The nullable field is handed straight
            // to JsonSerializedEnumConverters.Serialize, and the compiler picks the overload from
            // the delegate type that AddMember expects for MwiModeDataContract?.
            builder.AddMember<MwiModeDataContract?>(
                _MwiModePropertyName,
                _MwiMode,
                _MwiModeHasValue,
                JsonBuilderOptions.Default,
                JsonSerializedEnumConverters.Serialize);
            // This is the only list of plain strings, and each element goes through
            // SerializeString. Since string is a reference type, a null element inside the list is
            // passed to SerializeString as it is.
            builder.AddMember<List<string>>(
                _NameSpellingsAsrPropertyName,
                _NameSpellingsAsr,
                _NameSpellingsAsrHasValue,
                JsonBuilderOptions.Default,
                (List<string> list0) => { return JsonBuilder.SerializeList<string>(list0,  JsonBuilder.SerializeString); });
            builder.AddMember<string>(
                _NameSpellingTtsPropertyName,
                _NameSpellingTts,
                _NameSpellingTtsHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            builder.AddMember<string>(
                _NtDomainUserPropertyName,
                _NtDomainUser,
                _NtDomainUserHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            builder.AddMember<string>(
                _OutboundAniPropertyName,
                _OutboundAni,
                _OutboundAniHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            builder.AddMember<bool?>(
                _OutlookIntegrationEnabledPropertyName,
                _OutlookIntegrationEnabled,
                _OutlookIntegrationEnabledHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeBoolean);
            builder.AddMember<bool?>(
                _PagerActivePropertyName,
                _PagerActive,
                _PagerActiveHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeBoolean);
            // The parked members come in extension/timeout pairs for call, chat, email and generic
            // object. Each extension is an InheritableStringPropertyDataContract and each timeout
            // an InheritableDurationPropertyDataContract. Every one has its own flag, so a pair
            // can be handed over half-filled.
            builder.AddMember<InheritableStringPropertyDataContract>(
                _ParkedCallExtensionPropertyName,
                _ParkedCallExtension,
                _ParkedCallExtensionHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<InheritableDurationPropertyDataContract>(
                _ParkedCallTimeoutPropertyName,
                _ParkedCallTimeout,
                _ParkedCallTimeoutHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<InheritableStringPropertyDataContract>(
                _ParkedChatExtensionPropertyName,
                _ParkedChatExtension,
                _ParkedChatExtensionHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<InheritableDurationPropertyDataContract>(
                _ParkedChatTimeoutPropertyName,
                _ParkedChatTimeout,
                _ParkedChatTimeoutHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<InheritableStringPropertyDataContract>(
                _ParkedEmailExtensionPropertyName,
                _ParkedEmailExtension,
                _ParkedEmailExtensionHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<InheritableDurationPropertyDataContract>(
                _ParkedEmailTimeoutPropertyName,
                _ParkedEmailTimeout,
                _ParkedEmailTimeoutHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<InheritableStringPropertyDataContract>(
                _ParkedGenericObjectExtensionPropertyName,
                _ParkedGenericObjectExtension,
                _ParkedGenericObjectExtensionHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<InheritableDurationPropertyDataContract>(
                _ParkedGenericObjectTimeoutPropertyName,
                _ParkedGenericObjectTimeout,
                _ParkedGenericObjectTimeoutHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            // InheritableConfigurationIdCollectionDataContract is used by passwordPolicies and by
            // roles further down. Although it holds a collection, it is a single contract and
            // needs no list lambda.
            builder.AddMember<InheritableConfigurationIdCollectionDataContract>(
                _PasswordPoliciesPropertyName,
                _PasswordPolicies,
                _PasswordPoliciesHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<PersonalInformationPropertiesDataContract>(
                _PersonalInformationPropertiesPropertyName,
                _PersonalInformationProperties,
                _PersonalInformationPropertiesHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            // This is the only IdDisplayNameDataContract member, written whole like the other
            // nested contracts.
            builder.AddMember<IdDisplayNameDataContract>(
                _PreferredLanguagePropertyName,
                _PreferredLanguage,
                _PreferredLanguageHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<InheritableConfigurationIdCollectionDataContract>(
                _RolesPropertyName,
                _Roles,
                _RolesHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<SecurityRightsPropertiesDataContract>(
                _SecurityRightsPropertyName,
                _SecurityRights,
                _SecurityRightsHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<SkillSettingsPropertiesDataContract>(
                _SkillsPropertyName,
                _Skills,
                _SkillsHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            // The elements are non-nullable TimeSpan values written with SerializeDuration, so the
            // list can hold no null entries, unlike the string and contract lists; only the list
            // itself can be null.
            builder.AddMember<List<TimeSpan>>(
                _StatisticsShiftStartsPropertyName,
                _StatisticsShiftStarts,
                _StatisticsShiftStartsHasValue,
                JsonBuilderOptions.Default,
                (List<TimeSpan> list0) => { return JsonBuilder.SerializeList<TimeSpan>(list0,  JsonBuilder.SerializeDuration); });
            builder.AddMember<string>(
                _StatusTextPropertyName,
                _StatusText,
                _StatusTextHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            builder.AddMember<string>(
                _UmDestinationPropertyName,
                _UmDestination,
                _UmDestinationHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            builder.AddMember<string>(
                _UmRemoteOverridePropertyName,
                _UmRemoteOverride,
                _UmRemoteOverrideHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            // Written like any nested contract. Its unusual position, between the um strings and
            // utilizations, only affects when the builder receives it.
            builder.AddMember<UserClientConfigurationPropertiesDataContract>(
                _ClientConfigurationPropertiesPropertyName,
                _ClientConfigurationProperties,
                _ClientConfigurationPropertiesHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<UtilizationSettingsPropertiesDataContract>(
                _UtilizationsPropertyName,
                _Utilizations,
                _UtilizationsHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeDataContract);
            builder.AddMember<string>(
                _VniStationPropertyName,
                _VniStation,
                _VniStationHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);
            builder.AddMember<int?>(
                _WhisperToneLevelPropertyName,
                _WhisperToneLevel,
                _WhisperToneLevelHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeInt);
            // This is the last member handed to the builder, and it uses the same lambda as
            // callbackEnabledWorkgroups.
            builder.AddMember<List<ConfigurationIdDataContract>>(
                _WorkgroupsPropertyName,
                _Workgroups,
                _WorkgroupsHasValue,
                JsonBuilderOptions.Default,
                (List<ConfigurationIdDataContract> list0) => { return JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0,  JsonBuilder.SerializeDataContract); });
        }

        /// <summary>
        /// Parses the text into a dictionary with JsonParser.ParseObject, then defers to
        /// ConvertFromJson, so string input also gets dispatch to registered subtypes.
        /// </summary>
        public static UserDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Chooses the concrete type for an already parsed object. After RegisterSubtype("A", f),
        /// an object whose type name is "A" returns f(json). A type name "B" with no registration,
        /// or no type name at all, falls back to new UserDataContract(json). Whatever the factory
        /// returns, null included, is returned unchanged.
        /// </summary>
        public static UserDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A null type name skips the lookup altogether. Without the null test, TryGetValue on
            // this string-keyed Dictionary would throw ArgumentNullException.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UserDataContract> factory;
            // The factory receives the very dictionary passed in, so it sees every key, including
            // the type name.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            // The fallback builds this class itself, so an unregistered or misspelled type name
            // quietly yields a plain UserDataContract rather than an error.
            return new UserDataContract(json);
        }

        /// <summary>
        /// Registrations are process-wide because the map is static. Assigning through the indexer
        /// makes a second registration under the same name replace the first, so the last one wins.
        /// A null typeName throws ArgumentNullException from the Dictionary. A factory should build
        /// its instance itself, for example through a subclass calling the protected constructor,
        /// because calling ConvertFromJson on the same dictionary would find the same factory again
        /// and recurse without end.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Keys use the default string comparer of Dictionary, which is ordinal and case-sensitive,
        /// so "Foo" and "foo" are different registrations.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, UserDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, UserDataContract>>();

        /// <summary>
        /// All fields keep their defaults and all 66 flags start false. AddMembers therefore hands
        /// every member over with a false flag, and ToString prints "&lt;not set&gt;" for each
        /// until a setter runs.
        /// </summary>
        public UserDataContract() { }

        /// <summary>
        /// base(json) runs before any line here, so base-class members are read first. Each
        /// SetValue call passes the key constant, a setter lambda, a converter from the raw
        /// dictionary value, the default options and the literal "UserDataContract", which is the
        /// same in every call and matches the class name. The constructor is protected so that
        /// subclasses registered as subtypes can reuse it.
        /// </summary>
        protected UserDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The setter lambda assigns through the property, not the field, and that is what
            // raises ConfigurationIdHasValue. Writing _ConfigurationId directly would leave the
            // flag false, and AddMembers and ToString would then treat the value as unset.
            json.SetValue<ConfigurationIdDataContract>(
                _ConfigurationIdPropertyName,
                v => ConfigurationId = v,
                o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            // Dates come from ToNullableDateTime, the reading counterpart of SerializeDateTime in
            // AddMembers, and it produces the DateTime? the setter expects.
            json.SetValue<DateTime?>(
                _CreatedDatePropertyName,
                v => CreatedDate = v,
                o0 => JsonConverters.ToNullableDateTime(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            // Two converter levels are used: o0 is the whole raw list value handed to ToList, and
            // o1 is each element, turned into a CustomAttributeDataContract by ToObject with that
            // type's ConvertFromJson.
            json.SetValue<List<CustomAttributeDataContract>>(
                _CustomAttributesPropertyName,
                v => CustomAttributes = v,
                o0 => JsonConverters.ToList<CustomAttributeDataContract>(o0, o1 => JsonConverters.ToObject<CustomAttributeDataContract>(o1, CustomAttributeDataContract.ConvertFromJson)),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<DateTime?>(
                _LastModifiedDatePropertyName,
                v => LastModifiedDate = v,
                o0 => JsonConverters.ToNullableDateTime(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _NotesPropertyName,
                v => Notes = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<ConfigurationIdDataContract>(
                _AccessControlGroupAssignmentPropertyName,
                v => AccessControlGroupAssignment = v,
                o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            // Nested contracts are built by passing each type's own ConvertFromJson to
            // JsonConverters.ToObject as a method group.
            json.SetValue<AccessRightsPropertiesDataContract>(
                _AccessRightsPropertyName,
                v => AccessRights = v,
                o0 => JsonConverters.ToObject<AccessRightsPropertiesDataContract>(o0, AccessRightsPropertiesDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            // ToNullableBoolean is the reading counterpart of SerializeBoolean and yields the
            // bool? the setter takes.
            json.SetValue<bool?>(
                _AcdAgentGreetingPropertyName,
                v => AcdAgentGreeting = v,
                o0 => JsonConverters.ToNullableBoolean(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _AcdAgentGreetingFilePropertyName,
                v => AcdAgentGreetingFile = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<AdministrativeRightsPropertiesDataContract>(
                _AdministrativeRightsPropertyName,
                v => AdministrativeRights = v,
                o0 => JsonConverters.ToObject<AdministrativeRightsPropertiesDataContract>(o0, AdministrativeRightsPropertiesDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _AliasPropertyName,
                v => Alias = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<bool?>(
                _AutoAnswerAcdInteractionsPropertyName,
                v => AutoAnswerAcdInteractions = v,
                o0 => JsonConverters.ToNullableBoolean(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<bool?>(
                _AutoAnswerNonAcdInteractionsPropertyName,
                v => AutoAnswerNonAcdInteractions = v,
                o0 => JsonConverters.ToNullableBoolean(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<List<ConfigurationIdDataContract>>(
                _CallbackEnabledWorkgroupsPropertyName,
                v => CallbackEnabledWorkgroups = v,
                o0 => JsonConverters.ToList<ConfigurationIdDataContract>(o0, o1 => JsonConverters.ToObject<ConfigurationIdDataContract>(o1, ConfigurationIdDataContract.ConvertFromJson)),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<DateTime?>(
                _ClientConfigDateLastModifiedPropertyName,
                v => ClientConfigDateLastModified = v,
                o0 => JsonConverters.ToNullableDateTime(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<InheritableConfigurationIdDataContract>(
                _ClientConfigurationTemplatePropertyName,
                v => ClientConfigurationTemplate = v,
                o0 => JsonConverters.ToObject<InheritableConfigurationIdDataContract>(o0, InheritableConfigurationIdDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<List<ClientTemplateInfoDataContract>>(
                _ClientTemplatePropertyName,
                v => ClientTemplate = v,
                o0 => JsonConverters.ToList<ClientTemplateInfoDataContract>(o0, o1 => JsonConverters.ToObject<ClientTemplateInfoDataContract>(o1, ClientTemplateInfoDataContract.ConvertFromJson)),
                JsonBuilderOptions.Default,
                "UserDataContract");
            // ToNullableInt32 yields int?, matching the field; the same converter serves homeSite
            // and whisperToneLevel.
            json.SetValue<int?>(
                _CostPropertyName,
                v => Cost = v,
                o0 => JsonConverters.ToNullableInt32(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<ConfigurationIdDataContract>(
                _DefaultWorkstationPropertyName,
                v => DefaultWorkstation = v,
                o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _EmergencyResponderLocationIDPropertyName,
                v => EmergencyResponderLocationID = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<bool?>(
                _ExcludeFromDirectoryPropertyName,
                v => ExcludeFromDirectory = v,
                o0 => JsonConverters.ToNullableBoolean(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _ExtensionPropertyName,
                v => Extension = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<bool?>(
                _FaxCapabilityPropertyName,
                v => FaxCapability = v,
                o0 => JsonConverters.ToNullableBoolean(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<int?>(
                _HomeSitePropertyName,
                v => HomeSite = v,
                o0 => JsonConverters.ToNullableInt32(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<ConfigurationIdDataContract>(
                _InteractionDisconnectedActionPropertyName,
                v => InteractionDisconnectedAction = v,
                o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<ConfigurationIdDataContract>(
                _InteractionOfferingActionPropertyName,
                v => InteractionOfferingAction = v,
                o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<InheritableDurationPropertyDataContract>(
                _InteractionOfferingTimeoutPropertyName,
                v => InteractionOfferingTimeout = v,
                o0 => JsonConverters.ToObject<InheritableDurationPropertyDataContract>(o0, InheritableDurationPropertyDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<LicensePropertiesDataContract>(
                _LicensePropertiesPropertyName,
                v => LicenseProperties = v,
                o0 => JsonConverters.ToObject<LicensePropertiesDataContract>(o0, LicensePropertiesDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<ConfigurationIdDataContract>(
                _LocationPropertyName,
                v => Location = v,
                o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<bool?>(
                _LyncIntegrationEnabledPropertyName,
                v => LyncIntegrationEnabled = v,
                o0 => JsonConverters.ToNullableBoolean(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _LyncLineUriPropertyName,
                v => LyncLineUri = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            // The element converter is the method group
            // JsonSerializedEnumConverters.ToLyncOptionDataContract itself, so no inner lambda is
            // needed, unlike the contract lists.
            json.SetValue<List<LyncOptionDataContract>>(
                _LyncOptionPropertyName,
                v => LyncOption = v,
                o0 => JsonConverters.ToList<LyncOptionDataContract>(o0, JsonSerializedEnumConverters.ToLyncOptionDataContract),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _LyncSipAddressPropertyName,
                v => LyncSipAddress = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<MailboxPropertiesDataContract>(
                _MailboxPropertiesPropertyName,
                v => MailboxProperties = v,
                o0 => JsonConverters.ToObject<MailboxPropertiesDataContract>(o0, MailboxPropertiesDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _MwiAddressPropertyName,
                v => MwiAddress = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<bool?>(
                _MwiEnabledPropertyName,
                v => MwiEnabled = v,
                o0 => JsonConverters.ToNullableBoolean(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            // ToNullable wraps the enum converter ToMwiModeDataContract so that the result is
            // MwiModeDataContract?, matching the nullable field.
            json.SetValue<MwiModeDataContract?>(
                _MwiModePropertyName,
                v => MwiMode = v,
                o0 => JsonConverters.ToNullable<MwiModeDataContract>(o0, JsonSerializedEnumConverters.ToMwiModeDataContract),
                JsonBuilderOptions.Default,
                "UserDataContract");
            // Each element goes through ToString, the reading counterpart of the SerializeString
            // used for the same list in AddMembers.
            json.SetValue<List<string>>(
                _NameSpellingsAsrPropertyName,
                v => NameSpellingsAsr = v,
                o0 => JsonConverters.ToList<string>(o0, o1 => JsonConverters.ToString(o1)),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _NameSpellingTtsPropertyName,
                v => NameSpellingTts = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _NtDomainUserPropertyName,
                v => NtDomainUser = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _OutboundAniPropertyName,
                v => OutboundAni = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<bool?>(
                _OutlookIntegrationEnabledPropertyName,
                v => OutlookIntegrationEnabled = v,
                o0 => JsonConverters.ToNullableBoolean(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<bool?>(
                _PagerActivePropertyName,
                v => PagerActive = v,
                o0 => JsonConverters.ToNullableBoolean(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            // Each parked extension is read with
            // InheritableStringPropertyDataContract.ConvertFromJson, and the matching timeout in
            // the next call with the duration contract's converter.
            json.SetValue<InheritableStringPropertyDataContract>(
                _ParkedCallExtensionPropertyName,
                v => ParkedCallExtension = v,
                o0 => JsonConverters.ToObject<InheritableStringPropertyDataContract>(o0, InheritableStringPropertyDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<InheritableDurationPropertyDataContract>(
                _ParkedCallTimeoutPropertyName,
                v => ParkedCallTimeout = v,
                o0 => JsonConverters.ToObject<InheritableDurationPropertyDataContract>(o0, InheritableDurationPropertyDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<InheritableStringPropertyDataContract>(
                _ParkedChatExtensionPropertyName,
                v => ParkedChatExtension = v,
                o0 => JsonConverters.ToObject<InheritableStringPropertyDataContract>(o0, InheritableStringPropertyDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<InheritableDurationPropertyDataContract>(
                _ParkedChatTimeoutPropertyName,
                v => ParkedChatTimeout = v,
                o0 => JsonConverters.ToObject<InheritableDurationPropertyDataContract>(o0, InheritableDurationPropertyDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<InheritableStringPropertyDataContract>(
                _ParkedEmailExtensionPropertyName,
                v => ParkedEmailExtension = v,
                o0 => JsonConverters.ToObject<InheritableStringPropertyDataContract>(o0, InheritableStringPropertyDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<InheritableDurationPropertyDataContract>(
                _ParkedEmailTimeoutPropertyName,
                v => ParkedEmailTimeout = v,
                o0 => JsonConverters.ToObject<InheritableDurationPropertyDataContract>(o0, InheritableDurationPropertyDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<InheritableStringPropertyDataContract>(
                _ParkedGenericObjectExtensionPropertyName,
                v => ParkedGenericObjectExtension = v,
                o0 => JsonConverters.ToObject<InheritableStringPropertyDataContract>(o0, InheritableStringPropertyDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<InheritableDurationPropertyDataContract>(
                _ParkedGenericObjectTimeoutPropertyName,
                v => ParkedGenericObjectTimeout = v,
                o0 => JsonConverters.ToObject<InheritableDurationPropertyDataContract>(o0, InheritableDurationPropertyDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            // passwordPolicies and roles are both read with
            // InheritableConfigurationIdCollectionDataContract.ConvertFromJson, yet into separate
            // fields.
            json.SetValue<InheritableConfigurationIdCollectionDataContract>(
                _PasswordPoliciesPropertyName,
                v => PasswordPolicies = v,
                o0 => JsonConverters.ToObject<InheritableConfigurationIdCollectionDataContract>(o0, InheritableConfigurationIdCollectionDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<PersonalInformationPropertiesDataContract>(
                _PersonalInformationPropertiesPropertyName,
                v => PersonalInformationProperties = v,
                o0 => JsonConverters.ToObject<PersonalInformationPropertiesDataContract>(o0, PersonalInformationPropertiesDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<IdDisplayNameDataContract>(
                _PreferredLanguagePropertyName,
                v => PreferredLanguage = v,
                o0 => JsonConverters.ToObject<IdDisplayNameDataContract>(o0, IdDisplayNameDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<InheritableConfigurationIdCollectionDataContract>(
                _RolesPropertyName,
                v => Roles = v,
                o0 => JsonConverters.ToObject<InheritableConfigurationIdCollectionDataContract>(o0, InheritableConfigurationIdCollectionDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<SecurityRightsPropertiesDataContract>(
                _SecurityRightsPropertyName,
                v => SecurityRights = v,
                o0 => JsonConverters.ToObject<SecurityRightsPropertiesDataContract>(o0, SecurityRightsPropertiesDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<SkillSettingsPropertiesDataContract>(
                _SkillsPropertyName,
                v => Skills = v,
                o0 => JsonConverters.ToObject<SkillSettingsPropertiesDataContract>(o0, SkillSettingsPropertiesDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            // Each element goes through ToTimeSpan, the reading side of SerializeDuration, and
            // lands in a List<TimeSpan> that holds values, not nullable entries.
            json.SetValue<List<TimeSpan>>(
                _StatisticsShiftStartsPropertyName,
                v => StatisticsShiftStarts = v,
                o0 => JsonConverters.ToList<TimeSpan>(o0, o1 => JsonConverters.ToTimeSpan(o1)),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _StatusTextPropertyName,
                v => StatusText = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _UmDestinationPropertyName,
                v => UmDestination = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _UmRemoteOverridePropertyName,
                v => UmRemoteOverride = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<UserClientConfigurationPropertiesDataContract>(
                _ClientConfigurationPropertiesPropertyName,
                v => ClientConfigurationProperties = v,
                o0 => JsonConverters.ToObject<UserClientConfigurationPropertiesDataContract>(o0, UserClientConfigurationPropertiesDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<UtilizationSettingsPropertiesDataContract>(
                _UtilizationsPropertyName,
                v => Utilizations = v,
                o0 => JsonConverters.ToObject<UtilizationSettingsPropertiesDataContract>(o0, UtilizationSettingsPropertiesDataContract.ConvertFromJson),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<string>(
                _VniStationPropertyName,
                v => VniStation = v,
                o0 => JsonConverters.ToString(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            json.SetValue<int?>(
                _WhisperToneLevelPropertyName,
                v => WhisperToneLevel = v,
                o0 => JsonConverters.ToNullableInt32(o0),
                JsonBuilderOptions.Default,
                "UserDataContract");
            // This is the last SetValue call, in the same position as workgroups in AddMembers and
            // at index 65 in ToString.
            json.SetValue<List<ConfigurationIdDataContract>>(
                _WorkgroupsPropertyName,
                v => Workgroups = v,
                o0 => JsonConverters.ToList<ConfigurationIdDataContract>(o0, o1 => JsonConverters.ToObject<ConfigurationIdDataContract>(o1, ConfigurationIdDataContract.ConvertFromJson)),
                JsonBuilderOptions.Default,
                "UserDataContract");
        }

        /// <summary>
        /// The constructor and AddMembers share this key, so changing the literal changes both the
        /// key that is read and the key that is written.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            // Storing the value and raising the flag in one setter is the only way the flag
            // becomes true, and the constructor's setter lambdas rely on this by assigning through
            // the property.
            set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
        }
        /// <summary>
        /// Lets callers tell an assigned null from a property never touched; ConfigurationId itself
        /// returns null in both cases.
        /// </summary>
        public bool ConfigurationIdHasValue { get { return _ConfigurationIdHasValue; } }

        /// <summary>
        /// DateTime? already allows null, yet the separate flag is still needed, because a null
        /// field alone cannot show whether the date was cleared or never given.
        /// </summary>
        private const string _CreatedDatePropertyName = "createdDate";
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue;
        public DateTime? CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; _CreatedDateHasValue = true; }
        }
        public bool CreatedDateHasValue { get { return _CreatedDateHasValue; } }

        /// <summary>
        /// The list reference is stored as given, not copied. Changing the list later changes what
        /// AddMembers and ToString see, while the flag stays true.
        /// </summary>
        private const string _CustomAttributesPropertyName = "customAttributes";
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get { return _CustomAttributes; }
            set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
        }
        public bool CustomAttributesHasValue { get { return _CustomAttributesHasValue; } }

        /// <summary>
        /// Independent of createdDate: this setter neither compares the two dates nor touches the
        /// other's flag.
        /// </summary>
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        public DateTime? LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
        }
        public bool LastModifiedDateHasValue { get { return _LastModifiedDateHasValue; } }

        /// <summary>
        /// Any string is accepted, including empty or null; the setter does no trimming or length
        /// check.
        /// </summary>
        private const string _NotesPropertyName = "notes";
        private string _Notes;
        private bool _NotesHasValue;
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; _NotesHasValue = true; }
        }
        public bool NotesHasValue { get { return _NotesHasValue; } }

        /// <summary>
        /// Holds a ConfigurationIdDataContract like configurationId. The reference is kept as
        /// passed, so the same instance can also be held elsewhere.
        /// </summary>
        private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
        private ConfigurationIdDataContract _AccessControlGroupAssignment;
        private bool _AccessControlGroupAssignmentHasValue;
        public ConfigurationIdDataContract AccessControlGroupAssignment
        {
            get { return _AccessControlGroupAssignment; }
            set { _AccessControlGroupAssignment = value; _AccessControlGroupAssignmentHasValue = true; }
        }
        public bool AccessControlGroupAssignmentHasValue { get { return _AccessControlGroupAssignmentHasValue; } }

        /// <summary>
        /// Assigning replaces the whole nested AccessRightsPropertiesDataContract reference rather
        /// than merging into the old object.
        /// </summary>
        private const string _AccessRightsPropertyName = "accessRights";
        private AccessRightsPropertiesDataContract _AccessRights;
        private bool _AccessRightsHasValue;
        public AccessRightsPropertiesDataContract AccessRights
        {
            get { return _AccessRights; }
            set { _AccessRights = value; _AccessRightsHasValue = true; }
        }
        public bool AccessRightsHasValue { get { return _AccessRightsHasValue; } }

        /// <summary>
        /// A bool? member; with its flag it carries four states: unset, null, true and false.
        /// </summary>
        private const string _AcdAgentGreetingPropertyName = "acdAgentGreeting";
        private bool? _AcdAgentGreeting;
        private bool _AcdAgentGreetingHasValue;
        public bool? AcdAgentGreeting
        {
            get { return _AcdAgentGreeting; }
            set { _AcdAgentGreeting = value; _AcdAgentGreetingHasValue = true; }
        }
        public bool AcdAgentGreetingHasValue { get { return _AcdAgentGreetingHasValue; } }

        /// <summary>
        /// A plain string set independently of the boolean above; neither setter touches the
        /// other's field or flag.
        /// </summary>
        private const string _AcdAgentGreetingFilePropertyName = "acdAgentGreetingFile";
        private string _AcdAgentGreetingFile;
        private bool _AcdAgentGreetingFileHasValue;
        public string AcdAgentGreetingFile
        {
            get { return _AcdAgentGreetingFile; }
            set { _AcdAgentGreetingFile = value; _AcdAgentGreetingFileHasValue = true; }
        }
        public bool AcdAgentGreetingFileHasValue { get { return _AcdAgentGreetingFileHasValue; } }

        /// <summary>
        /// A nested contract assigned as one reference, like the other properties-contract members.
        /// </summary>
        private const string _AdministrativeRightsPropertyName = "administrativeRights";
        private AdministrativeRightsPropertiesDataContract _AdministrativeRights;
        private bool _AdministrativeRightsHasValue;
        public AdministrativeRightsPropertiesDataContract AdministrativeRights
        {
            get { return _AdministrativeRights; }
            set { _AdministrativeRights = value; _AdministrativeRightsHasValue = true; }
        }
        public bool AdministrativeRightsHasValue { get { return _AdministrativeRightsHasValue; } }

        /// <summary>
        /// As with every string member here, null is an accepted value and still raises the flag.
        /// </summary>
        private const string _AliasPropertyName = "alias";
        private string _Alias;
        private bool _AliasHasValue;
        public string Alias
        {
            get { return _Alias; }
            set { _Alias = value; _AliasHasValue = true; }
        }
        public bool AliasHasValue { get { return _AliasHasValue; } }

        /// <summary>
        /// The first of two bool? auto-answer members. Acd and NonAcd are kept apart, each with its
        /// own flag.
        /// </summary>
        private const string _AutoAnswerAcdInteractionsPropertyName = "autoAnswerAcdInteractions";
        private bool? _AutoAnswerAcdInteractions;
        private bool _AutoAnswerAcdInteractionsHasValue;
        public bool? AutoAnswerAcdInteractions
        {
            get { return _AutoAnswerAcdInteractions; }
            set { _AutoAnswerAcdInteractions = value; _AutoAnswerAcdInteractionsHasValue = true; }
        }
        public bool AutoAnswerAcdInteractionsHasValue { get { return _AutoAnswerAcdInteractionsHasValue; } }

        /// <summary>
        /// Counterpart of autoAnswerAcdInteractions; assigning one never marks the other as set.
        /// </summary>
        private const string _AutoAnswerNonAcdInteractionsPropertyName = "autoAnswerNonAcdInteractions";
        private bool? _AutoAnswerNonAcdInteractions;
        private bool _AutoAnswerNonAcdInteractionsHasValue;
        public bool? AutoAnswerNonAcdInteractions
        {
            get { return _AutoAnswerNonAcdInteractions; }
            set { _AutoAnswerNonAcdInteractions = value; _AutoAnswerNonAcdInteractionsHasValue = true; }
        }
        public bool AutoAnswerNonAcdInteractionsHasValue { get { return _AutoAnswerNonAcdInteractionsHasValue; } }

        /// <summary>
        /// An empty list and null are different values, and either one raises the flag.
        /// </summary>
        private const string _CallbackEnabledWorkgroupsPropertyName = "callbackEnabledWorkgroups";
        private List<ConfigurationIdDataContract> _CallbackEnabledWorkgroups;
        private bool _CallbackEnabledWorkgroupsHasValue;
        public List<ConfigurationIdDataContract> CallbackEnabledWorkgroups
        {
            get { return _CallbackEnabledWorkgroups; }
            set { _CallbackEnabledWorkgroups = value; _CallbackEnabledWorkgroupsHasValue = true; }
        }
        public bool CallbackEnabledWorkgroupsHasValue { get { return _CallbackEnabledWorkgroupsHasValue; } }

        /// <summary>
        /// A third nullable date. Output formatting comes from SerializeDateTime and input parsing
        /// from ToNullableDateTime.
        /// </summary>
        private const string _ClientConfigDateLastModifiedPropertyName = "clientConfigDateLastModified";
        private DateTime? _ClientConfigDateLastModified;
        private bool _ClientConfigDateLastModifiedHasValue;
        public DateTime? ClientConfigDateLastModified
        {
            get { return _ClientConfigDateLastModified; }
            set { _ClientConfigDateLastModified = value; _ClientConfigDateLastModifiedHasValue = true; }
        }
        public bool ClientConfigDateLastModifiedHasValue { get { return _ClientConfigDateLastModifiedHasValue; } }

        /// <summary>
        /// Typed as InheritableConfigurationIdDataContract, unlike the plain
        /// ConfigurationIdDataContract members around it.
        /// </summary>
        private const string _ClientConfigurationTemplatePropertyName = "clientConfigurationTemplate";
        private InheritableConfigurationIdDataContract _ClientConfigurationTemplate;
        private bool _ClientConfigurationTemplateHasValue;
        public InheritableConfigurationIdDataContract ClientConfigurationTemplate
        {
            get { return _ClientConfigurationTemplate; }
            set { _ClientConfigurationTemplate = value; _ClientConfigurationTemplateHasValue = true; }
        }
        public bool ClientConfigurationTemplateHasValue { get { return _ClientConfigurationTemplateHasValue; } }

        /// <summary>
        /// A list of ClientTemplateInfoDataContract, read and written element by element.
        /// </summary>
        private const string _ClientTemplatePropertyName = "clientTemplate";
        private List<ClientTemplateInfoDataContract> _ClientTemplate;
        private bool _ClientTemplateHasValue;
        public List<ClientTemplateInfoDataContract> ClientTemplate
        {
            get { return _ClientTemplate; }
            set { _ClientTemplate = value; _ClientTemplateHasValue = true; }
        }
        public bool ClientTemplateHasValue { get { return _ClientTemplateHasValue; } }

        /// <summary>
        /// An int? member; the setter accepts any int, negatives included, with no range check.
        /// </summary>
        private const string _CostPropertyName = "cost";
        private int? _Cost;
        private bool _CostHasValue;
        public int? Cost
        {
            get { return _Cost; }
            set { _Cost = value; _CostHasValue = true; }
        }
        public bool CostHasValue { get { return _CostHasValue; } }

        /// <summary>
        /// A ConfigurationIdDataContract reference under key defaultWorkstation, kept as passed.
        /// </summary>
        private const string _DefaultWorkstationPropertyName = "defaultWorkstation";
        private ConfigurationIdDataContract _DefaultWorkstation;
        private bool _DefaultWorkstationHasValue;
        public ConfigurationIdDataContract DefaultWorkstation
        {
            get { return _DefaultWorkstation; }
            set { _DefaultWorkstation = value; _DefaultWorkstationHasValue = true; }
        }
        public bool DefaultWorkstationHasValue { get { return _DefaultWorkstationHasValue; } }

        /// <summary>
        /// The key keeps the capitalised ID suffix, emergencyResponderLocationID, so renaming the
        /// property must leave this literal unchanged if the JSON key is to stay the same.
        /// </summary>
        private const string _EmergencyResponderLocationIDPropertyName = "emergencyResponderLocationID";
        private string _EmergencyResponderLocationID;
        private bool _EmergencyResponderLocationIDHasValue;
        public string EmergencyResponderLocationID
        {
            get { return _EmergencyResponderLocationID; }
            set { _EmergencyResponderLocationID = value; _EmergencyResponderLocationIDHasValue = true; }
        }
        public bool EmergencyResponderLocationIDHasValue { get { return _EmergencyResponderLocationIDHasValue; } }

        /// <summary>
        /// Reading ExcludeFromDirectory as null does not show whether a value was supplied;
        /// ExcludeFromDirectoryHasValue does.
        /// </summary>
        private const string _ExcludeFromDirectoryPropertyName = "excludeFromDirectory";
        private bool? _ExcludeFromDirectory;
        private bool _ExcludeFromDirectoryHasValue;
        public bool? ExcludeFromDirectory
        {
            get { return _ExcludeFromDirectory; }
            set { _ExcludeFromDirectory = value; _ExcludeFromDirectoryHasValue = true; }
        }
        public bool ExcludeFromDirectoryHasValue { get { return _ExcludeFromDirectoryHasValue; } }

        /// <summary>
        /// A free-form string; the setter does no format or digit check.
        /// </summary>
        private const string _ExtensionPropertyName = "extension";
        private string _Extension;
        private bool _ExtensionHasValue;
        public string Extension
        {
            get { return _Extension; }
            set { _Extension = value; _ExtensionHasValue = true; }
        }
        public bool ExtensionHasValue { get { return _ExtensionHasValue; } }

        /// <summary>
        /// A bool? member whose flag is raised on any assignment, null included.
        /// </summary>
        private const string _FaxCapabilityPropertyName = "faxCapability";
        private bool? _FaxCapability;
        private bool _FaxCapabilityHasValue;
        public bool? FaxCapability
        {
            get { return _FaxCapability; }
            set { _FaxCapability = value; _FaxCapabilityHasValue = true; }
        }
        public bool FaxCapabilityHasValue { get { return _FaxCapabilityHasValue; } }

        /// <summary>
        /// An int? member under key homeSite, parsed by ToNullableInt32 and written by
        /// SerializeInt.
        /// </summary>
        private const string _HomeSitePropertyName = "homeSite";
        private int? _HomeSite;
        private bool _HomeSiteHasValue;
        public int? HomeSite
        {
            get { return _HomeSite; }
            set { _HomeSite = value; _HomeSiteHasValue = true; }
        }
        public bool HomeSiteHasValue { get { return _HomeSiteHasValue; } }

        /// <summary>
        /// One of two action references sharing ConfigurationIdDataContract, each with its own key
        /// and flag.
        /// </summary>
        private const string _InteractionDisconnectedActionPropertyName = "interactionDisconnectedAction";
        private ConfigurationIdDataContract _InteractionDisconnectedAction;
        private bool _InteractionDisconnectedActionHasValue;
        public ConfigurationIdDataContract InteractionDisconnectedAction
        {
            get { return _InteractionDisconnectedAction; }
            set { _InteractionDisconnectedAction = value; _InteractionDisconnectedActionHasValue = true; }
        }
        public bool InteractionDisconnectedActionHasValue { get { return _InteractionDisconnectedActionHasValue; } }

        /// <summary>
        /// Sits beside interactionOfferingTimeout by name, but the code keeps the two fully
        /// independent.
        /// </summary>
        private const string _InteractionOfferingActionPropertyName = "interactionOfferingAction";
        private ConfigurationIdDataContract _InteractionOfferingAction;
        private bool _InteractionOfferingActionHasValue;
        public ConfigurationIdDataContract InteractionOfferingAction
        {
            get { return _InteractionOfferingAction; }
            set { _InteractionOfferingAction = value; _InteractionOfferingActionHasValue = true; }
        }
        public bool InteractionOfferingActionHasValue { get { return _InteractionOfferingActionHasValue; } }

        /// <summary>
        /// Uses the same InheritableDurationPropertyDataContract type as the four parked timeouts.
        /// </summary>
        private const string _InteractionOfferingTimeoutPropertyName = "interactionOfferingTimeout";
        private InheritableDurationPropertyDataContract _InteractionOfferingTimeout;
        private bool _InteractionOfferingTimeoutHasValue;
        public InheritableDurationPropertyDataContract InteractionOfferingTimeout
        {
            get { return _InteractionOfferingTimeout; }
            set { _InteractionOfferingTimeout = value; _InteractionOfferingTimeoutHasValue = true; }
        }
        public bool InteractionOfferingTimeoutHasValue { get { return _InteractionOfferingTimeoutHasValue; } }

        /// <summary>
        /// A nested LicensePropertiesDataContract, replaced as a whole on assignment.
        /// </summary>
        private const string _LicensePropertiesPropertyName = "licenseProperties";
        private LicensePropertiesDataContract _LicenseProperties;
        private bool _LicensePropertiesHasValue;
        public LicensePropertiesDataContract LicenseProperties
        {
            get { return _LicenseProperties; }
            set { _LicenseProperties = value; _LicensePropertiesHasValue = true; }
        }
        public bool LicensePropertiesHasValue { get { return _LicensePropertiesHasValue; } }

        /// <summary>
        /// A ConfigurationIdDataContract reference under key location.
        /// </summary>
        private const string _LocationPropertyName = "location";
        private ConfigurationIdDataContract _Location;
        private bool _LocationHasValue;
        public ConfigurationIdDataContract Location
        {
            get { return _Location; }
            set { _Location = value; _LocationHasValue = true; }
        }
        public bool LocationHasValue { get { return _LocationHasValue; } }

        /// <summary>
        /// A bool? member, independent of the lyncLineUri, lyncOption and lyncSipAddress members
        /// that follow.
        /// </summary>
        private const string _LyncIntegrationEnabledPropertyName = "lyncIntegrationEnabled";
        private bool? _LyncIntegrationEnabled;
        private bool _LyncIntegrationEnabledHasValue;
        public bool? LyncIntegrationEnabled
        {
            get { return _LyncIntegrationEnabled; }
            set { _LyncIntegrationEnabled = value; _LyncIntegrationEnabledHasValue = true; }
        }
        public bool LyncIntegrationEnabledHasValue { get { return _LyncIntegrationEnabledHasValue; } }

        /// <summary>
        /// Kept as a plain string; no URI parsing or validation happens here.
        /// </summary>
        private const string _LyncLineUriPropertyName = "lyncLineUri";
        private string _LyncLineUri;
        private bool _LyncLineUriHasValue;
        public string LyncLineUri
        {
            get { return _LyncLineUri; }
            set { _LyncLineUri = value; _LyncLineUriHasValue = true; }
        }
        public bool LyncLineUriHasValue { get { return _LyncLineUriHasValue; } }

        /// <summary>
        /// The elements are read and written by JsonSerializedEnumConverters, as with MwiMode, and
        /// the list reference is stored without copying.
        /// </summary>
        private const string _LyncOptionPropertyName = "lyncOption";
        private List<LyncOptionDataContract> _LyncOption;
        private bool _LyncOptionHasValue;
        public List<LyncOptionDataContract> LyncOption
        {
            get { return _LyncOption; }
            set { _LyncOption = value; _LyncOptionHasValue = true; }
        }
        public bool LyncOptionHasValue { get { return _LyncOptionHasValue; } }

        /// <summary>
        /// A string under lyncSipAddress, stored exactly as given.
        /// </summary>
        private const string _LyncSipAddressPropertyName = "lyncSipAddress";
        private string _LyncSipAddress;
        private bool _LyncSipAddressHasValue;
        public string LyncSipAddress
        {
            get { return _LyncSipAddress; }
            set { _LyncSipAddress = value; _LyncSipAddressHasValue = true; }
        }
        public bool LyncSipAddressHasValue { get { return _LyncSipAddressHasValue; } }

        /// <summary>
        /// A nested MailboxPropertiesDataContract, assigned as one reference.
        /// </summary>
        private const string _MailboxPropertiesPropertyName = "mailboxProperties";
        private MailboxPropertiesDataContract _MailboxProperties;
        private bool _MailboxPropertiesHasValue;
        public MailboxPropertiesDataContract MailboxProperties
        {
            get { return _MailboxProperties; }
            set { _MailboxProperties = value; _MailboxPropertiesHasValue = true; }
        }
        public bool MailboxPropertiesHasValue { get { return _MailboxPropertiesHasValue; } }

        /// <summary>
        /// Independent of mwiEnabled and mwiMode; each of the three has its own flag.
        /// </summary>
        private const string _MwiAddressPropertyName = "mwiAddress";
        private string _MwiAddress;
        private bool _MwiAddressHasValue;
        public string MwiAddress
        {
            get { return _MwiAddress; }
            set { _MwiAddress = value; _MwiAddressHasValue = true; }
        }
        public bool MwiAddressHasValue { get { return _MwiAddressHasValue; } }

        /// <summary>
        /// Setting MwiEnabled does not set MwiMode or MwiAddress.
        /// </summary>
        private const string _MwiEnabledPropertyName = "mwiEnabled";
        private bool? _MwiEnabled;
        private bool _MwiEnabledHasValue;
        public bool? MwiEnabled
        {
            get { return _MwiEnabled; }
            set { _MwiEnabled = value; _MwiEnabledHasValue = true; }
        }
        public bool MwiEnabledHasValue { get { return _MwiEnabledHasValue; } }

        /// <summary>
        /// The nullable value type gives null as an assignable value, distinct from the unset state
        /// that the flag records.
        /// </summary>
        private const string _MwiModePropertyName = "mwiMode";
        private MwiModeDataContract? _MwiMode;
        private bool _MwiModeHasValue;
        public MwiModeDataContract? MwiMode
        {
            get { return _MwiMode; }
            set { _MwiMode = value; _MwiModeHasValue = true; }
        }
        public bool MwiModeHasValue { get { return _MwiModeHasValue; } }

        /// <summary>
        /// A List&lt;string&gt; whose elements may be null, since string is a reference type.
        /// </summary>
        private const string _NameSpellingsAsrPropertyName = "nameSpellingsAsr";
        private List<string> _NameSpellingsAsr;
        private bool _NameSpellingsAsrHasValue;
        public List<string> NameSpellingsAsr
        {
            get { return _NameSpellingsAsr; }
            set { _NameSpellingsAsr = value; _NameSpellingsAsrHasValue = true; }
        }
        public bool NameSpellingsAsrHasValue { get { return _NameSpellingsAsrHasValue; } }

        /// <summary>
        /// A single string under nameSpellingTts, separate from the list just above.
        /// </summary>
        private const string _NameSpellingTtsPropertyName = "nameSpellingTts";
        private string _NameSpellingTts;
        private bool _NameSpellingTtsHasValue;
        public string NameSpellingTts
        {
            get { return _NameSpellingTts; }
            set { _NameSpellingTts = value; _NameSpellingTtsHasValue = true; }
        }
        public bool NameSpellingTtsHasValue { get { return _NameSpellingTtsHasValue; } }

        /// <summary>
        /// A string under ntDomainUser, stored without parsing.
        /// </summary>
        private const string _NtDomainUserPropertyName = "ntDomainUser";
        private string _NtDomainUser;
        private bool _NtDomainUserHasValue;
        public string NtDomainUser
        {
            get { return _NtDomainUser; }
            set { _NtDomainUser = value; _NtDomainUserHasValue = true; }
        }
        public bool NtDomainUserHasValue { get { return _NtDomainUserHasValue; } }

        /// <summary>
        /// A string under outboundAni, stored as given.
        /// </summary>
        private const string _OutboundAniPropertyName = "outboundAni";
        private string _OutboundAni;
        private bool _OutboundAniHasValue;
        public string OutboundAni
        {
            get { return _OutboundAni; }
            set { _OutboundAni = value; _OutboundAniHasValue = true; }
        }
        public bool OutboundAniHasValue { get { return _OutboundAniHasValue; } }

        /// <summary>
        /// A bool? member under outlookIntegrationEnabled.
        /// </summary>
        private const string _OutlookIntegrationEnabledPropertyName = "outlookIntegrationEnabled";
        private bool? _OutlookIntegrationEnabled;
        private bool _OutlookIntegrationEnabledHasValue;
        public bool? OutlookIntegrationEnabled
        {
            get { return _OutlookIntegrationEnabled; }
            set { _OutlookIntegrationEnabled = value; _OutlookIntegrationEnabledHasValue = true; }
        }
        public bool OutlookIntegrationEnabledHasValue { get { return _OutlookIntegrationEnabledHasValue; } }

        /// <summary>
        /// A bool? member under pagerActive.
        /// </summary>
        private const string _PagerActivePropertyName = "pagerActive";
        private bool? _PagerActive;
        private bool _PagerActiveHasValue;
        public bool? PagerActive
        {
            get { return _PagerActive; }
            set { _PagerActive = value; _PagerActiveHasValue = true; }
        }
        public bool PagerActiveHasValue { get { return _PagerActiveHasValue; } }

        /// <summary>
        /// The first of four parked extension members. Each pairs by name with a timeout member but
        /// is stored and flagged separately.
        /// </summary>
        private const string _ParkedCallExtensionPropertyName = "parkedCallExtension";
        private InheritableStringPropertyDataContract _ParkedCallExtension;
        private bool _ParkedCallExtensionHasValue;
        public InheritableStringPropertyDataContract ParkedCallExtension
        {
            get { return _ParkedCallExtension; }
            set { _ParkedCallExtension = value; _ParkedCallExtensionHasValue = true; }
        }
        public bool ParkedCallExtensionHasValue { get { return _ParkedCallExtensionHasValue; } }

        /// <summary>
        /// Setting the parked call timeout leaves parkedCallExtension's flag unchanged.
        /// </summary>
        private const string _ParkedCallTimeoutPropertyName = "parkedCallTimeout";
        private InheritableDurationPropertyDataContract _ParkedCallTimeout;
        private bool _ParkedCallTimeoutHasValue;
        public InheritableDurationPropertyDataContract ParkedCallTimeout
        {
            get { return _ParkedCallTimeout; }
            set { _ParkedCallTimeout = value; _ParkedCallTimeoutHasValue = true; }
        }
        public bool ParkedCallTimeoutHasValue { get { return _ParkedCallTimeoutHasValue; } }

        /// <summary>
        /// Chat extension, stored as InheritableStringPropertyDataContract like the other parked
        /// extensions.
        /// </summary>
        private const string _ParkedChatExtensionPropertyName = "parkedChatExtension";
        private InheritableStringPropertyDataContract _ParkedChatExtension;
        private bool _ParkedChatExtensionHasValue;
        public InheritableStringPropertyDataContract ParkedChatExtension
        {
            get { return _ParkedChatExtension; }
            set { _ParkedChatExtension = value; _ParkedChatExtensionHasValue = true; }
        }
        public bool ParkedChatExtensionHasValue { get { return _ParkedChatExtensionHasValue; } }

        /// <summary>
        /// Chat timeout, independent of the chat extension above.
        /// </summary>
        private const string _ParkedChatTimeoutPropertyName = "parkedChatTimeout";
        private InheritableDurationPropertyDataContract _ParkedChatTimeout;
        private bool _ParkedChatTimeoutHasValue;
        public InheritableDurationPropertyDataContract ParkedChatTimeout
        {
            get { return _ParkedChatTimeout; }
            set { _ParkedChatTimeout = value; _ParkedChatTimeoutHasValue = true; }
        }
        public bool ParkedChatTimeoutHasValue { get { return _ParkedChatTimeoutHasValue; } }

        /// <summary>
        /// Email extension, same type as the call and chat extensions.
        /// </summary>
        private const string _ParkedEmailExtensionPropertyName = "parkedEmailExtension";
        private InheritableStringPropertyDataContract _ParkedEmailExtension;
        private bool _ParkedEmailExtensionHasValue;
        public InheritableStringPropertyDataContract ParkedEmailExtension
        {
            get { return _ParkedEmailExtension; }
            set { _ParkedEmailExtension = value; _ParkedEmailExtensionHasValue = true; }
        }
        public bool ParkedEmailExtensionHasValue { get { return _ParkedEmailExtensionHasValue; } }

        /// <summary>
        /// Email timeout, same type as the other parked timeouts.
        /// </summary>
        private const string _ParkedEmailTimeoutPropertyName = "parkedEmailTimeout";
        private InheritableDurationPropertyDataContract _ParkedEmailTimeout;
        private bool _ParkedEmailTimeoutHasValue;
        public InheritableDurationPropertyDataContract ParkedEmailTimeout
        {
            get { return _ParkedEmailTimeout; }
            set { _ParkedEmailTimeout = value; _ParkedEmailTimeoutHasValue = true; }
        }
        public bool ParkedEmailTimeoutHasValue { get { return _ParkedEmailTimeoutHasValue; } }

        /// <summary>
        /// Generic object extension, the last of the four extension members.
        /// </summary>
        private const string _ParkedGenericObjectExtensionPropertyName = "parkedGenericObjectExtension";
        private InheritableStringPropertyDataContract _ParkedGenericObjectExtension;
        private bool _ParkedGenericObjectExtensionHasValue;
        public InheritableStringPropertyDataContract ParkedGenericObjectExtension
        {
            get { return _ParkedGenericObjectExtension; }
            set { _ParkedGenericObjectExtension = value; _ParkedGenericObjectExtensionHasValue = true; }
        }
        public bool ParkedGenericObjectExtensionHasValue { get { return _ParkedGenericObjectExtensionHasValue; } }

        /// <summary>
        /// Generic object timeout, the last of the five InheritableDurationPropertyDataContract
        /// members.
        /// </summary>
        private const string _ParkedGenericObjectTimeoutPropertyName = "parkedGenericObjectTimeout";
        private InheritableDurationPropertyDataContract _ParkedGenericObjectTimeout;
        private bool _ParkedGenericObjectTimeoutHasValue;
        public InheritableDurationPropertyDataContract ParkedGenericObjectTimeout
        {
            get { return _ParkedGenericObjectTimeout; }
            set { _ParkedGenericObjectTimeout = value; _ParkedGenericObjectTimeoutHasValue = true; }
        }
        public bool ParkedGenericObjectTimeoutHasValue { get { return _ParkedGenericObjectTimeoutHasValue; } }

        /// <summary>
        /// Uses the same collection contract type as roles.
        /// </summary>
        private const string _PasswordPoliciesPropertyName = "passwordPolicies";
        private InheritableConfigurationIdCollectionDataContract _PasswordPolicies;
        private bool _PasswordPoliciesHasValue;
        public InheritableConfigurationIdCollectionDataContract PasswordPolicies
        {
            get { return _PasswordPolicies; }
            set { _PasswordPolicies = value; _PasswordPoliciesHasValue = true; }
        }
        public bool PasswordPoliciesHasValue { get { return _PasswordPoliciesHasValue; } }

        /// <summary>
        /// A nested PersonalInformationPropertiesDataContract, assigned as one reference.
        /// </summary>
        private const string _PersonalInformationPropertiesPropertyName = "personalInformationProperties";
        private PersonalInformationPropertiesDataContract _PersonalInformationProperties;
        private bool _PersonalInformationPropertiesHasValue;
        public PersonalInformationPropertiesDataContract PersonalInformationProperties
        {
            get { return _PersonalInformationProperties; }
            set { _PersonalInformationProperties = value; _PersonalInformationPropertiesHasValue = true; }
        }
        public bool PersonalInformationPropertiesHasValue { get { return _PersonalInformationPropertiesHasValue; } }

        /// <summary>
        /// An IdDisplayNameDataContract under key preferredLanguage.
        /// </summary>
        private const string _PreferredLanguagePropertyName = "preferredLanguage";
        private IdDisplayNameDataContract _PreferredLanguage;
        private bool _PreferredLanguageHasValue;
        public IdDisplayNameDataContract PreferredLanguage
        {
            get { return _PreferredLanguage; }
            set { _PreferredLanguage = value; _PreferredLanguageHasValue = true; }
        }
        public bool PreferredLanguageHasValue { get { return _PreferredLanguageHasValue; } }

        /// <summary>
        /// Uses the same collection contract type as passwordPolicies; the two fields are never
        /// combined.
        /// </summary>
        private const string _RolesPropertyName = "roles";
        private InheritableConfigurationIdCollectionDataContract _Roles;
        private bool _RolesHasValue;
        public InheritableConfigurationIdCollectionDataContract Roles
        {
            get { return _Roles; }
            set { _Roles = value; _RolesHasValue = true; }
        }
        public bool RolesHasValue { get { return _RolesHasValue; } }

        /// <summary>
        /// A nested SecurityRightsPropertiesDataContract, assigned as one reference.
        /// </summary>
        private const string _SecurityRightsPropertyName = "securityRights";
        private SecurityRightsPropertiesDataContract _SecurityRights;
        private bool _SecurityRightsHasValue;
        public SecurityRightsPropertiesDataContract SecurityRights
        {
            get { return _SecurityRights; }
            set { _SecurityRights = value; _SecurityRightsHasValue = true; }
        }
        public bool SecurityRightsHasValue { get { return _SecurityRightsHasValue; } }

        /// <summary>
        /// The property is named Skills, its key is skills, and its type is
        /// SkillSettingsPropertiesDataContract.
        /// </summary>
        private const string _SkillsPropertyName = "skills";
        private SkillSettingsPropertiesDataContract _Skills;
        private bool _SkillsHasValue;
        public SkillSettingsPropertiesDataContract Skills
        {
            get { return _Skills; }
            set { _Skills = value; _SkillsHasValue = true; }
        }
        public bool SkillsHasValue { get { return _SkillsHasValue; } }

        /// <summary>
        /// TimeSpan is a struct, so the list can be null but its entries cannot.
        /// </summary>
        private const string _StatisticsShiftStartsPropertyName = "statisticsShiftStarts";
        private List<TimeSpan> _StatisticsShiftStarts;
        private bool _StatisticsShiftStartsHasValue;
        public List<TimeSpan> StatisticsShiftStarts
        {
            get { return _StatisticsShiftStarts; }
            set { _StatisticsShiftStarts = value; _StatisticsShiftStartsHasValue = true; }
        }
        public bool StatisticsShiftStartsHasValue { get { return _StatisticsShiftStartsHasValue; } }

        /// <summary>
        /// A string under statusText.
        /// </summary>
        private const string _StatusTextPropertyName = "statusText";
        private string _StatusText;
        private bool _StatusTextHasValue;
        public string StatusText
        {
            get { return _StatusText; }
            set { _StatusText = value; _StatusTextHasValue = true; }
        }
        public bool StatusTextHasValue { get { return _StatusTextHasValue; } }

        /// <summary>
        /// umDestination and umRemoteOverride are separate strings with separate flags.
        /// </summary>
        private const string _UmDestinationPropertyName = "umDestination";
        private string _UmDestination;
        private bool _UmDestinationHasValue;
        public string UmDestination
        {
            get { return _UmDestination; }
            set { _UmDestination = value; _UmDestinationHasValue = true; }
        }
        public bool UmDestinationHasValue { get { return _UmDestinationHasValue; } }

        /// <summary>
        /// Independent of umDestination; setting one leaves the other unset.
        /// </summary>
        private const string _UmRemoteOverridePropertyName = "umRemoteOverride";
        private string _UmRemoteOverride;
        private bool _UmRemoteOverrideHasValue;
        public string UmRemoteOverride
        {
            get { return _UmRemoteOverride; }
            set { _UmRemoteOverride = value; _UmRemoteOverrideHasValue = true; }
        }
        public bool UmRemoteOverrideHasValue { get { return _UmRemoteOverrideHasValue; } }

        /// <summary>
        /// This member sits between the um strings and utilizations in the key list, in AddMembers,
        /// in the constructor and at ToString index 61.
        /// </summary>
        private const string _ClientConfigurationPropertiesPropertyName = "clientConfigurationProperties";
        private UserClientConfigurationPropertiesDataContract _ClientConfigurationProperties;
        private bool _ClientConfigurationPropertiesHasValue;
        public UserClientConfigurationPropertiesDataContract ClientConfigurationProperties
        {
            get { return _ClientConfigurationProperties; }
            set { _ClientConfigurationProperties = value; _ClientConfigurationPropertiesHasValue = true; }
        }
        public bool ClientConfigurationPropertiesHasValue { get { return _ClientConfigurationPropertiesHasValue; } }

        /// <summary>
        /// A nested UtilizationSettingsPropertiesDataContract under key utilizations.
        /// </summary>
        private const string _UtilizationsPropertyName = "utilizations";
        private UtilizationSettingsPropertiesDataContract _Utilizations;
        private bool _UtilizationsHasValue;
        public UtilizationSettingsPropertiesDataContract Utilizations
        {
            get { return _Utilizations; }
            set { _Utilizations = value; _UtilizationsHasValue = true; }
        }
        public bool UtilizationsHasValue { get { return _UtilizationsHasValue; } }

        /// <summary>
        /// A string under vniStation.
        /// </summary>
        private const string _VniStationPropertyName = "vniStation";
        private string _VniStation;
        private bool _VniStationHasValue;
        public string VniStation
        {
            get { return _VniStation; }
            set { _VniStation = value; _VniStationHasValue = true; }
        }
        public bool VniStationHasValue { get { return _VniStationHasValue; } }

        /// <summary>
        /// An int? member; the setter enforces no range.
        /// </summary>
        private const string _WhisperToneLevelPropertyName = "whisperToneLevel";
        private int? _WhisperToneLevel;
        private bool _WhisperToneLevelHasValue;
        public int? WhisperToneLevel
        {
            get { return _WhisperToneLevel; }
            set { _WhisperToneLevel = value; _WhisperToneLevelHasValue = true; }
        }
        public bool WhisperToneLevelHasValue { get { return _WhisperToneLevelHasValue; } }

        /// <summary>
        /// The last member everywhere: key constants, AddMembers, the constructor, and ToString
        /// index 65.
        /// </summary>
        private const string _WorkgroupsPropertyName = "workgroups";
        private List<ConfigurationIdDataContract> _Workgroups;
        private bool _WorkgroupsHasValue;
        public List<ConfigurationIdDataContract> Workgroups
        {
            get { return _Workgroups; }
            set { _Workgroups = value; _WorkgroupsHasValue = true; }
        }
        public bool WorkgroupsHasValue { get { return _WorkgroupsHasValue; } }

        /// <summary>
        /// Builds a one-line debug text of all 66 members, using each flag to print "&lt;not
        /// set&gt;" where the property was never assigned.
        /// </summary>
        public override string ToString()
        {
            // The placeholders {0} to {65} must line up one to one with the 66 arguments; an index
            // with no argument makes string.Format throw FormatException. Convert.ToString of a
            // null object returns an empty string, so Notes set to null prints Notes='' while an
            // unassigned Notes prints Notes='<not set>'. Cost = 5 prints Cost='5'. Dates and
            // booleans use the current culture, and a list prints its type name, not its elements.
            return string.Format(@"[UserDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccessControlGroupAssignment='{5}', AccessRights='{6}', AcdAgentGreeting='{7}', AcdAgentGreetingFile='{8}', AdministrativeRights='{9}', Alias='{10}', AutoAnswerAcdInteractions='{11}', AutoAnswerNonAcdInteractions='{12}', CallbackEnabledWorkgroups='{13}', ClientConfigDateLastModified='{14}', ClientConfigurationTemplate='{15}', ClientTemplate='{16}', Cost='{17}', DefaultWorkstation='{18}', EmergencyResponderLocationID='{19}', ExcludeFromDirectory='{20}', Extension='{21}', FaxCapability='{22}', HomeSite='{23}', InteractionDisconnectedAction='{24}', InteractionOfferingAction='{25}', InteractionOfferingTimeout='{26}', LicenseProperties='{27}', Location='{28}', LyncIntegrationEnabled='{29}', LyncLineUri='{30}', LyncOption='{31}', LyncSipAddress='{32}', MailboxProperties='{33}', MwiAddress='{34}', MwiEnabled='{35}', MwiMode='{36}', NameSpellingsAsr='{37}', NameSpellingTts='{38}', NtDomainUser='{39}', OutboundAni='{40}', OutlookIntegrationEnabled='{41}', PagerActive='{42}', ParkedCallExtension='{43}', ParkedCallTimeout='{44}', ParkedChatExtension='{45}', ParkedChatTimeout='{46}', ParkedEmailExtension='{47}', ParkedEmailTimeout='{48}', ParkedGenericObjectExtension='{49}', ParkedGenericObjectTimeout='{50}', PasswordPolicies='{51}', PersonalInformationProperties='{52}', PreferredLanguage='{53}', Roles='{54}', SecurityRights='{55}', Skills='{56}', StatisticsShiftStarts='{57}', StatusText='{58}', UmDestination='{59}', UmRemoteOverride='{60}', ClientConfigurationProperties='{61}', Utilizations='{62}', VniStation='{63}', WhisperToneLevel='{64}', Workgroups='{65}']",
                _ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>",
                _CreatedDateHasValue ? global::System.Convert.ToString(_CreatedDate) : "<not set>",
                _CustomAttributesHasValue ? global::System.Convert.ToString(_CustomAttributes) : "<not set>",
                _LastModifiedDateHasValue ? global::System.Convert.ToString(_LastModifiedDate) : "<not set>",
                _NotesHasValue ? global::System.Convert.ToString(_Notes) : "<not set>",
                _AccessControlGroupAssignmentHasValue ? global::System.Convert.ToString(_AccessControlGroupAssignment) : "<not set>",
                _AccessRightsHasValue ? global::System.Convert.ToString(_AccessRights) : "<not set>",
                _AcdAgentGreetingHasValue ? global::System.Convert.ToString(_AcdAgentGreeting) : "<not set>",
                _AcdAgentGreetingFileHasValue ? global::System.Convert.ToString(_AcdAgentGreetingFile) : "<not set>",
                _AdministrativeRightsHasValue ? global::System.Convert.ToString(_AdministrativeRights) : "<not set>",
                _AliasHasValue ? global::System.Convert.ToString(_Alias) : "<not set>",
                _AutoAnswerAcdInteractionsHasValue ? global::System.Convert.ToString(_AutoAnswerAcdInteractions) : "<not set>",
                _AutoAnswerNonAcdInteractionsHasValue ? global::System.Convert.ToString(_AutoAnswerNonAcdInteractions) : "<not set>",
                _CallbackEnabledWorkgroupsHasValue ? global::System.Convert.ToString(_CallbackEnabledWorkgroups) : "<not set>",
                _ClientConfigDateLastModifiedHasValue ? global::System.Convert.ToString(_ClientConfigDateLastModified) : "<not set>",
                _ClientConfigurationTemplateHasValue ? global::System.Convert.ToString(_ClientConfigurationTemplate) : "<not set>",
                _ClientTemplateHasValue ? global::System.Convert.ToString(_ClientTemplate) : "<not set>",
                _CostHasValue ? global::System.Convert.ToString(_Cost) : "<not set>",
                _DefaultWorkstationHasValue ? global::System.Convert.ToString(_DefaultWorkstation) : "<not set>",
                _EmergencyResponderLocationIDHasValue ? global::System.Convert.ToString(_EmergencyResponderLocationID) : "<not set>",
                _ExcludeFromDirectoryHasValue ? global::System.Convert.ToString(_ExcludeFromDirectory) : "<not set>",
                _ExtensionHasValue ? global::System.Convert.ToString(_Extension) : "<not set>",
                _FaxCapabilityHasValue ? global::System.Convert.ToString(_FaxCapability) : "<not set>",
                _HomeSiteHasValue ? global::System.Convert.ToString(_HomeSite) : "<not set>",
                _InteractionDisconnectedActionHasValue ? global::System.Convert.ToString(_InteractionDisconnectedAction) : "<not set>",
                _InteractionOfferingActionHasValue ? global::System.Convert.ToString(_InteractionOfferingAction) : "<not set>",
                _InteractionOfferingTimeoutHasValue ? global::System.Convert.ToString(_InteractionOfferingTimeout) : "<not set>",
                _LicensePropertiesHasValue ? global::System.Convert.ToString(_LicenseProperties) : "<not set>",
                _LocationHasValue ? global::System.Convert.ToString(_Location) : "<not set>",
                _LyncIntegrationEnabledHasValue ? global::System.Convert.ToString(_LyncIntegrationEnabled) : "<not set>",
                _LyncLineUriHasValue ? global::System.Convert.ToString(_LyncLineUri) : "<not set>",
                _LyncOptionHasValue ? global::System.Convert.ToString(_LyncOption) : "<not set>",
                _LyncSipAddressHasValue ? global::System.Convert.ToString(_LyncSipAddress) : "<not set>",
                _MailboxPropertiesHasValue ? global::System.Convert.ToString(_MailboxProperties) : "<not set>",
                _MwiAddressHasValue ? global::System.Convert.ToString(_MwiAddress) : "<not set>",
                _MwiEnabledHasValue ? global::System.Convert.ToString(_MwiEnabled) : "<not set>",
                _MwiModeHasValue ? global::System.Convert.ToString(_MwiMode) : "<not set>",
                _NameSpellingsAsrHasValue ? global::System.Convert.ToString(_NameSpellingsAsr) : "<not set>",
                _NameSpellingTtsHasValue ? global::System.Convert.ToString(_NameSpellingTts) : "<not set>",
                _NtDomainUserHasValue ? global::System.Convert.ToString(_NtDomainUser) : "<not set>",
                _OutboundAniHasValue ? global::System.Convert.ToString(_OutboundAni) : "<not set>",
                _OutlookIntegrationEnabledHasValue ? global::System.Convert.ToString(_OutlookIntegrationEnabled) : "<not set>",
                _PagerActiveHasValue ? global::System.Convert.ToString(_PagerActive) : "<not set>",
                _ParkedCallExtensionHasValue ? global::System.Convert.ToString(_ParkedCallExtension) : "<not set>",
                _ParkedCallTimeoutHasValue ? global::System.Convert.ToString(_ParkedCallTimeout) : "<not set>",
                _ParkedChatExtensionHasValue ? global::System.Convert.ToString(_ParkedChatExtension) : "<not set>",
                _ParkedChatTimeoutHasValue ? global::System.Convert.ToString(_ParkedChatTimeout) : "<not set>",
                _ParkedEmailExtensionHasValue ? global::System.Convert.ToString(_ParkedEmailExtension) : "<not set>",
                _ParkedEmailTimeoutHasValue ? global::System.Convert.ToString(_ParkedEmailTimeout) : "<not set>",
                _ParkedGenericObjectExtensionHasValue ? global::System.Convert.ToString(_ParkedGenericObjectExtension) : "<not set>",
                _ParkedGenericObjectTimeoutHasValue ? global::System.Convert.ToString(_ParkedGenericObjectTimeout) : "<not set>",
                _PasswordPoliciesHasValue ? global::System.Convert.ToString(_PasswordPolicies) : "<not set>",
                _PersonalInformationPropertiesHasValue ? global::System.Convert.ToString(_PersonalInformationProperties) : "<not set>",
                _PreferredLanguageHasValue ? global::System.Convert.ToString(_PreferredLanguage) : "<not set>",
                _RolesHasValue ? global::System.Convert.ToString(_Roles) : "<not set>",
                _SecurityRightsHasValue ? global::System.Convert.ToString(_SecurityRights) : "<not set>",
                _SkillsHasValue ? global::System.Convert.ToString(_Skills) : "<not set>",
                _StatisticsShiftStartsHasValue ? global::System.Convert.ToString(_StatisticsShiftStarts) : "<not set>",
                _StatusTextHasValue ? global::System.Convert.ToString(_StatusText) : "<not set>",
                _UmDestinationHasValue ? global::System.Convert.ToString(_UmDestination) : "<not set>",
                _UmRemoteOverrideHasValue ? global::System.Convert.ToString(_UmRemoteOverride) : "<not set>",
                _ClientConfigurationPropertiesHasValue ? global::System.Convert.ToString(_ClientConfigurationProperties) : "<not set>",
                _UtilizationsHasValue ? global::System.Convert.ToString(_Utilizations) : "<not set>",
                _VniStationHasValue ? global::System.Convert.ToString(_VniStation) : "<not set>",
                _WhisperToneLevelHasValue ? global::System.Convert.ToString(_WhisperToneLevel) : "<not set>",
                _WorkgroupsHasValue ? global::System.Convert.ToString(_Workgroups) : "<not set>"
                );
        }
    }
}
