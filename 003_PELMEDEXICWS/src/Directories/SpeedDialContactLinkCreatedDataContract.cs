using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using System.Linq;

namespace PELMEDEX.ICWS.Directories
{
    /// <summary>
    /// Response record for creating a speed-dial contact link. It carries the identifier of the new
    /// link.
    /// </summary>
    public class SpeedDialContactLinkCreatedDataContract : DataContractBase
    {
        /// <summary>
        /// This JSON key is shared by the constructor and AddMembers.
        /// </summary>
        const string _SpeedDialContactLinkIdPropertyName = "speedDialContactLinkId";

        // Fields
        string _SpeedDialContactLinkId;
        /// <summary>
        /// HasValue separates "never assigned" from "assigned null". A null id set through the
        /// property still counts as set.
        /// </summary>
        bool _SpeedDialContactLinkIdHasValue;

        public SpeedDialContactLinkCreatedDataContract()
        {
        }

        /// <summary>
        /// The id is read with the string converter. If the key is absent the setter never runs, so
        /// SpeedDialContactLinkIdHasValue stays false.
        /// </summary>
        protected SpeedDialContactLinkCreatedDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue<string>(_SpeedDialContactLinkIdPropertyName, v => SpeedDialContactLinkId = v, JsonConverters.ToString, JsonBuilderOptions.None, "SpeedDialContactLinkCreatedDataContract");
        }

        /// <summary>Gets or sets <c>speedDialContactLinkId</c> of <c>SpeedDialContactLinkCreatedDataContract</c>.</summary>
        public string SpeedDialContactLinkId
        {
            get
            {
                return _SpeedDialContactLinkId;
            }
            set
            {
                // No validation happens here, so an empty or null id is stored as given and marked
                // as set.
                _SpeedDialContactLinkId = value;
                _SpeedDialContactLinkIdHasValue = true;
            }
        }

        /// <summary>Gets whether <c>speedDialContactLinkId</c> of <c>SpeedDialContactLinkCreatedDataContract</c> has been set.</summary>
        public bool SpeedDialContactLinkIdHasValue
        {
            get
            {
                return _SpeedDialContactLinkIdHasValue;
            }
        }

        /// <summary>
        /// The id is written only through the builder's HasValue handling, with None options, after
        /// the base members.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<string>(_SpeedDialContactLinkIdPropertyName, _SpeedDialContactLinkId, _SpeedDialContactLinkIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a <c>SpeedDialContactLinkCreatedDataContract</c> instance based on the type in the JSON representation of the instance.
        /// If the type name is not in the subtype registry via <see cref="RegisterSubtype"/>, a new <c>SpeedDialContactLinkCreatedDataContract</c> is returned.  Otherwise, the
        /// function registered via <see cref="RegisterSubtype"/> is invoked.  An example is given in the documentation for <see cref="RegisterSubtype"/>.
        /// </summary>
        /// <param name="json">The JSON representation of the type.</param>
        /// <returns>An instance of the correct type.</returns>
        public static SpeedDialContactLinkCreatedDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a <c>SpeedDialContactLinkCreatedDataContract</c> instance based on the type in the JSON representation of the instance.
        /// If the type name is not in the subtype registry via <see cref="RegisterSubtype"/>, a new <c>SpeedDialContactLinkCreatedDataContract</c> is returned.  Otherwise, the
        /// function registered via <see cref="RegisterSubtype"/> is invoked.  An example is given in the documentation for <see cref="RegisterSubtype"/>.
        /// </summary>
        /// <param name="json">The JSON representation of the type.</param>
        /// <returns>An instance of the correct type.</returns>
        public static SpeedDialContactLinkCreatedDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SpeedDialContactLinkCreatedDataContract> factory;
            // An unregistered type name is not an error. It simply produces this base type.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
            {
                return factory(json);
            }
            return new SpeedDialContactLinkCreatedDataContract(json);
        }

        /// <summary>
        /// Each contract class keeps its own static factory table, and writes to it are not
        /// synchronized.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, SpeedDialContactLinkCreatedDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SpeedDialContactLinkCreatedDataContract>>();

        /// <summary>
        /// Registers a subtype to be deserialized from a JSON representation.  Example:
        /// 
        /// <![CDATA[
        /// class MyFancySpeedDialContactLinkCreatedDataContract : SpeedDialContactLinkCreatedDataContract
        /// {
        ///     public static void Register() // Call this to register the subtype
        ///     {
        ///         RegisterSubtype(
        ///             "PELMEDEX.PublicAPI.MyFancySpeedDialContactLinkCreatedDataContract",
        ///             json => new MyFancySpeedDialContactLinkCreatedDataContract(json)
        ///         );
        ///     }
        /// 
        ///     MyFancySpeedDialContactLinkCreatedDataContract(IDictionary<string, object> json) : base(json)
        ///     {
        ///       // Construct my type from deserialized values
        ///     }
        /// 
        ///     // My fancy API
        /// }
        /// ]]>
        /// 
        /// Calling <see cref="CreateFromJson"/> with the JSON representation of an actual <c>FancySpeedDialContactLinkCreatedDataContract</c> should now return
        /// an instance of <c>MyFancySpeedDialContactLinkCreatedDataContract</c> instead of <c>SpeedDialContactLinkCreatedDataContract</c> (as long as
        /// <c>MyFancySpeedDialContactLinkCreatedDataContract.Register()</c> gets called at some point first).
        /// </summary>
        /// <param name="typeName">The type name as defined in the JSON representation.</param>
        /// <param name="factory">A function receiving the deserialized JSON as a dictionary.
        /// It should use the passed dictionary to call the constructor for the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SpeedDialContactLinkCreatedDataContract> factory)
        {
            // Re-registering a type name replaces its factory. The last call wins.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // A set-but-null id formats as empty quotes, because Convert.ToString of a null string
            // returns empty, while an unset id shows "<not set>".
            return string.Format("[SpeedDialContactLinkCreatedDataContract: SpeedDialContactLinkId='{0}']",
                _SpeedDialContactLinkIdHasValue ? Convert.ToString(_SpeedDialContactLinkId) : "<not set>");
        }
    }
}
