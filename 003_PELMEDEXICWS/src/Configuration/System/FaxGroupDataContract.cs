/*
 * Reads and writes a JSON object with five optional members: a configuration id, created and
 * last-modified timestamps, custom attributes and notes. The class also implements
 * IStandardProperties. After base(json), the protected constructor fills the members from the
 * dictionary in a fixed order, and AddMembers writes them back in the same order using the same
 * property names and options. Each member has a private flag raised only by its setter. AddMembers
 * and ToString consult that flag, not the value, to tell whether the member was given.
 * ConvertFromJson checks the subtype factory table before falling back to this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration.System
{
	public class FaxGroupDataContract : DataContractBase, IStandardProperties
	{
		/// <summary>
		/// This table belongs to this class alone. The other contracts keep their own, so a name
		/// registered here does not affect them.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, FaxGroupDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, FaxGroupDataContract>>();
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;
		/// <summary>
		/// Nullable so that an explicit null can be held. Whether the date was set at all is
		/// tracked separately by _CreatedDateHasValue.
		/// </summary>
		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;
		private List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;
		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;
		private string _Notes;
		private bool _NotesHasValue;


		/// <summary>
		/// All five flags start false, so AddMembers hands false for every member until properties
		/// are assigned.
		/// </summary>
		public FaxGroupDataContract()
		{
		}


		protected FaxGroupDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, (o) => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Default, "FaxGroupDataContract");
			// Dates are read with JsonConverters.ToNullableDateTime and written with
			// SerializeDateTime. Changing one without the other alters the round trip.
			json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Default, "FaxGroupDataContract");
			// Each attribute is built through CustomAttributeDataContract.ConvertFromJson, so
			// attribute subtypes are resolved per element.
			json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, (o) => JsonConverters.ToList<CustomAttributeDataContract>(o, (o1) => JsonConverters.ToObject(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "FaxGroupDataContract");
			json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Default, "FaxGroupDataContract");
			json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Default, "FaxGroupDataContract");
		}


		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			set
			{
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}


		public bool ConfigurationIdHasValue
		{
			get { return _ConfigurationIdHasValue; }
		}


		public DateTime? CreatedDate
		{
			get { return _CreatedDate; }
			// Example: CreatedDate = null leaves CreatedDate.HasValue false but makes
			// CreatedDateHasValue true.
			set
			{
				_CreatedDate = value;
				_CreatedDateHasValue = true;
			}
		}


		public bool CreatedDateHasValue
		{
			get { return _CreatedDateHasValue; }
		}


		public List<CustomAttributeDataContract> CustomAttributes
		{
			get { return _CustomAttributes; }
			set
			{
				_CustomAttributes = value;
				_CustomAttributesHasValue = true;
			}
		}


		public bool CustomAttributesHasValue
		{
			get { return _CustomAttributesHasValue; }
		}


		public DateTime? LastModifiedDate
		{
			get { return _LastModifiedDate; }
			set
			{
				_LastModifiedDate = value;
				_LastModifiedDateHasValue = true;
			}
		}


		public bool LastModifiedDateHasValue
		{
			get { return _LastModifiedDateHasValue; }
		}


		public string Notes
		{
			get { return _Notes; }
			set
			{
				_Notes = value;
				_NotesHasValue = true;
			}
		}


		public bool NotesHasValue
		{
			get { return _NotesHasValue; }
		}


		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// These calls follow the same order as the constructor's reads. The names come from
			// the same constants, which keeps the keys identical in both directions.
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDateTime);
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Default, (list) => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
		}


		public static FaxGroupDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}


		public static FaxGroupDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, FaxGroupDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new FaxGroupDataContract(json);
		}


		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, FaxGroupDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}


		public override string ToString()
		{
			// A member whose flag is false prints as <not set>. A member set to null prints as an
			// empty string.
			return string.Format("[FaxGroupDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']",
				_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
				_CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>",
				_CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>",
				_LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>",
				_NotesHasValue ? Convert.ToString(_Notes) : "<not set>"
				);
		}
	}
}
