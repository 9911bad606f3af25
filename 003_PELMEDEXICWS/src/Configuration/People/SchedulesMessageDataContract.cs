using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Represents information contained in a message from the server about schedules to which you have subscribed.
    /// </summary>
	public class SchedulesMessageDataContract : MultipleSubscriptionMessageDataContract
	{
		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";

        /// <summary>
        /// Gets or sets schedules that were added to the set.
        /// </summary>
		public List<ScheduleDataContract> Added
		{
			get { return _Added; }
			set { _Added = value; _AddedHasValue = true; }
		}
		private List<ScheduleDataContract> _Added;
		private bool _AddedHasValue;

        /// <summary>
        /// Gets whether a value has been set for Added.
        /// </summary>
        /// <returns>true if Added has been set; false otherwise.</returns>
		public bool AddedHasValue
		{
			get { return _AddedHasValue; }
		}

        /// <summary>
        /// Gets or sets schedules that have changed.
        /// </summary>
		public List<ScheduleDataContract> Changed
		{
			get { return _Changed; }
			set { _Changed = value; _ChangedHasValue = true; }
		}
		private List<ScheduleDataContract> _Changed;
		private bool _ChangedHasValue;

        /// <summary>
        /// Gets whether a value has been set for Changed.
        /// </summary>
        /// <returns>true if Changed has been set; false otherwise.</returns>
		public bool ChangedHasValue
		{
			get { return _ChangedHasValue; }
		}

        /// <summary>
        /// Gets or sets user schedule identifiers that have been removed.
        /// </summary>
		public List<string> Removed
		{
			get { return _Removed; }
			set { _Removed = value; _RemovedHasValue = true; }
		}
		private List<string> _Removed;
		private bool _RemovedHasValue;

        /// <summary>
        /// Gets whether a value has been set for Removed.
        /// </summary>
        /// <returns>true if Removed has been set; false otherwise.</returns>
		public bool RemovedHasValue
		{
			get { return _RemovedHasValue; }
		}

        /// <summary>
        /// Creates a new object with its properties initialized to their default values.
        /// </summary>
		public SchedulesMessageDataContract()
		{
            // The type discriminator is set only by the public constructor; the JSON constructor
            // leaves it to the base class to take from the document.
            __TypeValue = "urn:pelmedex.com:configuration.people:schedulesMessage";
		}

        /// <summary>
        /// Creates a new object with properties initialized to the values specified in the JSON document.
        /// </summary>
        /// <param name="json">The JSON object to parse to initialize the contract's properties.</param>
		protected SchedulesMessageDataContract(IDictionary<string, object> json) : base(json)
		{
			// All three lists are optional, so a message carrying only "removed" still parses and
			// leaves Added and Changed unset, with their HasValue flags false.
			json.SetValue(_AddedPropertyName, v => Added = v, o => o.ToList(j => j.ToObject(ScheduleDataContract.ConvertFromJson)), JsonBuilderOptions.IsOptional, "SchedulesMessageDataContract");
			json.SetValue(_ChangedPropertyName, v => Changed = v, o => o.ToList(j => j.ToObject(ScheduleDataContract.ConvertFromJson)), JsonBuilderOptions.IsOptional, "SchedulesMessageDataContract");
			// Removed holds only identifier strings, not full schedules, so removed entries carry
			// no schedule data.
			json.SetValue(_RemovedPropertyName, v => Removed = v, o => o.ToList(JsonConverters.ToString), JsonBuilderOptions.IsOptional, "SchedulesMessageDataContract");
		}

        /// <exclude />
		/// <summary>Invokes the specified callback for each member of the object.</summary>
		/// <param name="builder">The callback to invoke for each member.</param>
        protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			// Each list is written only when its flag is true; a message built in code with just
			// Changed set writes only the "changed" member beside the base members.
			builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.IsOptional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.IsOptional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.IsOptional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

        /// <summary>
        /// Creates a dynamic instance of this type (or a derived type) based on the content of the specified JSON string.
        /// </summary>
        /// <param name="json">A JSON string that represents an instance of this type.</param>
        /// <returns>A dynamic instance representing the JSON string. The dynamic type of the instance will match the subtype of the representative JSON string, if applicable.</returns>
		public static SchedulesMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

        /// <summary>
        /// Creates a dynamic instance of this type (or a derived type) based on the specified JSON.
        /// </summary>
        /// <param name="json">A dictionary that represents a parsed JSON string containing an instance of this type.</param>
        /// <returns>A dynamic instance representing the JSON. The dynamic type of the instance will match the subtype of the representative JSON, if applicable.</returns>
		public static SchedulesMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeValue = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SchedulesMessageDataContract> subtypeFactory;
			// A registered subtype factory takes priority over this class's own constructor for
			// the same discriminator value.
			if ((typeValue != null) && _SubtypeFactories.TryGetValue(typeValue, out subtypeFactory))
			{
				return subtypeFactory(json);
			}

			return new SchedulesMessageDataContract(json);
		}

        /// <summary>
        /// Registers a factory method for a subtype of this type.
        /// </summary>
        /// <param name="typeName">The JSON type discriminator expected for the factory.</param>
        /// <param name="factory">The factory to invoke for the registered type.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SchedulesMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registering here also registers the factory with the base message type, so parsing
			// through MultipleSubscriptionMessageDataContract.ConvertFromJson reaches the same
			// subtype; both registries must be kept in step.
			MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			// Convert.ToString on a List prints its type name rather than its elements, so this
			// text shows only whether each list is set.
			return string.Format("[SchedulesMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>");
		}
		
		/// <summary>
		/// This registry is separate from the base class registry, and is filled only through this
		/// class's RegisterSubtype.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, SchedulesMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SchedulesMessageDataContract>>();
	}
}
