/*
 * Holds a line group that is read from or written as a JSON object. Each of its six properties
 * pairs a value with a flag that records whether it was ever assigned. Parsing runs
 * CreateFromJson, then JsonParser.ParseObject, then ConvertFromJson, which uses a registered
 * subtype factory chosen by the object's type name or falls back to the protected constructor.
 * That constructor routes each JSON key through SetValue into the property setters, so the
 * properties it fills end up flagged. Writing goes the other way through AddMembers, which hands
 * each value and its flag to the JsonBuilder after the base class members.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	public class LineGroupDataContract : DataContractBase, IStandardProperties
	{
		/// <summary>
		/// Each key name is used both when reading in the constructor and when writing in
		/// AddMembers, so renaming a constant changes both directions at once.
		/// </summary>
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		private const string _LinesPropertyName = "lines";
		
		private ConfigurationIdDataContract _ConfigurationId;
		/// <summary>
		/// Each HasValue flag starts false and only the matching setter sets it. Nothing here
		/// clears a flag, so once a property is assigned, even to null, it stays flagged.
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
		private List<ConfigurationIdDataContract> _Lines;
		private bool _LinesHasValue;
		
		public LineGroupDataContract()
		{
		}
		
		/// <summary>
		/// ConvertFromJson and subclasses reach this constructor. Each SetValue call gets the key,
		/// a setter, a converter for the raw JSON value and the class name, and the setter is what
		/// raises the matching flag.
		/// </summary>
		protected LineGroupDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.IncludeNullValues, "LineGroupDataContract");
			json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.IncludeNullValues, "LineGroupDataContract");
			// Custom attributes are converted item by item through
			// CustomAttributeDataContract.ConvertFromJson, so subtypes registered on that class
			// also apply inside the list.
			json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o0 => JsonConverters.ToList<CustomAttributeDataContract>(o0, o1 => JsonConverters.ToObject<CustomAttributeDataContract>(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeNullValues, "LineGroupDataContract");
			json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.IncludeNullValues, "LineGroupDataContract");
			json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNullValues, "LineGroupDataContract");
			json.SetValue(_LinesPropertyName, v => Lines = v, o0 => JsonConverters.ToList<ConfigurationIdDataContract>(o0, o1 => JsonConverters.ToObject<ConfigurationIdDataContract>(o1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeNullValues, "LineGroupDataContract");
		}
		
		public ConfigurationIdDataContract ConfigurationId
		{
			get
			{
				return _ConfigurationId;
			}
			// Assigning null still marks the property as set, which is how a caller tells an
			// explicit null apart from a value never supplied.
			set
			{
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}
		
		public bool ConfigurationIdHasValue
		{
			get
			{
				return _ConfigurationIdHasValue;
			}
		}
		
		public DateTime? CreatedDate
		{
			get
			{
				return _CreatedDate;
			}
			set
			{
				_CreatedDate = value;
				_CreatedDateHasValue = true;
			}
		}
		
		public bool CreatedDateHasValue
		{
			get
			{
				return _CreatedDateHasValue;
			}
		}
		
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
		
		public bool CustomAttributesHasValue
		{
			get
			{
				return _CustomAttributesHasValue;
			}
		}
		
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
		
		public bool LastModifiedDateHasValue
		{
			get
			{
				return _LastModifiedDateHasValue;
			}
		}
		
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
		
		public bool NotesHasValue
		{
			get
			{
				return _NotesHasValue;
			}
		}
		
		public List<ConfigurationIdDataContract> Lines
		{
			get
			{
				return _Lines;
			}
			set
			{
				_Lines = value;
				_LinesHasValue = true;
			}
		}
		
		public bool LinesHasValue
		{
			get
			{
				return _LinesHasValue;
			}
		}
		
		/// <summary>
		/// Base members are added first, then the six properties in this fixed order. Each call
		/// passes the property's flag along with its value, and the list properties serialize each
		/// element as a nested data contract.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.IncludeNullValues, JsonBuilder.SerializeDataContract);
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.IncludeNullValues, JsonBuilder.SerializeDateTime);
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.IncludeNullValues, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.IncludeNullValues, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.IncludeNullValues, JsonBuilder.SerializeString);
			builder.AddMember(_LinesPropertyName, _Lines, _LinesHasValue, JsonBuilderOptions.IncludeNullValues, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		
		public static LineGroupDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// If the object carries a type name registered through RegisterSubtype, that factory
		/// builds the result. With no type name, or an unregistered one, a plain
		/// LineGroupDataContract is built, so unknown subtypes still parse as this class.
		/// </summary>
		public static LineGroupDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			
			if (typeName != null)
			{
				Func<IDictionary<string, object>, LineGroupDataContract> factory;
				
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new LineGroupDataContract(json);
		}
		
		/// <summary>
		/// The dictionary indexer is used, so registering the same type name twice replaces the
		/// earlier factory. A subtype is only picked by ConvertFromJson after it has been
		/// registered.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LineGroupDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Unassigned properties print as &lt;not set&gt;. Assigned lists go through
		/// Convert.ToString, which for List&lt;T&gt; gives the type name rather than the elements.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[LineGroupDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', Lines='{5}']",
				_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
				_CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>",
				_CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>",
				_LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>",
				_NotesHasValue ? Convert.ToString(_Notes) : "<not set>",
				_LinesHasValue ? Convert.ToString(_Lines) : "<not set>"
			);
		}
		
		/// <summary>
		/// This registry is static, shared by every call to ConvertFromJson and RegisterSubtype for
		/// this class, and keyed by the type name read from the JSON object.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, LineGroupDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LineGroupDataContract>>();
	}
}
