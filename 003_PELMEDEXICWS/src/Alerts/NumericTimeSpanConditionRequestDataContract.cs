using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <summary>
	/// Numeric conditions based on a TimeSpan.
	/// </summary>
	public class NumericTimeSpanConditionRequestDataContract : NumericConditionRequestDataContract
	{
		public NumericTimeSpanConditionRequestDataContract() : base()
		{
			// Request type identifier, distinct from the plain TimeSpan contract's.
			__TypeValue = "urn:pelmedex.com:alerts:numericTimeSpanConditionRequest";
		}

		protected NumericTimeSpanConditionRequestDataContract(IDictionary<string, object> json) : base(json)
		{
			// Uses Request options where the plain contract uses Standard; values go through the
			// setters so their presence is recorded.
			json.SetValue(_MinimumPropertyName, v => Minimum = v, JsonConverters.ToTimeSpan, JsonBuilderOptions.Request, "NumericTimeSpanConditionRequestDataContract");
			json.SetValue(_MaximumPropertyName, v => Maximum = v, JsonConverters.ToTimeSpan, JsonBuilderOptions.Request, "NumericTimeSpanConditionRequestDataContract");
		}

		/// <summary>
		/// Kept apart from the plain contract's registry; each needs its own registration.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, NumericTimeSpanConditionRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, NumericTimeSpanConditionRequestDataContract>>();

		private const string _MinimumPropertyName = "minimum";
		/// <summary>
		/// Zero is a valid duration bound, so presence is tracked by a separate flag.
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
				// Setting any duration marks it present; the flag has no reset.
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
            // Base members are written before the bounds.
            base.AddMembers(builder);
            // Duration serialization in request form; a bound whose flag is false is passed as
            // absent and not written as zero.
            builder.AddMember(_MinimumPropertyName, _Minimum, _MinimumHasValue, JsonBuilderOptions.Request, JsonBuilder.SerializeDuration);
            builder.AddMember(_MaximumPropertyName, _Maximum, _MaximumHasValue, JsonBuilderOptions.Request, JsonBuilder.SerializeDuration);
        }

		/// <summary>
		/// Creates an instance of <see cref="NumericTimeSpanConditionRequestDataContract"/> from the JSON. It will automatically convert to
		/// a derived type if there is a $type identifier in the JSON.
		/// </summary>
		/// <param name="json">The JSON from which to parse the values of this object.</param>
		/// <returns>An instance of a derived type from <see cref="NumericTimeSpanConditionRequestDataContract"/> if the $type field was present and valid;
		/// otherwise an instance of <see cref="NumericTimeSpanConditionRequestDataContract"/> populated with the data in the JSON</returns>
		public static NumericTimeSpanConditionRequestDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the given JSON object to an instance of <see cref="NumericTimeSpanConditionRequestDataContract"/>. It will automatically convert to
		/// a derived type if there is a $type identifier in the JSON.
		/// </summary>
		/// <param name="json">The JSON from which to parse the values of this object.</param>
		/// <returns>An instance of a derived type from <see cref="NumericTimeSpanConditionRequestDataContract"/> if the $type field was present and valid;
		/// otherwise an instance of <see cref="NumericTimeSpanConditionRequestDataContract"/> populated with the data in the JSON</returns>
		public static NumericTimeSpanConditionRequestDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, NumericTimeSpanConditionRequestDataContract> factory;
			// Falls back to this class when no factory matches the $type.
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)
                ? factory(json)
                : new NumericTimeSpanConditionRequestDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, NumericTimeSpanConditionRequestDataContract> factory)
		{
			// A duplicate name overwrites the previous factory.
			_SubtypeFactories[typeName] = factory;
			// Registers with the request base as well, so base-level parsing reaches this subtype.
			NumericConditionRequestDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Unset bounds show "<not set>" rather than a zero duration.
			return string.Format("[NumericTimeSpanConditionRequestDataContract: Minimum='{0}', Maximum='{1}']", _MinimumHasValue ? Convert.ToString(_Minimum) : "<not set>", _MaximumHasValue ? Convert.ToString(_Maximum) : "<not set>");
		}
	}
}
