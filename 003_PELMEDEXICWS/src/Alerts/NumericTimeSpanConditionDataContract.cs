using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <summary>
	/// Numeric conditions based on a TimeSpan.
	/// </summary>
	public class NumericTimeSpanConditionDataContract : NumericConditionDataContract
	{
		public NumericTimeSpanConditionDataContract() : base()
		{
			// Type identifier written with this contract and used to match registered subtypes.
			__TypeValue = "urn:pelmedex.com:alerts:numericTimeSpanCondition";
		}

		protected NumericTimeSpanConditionDataContract(IDictionary<string, object> json) : base(json)
		{
			// Durations are converted by JsonConverters.ToTimeSpan; setting through the property
			// marks only members present in the JSON.
			json.SetValue(_MinimumPropertyName, v => Minimum = v, JsonConverters.ToTimeSpan, JsonBuilderOptions.Standard, "NumericTimeSpanConditionDataContract");
			json.SetValue(_MaximumPropertyName, v => Maximum = v, JsonConverters.ToTimeSpan, JsonBuilderOptions.Standard, "NumericTimeSpanConditionDataContract");
		}

		/// <summary>
		/// Subtype factories keyed by $type name; empty until RegisterSubtype is called.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, NumericTimeSpanConditionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, NumericTimeSpanConditionDataContract>>();

		private const string _MinimumPropertyName = "minimum";
		/// <summary>
		/// TimeSpan.Zero cannot mark an unset bound, since a zero duration is a valid limit; the
		/// flag carries presence.
		/// </summary>
		private TimeSpan _Minimum;
		private bool _MinimumHasValue;

		private const string _MaximumPropertyName = "maximum";
		private TimeSpan _Maximum;
		private bool _MaximumHasValue;

	    /// <summary>
		/// Gets or sets the minimum value.
		/// </summary>
		public TimeSpan Minimum
		{
			get { return _Minimum; }
			set
			{
				// Any assignment, TimeSpan.Zero included, marks the bound as present.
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
		public TimeSpan Maximum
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
            // Base members come first, then the two bounds.
            base.AddMembers(builder);
            // Written with the duration serializer, which reverses the ToTimeSpan reading; an
            // unset bound is passed as absent.
            builder.AddMember(_MinimumPropertyName, _Minimum, _MinimumHasValue, JsonBuilderOptions.Standard, JsonBuilder.SerializeDuration);
            builder.AddMember(_MaximumPropertyName, _Maximum, _MaximumHasValue, JsonBuilderOptions.Standard, JsonBuilder.SerializeDuration);
        }

		/// <summary>
		/// Creates an instance of <see cref="NumericTimeSpanConditionDataContract"/> from the JSON. It will automatically convert to
		/// a derived type if there is a $type identifier in the JSON.
		/// </summary>
		/// <param name="json">The JSON from which to parse the values of this object.</param>
		/// <returns>An instance of a derived type from <see cref="NumericTimeSpanConditionDataContract"/> if the $type field was present and valid;
		/// otherwise an instance of <see cref="NumericTimeSpanConditionDataContract"/> populated with the data in the JSON</returns>
		public static NumericTimeSpanConditionDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the given JSON object to an instance of <see cref="NumericTimeSpanConditionDataContract"/>. It will automatically convert to
		/// a derived type if there is a $type identifier in the JSON.
		/// </summary>
		/// <param name="json">The JSON from which to parse the values of this object.</param>
		/// <returns>An instance of a derived type from <see cref="NumericTimeSpanConditionDataContract"/> if the $type field was present and valid;
		/// otherwise an instance of <see cref="NumericTimeSpanConditionDataContract"/> populated with the data in the JSON</returns>
		public static NumericTimeSpanConditionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, NumericTimeSpanConditionDataContract> factory;
			// Unregistered or missing $type yields this class, so derived members in the JSON are
			// not read.
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)
                ? factory(json)
                : new NumericTimeSpanConditionDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, NumericTimeSpanConditionDataContract> factory)
		{
			// Registering a name again replaces its factory.
			_SubtypeFactories[typeName] = factory;
			// Also registered with the base so base parsing can produce this subtype.
			NumericConditionDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Set bounds print through Convert.ToString, which uses the TimeSpan's own formatting;
			// unset ones print "<not set>".
			return string.Format("[NumericTimeSpanConditionDataContract: Minimum='{0}', Maximum='{1}']", _MinimumHasValue ? Convert.ToString(_Minimum) : "<not set>", _MaximumHasValue ? Convert.ToString(_Maximum) : "<not set>");
		}
	}
}
