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
	public class InheritedIntDataContract : DataContractBase
	{
		/// <summary>
		/// The JSON member names are shared by the constructor (read) and AddMembers (write), so
		/// renaming one changes both directions at once.
		/// </summary>
		private const string _FromPropertyName = "from";
		private const string _ObjectTypePropertyName = "objectType";
		private const string _ValuesPropertyName = "values";

		/// <summary>
		/// The subtype registry is static, so it is shared by every caller in the process.
		/// Dictionary is not synchronized, so all registrations should be done before any thread
		/// starts deserializing.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InheritedIntDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InheritedIntDataContract>>();

		/// <summary>Initializes a new instance of the InheritedIntDataContract class.</summary>
		public InheritedIntDataContract()
		{
		}

		/// <summary>Initializes a new instance of the InheritedIntDataContract class.</summary>
		/// <param name="json">A dictionary holding the deserialized JSON.</param>
		protected InheritedIntDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue<ConfigurationIdDataContract>(
			    _FromPropertyName, 
			    v => From = v, 
			    o0 => JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), 
			    JsonBuilderOptions.None, 
			    "InheritedIntDataContract");
			json.SetValue<InheritedFromTypeDataContract>(
			    _ObjectTypePropertyName, 
			    v => ObjectType = v, 
			    JsonSerializedEnumConverters.ToInheritedFromTypeDataContract, 
			    JsonBuilderOptions.None, 
			    "InheritedIntDataContract");
			// Each member is assigned through its property rather than its field, because only the
			// setter marks the member as set.
			json.SetValue<int>(
			    _ValuesPropertyName, 
			    v => Values = v, 
			    JsonConverters.ToInt32, 
			    JsonBuilderOptions.None, 
			    "InheritedIntDataContract");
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
		public int Values
		{
			get { return _Values; }
			// Setting any value, including 0, marks the member as set. Only the flag tells an
			// explicit 0 from a member that was never assigned.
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
			// Base members are written first so the subclass members follow them in the output.
			base.AddMembers(builder);
			// The HasValue flag goes to the builder with each value, so serialization can tell an
			// unset member from one holding its default.
			builder.AddMember(_FromPropertyName, _From, _FromHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ObjectTypePropertyName, _ObjectType, _ObjectTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_ValuesPropertyName, _Values, _ValuesHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
		}

		/// <summary>Deserializes a JSON string into a new InheritedIntDataContract instance.</summary>
		/// <param name="json">The JSON string that represents the instance to deserialize.</param>
		/// <returns>A new InheritedIntDataContract.</returns>
		/// <remarks>Will return an instance of an inheriting type, as expressed by the <c>typename</c> member.</remarks>
		public static InheritedIntDataContract CreateFromJson(string json)
		{
			// ParseObject throws ArgumentException if the top-level JSON value is not an object,
			// for example an array.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Converts the specified JSON-based dictionary into an instance of the InheritedIntDataContract type.</summary>
		/// <param name="json">A dictionary representing the object received from the web service.</param>
		/// <returns>A new instance of the InheritedIntDataContract type.</returns>
		/// <remarks>Will return an instance of an inheriting type, as expressed by the <c>typename</c> member.</remarks>
		public static InheritedIntDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InheritedIntDataContract> factory;
			// A missing type name, or one with no registered factory, falls back to the base
			// class. Unknown subtypes still load as plain InheritedIntDataContract instead of
			// failing.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				// The factory gets the same dictionary, so a subtype can chain to the protected
				// constructor and reuse the base member parsing.
				return factory(json);
			}

			return new InheritedIntDataContract(json);
		}

		/// <summary>Registers a subtype creation method for use when deserializing from JSON.</summary>
		/// <param name="typeName">The name of the type to create.</param>
		/// <param name="factory">
		///    The method that converts a deserialized JSON dictionary into an object
		///    instance.
		/// </param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InheritedIntDataContract> factory)
		{
			// The indexer overwrites, so registering the same name twice keeps only the last
			// factory, without an error.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>Returns a string that represents the instance.</summary>
		/// <returns>
		///    A string that contains the type and member information for InheritedIntDataContract.
		///    Intended for debugging/logging only; content and format are not guaranteed.
		/// </returns>
		public override string ToString()
		{
			// Unset members print "<not set>" instead of the field default. With Values set to 0
			// the output shows Values='0', and with it unset it shows Values='<not set>'.
			return string.Format(
			    "[InheritedIntDataContract: " + 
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
		private int _Values;
		private bool _ValuesHasValue;
	}
}
