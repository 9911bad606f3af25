//------------------------------------------------------------------------------
//     Changes to this file may cause incorrect behavior and will be lost if
//     the code is regenerated.
//------------------------------------------------------------------------------

using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration
{
	/// <summary>Data contract for inherited values.</summary>
	public class InheritedUtilizationSettingDataContract : DataContractBase
	{
		private const string _FromPropertyName = "from";
		private const string _ObjectTypePropertyName = "objectType";
		private const string _ValuesPropertyName = "values";

		private static readonly Dictionary<string, Func<IDictionary<string, object>, InheritedUtilizationSettingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InheritedUtilizationSettingDataContract>>();

		/// <summary>Initializes a new instance of the InheritedUtilizationSettingDataContract class.</summary>
		public InheritedUtilizationSettingDataContract()
		{
		}

		/// <summary>Initializes a new instance of the InheritedUtilizationSettingDataContract class.</summary>
		/// <param name="json">A dictionary holding the deserialized JSON.</param>
		protected InheritedUtilizationSettingDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Unlike the other inherited contracts, From and ObjectType here use CoerceNull on
			// both read and write. Values keeps None, so the options must be kept matched per
			// member between the constructor and AddMembers.
			json.SetValue<ConfigurationIdDataContract>(
			    _FromPropertyName, 
			    v => From = v, 
			    o0 => JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), 
			    JsonBuilderOptions.CoerceNull, 
			    "InheritedUtilizationSettingDataContract");
			// ObjectType is nullable only in this contract, so the enum goes through ToNullable. A
			// nullable value and its HasValue flag are two separate facts.
			json.SetValue<InheritedFromTypeDataContract?>(
			    _ObjectTypePropertyName, 
			    v => ObjectType = v, 
			    o0 => JsonConverters.ToNullable(o0, JsonSerializedEnumConverters.ToInheritedFromTypeDataContract), 
			    JsonBuilderOptions.CoerceNull, 
			    "InheritedUtilizationSettingDataContract");
			// Each element goes through UtilizationSettingDataContract.ConvertFromJson, so that
			// type's subtype registry applies to every list item.
			json.SetValue<List<UtilizationSettingDataContract>>(
			    _ValuesPropertyName, 
			    v => Values = v, 
			    o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, UtilizationSettingDataContract.ConvertFromJson)), 
			    JsonBuilderOptions.None, 
			    "InheritedUtilizationSettingDataContract");
		}

		/// <summary>
		///    Gets or sets the <see cref="From"/> value.
		/// </summary>
		public ConfigurationIdDataContract From
		{
			get { return _From; }
			set
			{
				_From = value;
				_FromHasValue = true;
			}
		}

		public bool FromHasValue
		{
			get { return _FromHasValue; }
		}

		/// <summary>
		///    Gets or sets the <see cref="ObjectType"/> value.
		/// </summary>
		public InheritedFromTypeDataContract? ObjectType
		{
			get { return _ObjectType; }
			set
			{
				_ObjectType = value;
				_ObjectTypeHasValue = true;
			}
		}

		public bool ObjectTypeHasValue
		{
			get { return _ObjectTypeHasValue; }
		}

		/// <summary>
		///    Gets or sets the <see cref="Values"/> value.
		/// </summary>
		public List<UtilizationSettingDataContract> Values
		{
			get { return _Values; }
			set
			{
				_Values = value;
				_ValuesHasValue = true;
			}
		}

		public bool ValuesHasValue
		{
			get { return _ValuesHasValue; }
		}

		/// <summary>Adds members to the JSON object in preparation for serialization.</summary>
		/// <param name="builder">The JSON builder that receives the members to serialize.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// CoerceNull here matches the option used when reading From, so the same member is
			// handled the same way in both directions.
			builder.AddMember(_FromPropertyName, _From, _FromHasValue, JsonBuilderOptions.CoerceNull, JsonBuilder.SerializeDataContract);
			// The nullable enum is passed with CoerceNull, matching the ToNullable conversion used
			// in the constructor.
			builder.AddMember(_ObjectTypePropertyName, _ObjectType, _ObjectTypeHasValue, JsonBuilderOptions.CoerceNull, JsonSerializedEnumConverters.Serialize);
			// The list serializer mirrors the element conversion used on the read side. A change
			// to one side must be made on the other.
			builder.AddMember(
			    _ValuesPropertyName, 
			    _Values, 
			    _ValuesHasValue, 
			    JsonBuilderOptions.None, 
			    list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>Deserializes a JSON string into a new InheritedUtilizationSettingDataContract instance.</summary>
		/// <param name="json">The JSON string that represents the instance to deserialize.</param>
		/// <returns>A new InheritedUtilizationSettingDataContract.</returns>
		/// <remarks>Will return an instance of an inheriting type, as expressed by the <c>typename</c> member.</remarks>
		public static InheritedUtilizationSettingDataContract CreateFromJson(string json)
		{
			// ParseObject throws ArgumentException for JSON whose top level is not an object.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Converts the specified JSON-based dictionary into an instance of the InheritedUtilizationSettingDataContract type.</summary>
		/// <param name="json">A dictionary representing the object received from the web service.</param>
		/// <returns>A new instance of the InheritedUtilizationSettingDataContract type.</returns>
		/// <remarks>Will return an instance of an inheriting type, as expressed by the <c>typename</c> member.</remarks>
		public static InheritedUtilizationSettingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InheritedUtilizationSettingDataContract> factory;
			// Without a registered factory for the type name, this falls back to the base class
			// instead of failing.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new InheritedUtilizationSettingDataContract(json);
		}

		/// <summary>Registers a subtype creation method for use when deserializing from JSON.</summary>
		/// <param name="typeName">The name of the type to create.</param>
		/// <param name="factory">
		///    The method that converts a deserialized JSON dictionary into an object
		///    instance.
		/// </param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InheritedUtilizationSettingDataContract> factory)
		{
			// Registering the same name again replaces the earlier factory. Registrations belong
			// before concurrent use, because the Dictionary is not synchronized.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>Returns a string that represents the instance.</summary>
		/// <returns>
		///    A string that contains the type and member information for InheritedUtilizationSettingDataContract.
		///    Intended for debugging/logging only; content and format are not guaranteed.
		/// </returns>
		public override string ToString()
		{
			// An ObjectType explicitly set to null prints as '' because of Convert.ToString, while
			// one never assigned prints '<not set>'.
			return string.Format(
			    "[InheritedUtilizationSettingDataContract: " + 
			        "From='{0}', " +
			        "ObjectType='{1}', " +
			        "Values='{2}']", 
			    _FromHasValue ? Convert.ToString(_From) : "<not set>",
			    _ObjectTypeHasValue ? Convert.ToString(_ObjectType) : "<not set>",
			    _ValuesHasValue ? Convert.ToString(_Values) : "<not set>");
		}

		private ConfigurationIdDataContract _From;
		private bool _FromHasValue;
		private InheritedFromTypeDataContract? _ObjectType;
		private bool _ObjectTypeHasValue;
		private List<UtilizationSettingDataContract> _Values;
		private bool _ValuesHasValue;
	}
}
