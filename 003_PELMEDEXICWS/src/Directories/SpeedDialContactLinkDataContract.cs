using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using System.Linq;

namespace PELMEDEX.ICWS.Directories
{
    /// <summary>
    /// Speed-dial contact link holding a single enum member: which of the contact's numbers counts
    /// as primary.
    /// </summary>
    public class SpeedDialContactLinkDataContract : DataContractBase
    {
        /// <summary>
        /// This is the JSON key for both reading and writing the designation.
        /// </summary>
        const string _ContactPrimaryNumberDesignationPropertyName = "contactPrimaryNumberDesignation";

        // Fields
        DefaultPhoneNumberTypeDataContract _ContactPrimaryNumberDesignation;
        /// <summary>
        /// This flag stays false until the setter runs. An instance from the parameterless
        /// constructor therefore writes no designation member.
        /// </summary>
        bool _ContactPrimaryNumberDesignationHasValue;

        public SpeedDialContactLinkDataContract()
        {
        }

        /// <summary>
        /// The enum is converted by the shared serialized-enum converter, so the accepted JSON
        /// forms are whatever that converter maps.
        /// </summary>
        protected SpeedDialContactLinkDataContract(IDictionary<string, object> json) : base(json)
        {
            // This member uses None instead of AlwaysSendValue, so its output depends on the
            // HasValue flag passed to the builder.
            json.SetValue<DefaultPhoneNumberTypeDataContract>(_ContactPrimaryNumberDesignationPropertyName, v => ContactPrimaryNumberDesignation = v, JsonSerializedEnumConverters.ToDefaultPhoneNumberTypeDataContract, JsonBuilderOptions.None, "SpeedDialContactLinkDataContract");
        }

        /// <summary>Gets or sets <c>contactPrimaryNumberDesignation</c> of <c>SpeedDialContactLinkDataContract</c>.</summary>
        public DefaultPhoneNumberTypeDataContract ContactPrimaryNumberDesignation
        {
            get
            {
                return _ContactPrimaryNumberDesignation;
            }
            set
            {
                // Assigning the enum's default value still marks the member as set.
                _ContactPrimaryNumberDesignation = value;
                _ContactPrimaryNumberDesignationHasValue = true;
            }
        }

        /// <summary>Gets whether <c>contactPrimaryNumberDesignation</c> of <c>SpeedDialContactLinkDataContract</c> has been set.</summary>
        public bool ContactPrimaryNumberDesignationHasValue
        {
            get
            {
                return _ContactPrimaryNumberDesignationHasValue;
            }
        }

        /// <summary>
        /// Base members are written first. Serialize here is the enum counterpart of the converter
        /// used in the constructor, which keeps the round trip symmetric.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<DefaultPhoneNumberTypeDataContract>(_ContactPrimaryNumberDesignationPropertyName, _ContactPrimaryNumberDesignation, _ContactPrimaryNumberDesignationHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
        }

        /// <summary>
        /// Creates a <c>SpeedDialContactLinkDataContract</c> instance based on the type in the JSON representation of the instance.
        /// If the type name is not in the subtype registry via <see cref="RegisterSubtype"/>, a new <c>SpeedDialContactLinkDataContract</c> is returned.  Otherwise, the
        /// function registered via <see cref="RegisterSubtype"/> is invoked.  An example is given in the documentation for <see cref="RegisterSubtype"/>.
        /// </summary>
        /// <param name="json">The JSON representation of the type.</param>
        /// <returns>An instance of the correct type.</returns>
        public static SpeedDialContactLinkDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a <c>SpeedDialContactLinkDataContract</c> instance based on the type in the JSON representation of the instance.
        /// If the type name is not in the subtype registry via <see cref="RegisterSubtype"/>, a new <c>SpeedDialContactLinkDataContract</c> is returned.  Otherwise, the
        /// function registered via <see cref="RegisterSubtype"/> is invoked.  An example is given in the documentation for <see cref="RegisterSubtype"/>.
        /// </summary>
        /// <param name="json">The JSON representation of the type.</param>
        /// <returns>An instance of the correct type.</returns>
        public static SpeedDialContactLinkDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SpeedDialContactLinkDataContract> factory;
            // With no type name, or an unknown one, the result falls back to this class.
            // Subtype-specific members in the JSON are then left unread.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
            {
                return factory(json);
            }
            return new SpeedDialContactLinkDataContract(json);
        }

        /// <summary>
        /// This static registry is separate from every other contract's, so a subtype must be
        /// registered on the class it derives from.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, SpeedDialContactLinkDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SpeedDialContactLinkDataContract>>();

        /// <summary>
        /// Registers a subtype to be deserialized from a JSON representation.  Example:
        /// 
        /// <![CDATA[
        /// class MyFancySpeedDialContactLinkDataContract : SpeedDialContactLinkDataContract
        /// {
        ///     public static void Register() // Call this to register the subtype
        ///     {
        ///         RegisterSubtype(
        ///             "PELMEDEX.PublicAPI.MyFancySpeedDialContactLinkDataContract",
        ///             json => new MyFancySpeedDialContactLinkDataContract(json)
        ///         );
        ///     }
        /// 
        ///     MyFancySpeedDialContactLinkDataContract(IDictionary<string, object> json) : base(json)
        ///     {
        ///       // Construct my type from deserialized values
        ///     }
        /// 
        ///     // My fancy API
        /// }
        /// ]]>
        /// 
        /// Calling <see cref="CreateFromJson"/> with the JSON representation of an actual <c>FancySpeedDialContactLinkDataContract</c> should now return
        /// an instance of <c>MyFancySpeedDialContactLinkDataContract</c> instead of <c>SpeedDialContactLinkDataContract</c> (as long as
        /// <c>MyFancySpeedDialContactLinkDataContract.Register()</c> gets called at some point first).
        /// </summary>
        /// <param name="typeName">The type name as defined in the JSON representation.</param>
        /// <param name="factory">A function receiving the deserialized JSON as a dictionary.
        /// It should use the passed dictionary to call the constructor for the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SpeedDialContactLinkDataContract> factory)
        {
            // A later registration for the same name replaces the earlier one without any error.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // The enum is formatted with Convert.ToString, which gives its member name, or "<not
            // set>" if it was never assigned.
            return string.Format("[SpeedDialContactLinkDataContract: ContactPrimaryNumberDesignation='{0}']",
                _ContactPrimaryNumberDesignationHasValue ? Convert.ToString(_ContactPrimaryNumberDesignation) : "<not set>");
        }
    }
}
