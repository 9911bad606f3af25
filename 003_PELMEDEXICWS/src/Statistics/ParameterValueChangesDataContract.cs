namespace PELMEDEX.ICWS.Statistics
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// A set of data.
	/// </summary>
	public class ParameterValueChangesDataContract : DataContractBase
	{
		/// <summary>
		/// These keys name the three change lists in the JSON payload; they must match the
		/// service's member names exactly.
		/// </summary>
		private const string _ParameterValuesAddedPropertyName = "parameterValuesAdded";
		private const string _ParameterValuesChangedPropertyName = "parameterValuesChanged";
		private const string _ParameterValuesRemovedPropertyName = "parameterValuesRemoved";
		
		private List<ParameterValueDataContract> _ParameterValuesAdded;
		private bool _ParameterValuesAddedHasValue;
		private List<ParameterValueDataContract> _ParameterValuesChanged;
		private bool _ParameterValuesChangedHasValue;
		/// <summary>
		/// Removed entries carry only string identifiers, not full parameter value objects, because
		/// a removed value needs no display data.
		/// </summary>
		private List<string> _ParameterValuesRemoved;
		private bool _ParameterValuesRemovedHasValue;
		
		/// <summary>
		/// Instantiate a new <c>ParameterValueChangesDataContract</c>.
		/// </summary>
		public ParameterValueChangesDataContract()
			: base()
 {
 }
		/// <summary>
		/// Construct <c>ParameterValueChangesDataContract</c> from a JSON string.
		/// </summary>
		/// <remarks>This constructor is provided for compatibility
		/// with .NET 3.0 and Silverlight 2.</remarks>
		/// <param name="json">The dictionary deserialized from the JSON string returned from the service method.</param>
		protected ParameterValueChangesDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each element is converted through ParameterValueDataContract.ConvertFromJson, so an
			// element whose $type names a registered subtype, such as a qualified parameter value,
			// becomes that subtype inside the list.
			json.SetValue(_ParameterValuesAddedPropertyName, v => ParameterValuesAdded = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ParameterValueDataContract.ConvertFromJson)), JsonBuilderOptions.WriteListIfEmpty, "ParameterValueChangesDataContract");
			json.SetValue(_ParameterValuesChangedPropertyName, v => ParameterValuesChanged = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ParameterValueDataContract.ConvertFromJson)), JsonBuilderOptions.WriteListIfEmpty, "ParameterValueChangesDataContract");
			// All three lists pass WriteListIfEmpty, so an empty list is treated as a real value
			// rather than as absent.
			json.SetValue(_ParameterValuesRemovedPropertyName, v => ParameterValuesRemoved = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.WriteListIfEmpty, "ParameterValueChangesDataContract");
		}
		
		/// <summary>
		/// Get or set the set of added parameter values.
		/// </summary>
		public List<ParameterValueDataContract> ParameterValuesAdded
		{
			get { return _ParameterValuesAdded; }
			set
			{
				// The list is stored by reference, so later edits the caller makes to it show up
				// when the object is serialized.
				_ParameterValuesAdded = value;
				_ParameterValuesAddedHasValue = true;
			}
		}
		
		/// <summary>
		/// Indicates whether the ParameterValuesAdded property has been set.
		/// </summary>
		public bool ParameterValuesAddedHasValue
		{
			get { return _ParameterValuesAddedHasValue; }
		}
		
		/// <summary>
		/// Get or set the set of changed parameter values.
		/// </summary>
		public List<ParameterValueDataContract> ParameterValuesChanged
		{
			get { return _ParameterValuesChanged; }
			set
			{
				_ParameterValuesChanged = value;
				_ParameterValuesChangedHasValue = true;
			}
		}
		
		/// <summary>
		/// Indicates whether the ParameterValuesChanged property has been set.
		/// </summary>
		public bool ParameterValuesChangedHasValue
		{
			get { return _ParameterValuesChangedHasValue; }
		}
		
		/// <summary>
		/// Get or set the set of removed parameter values' IDs.
		/// </summary>
		public List<string> ParameterValuesRemoved
		{
			get { return _ParameterValuesRemoved; }
			set
			{
				_ParameterValuesRemoved = value;
				_ParameterValuesRemovedHasValue = true;
			}
		}
		
		/// <summary>
		/// Indicates whether the ParameterValuesRemoved property has been set.
		/// </summary>
		public bool ParameterValuesRemovedHasValue
		{
			get { return _ParameterValuesRemovedHasValue; }
		}
		
		/// <summary>
		/// Adds properties and subobjects to the <c>JsonBuilder</c> from submembers.
		/// </summary>
		/// <param name="builder">The JSON string builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// With WriteListIfEmpty, a set but empty list is still written, as an empty array,
			// which tells the receiver there were no additions. A list whose flag is unset is
			// omitted entirely.
			builder.AddMember(_ParameterValuesAddedPropertyName, _ParameterValuesAdded, _ParameterValuesAddedHasValue, JsonBuilderOptions.WriteListIfEmpty, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ParameterValuesChangedPropertyName, _ParameterValuesChanged, _ParameterValuesChangedHasValue, JsonBuilderOptions.WriteListIfEmpty, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			// Removed identifiers are serialized as plain strings, matching how they are read back
			// in the JSON constructor.
			builder.AddMember(_ParameterValuesRemovedPropertyName, _ParameterValuesRemoved, _ParameterValuesRemovedHasValue, JsonBuilderOptions.WriteListIfEmpty, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}
		
		/// <summary>
		/// Creates a new <c>ParameterValueChangesDataContract</c> object from the JSON data.
		/// </summary>
		/// <param name="json">The JSON data.</param>
		/// <returns>The JSON data converted to an object.</returns>
		public static ParameterValueChangesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates a new <c>ParameterValueChangesDataContract</c> object from a deserialized JSON dictionary.
		/// </summary>
		/// <param name="json">The deserialized JSON data.</param>
		/// <returns>The JSON data converted to an object.</returns>
		public static ParameterValueChangesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ParameterValueChangesDataContract> factory;
			if (typeName != null
				&& _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			
			return new ParameterValueChangesDataContract(json);
		}

		/// <summary>
		/// This table starts empty. Without registrations, conversion always builds the base type.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ParameterValueChangesDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, ParameterValueChangesDataContract>>();

		/// <summary>
		/// Registers a subtype factory function, which will be used instead of the default factory function when the <c>$type</c> value matches.
		/// </summary>
		/// <param name="typeName">The value of the <c>$type</c> property to match.</param>
		/// <param name="factory">The factory function which can instantiate the derived type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ParameterValueChangesDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			// Convert.ToString on a List prints its type name, not its elements, so this output
			// shows only whether each list was set.
			return string.Format(@"[ParameterValueChangesDataContract: ParameterValuesAdded='{0}', ParameterValuesChanged='{1}', ParameterValuesRemoved='{2}']", (_ParameterValuesAddedHasValue ? Convert.ToString(_ParameterValuesAdded) : "<not set>"), (_ParameterValuesChangedHasValue ? Convert.ToString(_ParameterValuesChanged) : "<not set>"), (_ParameterValuesRemovedHasValue ? Convert.ToString(_ParameterValuesRemoved) : "<not set>"));
		}
	}
}
