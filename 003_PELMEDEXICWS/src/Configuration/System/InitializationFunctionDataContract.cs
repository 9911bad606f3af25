/*
 * Describes one initialization function through its standard configuration properties: an
 * identifier object, creation and last-modified timestamps, a list of custom attributes, and
 * notes. Each value sits in a field with a HasValue flag that only its setter raises, and the JSON
 * constructor, AddMembers and ToString all consult those flags. Nested objects are read through
 * the ConvertFromJson of their own contract types, so subtypes registered on those types are
 * honoured inside this one. ConvertFromJson on this class applies the same registry lookup for its
 * own subtypes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
	public class InitializationFunctionDataContract
		: DataContractBase, IStandardProperties
	{
		/// <summary>
		/// Key names shared by the reading constructor and AddMembers.
		/// </summary>
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";

		public InitializationFunctionDataContract()
			: base()
		{ }

		/// <summary>
		/// Reads all five keys with IsInterfaceProperty, the same option AddMembers writes them
		/// with. Setters go through the properties, so each delivered value also raises its flag.
		/// </summary>
		protected InitializationFunctionDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(
				_ConfigurationIdPropertyName,
				v => ConfigurationId = v,
				o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson),
				JsonBuilderOptions.IsInterfaceProperty,
				"InitializationFunctionDataContract");

			json.SetValue(
				_CreatedDatePropertyName,
				v => CreatedDate = v,
				JsonConverters.ToNullableDateTime,
				JsonBuilderOptions.IsInterfaceProperty,
				"InitializationFunctionDataContract");

			// Two-level converter: the outer one builds the list, and the inner one turns each
			// element into a CustomAttributeDataContract via its own ConvertFromJson.
			json.SetValue(
				_CustomAttributesPropertyName,
				v => CustomAttributes = v,
				o1 => JsonConverters.ToList(o1, o2 => JsonConverters.ToObject(o2, CustomAttributeDataContract.ConvertFromJson)),
				JsonBuilderOptions.IsInterfaceProperty,
				"InitializationFunctionDataContract");

			json.SetValue(
				_LastModifiedDatePropertyName,
				v => LastModifiedDate = v,
				JsonConverters.ToNullableDateTime,
				JsonBuilderOptions.IsInterfaceProperty,
				"InitializationFunctionDataContract");

			json.SetValue(
				_NotesPropertyName,
				v => Notes = v,
				JsonConverters.ToString,
				JsonBuilderOptions.IsInterfaceProperty,
				"InitializationFunctionDataContract");
		}

		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;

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

		/// <summary>
		/// Nullable, so the value and the flag vary independently: a true flag with a null value
		/// means null was explicitly assigned.
		/// </summary>
		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;

		public DateTime? CreatedDate
		{
			get { return _CreatedDate; }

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

		/// <summary>
		/// The setter stores the list reference as given, so later changes to that list show
		/// through this property.
		/// </summary>
		private List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;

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

		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;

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

		private string _Notes;
		private bool _NotesHasValue;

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

		/// <summary>
		/// Mirrors the constructor key for key and option for option. Custom attributes go out as a
		/// list whose elements are each serialized as a data contract.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(
				_ConfigurationIdPropertyName,
				_ConfigurationId,
				_ConfigurationIdHasValue,
				JsonBuilderOptions.IsInterfaceProperty,
				JsonBuilder.SerializeDataContract);

			builder.AddMember(
				_CreatedDatePropertyName,
				_CreatedDate,
				_CreatedDateHasValue,
				JsonBuilderOptions.IsInterfaceProperty,
				JsonBuilder.SerializeDateTime);

			builder.AddMember(
				_CustomAttributesPropertyName,
				_CustomAttributes,
				_CustomAttributesHasValue,
				JsonBuilderOptions.IsInterfaceProperty,
				list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));

			builder.AddMember(
				_LastModifiedDatePropertyName,
				_LastModifiedDate,
				_LastModifiedDateHasValue,
				JsonBuilderOptions.IsInterfaceProperty,
				JsonBuilder.SerializeDateTime);

			builder.AddMember(
				_NotesPropertyName,
				_Notes,
				_NotesHasValue,
				JsonBuilderOptions.IsInterfaceProperty,
				JsonBuilder.SerializeString);
		}

		public static InitializationFunctionDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Uses a registered factory only when a type name is present and registered. Otherwise it
		/// builds this class.
		/// </summary>
		public static InitializationFunctionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, InitializationFunctionDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new InitializationFunctionDataContract(json);
		}

		/// <summary>
		/// Static and empty until RegisterSubtype fills it. It is separate from the registries of
		/// the nested contract types.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InitializationFunctionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InitializationFunctionDataContract>>();

		/// <summary>
		/// Registering the same name again overwrites the earlier factory. A null name throws
		/// ArgumentNullException from Dictionary.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InitializationFunctionDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
	
		/// <summary>
		/// CustomAttributes prints through List's own ToString, which shows the list's type name,
		/// not its elements. A date set to null prints as empty quotes.
		/// </summary>
		public override string ToString()
		{
			return string.Format(
				"[InitializationFunctionDataContract: "+
					"ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', "+
						"Notes='{4}']", 				_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
				_CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>",
				_CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>",
				_LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>",
				_NotesHasValue ? Convert.ToString(_Notes) : "<not set>"
			);
		}
	}
}
