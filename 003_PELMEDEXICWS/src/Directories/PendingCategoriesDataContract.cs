using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using System.Linq;

namespace PELMEDEX.ICWS.Directories
{
    /// <summary>
    /// Record of seven pending directory category flags. Each flag has a paired HasValue field, so
    /// "false because it was sent" can be told apart from "false because it was never set".
    /// </summary>
    public class PendingCategoriesDataContract : DataContractBase
    {
        /// <summary>
        /// These keys are the JSON member names on the wire. The constructor reads them and
        /// AddMembers writes them, so renaming one here changes both directions at once.
        /// </summary>
        const string _CompanyPropertyName = "company";
        const string _WorkgroupPropertyName = "workgroup";
        const string _GeneralPropertyName = "general";
        const string _StationGroupPropertyName = "stationGroup";
        const string _SpeedDialPropertyName = "speedDial";
        const string _GroupAndProfilePropertyName = "groupAndProfile";
        const string _TrackerPropertyName = "tracker";

        // Fields
        bool _Company;
        /// <summary>
        /// A HasValue field only ever turns true, through the matching property setter. No member
        /// here resets it.
        /// </summary>
        bool _CompanyHasValue;
        bool _Workgroup;
        bool _WorkgroupHasValue;
        bool _General;
        bool _GeneralHasValue;
        bool _StationGroup;
        bool _StationGroupHasValue;
        bool _SpeedDial;
        bool _SpeedDialHasValue;
        bool _GroupAndProfile;
        bool _GroupAndProfileHasValue;
        bool _Tracker;
        bool _TrackerHasValue;

        public PendingCategoriesDataContract()
        {
        }

        /// <summary>
        /// Every property is assigned through its setter, not its field, so any member that
        /// SetValue assigns also gets its HasValue flag raised. The last argument names this type,
        /// presumably for reporting conversion problems.
        /// </summary>
        protected PendingCategoriesDataContract(IDictionary<string, object> json) : base(json)
        {
            // All seven flags pass AlwaysSendValue, unlike the None used by the other records,
            // which marks these booleans as values the wire format always carries.
            json.SetValue<bool>(_CompanyPropertyName, v => Company = v, JsonConverters.ToBoolean, JsonBuilderOptions.AlwaysSendValue, "PendingCategoriesDataContract");
            json.SetValue<bool>(_WorkgroupPropertyName, v => Workgroup = v, JsonConverters.ToBoolean, JsonBuilderOptions.AlwaysSendValue, "PendingCategoriesDataContract");
            json.SetValue<bool>(_GeneralPropertyName, v => General = v, JsonConverters.ToBoolean, JsonBuilderOptions.AlwaysSendValue, "PendingCategoriesDataContract");
            json.SetValue<bool>(_StationGroupPropertyName, v => StationGroup = v, JsonConverters.ToBoolean, JsonBuilderOptions.AlwaysSendValue, "PendingCategoriesDataContract");
            json.SetValue<bool>(_SpeedDialPropertyName, v => SpeedDial = v, JsonConverters.ToBoolean, JsonBuilderOptions.AlwaysSendValue, "PendingCategoriesDataContract");
            json.SetValue<bool>(_GroupAndProfilePropertyName, v => GroupAndProfile = v, JsonConverters.ToBoolean, JsonBuilderOptions.AlwaysSendValue, "PendingCategoriesDataContract");
            json.SetValue<bool>(_TrackerPropertyName, v => Tracker = v, JsonConverters.ToBoolean, JsonBuilderOptions.AlwaysSendValue, "PendingCategoriesDataContract");
        }

        /// <summary>Gets or sets <c>company</c> of <c>PendingCategoriesDataContract</c>.</summary>
        public bool Company
        {
            get
            {
                return _Company;
            }
            set
            {
                // The value is stored before the flag is raised. Setting false still counts as
                // set, so serialization will emit it.
                _Company = value;
                _CompanyHasValue = true;
            }
        }

        /// <summary>Gets whether <c>company</c> of <c>PendingCategoriesDataContract</c> has been set.</summary>
        public bool CompanyHasValue
        {
            get
            {
                return _CompanyHasValue;
            }
        }

