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
	public class InheritedSkillSettingDataContract : DataContractBase
	{
		private const string _FromPropertyName = "from";
		private const string _ObjectTypePropertyName = "objectType";
		private const string _ValuesPropertyName = "values";

		private static readonly Dictionary<string, Func<IDictionary<string, object>, InheritedSkillSettingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InheritedSkillSettingDataContract>>();

		/// <summary>Initializes a new instance of the InheritedSkillSettingDataContract class.</summary>
		public InheritedSkillSettingDataContract()
		{
		}

		/// <summary>Initializes a new instance of the InheritedSkillSettingDataContract class.</summary>
		/// <param name="json">A dictionary holding the deserialized JSON.</param>
		protected InheritedSkillSettingDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The protected constructor runs base(json) before these assignments, and each
			// property setter also records that the member was present.
			json.SetValue<ConfigurationIdDataContract>(
			    _FromPropertyName, 
			    v => From = v, 
			    o0 => JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), 
			    JsonBuilderOptions.None, 
			    "InheritedSkillSettingDataContract");
			json.SetValue<InheritedFromTypeDataContract>(
			    _ObjectTypePropertyName, 
			    v => ObjectType = v, 
			    JsonSerializedEnumConverters.ToInheritedFromTypeDataContract, 
			    JsonBuilderOptions.None, 
			    "InheritedSkillSettingDataContract");
			// Each list element goes through SkillSettingDataContract.ConvertFromJson, so a skill
			// setting subtype registered there is also honored inside this list.
			json.SetValue<List<SkillSettingDataContract>>(
			    _ValuesPropertyName, 
			    v => Values = v, 
			    o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, SkillSettingDataContract.ConvertFromJson)), 
			    JsonBuilderOptions.None, 
			    "InheritedSkillSettingDataContract");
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
		public InheritedFromTypeDataContract ObjectType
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
		public List<SkillSettingDataContract> Values
		{
			get { return _Values; }
			// Assigning null still marks Values as set, so a null list counts as "set". It is not
			// the same as a member that was never assigned.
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
			builder.AddMember(_FromPropertyName, _From, _FromHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ObjectTypePropertyName, _ObjectType, _ObjectTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
			// The list is written element by element with the data contract serializer. This
			// mirrors the element conversion in the constructor, so the two should change
			// together.
			builder.AddMember(
			    _ValuesPropertyName, 
			    _Values, 
			    _ValuesHasValue, 
			    JsonBuilderOptions.None, 
			    list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>Deserializes a JSON string into a new InheritedSkillSettingDataContract instance.</summary>
		/// <param name="json">The JSON string that represents the instance to deserialize.</param>
		/// <returns>A new InheritedSkillSettingDataContract.</returns>
		/// <remarks>Will return an instance of an inheriting type, as expressed by the <c>typename</c> member.</remarks>
		public static InheritedSkillSettingDataContract CreateFromJson(string json)
		{
			// ParseObject throws ArgumentException unless the top-level JSON value is an object.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Converts the specified JSON-based dictionary into an instance of the InheritedSkillSettingDataContract type.</summary>
		/// <param name="json">A dictionary representing the object received from the web service.</param>
		/// <returns>A new instance of the InheritedSkillSettingDataContract type.</returns>
		/// <remarks>Will return an instance of an inheriting type, as expressed by the <c>typename</c> member.</remarks>
		public static InheritedSkillSettingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InheritedSkillSettingDataContract> factory;
			// A null or unregistered type name falls back to the base class, so payloads carrying
			// an unknown subtype still load.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new InheritedSkillSettingDataContract(json);
		}

		/// <summary>Registers a subtype creation method for use when deserializing from JSON.</summary>
		/// <param name="typeName">The name of the type to create.</param>
		/// <param name="factory">
		///    The method that converts a deserialized JSON dictionary into an object
		///    instance.
		/// </param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InheritedSkillSettingDataContract> factory)
		{
			// Re-registering a name replaces the earlier factory without an error. Registrations
			// should be finished before concurrent deserialization, because the Dictionary is not
			// synchronized.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>Returns a string that represents the instance.</summary>
		/// <returns>
		///    A string that contains the type and member information for InheritedSkillSettingDataContract.
		///    Intended for debugging/logging only; content and format are not guaranteed.
		/// </returns>
		public override string ToString()
		{
			// Convert.ToString on a List gives its type name, not its elements, so this output
			// does not show the individual skill settings.
			return string.Format(
			    "[InheritedSkillSettingDataContract: " + 
			        "From='{0}', " +
			        "ObjectType='{1}', " +
			        "Values='{2}']", 
			    _FromHasValue ? Convert.ToString(_From) : "<not set>",
			    _ObjectTypeHasValue ? Convert.ToString(_ObjectType) : "<not set>",
			    _ValuesHasValue ? Convert.ToString(_Values) : "<not set>");
		}

		private ConfigurationIdDataContract _From;
		private bool _FromHasValue;
		private InheritedFromTypeDataContract _ObjectType;
		private bool _ObjectTypeHasValue;
		private List<SkillSettingDataContract> _Values;
		private bool _ValuesHasValue;
	}
}
