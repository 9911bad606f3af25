using System;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	/// <summary>
	/// Represents a Structured Parameter Object
	/// </summary>
	public class StructuredParameterDataContract: DataContractBase, IStandardProperties
	{
		/// <summary>
		/// These names are the JSON member names for both reading and writing. Each must match the
		/// server's spelling exactly.
		/// </summary>
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		private const string _DescriptionPropertyName = "description";
		private const string _ParametersPropertyName = "parameters";
		private ConfigurationIdDataContract _ConfigurationId;
		/// <summary>
		/// Each HasValue flag starts false and is set to true only by its property setter. It is
		/// never reset, so there is no way to unset a member once it has been assigned.
		/// </summary>
		private bool _ConfigurationIdHasValue;
		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;
		private List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;
		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;
		private string _Notes;
		private bool _NotesHasValue;
		private string _Description;
		private bool _DescriptionHasValue;
		private List<StructuredParameterValueDataContract> _Parameters;
		private bool _ParametersHasValue;

		/// <summary>
		/// Default constructor used when building a new object to be sent to the server
		/// </summary>
		public StructuredParameterDataContract()
		{
		}

		/// <summary>
		/// Protected constructor used by factory methods
		/// </summary>
		/// <param name="json"></param>
		protected StructuredParameterDataContract(IDictionary<string, object> json): base(json)
		{

			// Every member here is read with AllowNull, unlike the None option used by the value
			// contract, so a JSON null can be accepted as a value and not treated as an absent
			// member.
			json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, v => { ConfigurationId = v; }, o0 => JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.AllowNull, "StructuredParameterDataContract");
			// The dates are nullable DateTime so that an explicit null can be held and told apart
			// from "not set" by CreatedDateHasValue.
			json.SetValue<DateTime?>(_CreatedDatePropertyName, v => { CreatedDate = v; }, JsonConverters.ToNullableDateTime, JsonBuilderOptions.AllowNull, "StructuredParameterDataContract");
			json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, v => { CustomAttributes = v; }, o0 => JsonConverters.ToList<CustomAttributeDataContract>(o0, o1 => JsonConverters.ToObject(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "StructuredParameterDataContract");
			json.SetValue<DateTime?>(_LastModifiedDatePropertyName, v => { LastModifiedDate = v; }, JsonConverters.ToNullableDateTime, JsonBuilderOptions.AllowNull, "StructuredParameterDataContract");
			json.SetValue<string>(_NotesPropertyName, v => { Notes = v; }, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "StructuredParameterDataContract");
			json.SetValue<string>(_DescriptionPropertyName, v => { Description = v; }, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "StructuredParameterDataContract");
			// Each list element goes through StructuredParameterValueDataContract.ConvertFromJson,
			// so subtypes registered on that class are picked up here as well.
			json.SetValue<List<StructuredParameterValueDataContract>>(_ParametersPropertyName, v => { Parameters = v; }, o0 => JsonConverters.ToList<StructuredParameterValueDataContract>(o0, o1 => JsonConverters.ToObject(o1, StructuredParameterValueDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "StructuredParameterDataContract");
		}
		/// <summary>
		/// Gets or sets ConfigurationId.
		/// </summary>
		public ConfigurationIdDataContract ConfigurationId
		{
			get
			{
				return _ConfigurationId;
			}
			set
			{
				// Only the property setters raise the flags. Writing _ConfigurationId directly
				// would leave the member out of the output.
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether ConfigurationId is set.
		/// </summary>
		public bool ConfigurationIdHasValue
		{
			get
			{
				return _ConfigurationIdHasValue;
			}
		}

		/// <summary>
		/// Gets or sets CreatedDate.
		/// </summary>
		public DateTime? CreatedDate
		{
			get
			{
				return _CreatedDate;
			}
			set
			{
				// Setting CreatedDate to null still marks it as set, and AllowNull then lets that
				// null be written out explicitly.
				_CreatedDate = value;
				_CreatedDateHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether CreatedDate is set.
		/// </summary>
		public bool CreatedDateHasValue
		{
			get
			{
				return _CreatedDateHasValue;
			}
		}

		/// <summary>
		/// Gets or sets CustomAttributes.
		/// </summary>
		public List<CustomAttributeDataContract> CustomAttributes
		{
			get
			{
				return _CustomAttributes;
			}
			set
			{
				_CustomAttributes = value;
				_CustomAttributesHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether CustomAttributes is set.
		/// </summary>
		public bool CustomAttributesHasValue
		{
			get
			{
				return _CustomAttributesHasValue;
			}
		}

		/// <summary>
		/// Gets or sets LastModifiedDate.
		/// </summary>
		public DateTime? LastModifiedDate
		{
			get
			{
				return _LastModifiedDate;
			}
			set
			{
				_LastModifiedDate = value;
				_LastModifiedDateHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether LastModifiedDate is set.
		/// </summary>
		public bool LastModifiedDateHasValue
		{
			get
			{
				return _LastModifiedDateHasValue;
			}
		}

		/// <summary>
		/// Gets or sets Notes.
		/// </summary>
		public string Notes
		{
			get
			{
				return _Notes;
			}
			set
			{
				_Notes = value;
				_NotesHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether Notes is set.
		/// </summary>
		public bool NotesHasValue
		{
			get
			{
				return _NotesHasValue;
			}
		}

		/// <summary>
		/// Gets or sets Description.
		/// </summary>
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				_Description = value;
				_DescriptionHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether Description is set.
		/// </summary>
		public bool DescriptionHasValue
		{
			get
			{
				return _DescriptionHasValue;
			}
		}

		/// <summary>
		/// Gets or sets Parameters.
		/// </summary>
		public List<StructuredParameterValueDataContract> Parameters
		{
			get
			{
				return _Parameters;
			}
			set
			{
				_Parameters = value;
				_ParametersHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether Parameters is set.
		/// </summary>
		public bool ParametersHasValue
		{
			get
			{
				return _ParametersHasValue;
			}
		}

		/// <summary>
		/// Method invoked to add members from this data contract to the JSON object builder passed in
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members are written first, then these members in the order they are
			// declared here.
			base.AddMembers(builder);
			// A member whose flag is false is skipped entirely. This lets a partial update send
			// only the fields the caller assigned.
			builder.AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDataContract);
			builder.AddMember<DateTime?>(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDateTime);
			// The same AllowNull rule applies to each list. A list that was assigned as null is
			// written as null, and a list that was never assigned is omitted.
			builder.AddMember<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember<DateTime?>(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDateTime);
			builder.AddMember<string>(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
			builder.AddMember<string>(_DescriptionPropertyName, _Description, _DescriptionHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
			builder.AddMember<List<StructuredParameterValueDataContract>>(_ParametersPropertyName, _Parameters, _ParametersHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Create an object from a JSON string
		/// </summary>
		/// <param name="json">The string with the JSON formatted data</param>
		/// <returns>The new data contract object based on the JSON</returns>
		public static StructuredParameterDataContract CreateFromJson(string json)
		{
			return StructuredParameterDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Returns an object created from a JSON object
		/// </summary>
		/// <param name="json">Dictionary containing the JSON object members</param>
		/// <returns></returns>
		public static StructuredParameterDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StructuredParameterDataContract> factory;
			// The subtype lookup happens only when the JSON carries a type name. Without one, or
			// for an unknown name, the base constructor reads the members.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new StructuredParameterDataContract(json);
			}
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, StructuredParameterDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StructuredParameterDataContract>>();
		/// <summary>
		/// Add a subtype factory
		/// </summary>
		/// <param name="typeName">The subtype name</param>
		/// <param name="factory">The subtype factory</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StructuredParameterDataContract> factory)
		{
			// A later registration under the same name silently overrides an earlier one. The
			// static dictionary has no synchronization.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns string that represents the current object
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Each field is rendered as "<not set>" when its flag is false, so a member set to
			// null prints as an empty value and not as "<not set>". Lists appear as their type
			// name.
			return String.Format("[StructuredParameterDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', Description='{5}', Parameters='{6}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _DescriptionHasValue ? Convert.ToString(_Description) : "<not set>", _ParametersHasValue ? Convert.ToString(_Parameters) : "<not set>");
		}
	}
}
