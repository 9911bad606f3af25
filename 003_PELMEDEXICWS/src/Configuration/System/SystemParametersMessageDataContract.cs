using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Events for changes to system parameters on the interaction center server. This event will be sent when parameters are added, changed, or removed.
    /// </summary>
    public class SystemParametersMessageDataContract : MultipleSubscriptionMessageDataContract
    {
        private const string _AddedPropertyName = "added";
        private const string _ChangedPropertyName = "changed";
        private const string _RemovedPropertyName = "removed";

        private List<SystemParameterDataContract> _Added;
        private bool _AddedHasValue;

        private List<SystemParameterDataContract> _Changed;
        private bool _ChangedHasValue;

        private List<string> _Removed;
        private bool _RemovedHasValue;

        /// <summary>
        /// Initializes a new instance of <see cref="SystemParametersMessageDataContract"/> with default settings.
        /// </summary>
        public SystemParametersMessageDataContract()
        {
            // This type name goes out with the message, so clients can route it to this class
            // through a registered factory.
            __TypeValue = "urn:pelmedex.com:configuration.system:systemParametersMessage";
        }

        /// <summary>
        /// Initializes a new instance of <see cref="SystemParametersMessageDataContract"/> from a JSON representation.
        /// </summary>
        protected SystemParametersMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // These members use NullValue, unlike the "items" member of
            // SystemParametersDataContract. A JSON null is accepted here and marks the member as
            // set.
            json.SetValue(_AddedPropertyName, v => Added = v, o => o.ToList(p => p.ToObject(SystemParameterDataContract.ConvertFromJson)), JsonBuilderOptions.NullValue, "SystemParametersMessageDataContract");
            json.SetValue(_ChangedPropertyName, v => Changed = v, o => o.ToList(p => p.ToObject(SystemParameterDataContract.ConvertFromJson)), JsonBuilderOptions.NullValue, "SystemParametersMessageDataContract");
            // Removed entries are parameter names converted to strings, not full parameter objects
            // like Added and Changed.
            json.SetValue(_RemovedPropertyName, v => Removed = v, o => o.ToList(JsonConverters.ToString), JsonBuilderOptions.NullValue, "SystemParametersMessageDataContract");
        }

        /// <summary>
        /// The parameters that were added. This list will be empty if the event did not contain any added parameters.
        /// </summary>
        public List<SystemParameterDataContract> Added
        {
            get { return _Added; }
            set
            {
                // The setter marks the member as set even for null, so Added = null is still
                // serialized.
                _Added = value;
                _AddedHasValue = true;
            }
        }

        /// <summary>
        /// Indicates if the <see cref="Added"/> member has a value.
        /// </summary>
        public bool AddedHasValue
        {
            get { return _AddedHasValue; }
        }

        /// <summary>
        /// The parameters that were changed. This list will be empty if the event did not contain any changed parameters.
        /// </summary>
        public List<SystemParameterDataContract> Changed
        {
            get { return _Changed; }
            set
            {
                _Changed = value;
                _ChangedHasValue = true;
            }
        }

        /// <summary>
        /// Indicates if the <see cref="Changed"/> member has a value.
        /// </summary>
        public bool ChangedHasValue
        {
            get { return _ChangedHasValue; }
        }

        /// <summary>
        /// The names of the parameters that were removed. This list will be empty if the event did not contain any removed parameters.
        /// </summary>
        public List<string> Removed
        {
            get { return _Removed; }
            set
            {
                _Removed = value;
                _RemovedHasValue = true;
            }
        }

        /// <summary>
        /// Indicates if the <see cref="Removed"/> member has a value.
        /// </summary>
        public bool RemovedHasValue
        {
            get { return _RemovedHasValue; }
        }

        /// <summary>
        /// Adds the members that should be serialized.
        /// </summary>
        /// <param name="builder">The JSON builder to add members to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members go out first, then added, changed and removed in that order.
            base.AddMembers(builder);
            // With NullValue, a list that is set but null is written as a JSON null rather than
            // left out.
            builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.NullValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.NullValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.NullValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }
        /// <summary>
        /// Attempts to create an instance of  <see cref="SystemParametersMessageDataContract"/> from a JSON representation. If possible, this method will return an instance of a subtype of <see cref="SystemParametersMessageDataContract"/>.
        /// </summary>
        /// <param name="json">The JSON representation of the message.</param>
        /// <returns>An instance of <see cref="SystemParametersMessageDataContract"/> or a subtype of it.</returns>
        public static SystemParametersMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Attempts to convert a JSON data structure to an instance of  <see cref="SystemParametersMessageDataContract"/>. If possible, this method will return an instance of a subtype of <see cref="SystemParametersMessageDataContract"/>.
        /// </summary>
        /// <param name="json">The JSON data structure to convert.</param>
        /// <returns>An instance of <see cref="SystemParametersMessageDataContract"/> or a subtype of it.</returns>
        public static SystemParametersMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SystemParametersMessageDataContract> factory;
            // This check falls back to the base class when there is no type name or it is not
            // registered. A subtype that never called RegisterSubtype will be built as this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new SystemParametersMessageDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, SystemParametersMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SystemParametersMessageDataContract>>();

        /// <summary>
        /// Registers the factory function that should be used to create an instance of the subtype given the corresponding type name.
        /// </summary>
        /// <param name="typeName">The type name of the subtype.</param>
        /// <param name="factory">The function to use to create instances of the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SystemParametersMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // The same factory is also registered with the base message type. Messages read
            // through MultipleSubscriptionMessageDataContract can then produce this subtype.
            MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// Returns a string representation of the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Each list is printed with Convert.ToString, which shows the list's type rather than
            // its elements.
            return String.Format("[SystemParametersMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>");
        }
    }
}
