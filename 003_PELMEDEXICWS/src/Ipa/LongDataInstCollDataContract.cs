using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// A collection of long data instances
    /// </summary>
    public class LongDataInstCollDataContract : BaseDataInstCollDataContract, ISpgItemsForStringColl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LongDataInstCollDataContract"/> class.
        /// </summary>
        public LongDataInstCollDataContract()
        {
            // This type name is what subtype lookup on the base collection contract compares
            // against.
            __TypeValue = "urn:pelmedex.com:ipa:longDataInstColl";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LongDataInstCollDataContract"/> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected LongDataInstCollDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The items are string-item contracts even though this is a long collection. The JSON
            // carries the numbers as text, and nothing here checks that they parse as long.
            json.SetValue(_ItemsPropertyName, v => this.Items = v, o0 => JsonConverters.ToList<StringDataInstCollItemDataContract>(o0, o1 => JsonConverters.ToObject<StringDataInstCollItemDataContract>(o1, StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.EmitNullValues, "LongDataInstCollDataContract");
        }

        #region Data Members

        /// <summary>
        /// Gets the items.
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
                // An assigned null still counts as set and is written out as JSON null, because of
                // EmitNullValues.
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
            // When Items was never assigned, the "items" key is left out entirely. An empty list
            // is written as [].
            builder.AddMember(_ItemsPropertyName, this._Items, this._ItemsHasValue, JsonBuilderOptions.EmitNullValues, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        /// <summary>
        /// Creates the instance from json.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>The data contract instance.</returns>
        public new static LongDataInstCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Converts the json value dictionary to an instance.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>The data contract instance.</returns>
        public new static LongDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var identifier = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, LongDataInstCollDataContract> factory;
            // Subtype factories take priority only when the type name in the JSON matches exactly.
            // An unknown name falls back to this class.
            if (identifier != null && _SubtypeFactories.TryGetValue(identifier, out factory))
                return factory(json);
            return new LongDataInstCollDataContract(json);
        }
        static readonly Dictionary<string, Func<IDictionary<string, object>, LongDataInstCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LongDataInstCollDataContract>>();
        /// <summary>
        /// Registers a factory for a specific type.
        /// </summary>
        /// <param name="typeName">The name of the type to use the subtype factory for. (eg. urn:SubType)</param>
        /// <param name="factory">The factory that will create instances from json.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LongDataInstCollDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Registration also reaches the base collection contract, so base-typed parsing can
            // produce the subtype.
            PELMEDEX.ICWS.Ipa.BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// Returns the information in the current data contract.
        /// </summary>
        /// <returns>The current data.</returns>
        public override string ToString()
        {
            // Convert.ToString on a List shows its type name, not the items.
            return string.Format("[LongDataInstCollDataContract: Items='{0}']", this._ItemsHasValue ? Convert.ToString(this._Items) : "<not set>");
        }
    }
}
