/*
 * Defines the shape of a single-valued boolean item: a nullable Val plus a read-only flag telling
 * whether Val was ever assigned. This lets an assigned null be told apart from a value that was
 * never set.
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
    /// Provides the contract for representing boolean values
    /// </summary>
    public interface ISpgValForBooleanSing {
        bool? Val { get; set; }
        /// <summary>
        /// In the boolean data contract shown, any assignment to Val sets this, null included.
        /// </summary>
        bool ValHasValue { get; }
    }
}
