/*
 * Defines the shape of an item holding one CurrencyValueDataContract: the value plus a read-only
 * flag telling whether it was assigned. Readers check the flag to tell an explicit null from an
 * absent value.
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
    /// Provides the mechanism for currency values
    /// </summary>
    public interface ISpgValForCurrencySing {
        CurrencyValueDataContract Val { get; set; }
        /// <summary>
        /// In the currency single-value contract shown, any assignment to Val sets this, including
        /// null.
        /// </summary>
        bool ValHasValue { get; }
    }
}
