using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	/// <summary>
	/// The statistic definition data contract.
	/// </summary>
	public class StatisticDefinitionDataContract : DataContractBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="StatisticDefinitionDataContract"/> class.
		/// </summary>
		public StatisticDefinitionDataContract() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="StatisticDefinitionDataContract"/> class.
		/// </summary>
		/// <param name="json">The json.</param>
		protected StatisticDefinitionDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each field is handed to SetValue with a setter, so only keys that are read go
			// through the property setters and mark their HasValue flags; a field absent from the
			// JSON keeps its default and reports HasValue as false.
			json.SetValue(_StatisticIdentifierPropertyName, v => StatisticIdentifier = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(StatisticDefinitionDataContract));
			json.SetValue(_DisplayStringPropertyName, v => DisplayString = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(StatisticDefinitionDataContract));
			json.SetValue(_DescriptionPropertyName, v => Description = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(StatisticDefinitionDataContract));
			json.SetValue(_UnitsDisplayStringPropertyName, v => UnitsDisplayString = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(StatisticDefinitionDataContract));
			// Each element of the list is converted through
			// RequiredParametersDefinitionDataContract.ConvertFromJson, so registered subtypes of
			// that contract are honoured per element.
			json.SetValue(_RequiredParametersDefinitionsPropertyName, v => RequiredParametersDefinitions = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, RequiredParametersDefinitionDataContract.ConvertFromJson)), JsonBuilderOptions.None, nameof(StatisticDefinitionDataContract));
			json.SetValue(_StatisticDefinitionDataPropertyName, v => StatisticDefinitionData = v, o0 => JsonConverters.ToObject(o0, StatisticDefinitionDataDataContract.ConvertFromJson), JsonBuilderOptions.None, nameof(StatisticDefinitionDataContract));
			// Flags are read as a list of enum values through JsonSerializedEnumConverters and
			// written back with its Serialize method in AddMembers.
			json.SetValue(_StatisticDefinitionFlagsPropertyName, v => StatisticDefinitionFlags = v, o0 => JsonConverters.ToList(o0, JsonSerializedEnumConverters.ToStatisticDefinitionFlagDataContract), JsonBuilderOptions.None, nameof(StatisticDefinitionDataContract));
			// SortIndex and Expanded are the only members passed as Required, here and in
			// AddMembers; the other eight use None.
			json.SetValue(_SortIndexPropertyName, v => SortIndex = v, JsonConverters.ToInt32, JsonBuilderOptions.Required, nameof(StatisticDefinitionDataContract));
			json.SetValue(_ExpandedPropertyName, v => Expanded = v, JsonConverters.ToBoolean, JsonBuilderOptions.Required, nameof(StatisticDefinitionDataContract));
			json.SetValue(_DrillDownsPropertyName, v => DrillDowns = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, DrillDownDataContract.ConvertFromJson)), JsonBuilderOptions.None, nameof(StatisticDefinitionDataContract));
		}

		#endregion

		#region Public Properties

		private const string _StatisticIdentifierPropertyName = "statisticIdentifier";
		/// <summary>
		/// Every property follows one pattern: a JSON key constant, a backing field and a HasValue
		/// flag. The flag separates "never set" from "set to null or default", so assigning null
		/// still counts as set.
		/// </summary>
		private string _StatisticIdentifier;
		private bool _StatisticIdentifierHasValue;

		/// <summary>
		/// Gets or sets the statistic identifier.
		/// </summary>
		/// <value>
		/// The statistic identifier.
		/// </value>
		public string StatisticIdentifier
		{
			get
			{
				return _StatisticIdentifier;
			}
			set
			{
				_StatisticIdentifier = value;
				_StatisticIdentifierHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has value.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has value; otherwise, <c>false</c>.
		/// </value>
		public bool StatisticIdentifierHasValue
		{
			get
			{
				return _StatisticIdentifierHasValue;
			}
		}

		private const string _DisplayStringPropertyName = "displayString";
		private string _DisplayString;
		private bool _DisplayStringHasValue;

		/// <summary>
		/// Gets or sets the display string.
		/// </summary>
		/// <value>
		/// The display string.
		/// </value>
		public string DisplayString
		{
			get
			{
				return _DisplayString;
			}
			set
			{
				_DisplayString = value;
				_DisplayStringHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has value.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has value; otherwise, <c>false</c>.
		/// </value>
		public bool DisplayStringHasValue
		{
			get
			{
				return _DisplayStringHasValue;
			}
		}

		private const string _DescriptionPropertyName = "description";
		private string _Description;
		private bool _DescriptionHasValue;

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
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
		/// Gets a value indicating whether this instance has value.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has value; otherwise, <c>false</c>.
		/// </value>
		public bool DescriptionHasValue
		{
			get
			{
				return _DescriptionHasValue;
			}
		}

		private const string _UnitsDisplayStringPropertyName = "unitsDisplayString";
		private string _UnitsDisplayString;
		private bool _UnitsDisplayStringHasValue;

		/// <summary>
		/// Gets or sets the units display string.
		/// </summary>
		/// <value>
		/// The units display string.
		/// </value>
		public string UnitsDisplayString
		{
			get
			{
				return _UnitsDisplayString;
			}
			set
			{
				_UnitsDisplayString = value;
				_UnitsDisplayStringHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has value.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has value; otherwise, <c>false</c>.
		/// </value>
		public bool UnitsDisplayStringHasValue
		{
			get
			{
				return _UnitsDisplayStringHasValue;
			}
		}

		private const string _RequiredParametersDefinitionsPropertyName = "requiredParametersDefinitions";
		private List<RequiredParametersDefinitionDataContract> _RequiredParametersDefinitions;
		private bool _RequiredParametersDefinitionsHasValue;

		/// <summary>
		/// Gets or sets the required parameters definitions.
		/// </summary>
		/// <value>
		/// The required parameters definitions.
		/// </value>
		public List<RequiredParametersDefinitionDataContract> RequiredParametersDefinitions
		{
			get
			{
				return _RequiredParametersDefinitions;
			}
			set
			{
				_RequiredParametersDefinitions = value;
				_RequiredParametersDefinitionsHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has value.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has value; otherwise, <c>false</c>.
		/// </value>
		public bool RequiredParametersDefinitionsHasValue
		{
			get
			{
				return _RequiredParametersDefinitionsHasValue;
			}
		}

		private const string _StatisticDefinitionDataPropertyName = "statisticDefinitionData";
		private StatisticDefinitionDataDataContract _StatisticDefinitionData;
		private bool _StatisticDefinitionDataHasValue;

		/// <summary>
		/// Gets or sets the statistic definition data.
		/// </summary>
		/// <value>
		/// The statistic definition data.
		/// </value>
		public StatisticDefinitionDataDataContract StatisticDefinitionData
		{
			get
			{
				return _StatisticDefinitionData;
			}
			set
			{
				_StatisticDefinitionData = value;
				_StatisticDefinitionDataHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has value.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has value; otherwise, <c>false</c>.
		/// </value>
		public bool StatisticDefinitionDataHasValue
		{
			get
			{
				return _StatisticDefinitionDataHasValue;
			}
		}

		private const string _StatisticDefinitionFlagsPropertyName = "statisticDefinitionFlags";
		private List<StatisticDefinitionFlagDataContract> _StatisticDefinitionFlags;
		private bool _StatisticDefinitionFlagsHasValue;

		/// <summary>
		/// Gets or sets the statistic definition flags.
		/// </summary>
		/// <value>
		/// The statistic definition flags.
		/// </value>
		public List<StatisticDefinitionFlagDataContract> StatisticDefinitionFlags
		{
			get
			{
				return _StatisticDefinitionFlags;
			}
			set
			{
				_StatisticDefinitionFlags = value;
				_StatisticDefinitionFlagsHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has value.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has value; otherwise, <c>false</c>.
		/// </value>
		public bool StatisticDefinitionFlagsHasValue
		{
			get
			{
				return _StatisticDefinitionFlagsHasValue;
			}
		}

		private const string _SortIndexPropertyName = "sortIndex";
		/// <summary>
		/// The backing int starts at zero, so SortIndexHasValue is the only way to tell a real zero
		/// from an unset index.
		/// </summary>
		private int _SortIndex;
		private bool _SortIndexHasValue;

		/// <summary>
		/// Gets or sets the sort index.
		/// </summary>
		/// <value>
		/// The sort index.
		/// </value>
		public int SortIndex
		{
			get
			{
				return _SortIndex;
			}
			set
			{
				_SortIndex = value;
				_SortIndexHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has value.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has value; otherwise, <c>false</c>.
		/// </value>
		public bool SortIndexHasValue
		{
			get
			{
				return _SortIndexHasValue;
			}
		}

		private const string _ExpandedPropertyName = "expanded";
		/// <summary>
		/// Like SortIndex, false here is ambiguous until ExpandedHasValue is checked.
		/// </summary>
		private bool _Expanded;
		private bool _ExpandedHasValue;

		/// <summary>
		/// Gets or sets the expanded.
		/// </summary>
		/// <value>
		/// The expanded.
		/// </value>
		public bool Expanded
		{
			get
			{
				return _Expanded;
			}
			set
			{
				_Expanded = value;
				_ExpandedHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has value.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has value; otherwise, <c>false</c>.
		/// </value>
		public bool ExpandedHasValue
		{
			get
			{
				return _ExpandedHasValue;
			}
		}

		private const string _DrillDownsPropertyName = "drillDowns";
		private List<DrillDownDataContract> _DrillDowns;
		private bool _DrillDownsHasValue;

		/// <summary>
		/// Gets or sets the drill downs.
		/// </summary>
		/// <value>
		/// The drill downs.
		/// </value>
		public List<DrillDownDataContract> DrillDowns
		{
			get
			{
				return _DrillDowns;
			}
			set
			{
				_DrillDowns = value;
				_DrillDownsHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has value.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has value; otherwise, <c>false</c>.
		/// </value>
		public bool DrillDownsHasValue
		{
			get
			{
				return _DrillDownsHasValue;
			}
		}

		#endregion

		#region Construction

		/// <summary>
		/// Adds the members.
		/// </summary>
		/// <param name="builder">The builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members are written first so inherited fields come before this type's
			// fields in the output.
			base.AddMembers(builder);
			// The HasValue flag decides whether each member is considered at all; the same keys
			// and options as the constructor keep a written object readable by ConvertFromJson.
			builder.AddMember(_StatisticIdentifierPropertyName, _StatisticIdentifier, _StatisticIdentifierHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_DisplayStringPropertyName, _DisplayString, _DisplayStringHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_DescriptionPropertyName, _Description, _DescriptionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_UnitsDisplayStringPropertyName, _UnitsDisplayString, _UnitsDisplayStringHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			// Lists are serialized element by element with SerializeDataContract, so each element
			// writes its own members through its AddMembers.
			builder.AddMember(_RequiredParametersDefinitionsPropertyName, _RequiredParametersDefinitions, _RequiredParametersDefinitionsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_StatisticDefinitionDataPropertyName, _StatisticDefinitionData, _StatisticDefinitionDataHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_StatisticDefinitionFlagsPropertyName, _StatisticDefinitionFlags, _StatisticDefinitionFlagsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonSerializedEnumConverters.Serialize));
			builder.AddMember(_SortIndexPropertyName, _SortIndex, _SortIndexHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeInt);
			builder.AddMember(_ExpandedPropertyName, _Expanded, _ExpandedHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeBoolean);
			builder.AddMember(_DrillDownsPropertyName, _DrillDowns, _DrillDownsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Creates from json.
		/// </summary>
		/// <param name="json">The json.</param>
		/// <returns>
		/// The created object.
		/// </returns>
		public static StatisticDefinitionDataContract CreateFromJson(string json)
		{
			// The string is parsed as a JSON object first, then goes through ConvertFromJson so
			// subtype dispatch applies to text input as well.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the passed dictionary to an object of this type.
		/// </summary>
		/// <param name="json">The json.</param>
		/// <returns>
		/// The resulting converted object.
		/// </returns>
		public static StatisticDefinitionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// The type name read from the JSON picks a registered subtype factory; when there is
			// no type name, or none is registered under it, the base type is built, so an unknown
			// name never fails but loses subtype fields.
			var typeName = json.GetTypeNameOrNull();
			if (null != typeName)
			{
				Func<IDictionary<string, object>, StatisticDefinitionDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new StatisticDefinitionDataContract(json);
		}

		/// <summary>
		/// Registers the subtype of this type to be used when an object is converted from a dictionary of this type.
		/// </summary>
		/// <param name="typeName">Name of the type.</param>
		/// <param name="factory">The factory.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatisticDefinitionDataContract> factory)
		{
			// Registering the same type name again replaces the earlier factory rather than
			// throwing. The map is a static plain Dictionary with no locking, so registration
			// should finish before conversions run on other threads.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// Unset fields show as "<not set>" while set fields go through Convert.ToString, so a
			// field explicitly set to null prints as empty quotes. Lists print their type name,
			// not their contents.
			return $"[StatisticDefinitionDataContract: StatisticIdentifier='{(_StatisticIdentifierHasValue ? Convert.ToString(_StatisticIdentifier) : "<not set>")}', DisplayString='{(_DisplayStringHasValue ? Convert.ToString(_DisplayString) : "<not set>")}', Description='{(_DescriptionHasValue ? Convert.ToString(_Description) : "<not set>")}', UnitsDisplayString='{(_UnitsDisplayStringHasValue ? Convert.ToString(_UnitsDisplayString) : "<not set>")}', RequiredParametersDefinitions='{(_RequiredParametersDefinitionsHasValue ? Convert.ToString(_RequiredParametersDefinitions) : "<not set>")}', StatisticDefinitionData='{(_StatisticDefinitionDataHasValue ? Convert.ToString(_StatisticDefinitionData) : "<not set>")}', StatisticDefinitionFlags='{(_StatisticDefinitionFlagsHasValue ? Convert.ToString(_StatisticDefinitionFlags) : "<not set>")}', SortIndex='{(_SortIndexHasValue ? Convert.ToString(_SortIndex) : "<not set>")}', Expanded='{(_ExpandedHasValue ? Convert.ToString(_Expanded) : "<not set>")}', DrillDowns='{(_DrillDownsHasValue ? Convert.ToString(_DrillDowns) : "<not set>")}']";
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// Shared by every caller in the process and keyed by the exact type name string, compared
		/// case-sensitively by the default comparer.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, StatisticDefinitionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StatisticDefinitionDataContract>>();

		#endregion
	}
}