        /// <summary>Gets or sets <c>workgroup</c> of <c>PendingCategoriesDataContract</c>.</summary>
        public bool Workgroup
        {
            get
            {
                return _Workgroup;
            }
            set
            {
                _Workgroup = value;
                _WorkgroupHasValue = true;
            }
        }

        /// <summary>Gets whether <c>workgroup</c> of <c>PendingCategoriesDataContract</c> has been set.</summary>
        public bool WorkgroupHasValue
        {
            get
            {
                return _WorkgroupHasValue;
            }
        }

        /// <summary>Gets or sets <c>general</c> of <c>PendingCategoriesDataContract</c>.</summary>
        public bool General
        {
            get
            {
                return _General;
            }
            set
            {
                _General = value;
                _GeneralHasValue = true;
            }
        }

        /// <summary>Gets whether <c>general</c> of <c>PendingCategoriesDataContract</c> has been set.</summary>
        public bool GeneralHasValue
        {
            get
            {
                return _GeneralHasValue;
            }
        }

        /// <summary>Gets or sets <c>stationGroup</c> of <c>PendingCategoriesDataContract</c>.</summary>
        public bool StationGroup
        {
            get
            {
                return _StationGroup;
            }
            set
            {
                _StationGroup = value;
                _StationGroupHasValue = true;
            }
        }

        /// <summary>Gets whether <c>stationGroup</c> of <c>PendingCategoriesDataContract</c> has been set.</summary>
        public bool StationGroupHasValue
        {
            get
            {
                return _StationGroupHasValue;
            }
        }

        /// <summary>Gets or sets <c>speedDial</c> of <c>PendingCategoriesDataContract</c>.</summary>
        public bool SpeedDial
        {
            get
            {
                return _SpeedDial;
            }
            set
            {
                _SpeedDial = value;
                _SpeedDialHasValue = true;
            }
        }

        /// <summary>Gets whether <c>speedDial</c> of <c>PendingCategoriesDataContract</c> has been set.</summary>
        public bool SpeedDialHasValue
        {
            get
            {
                return _SpeedDialHasValue;
            }
        }

        /// <summary>Gets or sets <c>groupAndProfile</c> of <c>PendingCategoriesDataContract</c>.</summary>
        public bool GroupAndProfile
        {
            get
            {
                return _GroupAndProfile;
            }
            set
            {
                _GroupAndProfile = value;
                _GroupAndProfileHasValue = true;
            }
        }

        /// <summary>Gets whether <c>groupAndProfile</c> of <c>PendingCategoriesDataContract</c> has been set.</summary>
        public bool GroupAndProfileHasValue
        {
            get
            {
                return _GroupAndProfileHasValue;
            }
        }

        /// <summary>Gets or sets <c>tracker</c> of <c>PendingCategoriesDataContract</c>.</summary>
        public bool Tracker
        {
            get
            {
                return _Tracker;
            }
            set
            {
                _Tracker = value;
                _TrackerHasValue = true;
            }
        }

        /// <summary>Gets whether <c>tracker</c> of <c>PendingCategoriesDataContract</c> has been set.</summary>
        public bool TrackerHasValue
        {
            get
            {
                return _TrackerHasValue;
            }
        }

