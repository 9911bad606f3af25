using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <summary>
	/// Numeric conditions based on a DateTime.
	/// </summary>
	public class NumericTimeStampConditionRequestDataContract : NumericConditionRequestDataContract
	{
		public NumericTimeStampConditionRequestDataContract() : base()
		{
			// Request type identifier, separate from the plain timestamp contract's.
			__TypeValue = "urn:pelmedex.com:alerts:numericTimeStampConditionRequest";
		}

		protected NumericTimeStampConditionRequestDataContract(IDictionary<string, object> json) : base(json)
		{
			// Request options are used on reading; setters record which bounds were present.
			json.SetValue(_MinimumPropertyName, v => Minimum = v, JsonConverters.ToDateTime, JsonBuilderOptions.Request, "NumericTimeStampConditionRequestDataContract");
			json.SetValue(_MaximumPropertyName, v => Maximum = v, JsonConverters.ToDateTime, JsonBuilderOptions.Request, "NumericTimeStampConditionRequestDataContract");
		}

		/// <summary>
		/// Separate from the plain timestamp registry; subtypes register with each class they
		/// should come from.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, NumericTimeStampConditionRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, NumericTimeStampConditionRequestDataContract>>();

		private const string _MinimumPropertyName = "minimum";
		/// <summary>
		/// Presence is held in the flag, since the default DateTime is a valid value.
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
				// Any assigned time marks the bound present; nothing here clears the flag.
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
            // Base members are written before the bounds.
            base.AddMembers(builder);
            // A bound whose flag is false is passed as absent, so the default DateTime is not sent
            // in the request.
            builder.AddMember(_MinimumPropertyName, _Minimum, _MinimumHasValue, JsonBuilderOptions.Request, JsonBuilder.SerializeDateTime);
            builder.AddMember(_MaximumPropertyName, _Maximum, _MaximumHasValue, JsonBuilderOptions.Request, JsonBuilder.SerializeDateTime);
        }

		/// <summary>
		/// Creates an instance of <see cref="NumericTimeStampConditionRequestDataContract"/> from the JSON. It will automatically convert to
		/// a derived type if there is a $type identifier in the JSON.
		/// </summary>
		/// <param name="json">The JSON from which to parse the values of this object.</param>
		/// <returns>An instance of a derived type from <see cref="NumericTimeStampConditionRequestDataContract"/> if the $type field was present and valid;
		/// otherwise an instance of <see cref="NumericTimeStampConditionRequestDataContract"/> populated with the data in the JSON</returns>
		public static NumericTimeStampConditionRequestDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the given JSON object to an instance of <see cref="NumericTimeStampConditionRequestDataContract"/>. It will automatically convert to
		/// a derived type if there is a $type identifier in the JSON.
		/// </summary>
		/// <param name="json">The JSON from which to parse the values of this object.</param>
		/// <returns>An instance of a derived type from <see cref="NumericTimeStampConditionRequestDataContract"/> if the $type field was present and valid;
		/// otherwise an instance of <see cref="NumericTimeStampConditionRequestDataContract"/> populated with the data in the JSON</returns>
		public static NumericTimeStampConditionRequestDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, NumericTimeStampConditionRequestDataContract> factory;
			// Builds this class when $type is missing or has no registered factory.
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)
                ? factory(json)
                : new NumericTimeStampConditionRequestDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, NumericTimeStampConditionRequestDataContract> factory)
		{
			// Re-registering a name overwrites its factory.
			_SubtypeFactories[typeName] = factory;
			// Also registered with the request base for base-level parsing.
			NumericConditionRequestDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Unset bounds print "<not set>" instead of the default DateTime.
			return string.Format("[NumericTimeStampConditionRequestDataContract: Minimum='{0}', Maximum='{1}']", _MinimumHasValue ? Convert.ToString(_Minimum) : "<not set>", _MaximumHasValue ? Convert.ToString(_Maximum) : "<not set>");
		}
	}
}
