/*
 * Models a single complex property value as a JSON data contract, layered over
 * BasePropValSingDataContract, whose only own member is an optional "val" object. Reading enters
 * through CreateFromJson or ConvertFromJson. These pick a factory registered for the JSON type
 * name, or fall back to the protected JSON constructor. Writing runs the base AddMembers and then
 * adds "val". The private set flag is raised by the Val setter, and it is what AddMember and
 * ToString receive to tell whether the value counts as present.
 */
namespace PELMEDEX.ICWS.Ipa
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;

    public class ComplexPropValSingDataContract : BasePropValSingDataContract, ISpgValForComplexSing
    {
        /// <summary>
        /// Static and keyed by JSON type name. RegisterSubtype writes it and ConvertFromJson reads
        /// it, so a subtype must be registered before any JSON naming it is converted.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ComplexPropValSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ComplexPropValSingDataContract>>();
        private const string _ValPropertyName = "val";
        private ComplexValueDataContract _Val;
        private bool _ValHasValue;

        public ComplexPropValSingDataContract()
        {
            base.__TypeValue = "urn:pelmedex.com:ipa:complexPropValSing";
        }

        protected ComplexPropValSingDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue<ComplexValueDataContract>("val", v => this.Val = v, o => JsonConverters.ToObject<ComplexValueDataContract>(o, new ObjectConverter<ComplexValueDataContract>(ComplexValueDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "ComplexPropValSingDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<ComplexValueDataContract>("val", this._Val, this._ValHasValue, JsonBuilderOptions.Optional, new Func<ComplexValueDataContract, string>(JsonBuilder.SerializeDataContract));
        }

        public static ComplexPropValSingDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, ComplexPropValSingDataContract> contract;
            string typeNameOrNull = json.GetTypeNameOrNull();
            // A missing type name, or one with no factory, falls back to this class. For example,
            // a registered name yields contract(json), while an unknown name yields a plain
            // ComplexPropValSingDataContract.
            if ((typeNameOrNull != null) && _SubtypeFactories.TryGetValue(typeNameOrNull, out contract))
            {
                return contract(json);
            }
            return new ComplexPropValSingDataContract(json);
        }

        public static ComplexPropValSingDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ComplexPropValSingDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Registering twice under one name overwrites the earlier factory here. The same
            // factory also goes to the base class, which accepts it through delegate return-type
            // covariance.
            BasePropValSingDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[ComplexPropValSingDataContract: Val='{0}']", this._ValHasValue ? Convert.ToString(this._Val) : "<not set>");
        }

        public ComplexValueDataContract Val
        {
            get
            {
                return this._Val;
            }
            set
            {
                this._Val = value;
                // The flag is raised even when the value is null, and nothing sets it back to
                // false.
                this._ValHasValue = true;
            }
        }

        public bool ValHasValue
        {
            get
            {
                return this._ValHasValue;
            }
        }
    }
}