        /// <summary>
        /// The base members are written first, then the seven flags in a fixed order that matches
        /// the constructor and ToString.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The HasValue argument lets the builder tell a never-set flag apart from an explicit
            // false.
            builder.AddMember<bool>(_CompanyPropertyName, _Company, _CompanyHasValue, JsonBuilderOptions.AlwaysSendValue, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_WorkgroupPropertyName, _Workgroup, _WorkgroupHasValue, JsonBuilderOptions.AlwaysSendValue, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_GeneralPropertyName, _General, _GeneralHasValue, JsonBuilderOptions.AlwaysSendValue, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_StationGroupPropertyName, _StationGroup, _StationGroupHasValue, JsonBuilderOptions.AlwaysSendValue, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_SpeedDialPropertyName, _SpeedDial, _SpeedDialHasValue, JsonBuilderOptions.AlwaysSendValue, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_GroupAndProfilePropertyName, _GroupAndProfile, _GroupAndProfileHasValue, JsonBuilderOptions.AlwaysSendValue, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_TrackerPropertyName, _Tracker, _TrackerHasValue, JsonBuilderOptions.AlwaysSendValue, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Creates a <c>PendingCategoriesDataContract</c> instance based on the type in the JSON representation of the instance.
        /// If the type name is not in the subtype registry via <see cref="RegisterSubtype"/>, a new <c>PendingCategoriesDataContract</c> is returned.  Otherwise, the
        /// function registered via <see cref="RegisterSubtype"/> is invoked.  An example is given in the documentation for <see cref="RegisterSubtype"/>.
        /// </summary>
        /// <param name="json">The JSON representation of the type.</param>
        /// <returns>An instance of the correct type.</returns>
        public static PendingCategoriesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a <c>PendingCategoriesDataContract</c> instance based on the type in the JSON representation of the instance.
        /// If the type name is not in the subtype registry via <see cref="RegisterSubtype"/>, a new <c>PendingCategoriesDataContract</c> is returned.  Otherwise, the
        /// function registered via <see cref="RegisterSubtype"/> is invoked.  An example is given in the documentation for <see cref="RegisterSubtype"/>.
        /// </summary>
        /// <param name="json">The JSON representation of the type.</param>
        /// <returns>An instance of the correct type.</returns>
        public static PendingCategoriesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Dispatch depends only on the type name embedded in the JSON. If there is no name, or
            // the name is not registered, the base class is built from the same dictionary.
            var type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PendingCategoriesDataContract> factory;
            // The null check must come first, because Dictionary.TryGetValue throws on a null key.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
            {
                return factory(json);
            }
            return new PendingCategoriesDataContract(json);
        }

        /// <summary>
        /// The registry is one static table shared by all callers. Registration is not
        /// synchronized, so register subtypes before any concurrent parsing starts.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, PendingCategoriesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PendingCategoriesDataContract>>();

        /// <summary>
        /// Registers a subtype to be deserialized from a JSON representation.  Example:
        /// 
        /// <![CDATA[
        /// class MyFancyPendingCategoriesDataContract : PendingCategoriesDataContract
        /// {
        ///     public static void Register() // Call this to register the subtype
        ///     {
        ///         RegisterSubtype(
        ///             "PELMEDEX.PublicAPI.MyFancyPendingCategoriesDataContract",
        ///             json => new MyFancyPendingCategoriesDataContract(json)
        ///         );
        ///     }
        /// 
        ///     MyFancyPendingCategoriesDataContract(IDictionary<string, object> json) : base(json)
        ///     {
        ///       // Construct my type from deserialized values
        ///     }
        /// 
        ///     // My fancy API
        /// }
        /// ]]>
        /// 
        /// Calling <see cref="CreateFromJson"/> with the JSON representation of an actual <c>FancyPendingCategoriesDataContract</c> should now return
        /// an instance of <c>MyFancyPendingCategoriesDataContract</c> instead of <c>PendingCategoriesDataContract</c> (as long as
        /// <c>MyFancyPendingCategoriesDataContract.Register()</c> gets called at some point first).
        /// </summary>
        /// <param name="typeName">The type name as defined in the JSON representation.</param>
        /// <param name="factory">A function receiving the deserialized JSON as a dictionary.
        /// It should use the passed dictionary to call the constructor for the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PendingCategoriesDataContract> factory)
        {
            // The indexer overwrites silently, so registering the same name twice keeps the last
            // factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Unset flags print as "&lt;not set&gt;" rather than False, so the output shows which
        /// members were actually assigned.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[PendingCategoriesDataContract: Company='{0}', Workgroup='{1}', General='{2}', StationGroup='{3}', SpeedDial='{4}', GroupAndProfile='{5}', Tracker='{6}']",
                _CompanyHasValue ? Convert.ToString(_Company) : "<not set>",
                _WorkgroupHasValue ? Convert.ToString(_Workgroup) : "<not set>",
                _GeneralHasValue ? Convert.ToString(_General) : "<not set>",
                _StationGroupHasValue ? Convert.ToString(_StationGroup) : "<not set>",
                _SpeedDialHasValue ? Convert.ToString(_SpeedDial) : "<not set>",
                _GroupAndProfileHasValue ? Convert.ToString(_GroupAndProfile) : "<not set>",
                _TrackerHasValue ? Convert.ToString(_Tracker) : "<not set>");
        }
    }
}
