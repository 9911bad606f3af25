using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// The launchable processes subscription changed message data
    /// </summary>
    public class LaunchableProcessesSubscriptionEventArgsDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LaunchableProcessesSubscriptionEventArgsDataContract"/> class.
        /// </summary>
        public LaunchableProcessesSubscriptionEventArgsDataContract()
        {
            // Identifies this contract in JSON. ConvertFromJson on a base type matches it against
            // registered subtype names, so changing it breaks routing to this class.
            __TypeValue = "urn:pelmedex.com:ipa:launchableProcessesSubscriptionEventArgs";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LaunchableProcessesSubscriptionEventArgsDataContract"/> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected LaunchableProcessesSubscriptionEventArgsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The "added" and "changed" lists turn each element into a process description through
            // that type's ConvertFromJson, so any subtype registered there is honoured per
            // element.
            json.SetValue(_AddedPropertyName, v => this.Added = v, o0 => JsonConverters.ToList<ProcessDefinitionDescriptionDataContract>(o0, o1 => JsonConverters.ToObject<ProcessDefinitionDescriptionDataContract>(o1, ProcessDefinitionDescriptionDataContract.ConvertFromJson)), JsonBuilderOptions.EmitNullValues, "LaunchableProcessesSubscriptionEventArgsDataContract");
            json.SetValue(_ChangedPropertyName, v => this.Changed = v, o0 => JsonConverters.ToList<ProcessDefinitionDescriptionDataContract>(o0, o1 => JsonConverters.ToObject<ProcessDefinitionDescriptionDataContract>(o1, ProcessDefinitionDescriptionDataContract.ConvertFromJson)), JsonBuilderOptions.EmitNullValues, "LaunchableProcessesSubscriptionEventArgsDataContract");
            // Removed processes arrive only as strings, not description objects, so consumers
            // cannot read details of what was removed.
            json.SetValue(_RemovedPropertyName, v => this.Removed = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.EmitNullValues, "LaunchableProcessesSubscriptionEventArgsDataContract");
        }

        #region Data Members

        /// <summary>
        /// Gets the added processes for display.
        /// </summary>
        public List<ProcessDefinitionDescriptionDataContract> Added
        {
            get
            {
                return this._Added;
            }
            set
            {
                this._Added = value;
                // Any assignment, even null, marks the member as set. AddMembers then writes it,
                // and EmitNullValues means a set null is written as an explicit JSON null rather
                // than left out.
                this._AddedHasValue = true;
            }
        }
        const string _AddedPropertyName = "added";
        List<ProcessDefinitionDescriptionDataContract> _Added;
        bool _AddedHasValue;
        /// <summary>
        /// Checks if Added has been set.
        /// </summary>
        public bool AddedHasValue
        {
            get
            {
                // False means the member was never assigned, which is not the same as Added being
                // null. Serialization and ToString rely on this difference.
                return this._AddedHasValue;
            }
        }


        /// <summary>
        /// Gets the changed processes.
        /// </summary>
        public List<ProcessDefinitionDescriptionDataContract> Changed
        {
            get
            {
                return this._Changed;
            }
            set
            {
                this._Changed = value;
                this._ChangedHasValue = true;
            }
        }
        const string _ChangedPropertyName = "changed";
        List<ProcessDefinitionDescriptionDataContract> _Changed;
        bool _ChangedHasValue;
        /// <summary>
        /// Checks if Changed has been set.
        /// </summary>
        public bool ChangedHasValue
        {
            get
            {
                return this._ChangedHasValue;
            }
        }


        /// <summary>
        /// Gets the removed processes by process name.
        /// </summary>
        public List<string> Removed
        {
            get
            {
                return this._Removed;
            }
            set
            {
                this._Removed = value;
                this._RemovedHasValue = true;
            }
        }
        const string _RemovedPropertyName = "removed";
        List<string> _Removed;
        bool _RemovedHasValue;
        /// <summary>
        /// Checks if Removed has been set.
        /// </summary>
        public bool RemovedHasValue
        {
            get
            {
                return this._RemovedHasValue;
            }
        }

        #endregion

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members go first so the inherited fields, including the type identifier,
            // come before this class's own members in the output.
            base.AddMembers(builder);
            // Members that were never set are left out. Set members are written as lists of nested
            // contracts, whose own AddMembers produce the element objects.
            builder.AddMember(_AddedPropertyName, this._Added, this._AddedHasValue, JsonBuilderOptions.EmitNullValues, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_ChangedPropertyName, this._Changed, this._ChangedHasValue, JsonBuilderOptions.EmitNullValues, list1 => JsonBuilder.SerializeList(list1, JsonBuilder.SerializeDataContract));
            builder.AddMember(_RemovedPropertyName, this._Removed, this._RemovedHasValue, JsonBuilderOptions.EmitNullValues, list2 => JsonBuilder.SerializeList(list2, JsonBuilder.SerializeString));
        }
        /// <summary>
        /// Creates the instance from json.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>The data contract instance.</returns>
        public new static LaunchableProcessesSubscriptionEventArgsDataContract CreateFromJson(string json)
        {
            // The parsed root must be a JSON object, or ParseObject throws. A top-level array or
            // scalar cannot be read as this contract.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Converts the json value dictionary to an instance.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>The data contract instance.</returns>
        public new static LaunchableProcessesSubscriptionEventArgsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var identifier = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, LaunchableProcessesSubscriptionEventArgsDataContract> factory;
            // A registered factory overrides plain construction only when the JSON carries a type
            // name that matches one in this class's table. Otherwise, or with no type name at all,
            // this exact class is built.
            if (identifier != null && _SubtypeFactories.TryGetValue(identifier, out factory))
                return factory(json);
            return new LaunchableProcessesSubscriptionEventArgsDataContract(json);
        }
        /// <summary>
        /// Keys are compared exactly. The table is a static Dictionary with no lock, so register
        /// subtypes before any concurrent parsing.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, LaunchableProcessesSubscriptionEventArgsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LaunchableProcessesSubscriptionEventArgsDataContract>>();
        /// <summary>
        /// Registers a factory for a specific type.
        /// </summary>
        /// <param name="typeName">The name of the type to use the subtype factory for. (eg. urn:SubType)</param>
        /// <param name="factory">The factory that will create instances from json.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LaunchableProcessesSubscriptionEventArgsDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
            // The factory is also registered with the base message contract, so parsing through
            // the base type reaches the subtype too.
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// Returns the information in the current data contract.
        /// </summary>
        /// <returns>The current data.</returns>
        public override string ToString()
        {
            // Lists are shown with Convert.ToString, which gives the list's type name rather than
            // its elements. "<not set>" stands for members never assigned, unlike an assigned
            // null.
            return string.Format("[LaunchableProcessesSubscriptionEventArgsDataContract: Added='{0}', Changed='{1}', Removed='{2}']", this._AddedHasValue ? Convert.ToString(this._Added) : "<not set>", this._ChangedHasValue ? Convert.ToString(this._Changed) : "<not set>", this._RemovedHasValue ? Convert.ToString(this._Removed) : "<not set>");
        }
    }
}
