using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// This switches the campaign from one group of records to another.
    /// </summary>
    public class TransitionCampaignParametersDataContract : DataContractBase
    {
        private const string _CampaignidPropertyName = "campaignid";
        private const string _GroupnamePropertyName = "groupname";

        /// <summary>
        /// Initializes a new instance of the <see cref="TransitionCampaignParametersDataContract"/> class.
        /// </summary>
        public TransitionCampaignParametersDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransitionCampaignParametersDataContract"/> class from a JSON dictionary structure.
        /// </summary>
        /// <param name="json">The JSON dictionary structure used to initialize this instance.</param>
        protected TransitionCampaignParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // campaignid is required and non-null, while groupname below is optional.
            json.SetValue(_CampaignidPropertyName, v => Campaignid = v, JsonConverters.ToString, JsonBuilderOptions.ThrowIfNull, "TransitionCampaignParametersDataContract");
            // Missing groupname leaves GroupnameHasValue false, and it is then left out on
            // serialization.
            json.SetValue(_GroupnamePropertyName, v => Groupname = v, JsonConverters.ToString, JsonBuilderOptions.None, "TransitionCampaignParametersDataContract");
        }

        /// <summary>
        /// Gets and sets the Campaignid.
        /// </summary>
        public string Campaignid
        {
            get
            {
                return _Campaignid;
            }

            set
            {
                _Campaignid = value;
                _CampaignidHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether the Campaignid has been set.
        /// </summary>
        public bool CampaignidHasValue
        {
            get
            {
                return _CampaignidHasValue;
            }
        }

        /// <summary>
        /// Gets and sets the Groupname.
        /// </summary>
        public string Groupname
        {
            get
            {
                return _Groupname;
            }

            set
            {
                _Groupname = value;
                _GroupnameHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether the Groupname has been set.
        /// </summary>
        public bool GroupnameHasValue
        {
            get
            {
                return _GroupnameHasValue;
            }
        }

        /// <summary>
        /// Adds all of the serializable members to the specified <see cref="JsonBuilder"/>.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder"/> to add the serializable members to.</param>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "The built-in code generator does not generate argument checks.")]
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Serialization enforces the same required campaignid rule as parsing.
            builder.AddMember(_CampaignidPropertyName, _Campaignid, _CampaignidHasValue, JsonBuilderOptions.ThrowIfNull, JsonBuilder.SerializeString);
            builder.AddMember(_GroupnamePropertyName, _Groupname, _GroupnameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="TransitionCampaignParametersDataContract"/> class from a JSON structure.
        /// </summary>
        /// <param name="json">A <see cref="String"/> containing the JSON structure to create the instance from.</param>
        /// <returns>A new instance of the <see cref="TransitionCampaignParametersDataContract"/> class.</returns>
        public static TransitionCampaignParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="TransitionCampaignParametersDataContract"/> class from a JSON dictionary structure.
        /// </summary>
        /// <param name="json">An <see cref="IDictionary{TKey, TValue}"/> containing a JSON dictionary structure to initialize the instance with.</param>
        /// <returns>A new instance of the <see cref="TransitionCampaignParametersDataContract"/> class.</returns>
        public static TransitionCampaignParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, TransitionCampaignParametersDataContract> factory;
            // The base constructor is the fallback when no factory matches.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new TransitionCampaignParametersDataContract(json);
        }

        /// <summary>
        /// Registers a factory function that can be used to create an instance of a sub-type of the <see cref="TransitionCampaignParametersDataContract"/> type (or an override of the <see cref="CreateFromJson(string)"/> 
        /// method for this type) based on the value of the "__type" member of the JSON dictionary structure.
        /// </summary>
        /// <param name="typeName">The value of the "__type" member that indicates that <paramref name="factory"/> should be used to create an instance.</param>
        /// <param name="factory">The factory function to create an instance of a sub-type that is identified by type name <paramref name="typeName"/>.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TransitionCampaignParametersDataContract> factory)
        {
            // Registering the same name again replaces the earlier factory, so the last one
            // registered wins.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Gets a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "[TransitionCampaignParametersDataContract: Campaignid='{0}', Groupname='{1}']", _CampaignidHasValue ? Convert.ToString(_Campaignid) : "<not set>", _GroupnameHasValue ? Convert.ToString(_Groupname) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, TransitionCampaignParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TransitionCampaignParametersDataContract>>();
        private string _Campaignid;
        private bool _CampaignidHasValue;
        private string _Groupname;
        private bool _GroupnameHasValue;
    }
}
