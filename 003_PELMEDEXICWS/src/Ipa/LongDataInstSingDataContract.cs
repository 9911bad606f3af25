using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Long data instance data contract
    /// </summary>
    public class LongDataInstSingDataContract : BaseDataInstSingDataContract, ISpgValForStringSing
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LongDataInstSingDataContract"/> class.
        /// </summary>
        public LongDataInstSingDataContract()
        {
            // The JSON type identifier used to pick this class during base-type parsing. Renaming
            // it breaks round-tripping.
            __TypeValue = "urn:pelmedex.com:ipa:longDataInstSing";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LongDataInstSingDataContract"/> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected LongDataInstSingDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Val is read as a string. The long value stays as text and is never range-checked or
            // parsed here.
            json.SetValue(_ValPropertyName, v => this.Val = v, JsonConverters.ToString, JsonBuilderOptions.EmitNullValues, "LongDataInstSingDataContract");
        }

        #region Data Members

        /// <summary>
        /// Gets the data instance string value.
        /// </summary>
        public string Val
        {
            get
            {
                return this._Val;
            }
            set
            {
                this._Val = value;
                // Setting Val to null still marks it set, so it serializes as "val": null rather
                // than being omitted.
                this._ValHasValue = true;
            }
        }
        const string _ValPropertyName = "val";
        string _Val;
        bool _ValHasValue;
        /// <summary>
        /// Checks if Val has been set.
        /// </summary>
        public bool ValHasValue
        {
            get
            {
                return this._ValHasValue;
            }
        }

        #endregion

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The base members are written first, and Val is added only when it was assigned.
            builder.AddMember(_ValPropertyName, this._Val, this._ValHasValue, JsonBuilderOptions.EmitNullValues, JsonBuilder.SerializeString);
        }
        /// <summary>
        /// Creates the instance from json.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>The data contract instance.</returns>
        public new static LongDataInstSingDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Converts the json value dictionary to an instance.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>The data contract instance.</returns>
        public new static LongDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var identifier = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, LongDataInstSingDataContract> factory;
            // A JSON type name matching a registered subtype sends construction to that factory.
            // Otherwise this class is built directly.
            if (identifier != null && _SubtypeFactories.TryGetValue(identifier, out factory))
                return factory(json);
            return new LongDataInstSingDataContract(json);
        }
        static readonly Dictionary<string, Func<IDictionary<string, object>, LongDataInstSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LongDataInstSingDataContract>>();
        /// <summary>
        /// Registers a factory for a specific type.
        /// </summary>
        /// <param name="typeName">The name of the type to use the subtype factory for. (eg. urn:SubType)</param>
        /// <param name="factory">The factory that will create instances from json.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LongDataInstSingDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // The factory is shared with the base single-value contract so base lookups resolve to
            // it as well.
            BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// Returns the information in the current data contract.
        /// </summary>
        /// <returns>The current data.</returns>
        public override string ToString()
        {
            return string.Format("[LongDataInstSingDataContract: Val='{0}']", this._ValHasValue ? Convert.ToString(this._Val) : "<not set>");
        }
    }
}
