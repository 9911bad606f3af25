using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <summary>
	/// Numeric conditions based on a DateTime.
	/// </summary>
	public class NumericTimeStampConditionDataContract : NumericConditionDataContract
	{
		public NumericTimeStampConditionDataContract() : base()
		{
			// Type identifier for timestamp conditions, matched against registered subtype names.
			__TypeValue = "urn:pelmedex.com:alerts:numericTimeStampCondition";
		}

		protected NumericTimeStampConditionDataContract(IDictionary<string, object> json) : base(json)
		{
			// Points in time are read with JsonConverters.ToDateTime; only members present in the
			// JSON mark their bounds as set.
			json.SetValue(_MinimumPropertyName, v => Minimum = v, JsonConverters.ToDateTime, JsonBuilderOptions.Standard, "NumericTimeStampConditionDataContract");
			json.SetValue(_MaximumPropertyName, v => Maximum = v, JsonConverters.ToDateTime, JsonBuilderOptions.Standard, "NumericTimeStampConditionDataContract");
		}

		/// <summary>
		/// Registry of derived factories keyed by $type; empty until RegisterSubtype is called.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, NumericTimeStampConditionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, NumericTimeStampConditionDataContract>>();

		private const string _MinimumPropertyName = "minimum";
		/// <summary>
		/// DateTime defaults to DateTime.MinValue; the flag, not the value, tells whether a bound
		/// was given.
		/// </summary>
		private DateTime _Minimum;
		private bool _MinimumHasValue;

		private const string _MaximumPropertyName = "maximum";
		private DateTime _Maximum;
		private bool _MaximumHasValue;

	    /// <summary>
		/// Gets or sets the minimum value.
		/// </summary>
		public DateTime Minimum
		{
			get { return _Minimum; }
			set
			{
				// Assigning any DateTime, even the default, marks the bound as present.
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
		public DateTime Maximum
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
            // Base members first, then the bounds.
            base.AddMembers(builder);
            // Written with the DateTime serializer to match ToDateTime on reading; an unset bound
            // is passed with its flag false so DateTime.MinValue is not sent.
            builder.AddMember(_MinimumPropertyName, _Minimum, _MinimumHasValue, JsonBuilderOptions.Standard, JsonBuilder.SerializeDateTime);
            builder.AddMember(_MaximumPropertyName, _Maximum, _MaximumHasValue, JsonBuilderOptions.Standard, JsonBuilder.SerializeDateTime);
        }

		/// <summary>
		/// Creates an instance of <see cref="NumericTimeStampConditionDataContract"/> from the JSON. It will automatically convert to
		/// a derived type if there is a $type identifier in the JSON.
		/// </summary>
		/// <param name="json">The JSON from which to parse the values of this object.</param>
		/// <returns>An instance of a derived type from <see cref="NumericTimeStampConditionDataContract"/> if the $type field was present and valid;
		/// otherwise an instance of <see cref="NumericTimeStampConditionDataContract"/> populated with the data in the JSON</returns>
		public static NumericTimeStampConditionDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the given JSON object to an instance of <see cref="NumericTimeStampConditionDataContract"/>. It will automatically convert to
		/// a derived type if there is a $type identifier in the JSON.
		/// </summary>
		/// <param name="json">The JSON from which to parse the values of this object.</param>
		/// <returns>An instance of a derived type from <see cref="NumericTimeStampConditionDataContract"/> if the $type field was present and valid;
		/// otherwise an instance of <see cref="NumericTimeStampConditionDataContract"/> populated with the data in the JSON</returns>
		public static NumericTimeStampConditionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, NumericTimeStampConditionDataContract> factory;
			// Falls back to this class for an unknown or missing $type.
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)
                ? factory(json)
                : new NumericTimeStampConditionDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, NumericTimeStampConditionDataContract> factory)
		{
			// A repeated name replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
			// Also registered with the base so base parsing can return this subtype.
			NumericConditionDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Set bounds use Convert.ToString, which formats with the current culture; unset ones
			// print "<not set>".
			return string.Format("[NumericTimeStampConditionDataContract: Minimum='{0}', Maximum='{1}']", _MinimumHasValue ? Convert.ToString(_Minimum) : "<not set>", _MaximumHasValue ? Convert.ToString(_Maximum) : "<not set>");
		}
	}
}
