using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionOptimizer
{
    /// <summary>
    /// Represents a object contract in the PELMEDEX.ICWS.Configuration
    /// Data interchange format.
    /// </summary>
    public class InteractionOptimizerSchedulingUnitsDataContract : DataContractBase
    {
        private const string _ItemsPropertyName = "items";

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="InteractionOptimizerSchedulingUnitsDataContract" /> class.
        /// </summary>
        public InteractionOptimizerSchedulingUnitsDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InteractionOptimizerSchedulingUnitsDataContract" /> class from Json as an object.
        /// </summary>        
	    protected InteractionOptimizerSchedulingUnitsDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
	    {
		    // Each element of the "items" array goes through
		    // InteractionOptimizerSchedulingUnitDataContract.ConvertFromJson rather than its
		    // constructor, so items that carry a registered subtype name come back as that
		    // subtype. Items is assigned through the setter, so ItemsHasValue becomes true only
		    // when the key is present in the JSON.
		    json.SetValue(_ItemsPropertyName, x => Items = x, objValue => objValue.ToList(objValue1 => objValue1.ToObject(InteractionOptimizerSchedulingUnitDataContract.ConvertFromJson)), JsonBuilderOptions.None, "InteractionOptimizerSchedulingUnitsDataContract");
	    }

        #endregion
        #region Properties
        
		/// <summary>
        /// Gets or sets the Items.
        /// </summary>
        /// <remarks>
        /// Items
        /// </remarks>
        public global::System.Collections.Generic.List<InteractionOptimizerSchedulingUnitDataContract> Items
		{
			get { return _Items; }
			set 
			{
				_Items = value;
				// The flag is set even when value is null. This lets a caller tell "explicitly set
				// to null" apart from "never set", and AddMembers writes the member only when the
				// flag is true.
				_ItemsHasValue = true;
			}
		}
		private global::System.Collections.Generic.List<InteractionOptimizerSchedulingUnitDataContract> _Items;
		private bool _ItemsHasValue;

        /// <summary>
        /// Gets a value indicating whether the Items has been set.
        /// </summary>
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }


        #endregion
        #region Methods
        
        /// <summary>
        /// Writes the stored values to the builder.
        /// </summary>
        /// <param name="builder">The builder to write to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Passing _ItemsHasValue lets the builder leave "items" out of the output entirely for
            // a contract that never had it set. Each element is serialized through its own
            // contract, so subtype members are written too.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));            
        }

        /// <summary>
        /// Creates the Contract from a Json formatted string.
        /// </summary>
        /// <param name="json">The Json string for the Contract.</param>
        /// <returns>A Contract created from the Json string.</returns>
        public static new InteractionOptimizerSchedulingUnitsDataContract CreateFromJson(string json)
        {
            // Parsing and subtype dispatch both go through ConvertFromJson, so a string and an
            // already parsed object give the same result type.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates the Contract from the provided Json formatted object.
        /// </summary>
        /// <param name="json">The Json object for the Contract.</param>
        /// <returns>A Contract created from the Json string.</returns>
        public static new InteractionOptimizerSchedulingUnitsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string type = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionOptimizerSchedulingUnitsDataContract> subtypeFactory;
            // A missing type name, or one with no registered factory, falls back to the base
            // contract. Unknown subtypes therefore parse without error but lose their extra
            // members.
            if (type != null && _SubtypeFactories.TryGetValue(type, out subtypeFactory))
            {
                return subtypeFactory(json);
            }

            return new InteractionOptimizerSchedulingUnitsDataContract(json);
        }


        /// <summary>
        /// A list of factories that takes a json object and returns 
        /// the appropriate Subtype.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionOptimizerSchedulingUnitsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionOptimizerSchedulingUnitsDataContract>>();

        /// <summary>
        /// Registers a subtype with the base type.
        /// </summary>
        /// <param name="typeName">The subtype to get the factory for.</param>
        /// <param name="factory">The factory method that generates the object.</param>
        public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionOptimizerSchedulingUnitsDataContract> factory)
        {
            // The indexer replaces any earlier factory registered under the same name, so the last
            // registration wins. Dictionary is not built for writes that run alongside reads, so
            // registrations belong before any parsing starts on other threads.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string that represents the contract.
        /// </summary>
        /// <returns>A string that represents the contract.</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            // Convert.ToString on a List returns the list's type name, not its elements, so this
            // text reports only whether Items was set.
            sb.AppendFormat("[InteractionOptimizerSchedulingUnitsDataContract: Items='{0}']", _ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
            return sb.ToString();
        }


        #endregion
    }
}
