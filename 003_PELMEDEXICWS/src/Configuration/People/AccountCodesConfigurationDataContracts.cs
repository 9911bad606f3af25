using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Configuration.People;




#nullable enable

namespace PELMEDEX.ICWS.Configuration.People
{
	/// <summary>
	///     Account Codes Configuration
	/// </summary>
	public partial class AccountCodesConfigurationDataContract : DataContractBase, IStandardProperties
	{
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		/// <summary>
		/// These keys are shared by the constructor and AddMembers. Changing one alters both what
		/// is read and what is written.
		/// </summary>
		private const string _AccountCodesEnabledPropertyName = "accountCodesEnabled";

		private ConfigurationIdDataContract? _ConfigurationId;
		private bool _ConfigurationIdHasValue;

		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;

		private List<CustomAttributeDataContract>? _CustomAttributes;
		private bool _CustomAttributesHasValue;

		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;

		private string? _Notes;
		private bool _NotesHasValue;

		private bool? _AccountCodesEnabled;
		/// <summary>
		/// Each field has its own set flag. The metadata fields and the switch can be sent
		/// independently, each either included or left out.
		/// </summary>
		private bool _AccountCodesEnabledHasValue;

		/// <summary>
		///     Creates a new AccountCodesConfigurationDataContract.
		/// </summary>
		public AccountCodesConfigurationDataContract()
			: base()
		{
		}

		/// <summary>
		///     Creates a new AccountCodesConfigurationDataContract from JSON string.
		/// </summary>
		/// <param name="json">JSON string.</param>
		/// <returns>AccountCodesConfigurationDataContract instance.</returns>
		/// <exception cref="System.ArgumentNullException">If json is null.</exception>
		/// <exception cref="System.ArgumentException">If json is invalid.</exception>
		public static AccountCodesConfigurationDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		///     Converts the given json object into an instance of AccountCodesConfigurationDataContract.
		/// </summary>
		/// <param name="json">Json object.</param>
		/// <returns>AccountCodesConfigurationDataContract instance.</returns>
		/// <exception cref="System.ArgumentNullException">If json is null.</exception>
		/// <exception cref="System.ArgumentException">If json is invalid.</exception>
		public static AccountCodesConfigurationDataContract ConvertFromJson(IDictionary<string, object?> json)
		{
			string? typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object?>, AccountCodesConfigurationDataContract>? factory;
			// If __type is absent or no factory is registered for it, this class is used. A
			// registered factory fully replaces the default construction.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new AccountCodesConfigurationDataContract(json);
		}

