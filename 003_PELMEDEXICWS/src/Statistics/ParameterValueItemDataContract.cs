namespace PELMEDEX.ICWS.Statistics
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// An parameter and parameter type
	/// </summary>
	public class ParameterValueItemDataContract : DataContractBase
	{
		/// <summary>
		/// The parameterTypeId and value keys pair a value with its type, so an item can identify a
		/// previously chosen value in a query's associated list.
		/// </summary>
		private const string _ParameterTypeIdPropertyName = "parameterTypeId";
		private const string _ValuePropertyName = "value";
		
		private string _ParameterTypeId;
		private bool _ParameterTypeIdHasValue;
		private string _Value;
		private bool _ValueHasValue;
		
		/// <summary>
		/// Instantiate a new <c>ParameterValueItemDataContract</c>.
		/// </summary>
		public ParameterValueItemDataContract()
			: base()
 {
 }
		/// <summary>
		/// Construct <c>ParameterValueItemDataContract</c> from a JSON string.
		/// </summary>
		/// <remarks>This constructor is provided for compatibility
		/// with .NET 3.0 and Silverlight 2.</remarks>
		/// <param name="json">The dictionary deserialized from the JSON string returned from the service method.</param>
		protected ParameterValueItemDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Members missing from the JSON leave their flags false, so a round trip writes back
			// only the members that were received.
			json.SetValue(_ParameterTypeIdPropertyName, v => ParameterTypeId = v, JsonConverters.ToString, default(JsonBuilderOptions), "ParameterValueItemDataContract");
			json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToString, default(JsonBuilderOptions), "ParameterValueItemDataContract");
		}
		
		/// <summary>
		/// Get or set the parameter type id of the value.
		/// </summary>
		public string ParameterTypeId
		{
			get { return _ParameterTypeId; }
			set
			{
				_ParameterTypeId = value;
				_ParameterTypeIdHasValue = true;
			}
		}
		
		/// <summary>
		/// Indicates whether the ParameterTypeId property has been set.
		/// </summary>
		public bool ParameterTypeIdHasValue
		{
			get { return _ParameterTypeIdHasValue; }
		}
		
		/// <summary>
		/// Get or set the parameter id part of the value.
		/// </summary>
		public string Value
		{
			get { return _Value; }
			set
			{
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
		/// Adds properties and subobjects to the <c>JsonBuilder</c> from submembers.
		/// </summary>
		/// <param name="builder">The JSON string builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Both members are optional on output. An item with neither set serializes as an
			// object carrying only the base members.
			builder.AddMember(_ParameterTypeIdPropertyName, _ParameterTypeId, _ParameterTypeIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
			builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
		}
		
		/// <summary>
		/// Creates a new <c>ParameterValueItemDataContract</c> object from the JSON data.
		/// </summary>
		/// <param name="json">The JSON data.</param>
		/// <returns>The JSON data converted to an object.</returns>
		public static ParameterValueItemDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates a new <c>ParameterValueItemDataContract</c> object from a deserialized JSON dictionary.
		/// </summary>
		/// <param name="json">The deserialized JSON data.</param>
		/// <returns>The JSON data converted to an object.</returns>
		public static ParameterValueItemDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ParameterValueItemDataContract> factory;
			if (typeName != null
				&& _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			
			// With no registered subtype, the plain item is always built, which is the usual path
			// for items inside a query's associated list.
			return new ParameterValueItemDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ParameterValueItemDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, ParameterValueItemDataContract>>();

		/// <summary>
		/// Registers a subtype factory function, which will be used instead of the default factory function when the <c>$type</c> value matches.
		/// </summary>
		/// <param name="typeName">The value of the <c>$type</c> property to match.</param>
		/// <param name="factory">The factory function which can instantiate the derived type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ParameterValueItemDataContract> factory)
		{
			// A later registration under the same type name replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}

		
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			// This text is meant for diagnostics only; nothing in this class parses it.
			return string.Format(@"[ParameterValueItemDataContract: ParameterTypeId='{0}', Value='{1}']", (_ParameterTypeIdHasValue ? Convert.ToString(_ParameterTypeId) : "<not set>"), (_ValueHasValue ? Convert.ToString(_Value) : "<not set>"));
		}
	}
}
