namespace PELMEDEX.ICWS.Configuration.System
{
	using global::System;
	using global::System.Diagnostics;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Data contract for one accumulator with the standard configuration properties. Each property
	/// has a paired flag that records whether it was ever assigned, so an unset property can be
	/// told apart from one set to null.
	/// </summary>
	public class AccumulatorDataContract : DataContractBase, IStandardProperties
	{
		/// <summary>
		/// These names are the JSON member keys. They must match the keys used when reading and
		/// writing, or the values are silently skipped.
		/// </summary>
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		
		
		
		/// <summary>
		/// Each backing field is written only through its property setter, and the setter is what
		/// raises the matching HasValue flag.
		/// </summary>
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;
		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;
		private List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;
		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;
		private string _Notes;
		private bool _NotesHasValue;

		/// <summary>
		/// Initializes an instance of the AccumulatorDataContract class.
		/// </summary>
		public AccumulatorDataContract()
			: base()
		{

		}
		
		/// <summary>
		/// Initializes an instance of the AccumulatorDataContract class.
		/// </summary>
		/// <param name="json">Untyped dictionary object to copy.</param>
		protected AccumulatorDataContract(IDictionary<string, object> json) : base(json)
		{
			// The constructor routes every value through the public setters, so each member read
			// from the JSON is marked as set. The last argument names this type in the helper's
			// calls.
			json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, (v) => this.ConfigurationId = v, o0 => JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.NullIfNot, "AccumulatorDataContract");
			json.SetValue<DateTime?>(_CreatedDatePropertyName, (v) => this.CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.NullIfNot, "AccumulatorDataContract");
			json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, (v) => this.CustomAttributes = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.NullIfNot, "AccumulatorDataContract");
			json.SetValue<DateTime?>(_LastModifiedDatePropertyName, (v) => this.LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.NullIfNot, "AccumulatorDataContract");
			json.SetValue<string>(_NotesPropertyName, (v) => this.Notes = v, JsonConverters.ToString, JsonBuilderOptions.NullIfNot, "AccumulatorDataContract");
		}

		public ConfigurationIdDataContract ConfigurationId
		{
			get
			{
				return this._ConfigurationId;
			}
			set
			{
				// Assigning null still counts as set, so null is then written out rather than left
				// out.
				this._ConfigurationId = value;
				this._ConfigurationIdHasValue = true;
			}
		}

		/// <summary>
		/// This stays false until the setter runs. A default-constructed instance therefore
		/// serializes none of its members.
		/// </summary>
		public bool ConfigurationIdHasValue
		{
			get
			{
				return this._ConfigurationIdHasValue;
			}
		}
		
		/// <summary>
		/// Gets the time the configuration object was created. (Read only.)
		/// </summary>
		/// <remarks>
		/// Read only.
		/// </remarks>
		public DateTime? CreatedDate
		{
			get
			{
				return this._CreatedDate;
			}
			set
			{
				this._CreatedDate = value;
				this._CreatedDateHasValue = true;
			}
		}

		public bool CreatedDateHasValue
		{
			get
			{
				return this._CreatedDateHasValue;
			}
		}

		/// <summary>
		/// The list is stored and returned by reference. Changing its items after assignment
		/// changes what is serialized, without going through the setter.
		/// </summary>
		public List<CustomAttributeDataContract> CustomAttributes
		{
			get
			{
				return this._CustomAttributes;
			}
			set
			{
				this._CustomAttributes = value;
				this._CustomAttributesHasValue = true;
			}
		}

		public bool CustomAttributesHasValue
		{
			get
			{
				return this._CustomAttributesHasValue;
			}
		}
		
		/// <summary>
		/// Gets the time the configuration object was last modified. (Read only.)
		/// </summary>
		/// <remarks>
		/// Read only.
		/// </remarks>
		public DateTime? LastModifiedDate
		{
			get
			{
				return this._LastModifiedDate;
			}
			set
			{
				this._LastModifiedDate = value;
				this._LastModifiedDateHasValue = true;
			}
		}

		public bool LastModifiedDateHasValue
		{
			get
			{
				return this._LastModifiedDateHasValue;
			}
		}
		
		/// <summary>
		/// Gets a comment about the configuration object.
		/// </summary>
		/// <remarks>
		/// Writable only on create.
		/// </remarks>
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				this._Notes = value;
				this._NotesHasValue = true;
			}
		}

		public bool NotesHasValue
		{
			get
			{
				return this._NotesHasValue;
			}
		}
		
		/// <summary>
		/// Adds members to the JSON object that is created during the serialization process.
		/// </summary>
		/// <param name="builder">JsonBuilder instance to add members to.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members are added first, then this type's members. Only members whose flag
			// is set are passed on as present.
			base.AddMembers(builder);
			// The same options value is used here as when reading, so each member is handled the
			// same way in both directions.
			builder.AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, this._ConfigurationId, this._ConfigurationIdHasValue, JsonBuilderOptions.NullIfNot, JsonBuilder.SerializeDataContract);
			builder.AddMember<DateTime?>(_CreatedDatePropertyName, this._CreatedDate, this._CreatedDateHasValue, JsonBuilderOptions.NullIfNot, JsonBuilder.SerializeDateTime);
			builder.AddMember<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, this._CustomAttributes, this._CustomAttributesHasValue, JsonBuilderOptions.NullIfNot, list0 => JsonBuilder.SerializeList<CustomAttributeDataContract>(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember<DateTime?>(_LastModifiedDatePropertyName, this._LastModifiedDate, this._LastModifiedDateHasValue, JsonBuilderOptions.NullIfNot, JsonBuilder.SerializeDateTime);
			builder.AddMember<string>(_NotesPropertyName, this._Notes, this._NotesHasValue, JsonBuilderOptions.NullIfNot, JsonBuilder.SerializeString);
		}
		
		/// <summary>
		/// Creates an instance of the AccumulatorDataContract class.
		/// </summary>
		/// <param name="json">JSON object that represents an AccumulatorDataContract object.</param>
		/// <returns>AccumulatorDataContract instance.</returns>
		public static new AccumulatorDataContract CreateFromJson(string json)
		{
			return AccumulatorDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates an instance of the AccumulatorDataContract class.
		/// </summary>
		/// <param name="json">Untyped object that represents an AccumulatorDataContract object.</param>
		/// <returns>AccumulatorDataContract instance.</returns>
		public static AccumulatorDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A type name in the JSON selects a registered subtype factory. If the name is missing
			// or not registered, a plain instance is built instead.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AccumulatorDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new AccumulatorDataContract(json);
		}
		
		/// <summary>
		/// This registry is shared by all callers and is static. Registering the same type name
		/// again replaces the earlier factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AccumulatorDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AccumulatorDataContract>>();
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AccumulatorDataContract> factory)
		{
			// The indexer is used rather than Add, so registering a duplicate name overwrites the
			// old factory instead of throwing.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Gets a string representation of the instance.
		/// </summary>
		/// <returns>A formatted string that represents the instance.</returns>
		public override string ToString()
		{
			// A member that was never assigned prints as <not set>. A member assigned null prints
			// as an empty value, which keeps the two cases apart in logs.
			return string.Format(
				"[AccumulatorDataContract: " + 
					@"ConfigurationId='{0}', " + 
					@"CreatedDate='{1}', " + 
					@"CustomAttributes='{2}', " + 
					@"LastModifiedDate='{3}', " + 
					@"Notes='{4}'" + 
				"]",
				_ConfigurationIdHasValue ? Convert.ToString(this._ConfigurationId) : "<not set>", // 0
				_CreatedDateHasValue ? Convert.ToString(this._CreatedDate) : "<not set>", // 1
				_CustomAttributesHasValue ? Convert.ToString(this._CustomAttributes) : "<not set>", // 2
				_LastModifiedDateHasValue ? Convert.ToString(this._LastModifiedDate) : "<not set>", // 3
				_NotesHasValue ? Convert.ToString(this._Notes) : "<not set>" // 4
			);
		}
	}
}
