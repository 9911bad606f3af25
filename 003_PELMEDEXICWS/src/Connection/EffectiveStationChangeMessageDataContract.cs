/*
 * Carries a change of effective station as a message that holds one nested
 * EffectiveStationInfoDataContract. The message is converted to and from JSON held as a
 * dictionary. The parameterless constructor stamps the message type URN. The JSON constructor
 * reads the nested object through that contract's own ConvertFromJson, so subtype dispatch also
 * applies to the inner object. RegisterSubtype records factories both here and in
 * MessageDataContract.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
    public class EffectiveStationChangeMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
    {
        #region Private Members

        private const string _EffectiveStationPropertyName = "effectiveStation";

        private EffectiveStationInfoDataContract _EffectiveStation;

        private bool _EffectiveStationHasValue;

        /// <summary>
        /// This table is separate from the one in MessageDataContract; RegisterSubtype below fills
        /// both.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EffectiveStationChangeMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EffectiveStationChangeMessageDataContract>>();
        #endregion

        #region Constructors/Destructors

        public EffectiveStationChangeMessageDataContract()
        {
            // Only this constructor assigns the type URN.
            __TypeValue = "urn:pelmedex.com:connection:effectiveStationChangeMessage";
        }

        protected EffectiveStationChangeMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {

            // JsonConverters.ToObject is given EffectiveStationInfoDataContract.ConvertFromJson,
            // so a subtype registered with that class is used for the nested object as well.
            json.SetValue<EffectiveStationInfoDataContract>(_EffectiveStationPropertyName, v => this.EffectiveStation = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject<EffectiveStationInfoDataContract>(o, EffectiveStationInfoDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "EffectiveStationChangeMessageDataContract");

        }
        #endregion

        #region Public Properties

        public EffectiveStationInfoDataContract EffectiveStation
        {
            get { return _EffectiveStation; }
            set
            {
                _EffectiveStation = value;
                // The flag is raised even if the assigned station is null.
                _EffectiveStationHasValue = true;
            }
        }

        public bool EffectiveStationHasValue
        {
            get { return _EffectiveStationHasValue; }
        }

        #endregion
        #region Protected / Private Methods

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The nested contract is written with SerializeDataContract and the option None, the
            // same option used when reading.
            builder.AddMember<EffectiveStationInfoDataContract>(_EffectiveStationPropertyName, _EffectiveStation, _EffectiveStationHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);

        }

        public static EffectiveStationChangeMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static EffectiveStationChangeMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EffectiveStationChangeMessageDataContract> factory;
            // A null or unregistered type name falls back to this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new EffectiveStationChangeMessageDataContract(json);
            }
        }

        /// <summary>
        /// The new modifier hides the base method. Registering with MessageDataContract as well
        /// lets dispatch through the base class reach this factory. Reusing a name overwrites this
        /// class's entry.
        /// </summary>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EffectiveStationChangeMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }

        #endregion

        /// <summary>
        /// An unset station prints &lt;not set&gt;; a station explicitly set to null prints nothing
        /// between the quotes.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[EffectiveStationChangeMessageDataContract: EffectiveStation='{0}']",
                    _EffectiveStationHasValue ? global::System.Convert.ToString(_EffectiveStation) : "<not set>");
        }
    }
}
