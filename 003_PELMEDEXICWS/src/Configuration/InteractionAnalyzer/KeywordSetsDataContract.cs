/*
 * Wraps a list of keyword sets under the JSON key "items". It uses the same assigned-or-not flag,
 * subtype factory dispatch and key-based reading and writing as KeywordSetDataContract. Each list
 * element is converted through KeywordSetDataContract.ConvertFromJson, so subtypes registered on
 * that class apply to every item.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionAnalyzer
{
    public class KeywordSetsDataContract : DataContractBase
    {

        #region Constructor

        public KeywordSetsDataContract()
            : base()
        {
        }

        protected KeywordSetsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Reads the list with OmitEmptyObjects rather than the NeverOmit used by each keyword
            // set's own members. AddMembers passes the same option, so both directions treat Items
            // alike.
            json.SetValue(_ItemsPropertyName, v => Items = v, list0 => JsonConverters.ToList(list0, obj0 => JsonConverters.ToObject<KeywordSetDataContract>(obj0, KeywordSetDataContract.ConvertFromJson)), JsonBuilderOptions.OmitEmptyObjects, typeof(KeywordSetsDataContract).Name);
        }

        #endregion

        #region Subtypes

        private static readonly Dictionary<string, Func<IDictionary<string, object>, KeywordSetsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, KeywordSetsDataContract>>();

        #endregion

        #region Constants

        private const string _ItemsPropertyName = "items";

        #endregion

        #region Private Fields

        private List<PELMEDEX.ICWS.Configuration.InteractionAnalyzer.KeywordSetDataContract> _Items;
        private bool _ItemsHasValue;

        #endregion
    
        #region Public Properties

        public List<PELMEDEX.ICWS.Configuration.InteractionAnalyzer.KeywordSetDataContract> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }


        #endregion

        #region AddMembers method

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.OmitEmptyObjects, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract<PELMEDEX.ICWS.Configuration.InteractionAnalyzer.KeywordSetDataContract>));
        }
        #endregion

        #region CreateFromJson methods

        public static KeywordSetsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        #endregion

        #region ConvertFromJson method

        /// <summary>
        /// Dispatches exactly like KeywordSetDataContract.ConvertFromJson, but against this class's
        /// own factory dictionary, so a type name registered for keyword sets is not recognized at
        /// this level.
        /// </summary>
        public static new KeywordSetsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, KeywordSetsDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new KeywordSetsDataContract(json);
        }
        #endregion

        #region RegisterSubtype method

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, KeywordSetsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        #endregion

        #region ToString method

        public override string ToString()
        {
            // Prints <not set> when Items was never assigned; otherwise Convert.ToString gives the
            // List type name, not the individual keyword sets.
            return string.Format(@"[KeywordSetsDataContract: Items='{0}']",
                _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
        #endregion
    }
}
