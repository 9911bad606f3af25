using System;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	/// <summary>
	/// Represents a value from a structured parameter. 
	/// Depending on the parameter type, the 'values' can be a single entry. 
	/// Example: For an Array of Phone Numbers. 
	/// 'Values' will have more than one entry in the list. 
	/// If its a single Phone Number parameter type, then 'values' will be a list with one entry
	/// </summary>
	public class StructuredParameterValueDataContract: DataContractBase
	{
		/// <summary>
		/// JSON member names are shared by the reader and the writer.
		/// </summary>
		private const string _NamePropertyName = "name";
		private const string _ParameterTypePropertyName = "parameterType";
		private const string _ValuesPropertyName = "values";
		private string _Name;
		private bool _NameHasValue;
		private StructuredParameterTypeDataContract _ParameterType;
		private bool _ParameterTypeHasValue;
		private List<string> _Values;
		private bool _ValuesHasValue;

		/// <summary>
		/// Default constructor used when building a new object to be sent to the server
		/// </summary>
		public StructuredParameterValueDataContract()
		{
		}

		/// <summary>
		/// Protected constructor used by factory methods
		/// </summary>
		/// <param name="json"></param>
		protected StructuredParameterValueDataContract(IDictionary<string, object> json): base(json)
		{

			// All three members use JsonBuilderOptions.None rather than the AllowNull used by the
			// parent contract, so null is not treated as an accepted value for these members.
			json.SetValue<string>(_NamePropertyName, v => { Name = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "StructuredParameterValueDataContract");
			// parameterType is converted from its serialized form to the enum-like contract type
			// by the shared enum converters. The writer uses the matching Serialize method, so
			// both directions must stay paired.
			json.SetValue<StructuredParameterTypeDataContract>(_ParameterTypePropertyName, v => { ParameterType = v; }, JsonSerializedEnumConverters.ToStructuredParameterTypeDataContract, JsonBuilderOptions.None, "StructuredParameterValueDataContract");
			// Values is always a list even for a single-valued parameter type. For example, one
			// phone number arrives as a list with one entry, and an array of three arrives as a
			// list with three.
			json.SetValue<List<string>>(_ValuesPropertyName, v => { Values = v; }, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.None, "StructuredParameterValueDataContract");
		}
		/// <summary>
		/// Gets or sets Name.
		/// </summary>
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
				_NameHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether Name is set.
		/// </summary>
		public bool NameHasValue
		{
			get
			{
				return _NameHasValue;
			}
		}

		/// <summary>
		/// Gets or sets ParameterType.
		/// </summary>
		public StructuredParameterTypeDataContract ParameterType
		{
			get
			{
				return _ParameterType;
			}
			set
			{
				// Assigning here marks the member as set, so it will be written by AddMembers even
				// if it holds the type's default value.
				_ParameterType = value;
				_ParameterTypeHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether ParameterType is set.
		/// </summary>
		public bool ParameterTypeHasValue
		{
			get
			{
				return _ParameterTypeHasValue;
			}
		}

		/// <summary>
		/// Gets or sets Values.
		/// </summary>
		public List<string> Values
		{
			get
			{
				return _Values;
			}
			set
			{
				// The list reference is stored as given. Changes made to it by the caller after
				// assignment appear in later serialization.
				_Values = value;
				_ValuesHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether Values is set.
		/// </summary>
		public bool ValuesHasValue
		{
			get
			{
				return _ValuesHasValue;
			}
		}

		/// <summary>
		/// Method invoked to add members from this data contract to the JSON object builder passed in
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Each member is written only if its HasValue flag is true. An unset Name is omitted
			// from the output rather than sent as null.
			builder.AddMember<string>(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<StructuredParameterTypeDataContract>(_ParameterTypePropertyName, _ParameterType, _ParameterTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
			// Each string in Values is serialized in list order.
			builder.AddMember<List<string>>(_ValuesPropertyName, _Values, _ValuesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Create an object from a JSON string
		/// </summary>
		/// <param name="json">The string with the JSON formatted data</param>
		/// <returns>The new data contract object based on the JSON</returns>
		public static StructuredParameterValueDataContract CreateFromJson(string json)
		{
			return StructuredParameterValueDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Returns an object created from a JSON object
		/// </summary>
		/// <param name="json">Dictionary containing the JSON object members</param>
		/// <returns></returns>
		public static StructuredParameterValueDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StructuredParameterValueDataContract> factory;
			// Without a type name, or with an unregistered one, this base type is constructed.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new StructuredParameterValueDataContract(json);
			}
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, StructuredParameterValueDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StructuredParameterValueDataContract>>();
		/// <summary>
		/// Add a subtype factory
		/// </summary>
		/// <param name="typeName">The subtype name</param>
		/// <param name="factory">The subtype factory</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StructuredParameterValueDataContract> factory)
		{
			// Registering the same name again replaces the earlier factory. Registrations are kept
			// for the whole process in a static, unsynchronized dictionary.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns string that represents the current object
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return String.Format("[StructuredParameterValueDataContract: Name='{0}', ParameterType='{1}', Values='{2}']", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _ParameterTypeHasValue ? Convert.ToString(_ParameterType) : "<not set>", _ValuesHasValue ? Convert.ToString(_Values) : "<not set>");
		}
	}
}
