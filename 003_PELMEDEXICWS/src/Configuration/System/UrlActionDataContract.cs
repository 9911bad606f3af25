using PELMEDEX.WebServices.Core;

using System;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// The data contract for a url action.
    /// </summary>
    public class UrlActionDataContract : DataContractBase
    {
        
        /// <summary>
        /// Static registry to store subtype factories.
        ///
        /// key = type name
        /// value = subtype factory
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, UrlActionDataContract>>
            _SubtypeFactories = new Dictionary
                <string, Func<IDictionary<string, object>, UrlActionDataContract>>();


        ///<summary>
        ///This is the JSON property name for the Url property.
        ///</summary>
        ///<remarks>If the Url property is renamed, then this MUST be updated.</remarks>
        private const string _UrlPropertyName = "url";

        ///<summary>
        ///This is the JSON property name for the PopupType property.
        ///</summary>
        ///<remarks>If the PopupType property is renamed, then this MUST be updated.</remarks>
        private const string _PopupTypePropertyName = "popupType";

        ///<summary>
        ///This is the JSON property name for the Parameters property.
        ///</summary>
        ///<remarks>If the Parameters property is renamed, then this MUST be updated.</remarks>
        private const string _ParametersPropertyName = "parameters";

        ///<summary>
        ///Field for Url.
        ///</summary>
        private string _Url;

        /// <summary>
        /// Set only by the Url setter, so it stays false until a value is assigned, even if that
        /// value is null; AddMembers and ToString read it to tell "unset" from "set to null".
        /// </summary>
        private Boolean _UrlHasValue;

        ///<summary>
        ///Field for PopupType.
        ///</summary>
        private PopupTypeDataContract _PopupType;

        /// <summary>
        /// Set only by the PopupType setter; a default enum value alone does not count as set, so
        /// an untouched PopupType is left out of the JSON.
        /// </summary>
        private Boolean _PopupTypeHasValue;

        ///<summary>
        ///Field for Parameters.
        ///</summary>
        private List<ActionParameterDataContract> _Parameters;

        /// <summary>
        /// Set only by the Parameters setter; lets an unset list be told apart from an explicitly
        /// assigned null or empty list.
        /// </summary>
        private Boolean _ParametersHasValue;

        /// <summary>
        /// Default (empty) constructor.
        /// </summary>
        public UrlActionDataContract()
        {}

        /// <summary>
        /// Constructor with JSON dictionary.
        /// </summary>
        protected UrlActionDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each value goes through its property setter rather than its field, so every member
            // read from the JSON also gets its HasValue flag raised.
            json.SetValue<string>(_UrlPropertyName,
                v => Url = v,
                JsonConverters.ToString,
                JsonBuilderOptions.None,
                contractName: "UrlActionDataContract");
            json.SetValue<PopupTypeDataContract>(_PopupTypePropertyName,
                v => PopupType = v,
                JsonSerializedEnumConverters.ToPopupTypeDataContract,
                JsonBuilderOptions.None,
                contractName: "UrlActionDataContract");
            // Each element is built through ActionParameterDataContract.ConvertFromJson, so
            // registered subtypes of the parameter type are honoured inside the list.
            json.SetValue<List<ActionParameterDataContract>>(_ParametersPropertyName,
                v => Parameters = v,
                v => v.ToList(v1 => v1.ToObject(ActionParameterDataContract.ConvertFromJson)),
                JsonBuilderOptions.IncludeList,
                contractName: "UrlActionDataContract");
        }

        ///<summary>
        ///The url to load.
        ///</summary>
        public string Url
        {
            get { return _Url; }
            // Assigning null still marks the property as set.
            set { _Url = value; _UrlHasValue = true; }
        }

        ///<summary>
        ///Boolean flag indicating whether the Url property has been assigned a value.
        ///</summary>
        public Boolean UrlHasValue
        {
            get { return _UrlHasValue; }
        }

        ///<summary>
        ///The popup type to display the url.
        ///</summary>
        public PopupTypeDataContract PopupType
        {
            get { return _PopupType; }
            set { _PopupType = value; _PopupTypeHasValue = true; }
        }

        ///<summary>
        ///Boolean flag indicating whether the PopupType property has been assigned a value.
        ///</summary>
        public Boolean PopupTypeHasValue
        {
            get { return _PopupTypeHasValue; }
        }

        ///<summary>
        ///The parameters to apply to the given URL.
        ///</summary>
        public List<ActionParameterDataContract> Parameters
        {
            get { return _Parameters; }
            set { _Parameters = value; _ParametersHasValue = true; }
        }

        ///<summary>
        ///Boolean flag indicating whether the Parameters property has been assigned a value.
        ///</summary>
        public Boolean ParametersHasValue
        {
            get { return _ParametersHasValue; }
        }

        /// <summary>
        /// Add all the members of this object to the JsonBuilder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first so this class only adds its own properties.
            base.AddMembers(builder);

            // The HasValue flag decides whether the member is written, so an unassigned property
            // never appears in the output.
            builder.AddMember(_UrlPropertyName, _Url, _UrlHasValue,
                JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_PopupTypePropertyName, _PopupType,
                    _PopupTypeHasValue, JsonBuilderOptions.None,
                    JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_ParametersPropertyName, _Parameters,
                _ParametersHasValue, JsonBuilderOptions.IncludeList,
                (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Create a UrlActionDataContract object from a JSON string.
        /// </summary>
        public static UrlActionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Convert a json dictionary to a UrlActionDataContract object.
        /// </summary>
        public static UrlActionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UrlActionDataContract> factory;

            // A missing type name or an unregistered one falls through to this base class; a
            // registered name hands the whole dictionary to that subtype's factory.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new UrlActionDataContract(json);
        }

        /// <summary>
        /// Register a subtype factory.
        ///
        /// type name = name of the subtype
        /// factory = subtype factory
        /// </summary>
        public static void RegisterSubtype(string typeName,
                          Func<IDictionary<string, object>, UrlActionDataContract> factory)
        {
            // The indexer replaces any factory already registered under the same name, so the last
            // registration wins; the dictionary has no locking, so registering while other threads
            // convert is not guarded.
            _SubtypeFactories[typeName] = factory;
        }

        ///<summary>
        ///Return a string that represents the current object.
        ///</summary>
        ///<returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Unset properties print as "<not set>" and a set null prints as empty quotes, so the
            // two states stay visible; the list prints as its type name, not its elements.
            return $"[UrlActionDataContract: Url='{(_UrlHasValue ? Convert.ToString(_Url) : "<not set>")}', PopupType='{(_PopupTypeHasValue ? Convert.ToString(_PopupType) : "<not set>")}', Parameters='{(_ParametersHasValue ? Convert.ToString(_Parameters) : "<not set>")}']";
        }
    }
}
