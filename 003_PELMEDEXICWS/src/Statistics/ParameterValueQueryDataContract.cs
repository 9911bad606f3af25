namespace PELMEDEX.ICWS.Statistics
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// A set of data.
	/// </summary>
	public class ParameterValueQueryDataContract : DataContractBase
	{
		private const string _ParameterTypeIdPropertyName = "parameterTypeId";
		private const string _FilterPropertyName = "filter";
		/// <summary>
		/// MaxToReturn is an int whose default is zero, so the flag is the only way to tell an
		/// explicit zero from an unset limit.
		/// </summary>
		private const string _MaxToReturnPropertyName = "maxToReturn";
		private const string _AssociatedParameterValuesPropertyName = "associatedParameterValues";
		
		private string _ParameterTypeId;
		private bool _ParameterTypeIdHasValue;
		private string _Filter;
		private bool _FilterHasValue;
		private int _MaxToReturn;
		private bool _MaxToReturnHasValue;
		private List<ParameterValueItemDataContract> _AssociatedParameterValues;
		private bool _AssociatedParameterValuesHasValue;
		
		/// <summary>
		/// Instantiate a new <c>ParameterValueQueryDataContract</c>.
		/// </summary>
		public ParameterValueQueryDataContract()
			: base()
 {
 }
		/// <summary>
		/// Construct <c>ParameterValueQueryDataContract</c> from a JSON string.
		/// </summary>
		/// <remarks>This constructor is provided for compatibility
		/// with .NET 3.0 and Silverlight 2.</remarks>
		/// <param name="json">The dictionary deserialized from the JSON string returned from the service method.</param>
		protected ParameterValueQueryDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_ParameterTypeIdPropertyName, v => ParameterTypeId = v, JsonConverters.ToString, default(JsonBuilderOptions), "ParameterValueQueryDataContract");
			// Filter and MaxToReturn pass WriteListIfEmpty even though they are not lists; the
			// option is mirrored on the write side at the same members.
			json.SetValue(_FilterPropertyName, v => Filter = v, JsonConverters.ToString, JsonBuilderOptions.WriteListIfEmpty, "ParameterValueQueryDataContract");
			// JsonConverters.ToInt32 converts the parsed number; the setter then marks the limit
			// as supplied.
			json.SetValue(_MaxToReturnPropertyName, v => MaxToReturn = v, JsonConverters.ToInt32, JsonBuilderOptions.WriteListIfEmpty, "ParameterValueQueryDataContract");
			// Associated values are converted as items, each pairing a parameter type id with a
			// value, so earlier selections can narrow this query.
			json.SetValue(_AssociatedParameterValuesPropertyName, v => AssociatedParameterValues = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ParameterValueItemDataContract.ConvertFromJson)), JsonBuilderOptions.WriteListIfEmpty, "ParameterValueQueryDataContract");
		}
		
		/// <summary>
		/// Get or set the parameter type id.
		///  Example: answeredCalls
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
		/// Get or set the filter to match.
		/// </summary>
		/// <remarks>
		///  If omitted, all parameter values for this parameter type will be shown.
		///  Example: North Carolina
		/// </remarks>
		public string Filter
		{
			get { return _Filter; }
			set
			{
				// Assigning null still marks Filter as set, so the member is sent; per the
				// property remarks, the match-all behaviour applies when the filter is omitted.
				_Filter = value;
				_FilterHasValue = true;
			}
		}
		
		/// <summary>
		/// Indicates whether the Filter property has been set.
		/// </summary>
		public bool FilterHasValue
		{
			get { return _FilterHasValue; }
		}
		
		/// <summary>
		/// Get or set the maximum number of results to return.
		/// </summary>
		/// <remarks>
		///  Example: 1
		/// </remarks>
		public int MaxToReturn
		{
			get { return _MaxToReturn; }
			set
			{
				// No range check is made here, so zero or negative limits pass straight through to
				// the service.
				_MaxToReturn = value;
				_MaxToReturnHasValue = true;
			}
		}
		
		/// <summary>
		/// Indicates whether the MaxToReturn property has been set.
		/// </summary>
		public bool MaxToReturnHasValue
		{
			get { return _MaxToReturnHasValue; }
		}
		
		/// <summary>
		/// Get or set the associated parameter values.
		/// </summary>
		/// <remarks>
		///  This enables filtering parameter values based on values that have been previously returned.
		///  Examples:
		///  	Provided a QueueId, return CallTypes
		///  	Provided a CallTypeId, return Language
		/// </remarks>
		public List<ParameterValueItemDataContract> AssociatedParameterValues
		{
			get { return _AssociatedParameterValues; }
			set
			{
				_AssociatedParameterValues = value;
				_AssociatedParameterValuesHasValue = true;
			}
		}
		
		/// <summary>
		/// Indicates whether the AssociatedParameterValues property has been set.
		/// </summary>
		public bool AssociatedParameterValuesHasValue
		{
			get { return _AssociatedParameterValuesHasValue; }
		}
		
		/// <summary>
		/// Adds properties and subobjects to the <c>JsonBuilder</c> from submembers.
		/// </summary>
		/// <param name="builder">The JSON string builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ParameterTypeIdPropertyName, _ParameterTypeId, _ParameterTypeIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
			builder.AddMember(_FilterPropertyName, _Filter, _FilterHasValue, JsonBuilderOptions.WriteListIfEmpty, JsonBuilder.SerializeString);
			// The limit is written only if MaxToReturn was assigned, so a query that never set it
			// leaves the service's own limit in effect.
			builder.AddMember(_MaxToReturnPropertyName, _MaxToReturn, _MaxToReturnHasValue, JsonBuilderOptions.WriteListIfEmpty, JsonBuilder.SerializeInt);
			// An explicitly empty associated list is still written as an empty array, which
			// differs from leaving the member unset.
			builder.AddMember(_AssociatedParameterValuesPropertyName, _AssociatedParameterValues, _AssociatedParameterValuesHasValue, JsonBuilderOptions.WriteListIfEmpty, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		
		/// <summary>
		/// Creates a new <c>ParameterValueQueryDataContract</c> object from the JSON data.
		/// </summary>
		/// <param name="json">The JSON data.</param>
		/// <returns>The JSON data converted to an object.</returns>
		public static ParameterValueQueryDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates a new <c>ParameterValueQueryDataContract</c> object from a deserialized JSON dictionary.
		/// </summary>
		/// <param name="json">The deserialized JSON data.</param>
		/// <returns>The JSON data converted to an object.</returns>
		public static ParameterValueQueryDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ParameterValueQueryDataContract> factory;
			if (typeName != null
				&& _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			
			return new ParameterValueQueryDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ParameterValueQueryDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, ParameterValueQueryDataContract>>();

		/// <summary>
		/// Registers a subtype factory function, which will be used instead of the default factory function when the <c>$type</c> value matches.
		/// </summary>
		/// <param name="typeName">The value of the <c>$type</c> property to match.</param>
		/// <param name="factory">The factory function which can instantiate the derived type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ParameterValueQueryDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			// MaxToReturn prints its number when set. The associated list prints only its type
			// name through Convert.ToString.
			return string.Format(@"[ParameterValueQueryDataContract: ParameterTypeId='{0}', Filter='{1}', MaxToReturn='{2}', AssociatedParameterValues='{3}']", (_ParameterTypeIdHasValue ? Convert.ToString(_ParameterTypeId) : "<not set>"), (_FilterHasValue ? Convert.ToString(_Filter) : "<not set>"), (_MaxToReturnHasValue ? Convert.ToString(_MaxToReturn) : "<not set>"), (_AssociatedParameterValuesHasValue ? Convert.ToString(_AssociatedParameterValues) : "<not set>"));
		}
	}
}
