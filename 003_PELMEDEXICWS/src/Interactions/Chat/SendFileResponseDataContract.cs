using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Chat
{
    /// <summary>
    /// Response containing the URI where a file should be uploaded.
    /// </summary>
    public class SendFileResponseDataContract : DataContractBase
    {
        /// <summary>
        /// The JSON member name for the upload URL.
        /// </summary>
        private const string _UrlPropertyName = "url";

        /// <summary>
        /// A Uri that is still null cannot be told apart from an unset one without the flag below.
        /// </summary>
        private Uri _Url;
        private bool _UrlHasValue = false;

        /// <summary>
        /// Implementation of default constructor.
        /// </summary>
        public SendFileResponseDataContract()
            :
            base()
        {
        }

        /// <summary>
        /// Constructor given JSON data.
        /// </summary>
        /// <param name="json">JSON object with member properties.</param>
        protected SendFileResponseDataContract(IDictionary<string, object> json)
            :
            base(json)
        {
            // ToUri converts the JSON string; a string it cannot convert fails during this
            // constructor.
            json.SetValue(_UrlPropertyName, v => this.Url = v, JsonConverters.ToUri, JsonBuilderOptions.None, "SendFileResponseDataContract");
        }

        /// <summary>
        /// The URL where the file should be uploaded.
        /// </summary>
        public Uri Url
        {
            get
            {
                return _Url;
            }
            set
            {
                _Url = value;
                // Any assignment, null included, marks the Url as set.
                _UrlHasValue = true;
            }
        }

        /// <summary>
        /// Gets if Url has been set and has a value.
        /// </summary>
        public bool UrlHasValue
        {
            get
            {
                return _UrlHasValue;
            }
        }

        /// <summary>
        /// Adds the member values of this class to the builder.
        /// </summary>
        /// <param name="builder">JSON builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Written through SerializeUri, and only when the Url has been set.
            builder.AddMember<Uri>(_UrlPropertyName, _Url, _UrlHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeUri);
        }

        /// <summary>
        /// Creates a new SendFileResponseDataContract from JSON text.
        /// </summary>
        /// <param name="json">JSON text.</param>
        /// <returns>Populated SendFileResponseDataContract.</returns>
        public static SendFileResponseDataContract CreateFromJson(string json)
        {
            // ParseObject fails unless the parsed JSON is an object.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new SendFileResponseDataContract from pre-parsed JSON data.
        /// </summary>
        /// <param name="json">Pre-parsed JSON data.</param>
        /// <returns>Populated SendFileResponseDataContract.</returns>
        public static SendFileResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SendFileResponseDataContract> factory;
            // Unknown or missing type names produce a plain SendFileResponseDataContract.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new SendFileResponseDataContract(json);
        }

        /// <summary>
        /// A static registry with no locking; populate it before any concurrent parsing.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SendFileResponseDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, SendFileResponseDataContract>>();

        /// <summary>
        /// Registers a subtype with a factory.
        /// </summary>
        /// <param name="typeName">Type name.</param>
        /// <param name="factory">Factory delegate.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SendFileResponseDataContract> factory)
        {
            // A later factory registered under the same name replaces the earlier one.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns the string representation of this object.
        /// </summary>
        /// <returns>String value.</returns>
        public override string ToString()
        {
            // Convert.ToString on a null Uri gives an empty string, so an assigned null shows as
            // ''.
            return "[SendFileResponseDataContract: Url=\u0027" + (_UrlHasValue ? Convert.ToString(_Url) : "<not set>") + "\u0027]";
        }
    }
}
