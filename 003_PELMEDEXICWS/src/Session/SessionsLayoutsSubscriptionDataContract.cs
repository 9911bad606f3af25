using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Session
{
    /// <summary>
    ///     Defines the shape of the message used to subscribe to updates to the configured layouts that
    /// may be assigned in a session.
    /// </summary>
    public class SessionsLayoutsSubscriptionDataContract : DataContractBase
    {
        private const string _LayoutIdsPropertyName = "layoutIds";

        /// <summary>
        /// Shared across instances; registration should complete before concurrent parsing since
        /// Dictionary is not thread-safe.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SessionsLayoutsSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SessionsLayoutsSubscriptionDataContract>>();

        
        private List<string> _LayoutIds;
        private Boolean _LayoutIdsHasValue;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SessionsLayoutsSubscriptionDataContract"/> class.
        /// </summary>
        public SessionsLayoutsSubscriptionDataContract()
        {
        }
        /// <summary>
        ///     Initializes a new instance of the <see cref="SessionsLayoutsSubscriptionDataContract"/> class using
        ///     the values provided in a deserialized JSON dictionary.
        /// </summary>
        /// <param name="json">A <see cref="Dictionary{String, Object}"/> instance containing deserialized JSON values.</param>
        protected SessionsLayoutsSubscriptionDataContract(IDictionary<string, object> json) : base(json)
        {
		// The parsed list becomes the instance's own list, so later changes to LayoutIds are
		// serialized.
		json.SetValue(_LayoutIdsPropertyName, v => { this.LayoutIds = v; }, o => o.ToList<string>(JsonConverters.ToString), JsonBuilderOptions.Optional, "SessionsLayoutsSubscriptionDataContract");
        }


        /// <summary>
        ///     Gets or sets the ids of the configured layouts that the web application wants to monitor.
        /// </summary>
		public List<string> LayoutIds
		{
			get { return _LayoutIds;}
			// The list is stored by reference; setting null still marks it as set.
			set { _LayoutIds = value; _LayoutIdsHasValue = true; }
		}
		
		/// <summary>
		///     Gets a value indicating whether the value set on LayoutIds has a meaningful value. 
		/// </summary>
		public Boolean LayoutIdsHasValue
		{
			get { return _LayoutIdsHasValue; }
		}



        /// <summary>
        ///   Builds the members of the type.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
		base.AddMembers(builder);
		// JsonBuilderOptions.Optional is passed for the list, as for LayoutId in the session
		// message; each element is written as a JSON string.
		builder.AddMember(_LayoutIdsPropertyName, _LayoutIds, _LayoutIdsHasValue, JsonBuilderOptions.Optional, list0 => { return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString); });
        }

        /// <summary>
        /// Creates an instance from the provided JSON string.
        /// </summary>
        /// <param name="json">The JSON object.</param>
        /// <returns>An instance of <see cref="SessionsLayoutsSubscriptionDataContract"/>.</returns>
        /// <remarks>
        /// Automatically checks for subtypes.
        /// </remarks>
        public static SessionsLayoutsSubscriptionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates an instance from the provided parsed JSON string.
        /// </summary>
        /// <param name="json">The JSON object.</param>
        /// <returns>An instance of <see cref="SessionsLayoutsSubscriptionDataContract"/>.</returns>
        public static SessionsLayoutsSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
		    Func<IDictionary<string, object>, SessionsLayoutsSubscriptionDataContract> factory;
            // An unregistered type name falls back to the base type.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
		    return new SessionsLayoutsSubscriptionDataContract(json);
        }

        /// <summary>
        ///     Registers a subtype implementation for a given JSON type value.
        /// </summary>
        /// <param name="typeName">The value associated with the type property in the JSON.</param>
        /// <param name="factory">A method that converts a <see cref="IDictionary{String,Object}"/> object into a new subtype instance.</param>
        public static void RegisterSubtype(String typeName, Func<IDictionary<string, object>, SessionsLayoutsSubscriptionDataContract> factory)
        {
            // A second registration for the same name overwrites the first.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        ///     Returns a string representation of the object.
        /// </summary>
        /// <returns> a string representation of the object.</returns>
        public override String ToString()
        {
            // Convert.ToString of a List prints its type name, not its elements.
            return String.Format(
                "[SessionsLayoutsSubscriptionDataContract: "+
                    "LayoutIds='{0}']"          ,
                _LayoutIdsHasValue ? Convert.ToString(_LayoutIds) : "<not set>");
    }
    }
}
