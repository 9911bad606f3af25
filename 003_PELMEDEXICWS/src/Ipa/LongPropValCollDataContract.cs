using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// A collection of long property values
    /// </summary>
    public class LongPropValCollDataContract : BasePropValCollDataContract, ISpgItemsForStringColl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LongPropValCollDataContract"/> class.
        /// </summary>
        public LongPropValCollDataContract()
        {
            // Identifier matched during subtype lookup on the base property value collection
            // contract.
            __TypeValue = "urn:pelmedex.com:ipa:longPropValColl";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LongPropValCollDataContract"/> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected LongPropValCollDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The elements use the string item contract, so the long values travel as text with no
            // numeric check.
            json.SetValue(_ItemsPropertyName, v => this.Items = v, o0 => JsonConverters.ToList<StringDataInstCollItemDataContract>(o0, o1 => JsonConverters.ToObject<StringDataInstCollItemDataContract>(o1, StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.EmitNullValues, "LongPropValCollDataContract");
        }

        #region Data Members

        /// <summary>
        /// Gets the property values
        /// </summary>
        public List<StringDataInstCollItemDataContract> Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                this._Items = value;
                // Assigning null marks Items set, which leads to "items": null in the output.
                this._ItemsHasValue = true;
            }
        }
        const string _ItemsPropertyName = "items";
        List<StringDataInstCollItemDataContract> _Items;
        bool _ItemsHasValue;
        /// <summary>
        /// Checks if Items has been set.
        /// </summary>
        public bool ItemsHasValue
        {
            get
            {
                return this._ItemsHasValue;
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
            // An unset Items is omitted. A set empty list is written as [].
            builder.AddMember(_ItemsPropertyName, this._Items, this._ItemsHasValue, JsonBuilderOptions.EmitNullValues, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        /// <summary>
        /// Creates the instance from json.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>The data contract instance.</returns>
        public new static LongPropValCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Converts the json value dictionary to an instance.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>The data contract instance.</returns>
        public new static LongPropValCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var identifier = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, LongPropValCollDataContract> factory;
            // An exact type-name match uses the registered factory. Anything else builds this
            // class.
            if (identifier != null && _SubtypeFactories.TryGetValue(identifier, out factory))
                return factory(json);
            return new LongPropValCollDataContract(json);
        }
        static readonly Dictionary<string, Func<IDictionary<string, object>, LongPropValCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LongPropValCollDataContract>>();
        /// <summary>
        /// Registers a factory for a specific type.
        /// </summary>
        /// <param name="typeName">The name of the type to use the subtype factory for. (eg. urn:SubType)</param>
        /// <param name="factory">The factory that will create instances from json.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LongPropValCollDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Registration is mirrored to the base property value collection contract for
            // base-typed parsing.
            BasePropValCollDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// Returns the information in the current data contract.
        /// </summary>
        /// <returns>The current data.</returns>
        public override string ToString()
        {
            return string.Format("[LongPropValCollDataContract: Items='{0}']", this._ItemsHasValue ? Convert.ToString(this._Items) : "<not set>");
        }
    }
}
