namespace PELMEDEX.ICWS.Statistics
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// A set of data.
	/// </summary>
	public class ParameterValueDataContract : DataContractBase
	{
		/// <summary>
		/// These names are the JSON member keys, used both when reading and when writing, so
		/// renaming one breaks round-tripping with the service.
		/// </summary>
		private const string _ValuePropertyName = "value";
		private const string _DisplayStringPropertyName = "displayString";
		private const string _DescriptionPropertyName = "description";
		
		private string _Value;
		/// <summary>
		/// Each HasValue flag records that the setter ran, even with null, so an explicitly
		/// assigned null can be told apart from a member that was never set.
		/// </summary>
		private bool _ValueHasValue;
		private string _DisplayString;
		private bool _DisplayStringHasValue;
		private string _Description;
		private bool _DescriptionHasValue;
		
		/// <summary>
		/// Instantiate a new <c>ParameterValueDataContract</c>.
		/// </summary>
		public ParameterValueDataContract()
			: base()
 {
 }
		/// <summary>
		/// Construct <c>ParameterValueDataContract</c> from a JSON string.
		/// </summary>
		/// <remarks>This constructor is provided for compatibility
		/// with .NET 3.0 and Silverlight 2.</remarks>
		/// <param name="json">The dictionary deserialized from the JSON string returned from the service method.</param>
		protected ParameterValueDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The setter lambda runs only for members the dictionary supplies, so absent members
			// leave their HasValue flags false.
			json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToString, default(JsonBuilderOptions), "ParameterValueDataContract");
			json.SetValue(_DisplayStringPropertyName, v => DisplayString = v, JsonConverters.ToString, default(JsonBuilderOptions), "ParameterValueDataContract");
			json.SetValue(_DescriptionPropertyName, v => Description = v, JsonConverters.ToString, default(JsonBuilderOptions), "ParameterValueDataContract");
		}
		
		/// <summary>
		/// Get or set the stat type id.
		/// </summary>
		/// <remarks>
		///  Example: total calls.
		/// </remarks>
		public string Value
		{
			get { return _Value; }
			set
			{
				// The flag is raised on every assignment, including null; once set it can never be
				// cleared again.
				_Value = value;
				_ValueHasValue = true;
			}
		}
		
		/// <summary>
		/// Indicates whether the Value property has been set.
		/// </summary>
		public bool ValueHasValue
		{
			get { return _ValueHasValue; }
		}
		
		/// <summary>
		/// Get or set a short, user-readable description.
		/// </summary>
		/// <remarks>
		///  Example: "Total number of calls."
		/// </remarks>
		public string DisplayString
		{
			get { return _DisplayString; }
			set
			{
				_DisplayString = value;
				_DisplayStringHasValue = true;
			}
		}
		
		/// <summary>
		/// Indicates whether the DisplayString property has been set.
		/// </summary>
		public bool DisplayStringHasValue
		{
			get { return _DisplayStringHasValue; }
		}
		
		/// <summary>
		/// Get or set a longer, user descriptive or instructional text.
		/// </summary>
		/// <remarks>
		///  Example: description
		/// </remarks>
		public string Description
		{
			get { return _Description; }
			set
			{
				_Description = value;
				_DescriptionHasValue = true;
			}
		}
		
		/// <summary>
		/// Indicates whether the Description property has been set.
		/// </summary>
		public bool DescriptionHasValue
		{
			get { return _DescriptionHasValue; }
		}
		
		/// <summary>
		/// Adds properties and subobjects to the <c>JsonBuilder</c> from submembers.
		/// </summary>
		/// <param name="builder">The JSON string builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// A member is written only when its flag is set, so a fresh instance serializes none
			// of these three members.
			builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
			builder.AddMember(_DisplayStringPropertyName, _DisplayString, _DisplayStringHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
			builder.AddMember(_DescriptionPropertyName, _Description, _DescriptionHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
		}
		
		/// <summary>
		/// Creates a new <c>ParameterValueDataContract</c> object from the JSON data.
		/// </summary>
		/// <param name="json">The JSON data.</param>
		/// <returns>The JSON data converted to an object.</returns>
		public static ParameterValueDataContract CreateFromJson(string json)
		{
			// ParseObject throws ArgumentException if the JSON text parses to something other than
			// an object, such as an array.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates a new <c>ParameterValueDataContract</c> object from a deserialized JSON dictionary.
		/// </summary>
		/// <param name="json">The deserialized JSON data.</param>
		/// <returns>The JSON data converted to an object.</returns>
		public static ParameterValueDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ParameterValueDataContract> factory;
			// A null or unregistered $type falls through to the base type, so unknown subtypes
			// still load with their shared members.
			if (typeName != null
				&& _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			
			return new ParameterValueDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ParameterValueDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, ParameterValueDataContract>>();

		/// <summary>
		/// Registration happens in the static constructor, so the qualified subtype is already
		/// mapped before any ConvertFromJson call can consult the table.
		/// </summary>
		static ParameterValueDataContract()
		{
			_SubtypeFactories["urn:pelmedex.com:statistics:qualifiedParameterValue"] = json => QualifiedParameterValueDataContract.ConvertFromJson(json);
		}

		/// <summary>
		/// Registers a subtype factory function, which will be used instead of the default factory function when the <c>$type</c> value matches.
		/// </summary>
		/// <param name="typeName">The value of the <c>$type</c> property to match.</param>
		/// <param name="factory">The factory function which can instantiate the derived type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ParameterValueDataContract> factory)
		{
			// Registering an existing type name replaces its factory rather than throwing. The
			// dictionary is not synchronized, so registration should finish before concurrent
			// conversions start.
			_SubtypeFactories[typeName] = factory;
		}

		
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			// Unset members print as "<not set>", while set null members print as empty quotes,
			// which keeps the two cases visible.
			return string.Format(@"[ParameterValueDataContract: Value='{0}', DisplayString='{1}', Description='{2}']", (_ValueHasValue ? Convert.ToString(_Value) : "<not set>"), (_DisplayStringHasValue ? Convert.ToString(_DisplayString) : "<not set>"), (_DescriptionHasValue ? Convert.ToString(_Description) : "<not set>"));
		}
	}
}
