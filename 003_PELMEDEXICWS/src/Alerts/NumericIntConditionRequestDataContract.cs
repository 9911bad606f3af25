using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <summary>
	/// Numeric conditions based on an int.
	/// </summary>
	public class NumericIntConditionRequestDataContract : NumericConditionRequestDataContract
	{
		public NumericIntConditionRequestDataContract() : base()
		{
			// Request form uses its own type identifier, distinct from the plain contract's, so
			// the two register and resolve separately.
			__TypeValue = "urn:pelmedex.com:alerts:numericIntConditionRequest";
		}

		protected NumericIntConditionRequestDataContract(IDictionary<string, object> json) : base(json)
		{
			// Request options are passed here, unlike the plain contract's Standard options; going
			// through the setter marks only members that are present as set.
			json.SetValue(_MinimumPropertyName, v => Minimum = v, JsonConverters.ToInt32, JsonBuilderOptions.Request, "NumericIntConditionRequestDataContract");
			json.SetValue(_MaximumPropertyName, v => Maximum = v, JsonConverters.ToInt32, JsonBuilderOptions.Request, "NumericIntConditionRequestDataContract");
		}

		/// <summary>
		/// This registry is separate from the plain contract's registry; a subtype must be
		/// registered with each class it should be created from.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, NumericIntConditionRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, NumericIntConditionRequestDataContract>>();

		private const string _MinimumPropertyName = "minimum";
		/// <summary>
		/// The flag tracks presence because int has no null; 0 with the flag false means unset.
		/// </summary>
		private int _Minimum;
		private bool _MinimumHasValue;

		private const string _MaximumPropertyName = "maximum";
		private int _Maximum;
		private bool _MaximumHasValue;

	    /// <summary>
		/// Gets or sets the minimum value.
		/// </summary>
		public int Minimum
		{
			get { return _Minimum; }
			set
			{
				// Setting any value, 0 included, marks it present for serialization; the flag is
				// never cleared.
				_Minimum = value;
				_MinimumHasValue = true;
			}
		}
	    /// <summary>
        /// Gets a value indicating if there is a value for the field <see cref="Minimum"/>.
        /// </summary>
		public bool MinimumHasValue
		{
			get { return _MinimumHasValue; }
		}

	    /// <summary>
		/// Gets or sets the maximum value.
		/// </summary>
		public int Maximum
		{
			get { return _Maximum; }
			set
			{
				_Maximum = value;
				_MaximumHasValue = true;
			}
		}
	    /// <summary>
        /// Gets a value indicating if there is a value for the field <see cref="Maximum"/>.
        /// </summary>
		public bool MaximumHasValue
		{
			get { return _MaximumHasValue; }
		}

        protected override void AddMembers(JsonBuilder builder)
        {
            // The base writes its members before this class adds minimum and maximum.
            base.AddMembers(builder);
            // An unset bound is passed with its flag false, so the default 0 is not sent as a real
            // limit.
            builder.AddMember(_MinimumPropertyName, _Minimum, _MinimumHasValue, JsonBuilderOptions.Request, JsonBuilder.SerializeInt);
            builder.AddMember(_MaximumPropertyName, _Maximum, _MaximumHasValue, JsonBuilderOptions.Request, JsonBuilder.SerializeInt);
        }

		/// <summary>
		/// Creates an instance of <see cref="NumericIntConditionRequestDataContract"/> from the JSON. It will automatically convert to
		/// a derived type if there is a $type identifier in the JSON.
		/// </summary>
		/// <param name="json">The JSON from which to parse the values of this object.</param>
		/// <returns>An instance of a derived type from <see cref="NumericIntConditionRequestDataContract"/> if the $type field was present and valid;
		/// otherwise an instance of <see cref="NumericIntConditionRequestDataContract"/> populated with the data in the JSON</returns>
		public static NumericIntConditionRequestDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the given JSON object to an instance of <see cref="NumericIntConditionRequestDataContract"/>. It will automatically convert to
		/// a derived type if there is a $type identifier in the JSON.
		/// </summary>
		/// <param name="json">The JSON from which to parse the values of this object.</param>
		/// <returns>An instance of a derived type from <see cref="NumericIntConditionRequestDataContract"/> if the $type field was present and valid;
		/// otherwise an instance of <see cref="NumericIntConditionRequestDataContract"/> populated with the data in the JSON</returns>
		public static NumericIntConditionRequestDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, NumericIntConditionRequestDataContract> factory;
			// Falls back to this class when $type is absent or not registered.
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)
                ? factory(json)
                : new NumericIntConditionRequestDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, NumericIntConditionRequestDataContract> factory)
		{
			// Re-registering a name overwrites the earlier factory.
			_SubtypeFactories[typeName] = factory;
			// Also registers with the request base class so base-level parsing yields this
			// subtype.
			NumericConditionRequestDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Shows "<not set>" for a bound whose flag is false.
			return string.Format("[NumericIntConditionRequestDataContract: Minimum='{0}', Maximum='{1}']", _MinimumHasValue ? Convert.ToString(_Minimum) : "<not set>", _MaximumHasValue ? Convert.ToString(_Maximum) : "<not set>");
		}
	}
}
