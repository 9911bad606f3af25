/*
 * Defines the shape of a single-valued string item: Val plus a read-only flag telling whether Val
 * was assigned. Among the classes shown, the date item implements it and keeps the date as a raw
 * string.
 */
using DataContractAttribute = System.Runtime.Serialization.DataContractAttribute;
using DataMemberAttribute = System.Runtime.Serialization.DataMemberAttribute;
using JsonBuilder = PELMEDEX.WebServices.Core.JsonBuilder;
using JsonParser = PELMEDEX.WebServices.Core.JsonParser;
using JsonConverters = PELMEDEX.WebServices.Core.JsonConverters;
using JsonBuilderOptions = PELMEDEX.WebServices.Core.JsonBuilderOptions;
using DictionaryExtensions = PELMEDEX.WebServices.Core.DictionaryExtensions;

namespace PELMEDEX.ICWS.Ipa {
    /// <summary>
    /// Provides the contract for a string value
    /// </summary>
    public interface ISpgValForStringSing {
        string Val { get; set; }
        /// <summary>
        /// Set on any Val assignment by the implementing class shown, and never cleared.
        /// </summary>
        bool ValHasValue { get; }
    }
}