		/// <summary>
		/// This table is static and shared across the process, separate from the one in
		/// AccountCodesDataContract.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object?>, AccountCodesConfigurationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object?>, AccountCodesConfigurationDataContract>>();
		/// <summary>
		///     Registers a factory for creating instances of a subtype of AccountCodesConfigurationDataContract.
		/// </summary>
		/// <param name="typeName">Value of the __type field of the data to be converted.</param>
		/// <param name="factory">Factory method for creating instances of the specified type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object?>, AccountCodesConfigurationDataContract> factory)
		{
			// A later registration for the same name overwrites the earlier one.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		///     Creates a new AccountCodesConfigurationDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON object.</param>
		/// <exception cref="System.ArgumentNullException">If json is null.</exception>
		/// <exception cref="System.ArgumentException">If json is invalid.</exception>
		protected AccountCodesConfigurationDataContract(IDictionary<string, object?> json)
			: base(json)
		{
			// Every member of this class is read with AllowPolymorphic, unlike the "items" list
			// and the message field, which use None. The options here must match those in
			// AddMembers for reading and writing to stay symmetric.
			json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o0 => JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.AllowPolymorphic, "AccountCodesConfigurationDataContract");
			// The date is read as a nullable DateTime. It is assigned through the property, so a
			// value taken from the JSON also marks CreatedDate as set.
			json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.AllowPolymorphic, "AccountCodesConfigurationDataContract");
			// Each custom attribute goes through CustomAttributeDataContract.ConvertFromJson, so
			// its registered subtypes apply per element.
			json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.AllowPolymorphic, "AccountCodesConfigurationDataContract");
			json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.AllowPolymorphic, "AccountCodesConfigurationDataContract");
			json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.AllowPolymorphic, "AccountCodesConfigurationDataContract");
			// The switch is a nullable bool. A null assigned here is still recorded as set, which
			// is distinct from the key never being assigned.
			json.SetValue(_AccountCodesEnabledPropertyName, v => AccountCodesEnabled = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.AllowPolymorphic, "AccountCodesConfigurationDataContract");
		}

		/// <summary>
		///     Gets or sets the ConfigurationId.
		///     Note that this property must be set to a non-null value in order for the property to be considered "set".
		/// </summary>
		public ConfigurationIdDataContract? ConfigurationId
		{
			get { return _ConfigurationId; }

			set
			{
				// Every setter in this class works the same way. Any assignment, null included,
				// sets the matching flag, and nothing resets it.
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}

		/// <summary>
		///     Gets whether ConfigurationId has been explicitly set.
		/// </summary>
		public bool ConfigurationIdHasValue { get { return _ConfigurationIdHasValue; } }

		/// <summary>
		///     Gets or sets the CreatedDate.
		///     Note that this property must be set to a non-null value in order for the property to be considered "set".
		/// </summary>
		public DateTime? CreatedDate
		{
			get { return _CreatedDate; }

			set
			{
				_CreatedDate = value;
				_CreatedDateHasValue = true;
			}
		}

		/// <summary>
		///     Gets whether CreatedDate has been explicitly set.
		/// </summary>
		public bool CreatedDateHasValue { get { return _CreatedDateHasValue; } }

		/// <summary>
		///     Gets or sets the CustomAttributes.
		///     Note that this property must be set to a non-null value in order for the property to be considered "set".
		/// </summary>
		public List<CustomAttributeDataContract>? CustomAttributes
		{
			get { return _CustomAttributes; }

			set
			{
				_CustomAttributes = value;
				_CustomAttributesHasValue = true;
			}
		}

		/// <summary>
		///     Gets whether CustomAttributes has been explicitly set.
		/// </summary>
		public bool CustomAttributesHasValue { get { return _CustomAttributesHasValue; } }

		/// <summary>
		///     Gets or sets the LastModifiedDate.
		///     Note that this property must be set to a non-null value in order for the property to be considered "set".
		/// </summary>
		public DateTime? LastModifiedDate
		{
			get { return _LastModifiedDate; }

			set
			{
				_LastModifiedDate = value;
				_LastModifiedDateHasValue = true;
			}
		}

		/// <summary>
		///     Gets whether LastModifiedDate has been explicitly set.
		/// </summary>
		public bool LastModifiedDateHasValue { get { return _LastModifiedDateHasValue; } }

		/// <summary>
		///     Gets or sets the Notes.
		///     Note that this property must be set to a non-null value in order for the property to be considered "set".
		/// </summary>
		public string? Notes
		{
			get { return _Notes; }

			set
			{
				_Notes = value;
				_NotesHasValue = true;
			}
		}

		/// <summary>
		///     Gets whether Notes has been explicitly set.
		/// </summary>
		public bool NotesHasValue { get { return _NotesHasValue; } }

		/// <summary>
		///     Gets or sets whether account codes are enabled.
		///     Note that this property must be set to a non-null value in order for the property to be considered "set".
		/// </summary>
		public bool? AccountCodesEnabled
		{
			get { return _AccountCodesEnabled; }

			set
			{
				_AccountCodesEnabled = value;
				_AccountCodesEnabledHasValue = true;
			}
		}

		/// <summary>
		///     Gets whether AccountCodesEnabled has been explicitly set.
		/// </summary>
		public bool AccountCodesEnabledHasValue { get { return _AccountCodesEnabledHasValue; } }

		/// <summary>
		///     Adds the members of this data contract to a JSON string builder.
		/// </summary>
		/// <param name="builder">The JSON string builder.</param>
		/// <exception cref="System.ArgumentNullException">If builder is null.</exception>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written first, so they come before this class's keys in the output.
			base.AddMembers(builder);
			// Each member is written with its set flag and the same options used when reading.
			// Keep the key, the flag and the options in step with the constructor.
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.AllowPolymorphic, JsonBuilder.SerializeDataContract);
			// Dates are serialized by JsonBuilder.SerializeDateTime, the counterpart of
			// JsonConverters.ToNullableDateTime used when reading.
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.AllowPolymorphic, JsonBuilder.SerializeDateTime);
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.AllowPolymorphic, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.AllowPolymorphic, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.AllowPolymorphic, JsonBuilder.SerializeString);
			builder.AddMember(_AccountCodesEnabledPropertyName, _AccountCodesEnabled, _AccountCodesEnabledHasValue, JsonBuilderOptions.AllowPolymorphic, JsonBuilder.SerializeBoolean);
		}

		/// <summary>
		///     Returns a string representation of the object.
		/// </summary>
		/// <returns>A string representation of the object.</returns>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			// The invariant culture keeps the template stable. Each field shows "<not set>" only
			// when its flag is false. CustomAttributes prints its List type name, and a set null
			// prints as an empty string.
			builder.AppendFormat(CultureInfo.InvariantCulture, "[AccountCodesConfigurationDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccountCodesEnabled='{5}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _AccountCodesEnabledHasValue ? Convert.ToString(_AccountCodesEnabled) : "<not set>");
			return builder.ToString();
		}
	}
}
