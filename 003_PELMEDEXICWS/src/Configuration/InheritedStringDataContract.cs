//------------------------------------------------------------------------------
//     Changes to this file may cause incorrect behavior and will be lost if
//     the code is regenerated.
//------------------------------------------------------------------------------

using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration
{
	/// <summary>Data contract for inherited values.</summary>
	public class InheritedStringDataContract : DataContractBase
	{
		private const string _FromPropertyName = "from";
		private const string _ObjectTypePropertyName = "objectType";
		private const string _ValuesPropertyName = "values";

		private static readonly Dictionary<string, Func<IDictionary<string, object>, InheritedStringDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InheritedStringDataContract>>();

		/// <summary>Initializes a new instance of the InheritedStringDataContract class.</summary>
		public InheritedStringDataContract()
		{
		}

		/// <summary>Initializes a new instance of the InheritedStringDataContract class.</summary>
		/// <param name="json">A dictionary holding the deserialized JSON.</param>
		protected InheritedStringDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue<ConfigurationIdDataContract>(
			    _FromPropertyName, 
			    v => From = v, 
			    o0 => JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), 
			    JsonBuilderOptions.None, 
			    "InheritedStringDataContract");
			// The ObjectType setter records presence the same way as the other members. A default
			// enum value read from JSON still counts as set.
			json.SetValue<InheritedFromTypeDataContract>(
			    _ObjectTypePropertyName, 
			    v => ObjectType = v, 
			    JsonSerializedEnumConverters.ToInheritedFromTypeDataContract, 
			    JsonBuilderOptions.None, 
			    "InheritedStringDataContract");
			// Values is text here, so a null string that is assigned still sets the flag. Only
			// ValuesHasValue separates an assigned null from a member that was never assigned.
			json.SetValue<string>(
			    _ValuesPropertyName, 
			    v => Values = v, 
			    JsonConverters.ToString, 
			    JsonBuilderOptions.None, 
			    "InheritedStringDataContract");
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
		public string Values
		{
			get { return _Values; }
			// The flag is raised on every assignment, whatever the value, including null or empty
			// text.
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
			// Each member is passed along with its HasValue flag, so the builder can leave out
			// members that were never assigned.
			builder.AddMember(_FromPropertyName, _From, _FromHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ObjectTypePropertyName, _ObjectType, _ObjectTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
			// Strings use the string serializer. The read side uses JsonConverters.ToString, and
			// the two sides should stay in step.
			builder.AddMember(_ValuesPropertyName, _Values, _ValuesHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		/// <summary>Deserializes a JSON string into a new InheritedStringDataContract instance.</summary>
		/// <param name="json">The JSON string that represents the instance to deserialize.</param>
		/// <returns>A new InheritedStringDataContract.</returns>
		/// <remarks>Will return an instance of an inheriting type, as expressed by the <c>typename</c> member.</remarks>
		public static InheritedStringDataContract CreateFromJson(string json)
		{
			// ParseObject fails with ArgumentException if the parsed JSON is not an object.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Converts the specified JSON-based dictionary into an instance of the InheritedStringDataContract type.</summary>
		/// <param name="json">A dictionary representing the object received from the web service.</param>
		/// <returns>A new instance of the InheritedStringDataContract type.</returns>
		/// <remarks>Will return an instance of an inheriting type, as expressed by the <c>typename</c> member.</remarks>
		public static InheritedStringDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InheritedStringDataContract> factory;
			// With no type name or no matching registration, a plain InheritedStringDataContract
			// is built.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new InheritedStringDataContract(json);
		}

		/// <summary>Registers a subtype creation method for use when deserializing from JSON.</summary>
		/// <param name="typeName">The name of the type to create.</param>
		/// <param name="factory">
		///    The method that converts a deserialized JSON dictionary into an object
		///    instance.
		/// </param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InheritedStringDataContract> factory)
		{
			// The indexer overwrites, so the most recent registration for a name wins. The shared
			// static Dictionary should not be written to while other threads read it.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>Returns a string that represents the instance.</summary>
		/// <returns>
		///    A string that contains the type and member information for InheritedStringDataContract.
		///    Intended for debugging/logging only; content and format are not guaranteed.
		/// </returns>
		public override string ToString()
		{
			// Convert.ToString turns an assigned null into an empty string, giving Values=''
			// instead of '<not set>'.
			return string.Format(
			    "[InheritedStringDataContract: " + 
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
		private string _Values;
		private bool _ValuesHasValue;
	}
}
