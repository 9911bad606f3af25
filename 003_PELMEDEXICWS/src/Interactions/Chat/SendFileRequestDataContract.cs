using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Chat
{
    /// <summary>
    /// Request to upload a file.
    /// </summary>
    public class SendFileRequestDataContract : DataContractBase
    {
        /// <summary>
        /// The JSON member name used for FileName when reading and when writing.
        /// </summary>
        private const string _FileNamePropertyName = "fileName";

        private string _FileName;
        /// <summary>
        /// Lets an unset file name be told apart from one that was set to null.
        /// </summary>
        private bool _FileNameHasValue = false;

        /// <summary>
        /// Implementation of default constructor.
        /// </summary>
        public SendFileRequestDataContract()
            :
            base()
        {
        }

        /// <summary>
        /// Constructor given JSON data.
        /// </summary>
        /// <param name="json">JSON object with member properties.</param>
        protected SendFileRequestDataContract(IDictionary<string, object> json)
            :
            base(json)
        {
            // Passing through the setter marks FileName as set whenever the key is found, even
            // with a null value.
            json.SetValue(_FileNamePropertyName, v => this.FileName = v, JsonConverters.ToString, JsonBuilderOptions.None, "SendFileRequestDataContract");
        }

        /// <summary>
        /// Name of the file to upload.
        /// </summary>
        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                _FileName = value;
                // Assigning null still counts as set, so a null name can still be written to the
                // JSON.
                _FileNameHasValue = true;
            }
        }

        /// <summary>
        /// Gets if FileName has been set and has a value.
        /// </summary>
        public bool FileNameHasValue
        {
            get
            {
                return _FileNameHasValue;
            }
        }

        /// <summary>
        /// Adds the member values of this class to the builder.
        /// </summary>
        /// <param name="builder">JSON builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The name is written only after it has been assigned at least once.
            builder.AddMember<String>(_FileNamePropertyName, _FileName, _FileNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new SendFileRequestDataContract from JSON text.
        /// </summary>
        /// <param name="json">JSON text.</param>
        /// <returns>Populated SendFileRequestDataContract.</returns>
        public static SendFileRequestDataContract CreateFromJson(string json)
        {
            // ParseObject fails unless the parsed JSON is an object.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new SendFileRequestDataContract from pre-parsed JSON data.
        /// </summary>
        /// <param name="json">Pre-parsed JSON data.</param>
        /// <returns>Populated SendFileRequestDataContract.</returns>
        public static SendFileRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SendFileRequestDataContract> factory;
            // Falls back to this class when the type name is missing or unknown.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new SendFileRequestDataContract(json);
        }

        /// <summary>
        /// A static registry that is mutated without a lock.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SendFileRequestDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, SendFileRequestDataContract>>();

        /// <summary>
        /// Registers a subtype with a factory.
        /// </summary>
        /// <param name="typeName">Type name.</param>
        /// <param name="factory">Factory delegate.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SendFileRequestDataContract> factory)
        {
            // Registers only at this level, since the base class here has no chat-specific
            // registry.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns the string representation of this object.
        /// </summary>
        /// <returns>String value.</returns>
        public override string ToString()
        {
            // A null name that was set shows as empty quotes, not as "<not set>".
            return "[SendFileRequestDataContract: FileName=\u0027" + (_FileNameHasValue ? Convert.ToString(_FileName) : "<not set>") + "\u0027]";
        }
    }
}
