/*
 * WARNING: Changes to this file may cause incorrect behavior, we suggest using generation
 *
 * This code is generated & will be overwritten.
 */

using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.InteractionAnalyzer
{
    /// <summary>
    /// Preview result of keyword, accuracy index, and matched pronunciations at run time.
    /// </summary>
    public class PreviewKeywordRuntimeResultDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// These are the JSON member keys, used both when reading in the constructor and when
        /// writing in AddMembers.
        /// </summary>
        private const string _AccuracyIndexPropertyName = "accuracyIndex";
        private const string _AccuracyIndexStandardDeviationPropertyName = "accuracyIndexStandardDeviation";
        private const string _RuntimePronunciationsPropertyName = "runtimePronunciations";
        private const string _RuntimeAntiPronunciationsPropertyName = "runtimeAntiPronunciations";

        #region Private Fields
#pragma warning disable 0169
#pragma warning disable 0414
        /// <summary>
        /// The accuracy values are held as strings exactly as parsed. No numeric conversion happens
        /// here.
        /// </summary>
        private string _AccuracyIndex;
        /// <summary>
        /// The HasValue flags record whether a member was present or assigned, independent of
        /// whether its value is null.
        /// </summary>
        private bool _AccuracyIndexHasValue;
        private string _AccuracyIndexStandardDeviation;
        private bool _AccuracyIndexStandardDeviationHasValue;
        private List<string> _RuntimePronunciations;
        private bool _RuntimePronunciationsHasValue;
        private List<string> _RuntimeAntiPronunciations;
        private bool _RuntimeAntiPronunciationsHasValue;
#pragma warning restore 0414
#pragma warning restore 0169
        #endregion

        #region Public Properties
        public string AccuracyIndex
        {
            get
            {
                return _AccuracyIndex;
            }
            set
            {
                // Any assignment, including null, marks the member as present for serialization.
                _AccuracyIndex = value;
                _AccuracyIndexHasValue = true;
            }
        }
        public bool AccuracyIndexHasValue
        {
            get
            {
                return _AccuracyIndexHasValue;
            }
        }
        public string AccuracyIndexStandardDeviation
        {
            get
            {
                return _AccuracyIndexStandardDeviation;
            }
            set
            {
                _AccuracyIndexStandardDeviation = value;
                _AccuracyIndexStandardDeviationHasValue = true;
            }
        }
        public bool AccuracyIndexStandardDeviationHasValue
        {
            get
            {
                return _AccuracyIndexStandardDeviationHasValue;
            }
        }
        public List<string> RuntimePronunciations
        {
            get
            {
                return _RuntimePronunciations;
            }
            set
            {
                _RuntimePronunciations = value;
                _RuntimePronunciationsHasValue = true;
            }
        }
        public bool RuntimePronunciationsHasValue
        {
            get
            {
                return _RuntimePronunciationsHasValue;
            }
        }
        public List<string> RuntimeAntiPronunciations
        {
            get
            {
                return _RuntimeAntiPronunciations;
            }
            set
            {
                _RuntimeAntiPronunciations = value;
                _RuntimeAntiPronunciationsHasValue = true;
            }
        }
        public bool RuntimeAntiPronunciationsHasValue
        {
            get
            {
                return _RuntimeAntiPronunciationsHasValue;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a <see cref="PreviewKeywordRuntimeResultDataContract"/> instance.
        /// </summary>
        public PreviewKeywordRuntimeResultDataContract()
        {
        }

        /// <summary>
        /// Initializes a <see cref="PreviewKeywordRuntimeResultDataContract"/> instance.
        /// </summary>
        /// <param name="json">A dictionary containing all of the members needed to initialize an instance.</param>
        protected PreviewKeywordRuntimeResultDataContract(IDictionary<string, object> json) : base(json)
        {
            // JsonBuilderOptions.None is used here where the keyword set message uses AllowNull,
            // so null handling for these members follows JsonBuilder's default rather than
            // allowing nulls.
            json.SetValue(_AccuracyIndexPropertyName, (v) => AccuracyIndex = v, JsonConverters.ToString, JsonBuilderOptions.None, "PreviewKeywordRuntimeResultDataContract");
            json.SetValue(_AccuracyIndexStandardDeviationPropertyName, (v) => AccuracyIndexStandardDeviation = v, JsonConverters.ToString, JsonBuilderOptions.None, "PreviewKeywordRuntimeResultDataContract");
            // Pronunciation lists are read element by element as strings. A missing member leaves
            // both the list and its flag unset.
            json.SetValue(_RuntimePronunciationsPropertyName, (v) => RuntimePronunciations = v, (o0) => { return o0.ToList(JsonConverters.ToString); }, JsonBuilderOptions.None, "PreviewKeywordRuntimeResultDataContract");
            // Anti-pronunciations are parsed the same way as pronunciations, but into a separate
            // list with its own flag.
            json.SetValue(_RuntimeAntiPronunciationsPropertyName, (v) => RuntimeAntiPronunciations = v, (o0) => { return o0.ToList(JsonConverters.ToString); }, JsonBuilderOptions.None, "PreviewKeywordRuntimeResultDataContract");
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Adds the content of the <see cref="PreviewKeywordRuntimeResultDataContract"/> to an existing <see cref="JsonBuilder"/>.
        /// </summary>
        /// <param name="builder">A <see cref="JsonBuilder"/> used to assemble the JSON representation of a <see cref="PreviewKeywordRuntimeResultDataContract"/>.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written before this class's own members.
            base.AddMembers(builder);
            // Members whose HasValue flag is false are left out of the output.
            builder.AddMember(_AccuracyIndexPropertyName, _AccuracyIndex, _AccuracyIndexHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_AccuracyIndexStandardDeviationPropertyName, _AccuracyIndexStandardDeviation, _AccuracyIndexStandardDeviationHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // Lists are serialized as JSON arrays of strings, and their order is preserved.
            builder.AddMember(_RuntimePronunciationsPropertyName, _RuntimePronunciations, _RuntimePronunciationsHasValue, JsonBuilderOptions.None, (list0) => { return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString); });
            builder.AddMember(_RuntimeAntiPronunciationsPropertyName, _RuntimeAntiPronunciations, _RuntimeAntiPronunciationsHasValue, JsonBuilderOptions.None, (list0) => { return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString); });
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Initializes a <see cref="PreviewKeywordRuntimeResultDataContract"/> instance.
        /// </summary>
        /// <param name="json">A JSON string containing data to initialize a <see cref="PreviewKeywordRuntimeResultDataContract"/> instance.</param>
        /// <returns>A new instance of <see cref="PreviewKeywordRuntimeResultDataContract"/>.</returns>
        public static PreviewKeywordRuntimeResultDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Initializes a <see cref="PreviewKeywordRuntimeResultDataContract"/> instance.
        /// </summary>
        /// <param name="json">A dictionary containing all of the members needed to initialize a <see cref="PreviewKeywordRuntimeResultDataContract"/> instance.</param>
        /// <returns>A new instance of <see cref="PreviewKeywordRuntimeResultDataContract"/>.</returns>
        public new static PreviewKeywordRuntimeResultDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, PreviewKeywordRuntimeResultDataContract> factory;

            var typeName = json.GetTypeNameOrNull();
            // A registered subtype factory takes precedence over constructing this class directly.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new PreviewKeywordRuntimeResultDataContract(json);
        }

        /// <summary>
        /// Registers a factory method that will be used to create instance of the specified sub type.
        /// </summary>
        /// <param name="typeName">A <see cref="string"/> containing the full type name for PreviewKeywordRuntimeResultDataContract</param>
        /// <param name="factory"> A <see cref="MessageFactory"/> that can create an instance of a class derived from <see cref="PreviewKeywordRuntimeResultDataContract"/>.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PreviewKeywordRuntimeResultDataContract> factory)
        {
            // Only this class's table is updated, since the base is DataContractBase and has no
            // subtype registration shown here. A later registration under the same name replaces
            // the earlier one.
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Returns a String that represents the current <see cref="PreviewKeywordRuntimeResultDataContract"/>.
        /// </summary>
        public override string ToString()
        {
            // Members that were never set print as "<not set>", which distinguishes them from
            // members set to null or empty.
            return string.Format("[PreviewKeywordRuntimeResultDataContract: AccuracyIndex='{0}', AccuracyIndexStandardDeviation='{1}', RuntimePronunciations='{2}', RuntimeAntiPronunciations='{3}']",
            this._AccuracyIndexHasValue ? Convert.ToString(this._AccuracyIndex) : "<not set>", 
            this._AccuracyIndexStandardDeviationHasValue ? Convert.ToString(this._AccuracyIndexStandardDeviation) : "<not set>", 
            this._RuntimePronunciationsHasValue ? Convert.ToString(this._RuntimePronunciations) : "<not set>", 
            this._RuntimeAntiPronunciationsHasValue ? Convert.ToString(this._RuntimeAntiPronunciations) : "<not set>");
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// This is shared static state with no lock. Register subtypes before any concurrent
        /// parsing begins.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PreviewKeywordRuntimeResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PreviewKeywordRuntimeResultDataContract>>();
        #endregion

    }
}
