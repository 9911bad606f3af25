/*
 * Defines the shape of an item holding one ComplexValueDataContract: the value itself plus a
 * read-only flag telling whether it was assigned. A null Val can therefore mean either "set to
 * null" or "never set".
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
    /// Provides mechanism for representing a custom object's value
    /// </summary>
    public interface ISpgValForComplexSing {
        ComplexValueDataContract Val { get; set; }
        /// <summary>
        /// The complex single-value contract shown sets this on every Val assignment and never
        /// clears it.
        /// </summary>
        bool ValHasValue { get; }
    }
}
