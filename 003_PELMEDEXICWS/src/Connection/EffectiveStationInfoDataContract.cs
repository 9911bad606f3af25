/*
 * Holds one station id, itself a ConfigurationIdDataContract, and converts it to and from JSON
 * held as a dictionary. It is the nested object that EffectiveStationChangeMessageDataContract
 * reads through ConvertFromJson. In turn, it reads its id through
 * ConfigurationIdDataContract.ConvertFromJson, so each level of nesting does its own type-name
 * dispatch. The setter raises a HasValue flag that AddMembers and ToString check.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
    public class EffectiveStationInfoDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        #region Private Members

        private const string _StationIdPropertyName = "stationId";

        /// <summary>
        /// This field holds a reference to a nested contract and is null until it is assigned.
        /// </summary>
        private PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract _StationId;

        /// <summary>
        /// The flag is raised by the setter even for a null id, and nothing clears it.
        /// </summary>
        private bool _StationIdHasValue;

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, EffectiveStationInfoDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, EffectiveStationInfoDataContract>>();
        #endregion

        #region Constructors/Destructors

        public EffectiveStationInfoDataContract()
        {
        }

        protected EffectiveStationInfoDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {

            // The raw value reaches ConfigurationIdDataContract.ConvertFromJson by way of
            // JsonConverters.ToObject, so factories registered on that class decide the id's
            // runtime type.
            json.SetValue<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>(_StationIdPropertyName, v => this.StationId = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>(o, PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "EffectiveStationInfoDataContract");

        }
        #endregion

        #region Public Properties

        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract StationId
        {
            get { return _StationId; }
            set
            {
                _StationId = value;
                _StationIdHasValue = true;
            }
        }

        public bool StationIdHasValue
        {
            get { return _StationIdHasValue; }
        }

        #endregion
        #region Protected / Private Methods

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Base members are written first, then the id through SerializeDataContract with the
            // option None, matching the read.
            builder.AddMember<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>(_StationIdPropertyName, _StationId, _StationIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);

        }

        public static EffectiveStationInfoDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static EffectiveStationInfoDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            // A null or unregistered type name falls back to constructing this class.
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, EffectiveStationInfoDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new EffectiveStationInfoDataContract(json);
            }
        }

        /// <summary>
        /// A repeated name overwrites the earlier factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, EffectiveStationInfoDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        /// <summary>
        /// Example: a new instance prints StationId='&lt;not set&gt;'. Once an id is set, its own
        /// string conversion appears between the quotes.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[EffectiveStationInfoDataContract: StationId='{0}']",
                    _StationIdHasValue ? global::System.Convert.ToString(_StationId) : "<not set>");
        }
    }
}
