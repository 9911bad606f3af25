/*
 * Holds a pair of start-time bounds, an earliest and a latest, and converts them between a parsed
 * JSON dictionary and JSON text. Each value has a flag that only its setter raises, so an instance
 * made with the parameterless constructor reports both bounds as unset until they are assigned.
 * AddMembers passes those flags on to the builder. Reading goes from CreateFromJson to
 * ConvertFromJson, which either hands the dictionary to a registered subtype factory or calls the
 * protected constructor to fill both bounds through their setters.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    public class AcceptableStartTimeDataContract : DataContractBase
    {
		private const String _EarliestStartUtcPropertyName = "earliestStartUtc";
		private const String _LatestStartUtcPropertyName = "latestStartUtc";

		/// <summary>
		/// Until it is assigned, this stays DateTime.MinValue, so callers must check the paired
		/// flag rather than the value to know whether a bound was given.
		/// </summary>
		private DateTime _EarliestStartUtc;
		private Boolean _EarliestStartUtcHasValue;
		private DateTime _LatestStartUtc;
		private Boolean _LatestStartUtcHasValue;

		public AcceptableStartTimeDataContract()
		{

		}

		protected AcceptableStartTimeDataContract(IDictionary<String, Object> json) : base(json)
		{
            // Each key is assigned through the property and not the field, because the setter is
            // the only place that raises the matching HasValue flag.
            json.SetValue(_EarliestStartUtcPropertyName, v => EarliestStartUtc = v, JsonConverters.ToDateTime, JsonBuilderOptions.Required, "AcceptableStartTimeDataContract");
            json.SetValue(_LatestStartUtcPropertyName, v => LatestStartUtc = v, JsonConverters.ToDateTime, JsonBuilderOptions.Required, "AcceptableStartTimeDataContract");
		}

        public DateTime EarliestStartUtc
        {
            get
            {
                return _EarliestStartUtc;
            }
            set
            {
                _EarliestStartUtc = value;
                _EarliestStartUtcHasValue = true;
            }
        }

        public Boolean EarliestStartUtcHasValue
        {
            get
            {
                return _EarliestStartUtcHasValue;
            }
        }

        public DateTime LatestStartUtc
        {
            get
            {
                return _LatestStartUtc;
            }
            set
            {
                _LatestStartUtc = value;
                _LatestStartUtcHasValue = true;
            }
        }

        public Boolean LatestStartUtcHasValue
        {
            get
            {
                return _LatestStartUtcHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The field and its flag are passed separately, so a DateTime.MinValue that was really
            // assigned is still reported as present.
            builder.AddMember(_EarliestStartUtcPropertyName, _EarliestStartUtc, _EarliestStartUtcHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDateTime);
            builder.AddMember(_LatestStartUtcPropertyName, _LatestStartUtc, _LatestStartUtcHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDateTime);
        }

        public static AcceptableStartTimeDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        private static readonly Dictionary<String, Func<IDictionary<String, Object>, AcceptableStartTimeDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, AcceptableStartTimeDataContract>>();

        public static AcceptableStartTimeDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
            var subtypeName = json.GetTypeNameOrNull();
            Func<IDictionary<String, Object>, AcceptableStartTimeDataContract> factory;
            // When the dictionary has no type name, or a name with no registered factory, it falls
            // back to this class, so an unknown subtype still parses as a plain pair of bounds.
            if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out factory))
            {
                return factory.Invoke(json);
            }
            return new AcceptableStartTimeDataContract(json);
        }

        public static void RegisterSubtype( String typeName, Func<IDictionary<String, Object>, AcceptableStartTimeDataContract> factory )
        {
            // The indexer replaces any factory already stored under the same name, so the last
            // registration wins; a null name throws ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }


		public override String ToString()
		{
			// An unset bound prints as <not set>, and a set one goes through Convert.ToString,
			// which formats the DateTime with the current culture.
			return String.Format("[AcceptableStartTimeDataContract: EarliestStartUtc='{0}', LatestStartUtc='{1}']",
				_EarliestStartUtcHasValue ? Convert.ToString(_EarliestStartUtc) : "<not set>",
				_LatestStartUtcHasValue ? Convert.ToString(_LatestStartUtc) : "<not set>");
		}

    }
}
