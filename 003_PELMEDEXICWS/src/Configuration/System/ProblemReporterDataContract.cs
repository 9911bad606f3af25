#pragma warning disable 108, 162
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

#endregion Using directives

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// Data contract for ProblemReporter.
	/// </summary>
	public partial class ProblemReporterDataContract
		: DataContractBase
		, IStandardProperties
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ProblemReporterDataContract"/> class.
		/// </summary>
		public ProblemReporterDataContract()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProblemReporterDataContract"/> class.
		/// </summary>
		protected ProblemReporterDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Every member is read through its property setter, so each present key also sets the
			// matching HasValue flag that AddMembers checks.
			json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName
				, v => ConfigurationId = v
				, value => value.ToObject(ConfigurationIdDataContract.ConvertFromJson)
				, JsonBuilderOptions.Always
				, "ProblemReporterDataContract");
			// Dates are read as nullable, so a date given as null is kept as set but empty rather
			// than treated as absent.
			json.SetValue<DateTime?>(_CreatedDatePropertyName
				, v => CreatedDate = v
				, JsonConverters.ToNullableDateTime
				, JsonBuilderOptions.Always
				, "ProblemReporterDataContract");
			// Custom attributes are converted item by item with the CustomAttributeDataContract
			// factory, so registered subtypes apply to each item.
			json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName
				, v => CustomAttributes = v
				, value => value.ToList(item => item.ToObject(CustomAttributeDataContract.ConvertFromJson))
				, JsonBuilderOptions.Always
				, "ProblemReporterDataContract");
			json.SetValue<DateTime?>(_LastModifiedDatePropertyName
				, v => LastModifiedDate = v
				, JsonConverters.ToNullableDateTime
				, JsonBuilderOptions.Always
				, "ProblemReporterDataContract");
			json.SetValue<String>(_NotesPropertyName
				, v => Notes = v
				, JsonConverters.ToString
				, JsonBuilderOptions.Always
				, "ProblemReporterDataContract");
			// E-mail addresses are kept as plain strings; no format check is made here.
			json.SetValue<List<String>>(_EmailAddressesPropertyName
				, v => EmailAddresses = v
				, value => value.ToList<String>(JsonConverters.ToString)
				, JsonBuilderOptions.Always
				, "ProblemReporterDataContract");
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the ConfigurationId.
		/// </summary>
		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			set
			{
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}
		/// <summary>
		/// Gets a value indicating if the ConfigurationId has been set.
		/// </summary>
		public bool ConfigurationIdHasValue
		{
			get { return _ConfigurationIdHasValue; }
		}

		/// <summary>
		/// Gets or sets the CreatedDate.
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
		/// Gets a value indicating if the CreatedDate has been set.
		/// </summary>
		public bool CreatedDateHasValue
		{
			get { return _CreatedDateHasValue; }
		}

		/// <summary>
		/// Gets or sets the CustomAttributes.
		/// </summary>
		public List<CustomAttributeDataContract> CustomAttributes
		{
			get { return _CustomAttributes; }
			set
			{
				_CustomAttributes = value;
				_CustomAttributesHasValue = true;
			}
		}
		/// <summary>
		/// Gets a value indicating if the CustomAttributes has been set.
		/// </summary>
		public bool CustomAttributesHasValue
		{
			get { return _CustomAttributesHasValue; }
		}

		/// <summary>
		/// Gets or sets the LastModifiedDate.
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
		/// Gets a value indicating if the LastModifiedDate has been set.
		/// </summary>
		public bool LastModifiedDateHasValue
		{
			get { return _LastModifiedDateHasValue; }
		}

		/// <summary>
		/// Gets or sets the Notes.
		/// </summary>
		public String Notes
		{
			get { return _Notes; }
			set
			{
				_Notes = value;
				_NotesHasValue = true;
			}
		}
		/// <summary>
		/// Gets a value indicating if the Notes has been set.
		/// </summary>
		public bool NotesHasValue
		{
			get { return _NotesHasValue; }
		}

		/// <summary>
		/// Gets or sets the EmailAddresses.
		/// </summary>
		public List<String> EmailAddresses
		{
			get { return _EmailAddresses; }
			set
			{
				_EmailAddresses = value;
				_EmailAddressesHasValue = true;
			}
		}
		/// <summary>
		/// Gets a value indicating if the EmailAddresses has been set.
		/// </summary>
		public bool EmailAddressesHasValue
		{
			get { return _EmailAddressesHasValue; }
		}

		#endregion Properties

		#region JSON

		/// <summary>
		/// Adds the json members.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Each member is written only if its HasValue flag is true, always with
			// JsonBuilderOptions.Always, in the same order as the JSON constructor reads them.
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Always, JsonBuilder.SerializeDataContract);
			// Both dates share SerializeDateTime, so a value read by ToNullableDateTime is written
			// back in the same form.
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Always, JsonBuilder.SerializeDateTime);
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Always, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Always, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Always, JsonBuilder.SerializeString);
			builder.AddMember(_EmailAddressesPropertyName, _EmailAddresses, _EmailAddressesHasValue, JsonBuilderOptions.Always, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Creates an instance of this object from the specified JSON.
		/// </summary>
		public static ProblemReporterDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of this object from the specified JSON.
		/// </summary>
		public static ProblemReporterDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ProblemReporterDataContract> factory;
			// A registered subtype factory takes over when the JSON type name matches; otherwise
			// the base record is built.
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)
				? factory(json)
				: new ProblemReporterDataContract(json);
		}

		/// <summary>
		/// Registers a subtype.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ProblemReporterDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, ProblemReporterDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, ProblemReporterDataContract>>();

		#endregion JSON

		#region Other overrides

		/// <summary>
		/// Gets a string representation of this object.
		/// </summary>
		public override string ToString()
		{
			// Every field shows "<not set>" until assigned, keeping an explicit null apart from a
			// field never given.
			return string.Format("[ProblemReporterDataContract: "
				+ "ConfigurationId='{0}', "
				+ "CreatedDate='{1}', "
				+ "CustomAttributes='{2}', "
				+ "LastModifiedDate='{3}', "
				+ "Notes='{4}', "
				+ "EmailAddresses='{5}'"
				+ "]"
				, (this._ConfigurationIdHasValue ? Convert.ToString(ConfigurationId) : "<not set>"), (this._CreatedDateHasValue ? Convert.ToString(CreatedDate) : "<not set>"), (this._CustomAttributesHasValue ? Convert.ToString(CustomAttributes) : "<not set>"), (this._LastModifiedDateHasValue ? Convert.ToString(LastModifiedDate) : "<not set>"), (this._NotesHasValue ? Convert.ToString(Notes) : "<not set>"), (this._EmailAddressesHasValue ? Convert.ToString(EmailAddresses) : "<not set>"));
		}

		#endregion Other overrides

		#region Private instance fields

		// Property names.
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		private const string _EmailAddressesPropertyName = "emailAddresses";

		/// <summary>
		/// Each value field is paired with a HasValue flag that only its property setter sets to
		/// true.
		/// </summary>
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;
		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;
		private List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;
		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;
		private String _Notes;
		private bool _NotesHasValue;
		private List<String> _EmailAddresses;
		private bool _EmailAddressesHasValue;

		#endregion Private instance fields
	}
}
