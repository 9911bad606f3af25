using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
        /// <summary>
        /// Coaching toggle request with two independent boolean members, each tracked by its own
        /// HasValue flag.
        /// </summary>
        public class CoachParametersDataContract : DataContractBase
        {
            private static readonly Dictionary<String, Func<IDictionary<String, Object>, CoachParametersDataContract>> _SubtypeFactories =
                new Dictionary<String, Func<IDictionary<String, Object>, CoachParametersDataContract>>();

            private const String _OnPropertyName = "on";
            private const String _SupervisorPropertyName = "supervisor";
            /// <summary>
            /// A default false here is only written if set explicitly, because the HasValue flags
            /// decide emission.
            /// </summary>
            private Boolean _On;
            private Boolean _OnHasValue;
            private Boolean _Supervisor;
            private Boolean _SupervisorHasValue;

            /// <summary>
            /// Initializes a new instance of the <see cref="CoachParametersDataContract"/> class.
            /// </summary>
            public CoachParametersDataContract()
            {
            }

            protected CoachParametersDataContract(IDictionary<String, Object> json)
                : base(json)
            {
                // Both members are read with no Optional option, in declaration order, and each
                // goes through its property setter.
                json.SetValue(_OnPropertyName, v => On = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "CoachParametersDataContract");
                json.SetValue(_SupervisorPropertyName, v => Supervisor = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "CoachParametersDataContract");
            }

            public Boolean On // on
            {
                get {
                    return _On;
                }
                set {
                    // Assigning false still marks the member as set, so false is sent rather than
                    // omitted.
                    _On = value;
                    _OnHasValue = true;
                }
            }

            /// <summary>
            /// Returns true if On has a value; otherwise, false.
            /// </summary>
            public Boolean OnHasValue {
                get {
                    return _OnHasValue;
                }
            }

            /// <summary>
            /// Used to start the coaching of the user in this interaction. Default value is false. Can only be used for supported media types (call and chat).
            /// </summary>
            public Boolean Supervisor // supervisor
            {
                get {
                    return _Supervisor;
                }
                set {
                    _Supervisor = value;
                    _SupervisorHasValue = true;
                }
            }

            /// <summary>
            /// Returns true if Supervisor has a value; otherwise, false.
            /// </summary>
            public Boolean SupervisorHasValue {
                get {
                    return _SupervisorHasValue;
                }
            }

            protected override void AddMembers(JsonBuilder builder)
            {
                base.AddMembers(builder);
                // The two members are written in this order, each only when its flag is set.
                builder.AddMember(_OnPropertyName, _On, _OnHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
                builder.AddMember(_SupervisorPropertyName, _Supervisor, _SupervisorHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            }

            /// <summary>
            /// Initializes a <see cref="CoachParametersDataContract"/> instance from a JSON string.
            /// </summary>
            /// <param name="json">The JSON source as a string.</param>
            public static CoachParametersDataContract CreateFromJson(String json)
            {
                return ConvertFromJson(JsonParser.ParseObject(json));
            }

            /// <summary>
            /// Initializes a <see cref="CoachParametersDataContract"/> instance from a JSON object.
            /// </summary>
            /// <param name="json">The JSON object.</param>
            public static CoachParametersDataContract ConvertFromJson(IDictionary<String, Object> json)
            {
                String jsonTypeName = json.GetTypeNameOrNull();
                Func<IDictionary<String, Object>, CoachParametersDataContract> factory;
                // A type name with no registered factory, or none at all, yields the base class.
                if (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out factory))
                {
                    return factory(json);
                }

                return new CoachParametersDataContract(json);
            }

            /// <summary>
            /// Registers a subtype type.
            /// </summary>
            /// <param name="typeName">The type name of the subtype.</param>
            /// <param name="factory">A method used to convert a JSON object to the subtype.</param>
            public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, CoachParametersDataContract> factory)
            {
                // Overwrites any factory already registered under the same name.
                _SubtypeFactories[typeName] = factory;
            }

            /// <summary>
            /// Returns a string that represents the current object.
            /// </summary>
            /// <returns>
            /// A string that represents the current object.
            /// </returns>
            public override String ToString()
            {
                // Each unset member prints as "<not set>" on its own.
                return String.Format("[CoachParametersDataContract: On='{0}', Supervisor='{1}']", _OnHasValue ? Convert.ToString(_On) : "<not set>", _SupervisorHasValue ? Convert.ToString(_Supervisor) : "<not set>");
            }
        }
}
