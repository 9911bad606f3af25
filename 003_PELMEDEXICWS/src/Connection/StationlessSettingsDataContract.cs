using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
	/// <summary>
	/// Stationless Settings Data Contract class
    /// </summary>
    public class StationlessSettingsDataContract : StationSettingsDataContract
    {
        /// <summary>
        /// Create a new StationlessSettingsDataContract object
        /// </summary>
        public StationlessSettingsDataContract()
        {
            // Only objects built by this constructor get the stationless type tag; parsed ones
            // keep whatever the input carried.
            __TypeValue = "urn:pelmedex.com:connection:stationlessSettings";
        }

        /// <summary>
        /// Create a new StationlessSettingsDataContract object from the provided json dictionary
        /// </summary>
        /// <param name="json"></param>
        protected StationlessSettingsDataContract(IDictionary<string, object> json) : base(json)
        {
        }

	    /// <summary>
	    /// Serialize a StationlessSettingsDataContract to a json dictionary
	    /// </summary>
	    /// <param name="builder"></param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // There are no extra fields, so only the inherited members are written.
            base.AddMembers(builder);
        }

		/// <summary>
		/// Create a new StationlessSettingsDataContract from the JSON input
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static StationlessSettingsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

	    /// <summary>
	    /// Convert the provided JSON dictionary to a StationlessSettingsDataContract object
	    /// </summary>
	    /// <param name="json"></param>
	    /// <returns></returns>
        public static new StationlessSettingsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Hides the base ConvertFromJson with "new" so the return type is this subclass; which
            // method runs depends on the static type used at the call.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StationlessSettingsDataContract> factory;
            if( typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) )
            {
                return factory(json);
            }

            return new StationlessSettingsDataContract(json);
        }

        /// <summary>
		/// Register a factory for the given subtype
		/// </summary>
		/// <param name="typeName">The name of the subtype id.</param>
		/// <param name="factory">The factory.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StationlessSettingsDataContract> factory)
		{
			// Also registered in the parent registry, so parsing as StationSettingsDataContract
			// can resolve this subtype too.
			_SubtypeFactories[typeName] = factory;
			StationSettingsDataContract.RegisterSubtype(typeName, factory);
		}

        private static readonly Dictionary<string, Func<IDictionary<string, object>, StationlessSettingsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StationlessSettingsDataContract>>();

        /// <summary>
        /// Convert the StationlessSettingsDataContract object to string form
        /// </summary>
        /// <returns>String representation of the StationlessSettingsDataContract object</returns>
        public override string ToString()
        {
            // There are no fields, so the string is just the type name.
            return string.Format("[StationlessSettingsDataContract]");
        }
    }
}
