using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using System.Linq;

namespace PELMEDEX.ICWS.Directories
{
    /// <summary>
    /// Presence summary for a user: status identifier, logged-in flag and on-phone flag. Each has
    /// its own HasValue tracking.
    /// </summary>
    public class StatusSummaryDataContract : DataContractBase
    {
        /// <summary>
        /// These keys are the exact JSON member names used when reading and writing.
        /// </summary>
        const string _StatusIDPropertyName = "statusID";
        const string _LoggedInPropertyName = "loggedIn";
        const string _OnPhonePropertyName = "onPhone";

        // Fields
        string _StatusID;
        /// <summary>
        /// The two booleans especially need their HasValue pairs, because an absent member and
        /// false would otherwise look the same.
        /// </summary>
        bool _StatusIDHasValue;
        bool _LoggedIn;
        bool _LoggedInHasValue;
        bool _OnPhone;
        bool _OnPhoneHasValue;

        public StatusSummaryDataContract()
        {
        }

        /// <summary>
        /// Members are assigned through the setters, so each key present in the JSON raises its
        /// HasValue flag. Unlike the pending-categories flags, these use None options.
        /// </summary>
        protected StatusSummaryDataContract(IDictionary<string, object> json) : base(json)
        {
            // StatusID is kept as an opaque string. This type does not check it against any known
            // set of statuses.
            json.SetValue<string>(_StatusIDPropertyName, v => StatusID = v, JsonConverters.ToString, JsonBuilderOptions.None, "StatusSummaryDataContract");
            json.SetValue<bool>(_LoggedInPropertyName, v => LoggedIn = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "StatusSummaryDataContract");
            json.SetValue<bool>(_OnPhonePropertyName, v => OnPhone = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "StatusSummaryDataContract");
        }

        /// <summary>Gets or sets <c>statusID</c> of <c>StatusSummaryDataContract</c>.</summary>
        public string StatusID
        {
            get
            {
                return _StatusID;
            }
            set
            {
                // Assigning null still marks StatusID as set.
                _StatusID = value;
                _StatusIDHasValue = true;
            }
        }

        /// <summary>Gets whether <c>statusID</c> of <c>StatusSummaryDataContract</c> has been set.</summary>
        public bool StatusIDHasValue
        {
            get
            {
                return _StatusIDHasValue;
            }
        }

        /// <summary>Gets or sets <c>loggedIn</c> of <c>StatusSummaryDataContract</c>.</summary>
        public bool LoggedIn
        {
            get
            {
                return _LoggedIn;
            }
            set
            {
                // A received false sets LoggedInHasValue, so LoggedIn and LoggedInHasValue must be
                // read together.
                _LoggedIn = value;
                _LoggedInHasValue = true;
            }
        }

        /// <summary>Gets whether <c>loggedIn</c> of <c>StatusSummaryDataContract</c> has been set.</summary>
        public bool LoggedInHasValue
        {
            get
            {
                return _LoggedInHasValue;
            }
        }

        /// <summary>Gets or sets <c>onPhone</c> of <c>StatusSummaryDataContract</c>.</summary>
        public bool OnPhone
        {
            get
            {
                return _OnPhone;
            }
            set
            {
                _OnPhone = value;
                _OnPhoneHasValue = true;
            }
        }

        /// <summary>Gets whether <c>onPhone</c> of <c>StatusSummaryDataContract</c> has been set.</summary>
        public bool OnPhoneHasValue
        {
            get
            {
                return _OnPhoneHasValue;
            }
        }

        /// <summary>
        /// Base members come first, then StatusID, LoggedIn and OnPhone in the same order as the
        /// constructor.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Passing the HasValue flag lets the builder omit members that were never assigned.
            builder.AddMember<string>(_StatusIDPropertyName, _StatusID, _StatusIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember<bool>(_LoggedInPropertyName, _LoggedIn, _LoggedInHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_OnPhonePropertyName, _OnPhone, _OnPhoneHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Creates a <c>StatusSummaryDataContract</c> instance based on the type in the JSON representation of the instance.
        /// If the type name is not in the subtype registry via <see cref="RegisterSubtype"/>, a new <c>StatusSummaryDataContract</c> is returned.  Otherwise, the
        /// function registered via <see cref="RegisterSubtype"/> is invoked.  An example is given in the documentation for <see cref="RegisterSubtype"/>.
        /// </summary>
        /// <param name="json">The JSON representation of the type.</param>
        /// <returns>An instance of the correct type.</returns>
        public static StatusSummaryDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a <c>StatusSummaryDataContract</c> instance based on the type in the JSON representation of the instance.
        /// If the type name is not in the subtype registry via <see cref="RegisterSubtype"/>, a new <c>StatusSummaryDataContract</c> is returned.  Otherwise, the
        /// function registered via <see cref="RegisterSubtype"/> is invoked.  An example is given in the documentation for <see cref="RegisterSubtype"/>.
        /// </summary>
        /// <param name="json">The JSON representation of the type.</param>
        /// <returns>An instance of the correct type.</returns>
        public static StatusSummaryDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StatusSummaryDataContract> factory;
            // The null guard avoids Dictionary throwing on a null key. An unregistered name falls
            // back to the base type.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
            {
                return factory(json);
            }
            return new StatusSummaryDataContract(json);
        }

        /// <summary>
        /// This static table is process-wide and shared across threads without locking.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, StatusSummaryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StatusSummaryDataContract>>();

        /// <summary>
        /// Registers a subtype to be deserialized from a JSON representation.  Example:
        /// 
        /// <![CDATA[
        /// class MyFancyStatusSummaryDataContract : StatusSummaryDataContract
        /// {
        ///     public static void Register() // Call this to register the subtype
        ///     {
        ///         RegisterSubtype(
        ///             "PELMEDEX.PublicAPI.MyFancyStatusSummaryDataContract",
        ///             json => new MyFancyStatusSummaryDataContract(json)
        ///         );
        ///     }
        /// 
        ///     MyFancyStatusSummaryDataContract(IDictionary<string, object> json) : base(json)
        ///     {
        ///       // Construct my type from deserialized values
        ///     }
        /// 
        ///     // My fancy API
        /// }
        /// ]]>
        /// 
        /// Calling <see cref="CreateFromJson"/> with the JSON representation of an actual <c>FancyStatusSummaryDataContract</c> should now return
        /// an instance of <c>MyFancyStatusSummaryDataContract</c> instead of <c>StatusSummaryDataContract</c> (as long as
        /// <c>MyFancyStatusSummaryDataContract.Register()</c> gets called at some point first).
        /// </summary>
        /// <param name="typeName">The type name as defined in the JSON representation.</param>
        /// <param name="factory">A function receiving the deserialized JSON as a dictionary.
        /// It should use the passed dictionary to call the constructor for the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatusSummaryDataContract> factory)
        {
            // Registering a name again replaces its factory silently.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Booleans print as True or False through Convert.ToString. Never-assigned members
            // print "<not set>".
            return string.Format("[StatusSummaryDataContract: StatusID='{0}', LoggedIn='{1}', OnPhone='{2}']",
                _StatusIDHasValue ? Convert.ToString(_StatusID) : "<not set>",
                _LoggedInHasValue ? Convert.ToString(_LoggedIn) : "<not set>",
                _OnPhoneHasValue ? Convert.ToString(_OnPhone) : "<not set>");
        }
    }
}
