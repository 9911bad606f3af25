using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Represents the generic information included for schedules.
    /// </summary>
	public class SchedulesDataContract : DataContractBase
	{
		private const string _ItemsPropertyName = "items";

        /// <summary>
        /// Gets or sets the schedules in this set.
        /// </summary>
		public List<ScheduleDataContract> Items
		{
			get { return _Items; }
			// Setting Items marks it as present even when the value is null; nothing clears the
			// flag once set.
			set { _Items = value; _ItemsHasValue = true; }
		}
		private List<ScheduleDataContract> _Items;
		private bool _ItemsHasValue;

        /// <summary>
        /// Gets whether a value has been set for Items.
        /// </summary>
        /// <returns>true if Items has been set; false otherwise.</returns>
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}

        /// <summary>
        /// Creates a new object with its properties initialized to their default values.
        /// </summary>
		public SchedulesDataContract()
		{
		}

        /// <summary>
        /// Creates a new object with properties initialized to the values specified in the JSON document.
        /// </summary>
        /// <param name="json">The JSON object to parse to initialize the contract's properties.</param>
		protected SchedulesDataContract(IDictionary<string, object> json) : base(json)
		{
			// Unlike the message contract's members, "items" is read without the IsOptional
			// option, so its absence is handled by SetValue's default rule.
			json.SetValue(_ItemsPropertyName, v => Items = v, o => o.ToList(j => j.ToObject(ScheduleDataContract.ConvertFromJson)), contractName: "SchedulesDataContract");
		}

        /// <exclude />
		/// <summary>Invokes the specified callback for each member of the object.</summary>
		/// <param name="builder">The callback to invoke for each member.</param>
        protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			// Items is written only when ItemsHasValue is true, so a set-but-null list and an
			// unset list can produce different JSON; the null flag passes through to AddMember.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

        /// <summary>
        /// Creates a dynamic instance of this type (or a derived type) based on the content of the specified JSON string.
        /// </summary>
        /// <param name="json">A JSON string that represents an instance of this type.</param>
        /// <returns>A dynamic instance representing the JSON string. The dynamic type of the instance will match the subtype of the representative JSON string, if applicable.</returns>
		public static SchedulesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

        /// <summary>
        /// Creates a dynamic instance of this type (or a derived type) based on the specified JSON.
        /// </summary>
        /// <param name="json">A dictionary that represents a parsed JSON string containing an instance of this type.</param>
        /// <returns>A dynamic instance representing the JSON. The dynamic type of the instance will match the subtype of the representative JSON, if applicable.</returns>
		public static SchedulesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeValue = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SchedulesDataContract> subtypeFactory;
			// A null discriminator or an unregistered type name falls back to the base contract,
			// so unknown subtypes still parse rather than fail.
			if ((typeValue != null) && _SubtypeFactories.TryGetValue(typeValue, out subtypeFactory))
			{
				return subtypeFactory(json);
			}

			return new SchedulesDataContract(json);
		}

        /// <summary>
        /// Registers a factory method for a subtype of this type.
        /// </summary>
        /// <param name="typeName">The JSON type discriminator expected for the factory.</param>
        /// <param name="factory">The factory to invoke for the registered type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SchedulesDataContract> factory)
		{
			// A later registration for the same type name replaces the earlier factory instead of
			// throwing.
			_SubtypeFactories[typeName] = factory;
		}

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return string.Format("[SchedulesDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
		
		/// <summary>
		/// The registry is static and shared by every caller, and a plain Dictionary, so
		/// registrations should be finished before parsing runs on other threads.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, SchedulesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SchedulesDataContract>>();
	}
}
