/*
 * Turns a parsed JSON object into the matching single-value data-instance contract. It reads the
 * object's type name and runs the factory stored for it in a static table, or builds a plain
 * BaseDataInstSingDataContract when there is none. The static constructor seeds fifteen built-in
 * URNs, each delegating to that subtype's ConvertFromJson. RegisterSubtype adds or overwrites
 * entries here and repeats the registration on BaseDataInstDataContract. CreateFromJson parses
 * text and defers to ConvertFromJson.
 */
namespace PELMEDEX.ICWS.Ipa
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;

    public class BaseDataInstSingDataContract : BaseDataInstDataContract
    {
        /// <summary>
        /// This class's own type-name-to-factory table. ConvertFromJson reads it and
        /// RegisterSubtype mutates it, and it is separate from the parent's registration, which
        /// RegisterSubtype updates through its own call.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, BaseDataInstSingDataContract>> _SubtypeFactories;

        protected BaseDataInstSingDataContract()
        {

            // Gives directly constructed instances the base single-value URN as their type value.
            // The JSON constructor leaves all state to base(json).
            this.__TypeValue = "urn:pelmedex.com:ipa:baseDataInstSing";
        }

        protected BaseDataInstSingDataContract(IDictionary<string, object> json) :
        base(json)
        {
        }

        static BaseDataInstSingDataContract()
        {
            // Filled once before any static member is first used, so dispatch always starts with
            // these fifteen names. Registering one of them again later replaces the built-in
            // factory.
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BaseDataInstSingDataContract>>();
            _SubtypeFactories["urn:pelmedex.com:ipa:booleanDataInstSing"] = (json)
            =>
                {
                    return BooleanDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:complexDataInstSing"] = (json)
            =>
                {
                    return ComplexDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:currencyDataInstSing"] = (json)
            =>
                {
                    return CurrencyDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:dateDataInstSing"] = (json)
            =>
                {
                    return DateDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:dateTimeDataInstSing"] = (json)
            =>
                {
                    return DateTimeDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:decimalDataInstSing"] = (json)
            =>
                {
                    return DecimalDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:durationDataInstSing"] = (json)
            =>
                {
                    return DurationDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:longDataInstSing"] = (json)
            =>
                {
                    return LongDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:mailboxDataInstSing"] = (json)
            =>
                {
                    return MailboxDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:skillDataInstSing"] = (json)
            =>
                {
                    return SkillDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:stringDataInstSing"] = (json)
            =>
                {
                    return StringDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:timeDataInstSing"] = (json)
            =>
                {
                    return TimeDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:uriDataInstSing"] = (json)
            =>
                {
                    return UriDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:userQueueDataInstSing"] = (json)
            =>
                {
                    return UserQueueDataInstSingDataContract.ConvertFromJson(json);
                };
            _SubtypeFactories["urn:pelmedex.com:ipa:workgroupQueueDataInstSing"] = (json)
            =>
                {
                    return WorkgroupQueueDataInstSingDataContract.ConvertFromJson(json);
                };
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            // Contributes nothing beyond the parent's members, so serialized output matches the
            // parent's.
            base.AddMembers(builder);
        }

        /// <summary>
        /// ParseObject throws ArgumentException when the top-level JSON is not an object.
        /// </summary>
        public static new BaseDataInstSingDataContract CreateFromJson(string json)
        {
            // Returns the subtype instance when the parsed object names a registered type, since
            // dispatch happens in ConvertFromJson.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Hides the parent's static method with new, so calling it through
        /// BaseDataInstDataContract would use that class's table instead of this one. Example:
        /// urn:pelmedex.com:ipa:longDataInstSing goes to
        /// LongDataInstSingDataContract.ConvertFromJson, while an unknown name such as a collection
        /// URN falls back to this class.
        /// </summary>
        public static new BaseDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, BaseDataInstSingDataContract> factory;
            // Short-circuits on a null name because TryGetValue throws ArgumentNullException for a
            // null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new BaseDataInstSingDataContract(json);
        }

        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseDataInstSingDataContract> factory)
        {
            // Overwrites any existing factory for the name, including a built-in one, rather than
            // throwing.
            _SubtypeFactories[typeName] = factory;
            // Registers the same pair on the parent class too. Func's covariant result lets this
            // narrower factory stand in where the parent's return type is wider.
            BaseDataInstDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Constant text with no field values.
            return "[BaseDataInstSingDataContract]";
        }
    }
}
