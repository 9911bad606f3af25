using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <summary>
	/// Numeric conditions based on an int.
	/// </summary>
	public class NumericIntConditionDataContract : NumericConditionDataContract
	{
		/// <summary>
		/// The parameterless constructor sets the type identifier, so a contract built in code
		/// serializes with the type name matching this class's subtype entry.
		/// </summary>
		public NumericIntConditionDataContract() : base()
		{
			__TypeValue = "urn:pelmedex.com:alerts:numericIntCondition";
		}

		protected NumericIntConditionDataContract(IDictionary<string, object> json) : base(json)
		{
			// The JSON constructor sets properties through their setters, so only members present
			// in the JSON get their HasValue flag set; absent members stay at the default value
			// and are left out when written back.
			json.SetValue(_MinimumPropertyName, v => Minimum = v, JsonConverters.ToInt32, JsonBuilderOptions.Standard, "NumericIntConditionDataContract");
			json.SetValue(_MaximumPropertyName, v => Maximum = v, JsonConverters.ToInt32, JsonBuilderOptions.Standard, "NumericIntConditionDataContract");
		}

		/// <summary>
		/// Maps a $type name to a factory for a derived contract; empty until RegisterSubtype is
		/// called, so ConvertFromJson builds this class until then.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, NumericIntConditionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, NumericIntConditionDataContract>>();

		private const string _MinimumPropertyName = "minimum";
		/// <summary>
		/// The backing value and its HasValue flag are separate because an int cannot be null; a
		/// value of 0 alone cannot tell "set to zero" from "never set".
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
				// Any assignment, including 0, marks the value as present, and no member here
				// clears the flag again.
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
            // Base members are written first so the derived members follow them in the output.
            base.AddMembers(builder);
            // When the HasValue flag is false the member is passed as absent, so an unset minimum
            // is not written as 0.
            builder.AddMember(_MinimumPropertyName, _Minimum, _MinimumHasValue, JsonBuilderOptions.Standard, JsonBuilder.SerializeInt);
            builder.AddMember(_MaximumPropertyName, _Maximum, _MaximumHasValue, JsonBuilderOptions.Standard, JsonBuilder.SerializeInt);
        }

		/// <summary>
		/// Creates an instance of <see cref="NumericIntConditionDataContract"/> from the JSON. It will automatically convert to
		/// a derived type if there is a $type identifier in the JSON.
		/// </summary>
		/// <param name="json">The JSON from which to parse the values of this object.</param>
		/// <returns>An instance of a derived type from <see cref="NumericIntConditionDataContract"/> if the $type field was present and valid;
		/// otherwise an instance of <see cref="NumericIntConditionDataContract"/> populated with the data in the JSON</returns>
		public static NumericIntConditionDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the given JSON object to an instance of <see cref="NumericIntConditionDataContract"/>. It will automatically convert to
		/// a derived type if there is a $type identifier in the JSON.
		/// </summary>
		/// <param name="json">The JSON from which to parse the values of this object.</param>
		/// <returns>An instance of a derived type from <see cref="NumericIntConditionDataContract"/> if the $type field was present and valid;
		/// otherwise an instance of <see cref="NumericIntConditionDataContract"/> populated with the data in the JSON</returns>
		public static NumericIntConditionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, NumericIntConditionDataContract> factory;
			// An unknown or missing $type falls back to this class instead of failing, so
			// unregistered subtypes lose their extra members.
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)
                ? factory(json)
                : new NumericIntConditionDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, NumericIntConditionDataContract> factory)
		{
			// Registering the same name again replaces the earlier factory, because the indexer
			// overwrites.
			_SubtypeFactories[typeName] = factory;
			// The factory is also registered with the base class, so parsing through the base
			// ConvertFromJson reaches the same derived type.
			NumericConditionDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Unset bounds print as "<not set>" rather than as the default 0.
			return string.Format("[NumericIntConditionDataContract: Minimum='{0}', Maximum='{1}']", _MinimumHasValue ? Convert.ToString(_Minimum) : "<not set>", _MaximumHasValue ? Convert.ToString(_Maximum) : "<not set>");
		}
	}
}
