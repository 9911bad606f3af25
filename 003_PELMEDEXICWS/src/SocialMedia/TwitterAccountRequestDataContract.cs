using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia
{
    /// <summary>
    /// Twitter account request with no members of its own; its JSON contains only what the base
    /// class reads and writes.
    /// </summary>
    public class TwitterAccountRequestDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        public TwitterAccountRequestDataContract()
            : base()
        {
        }

        /// <summary>
        /// Nothing is read beyond what the base constructor handles.
        /// </summary>
        protected TwitterAccountRequestDataContract(IDictionary<string, object> json)
            : base(json)
        {
        }

        /// <summary>
        /// Adds no members of its own, so the output holds only the base members.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="TwitterAccountRequestDataContract"/> class from a JSON object string.
        /// </summary>
        /// <param name="json">The JSON object string.</param>
        /// <returns>A new <see cref="TwitterAccountRequestDataContract" /> instance.</returns>
        public static TwitterAccountRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to a JSON object.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        /// <returns>A new <see cref="TwitterAccountRequestDataContract" /> instance.</returns>
        public static TwitterAccountRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // When the type name is non-null and registered, that factory decides the concrete
            // type; otherwise a plain instance is built.
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, TwitterAccountRequestDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new TwitterAccountRequestDataContract(json);
        }

        /// <summary>
        /// Registers a type name and factory for use when calling <see cref="ConvertFromJson(IDictionary{string, object})" />.
        /// </summary>
        /// <param name="typeName">The type name.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TwitterAccountRequestDataContract> factory)
        {
            // Registering an existing name again replaces its factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// The text is a fixed label, because this type has no members of its own to show.
        /// </summary>
        public override string ToString()
        {
            return String.Format(@"[TwitterAccountRequestDataContract]");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, TwitterAccountRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TwitterAccountRequestDataContract>>();
    }
}
