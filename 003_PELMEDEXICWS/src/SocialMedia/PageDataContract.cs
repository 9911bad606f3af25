/*
 * Holds a page's id and name as a data contract that can be read from JSON and written back to it.
 * CreateFromJson parses a string into a dictionary and hands it to ConvertFromJson.
 * ConvertFromJson either runs a factory registered under the dictionary's type name or calls the
 * protected constructor, which fills each member through its property setter. Each string member
 * has a HasValue flag that any assignment raises, and AddMembers passes value and flag to the
 * builder after the base members. Subtype factories live in one static dictionary shared by every
 * caller of this class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia
{
    public class PageDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        public PageDataContract()
            : base()
        {
        }

        /// <summary>
        /// The base constructor reads the dictionary first, then the "id" and "name" keys are
        /// bound. The lambdas go through the property setters, so a member assigned here also gets
        /// its HasValue flag raised, just as a caller's assignment would.
        /// </summary>
        protected PageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_IdPropertyName, v => Id = v, JsonConverters.ToString, JsonBuilderOptions.None, "PageDataContract");
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "PageDataContract");
        }

        public string Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Any assignment, null included, marks the member as set, and the flag stays true
                // afterwards because nothing in the class clears it.
                _Id = value;
                _IdHasValue = true;
            }
        }

        public bool IdHasValue
        {
            get { return _IdHasValue; }
        }

        private const string _IdPropertyName = "id";

        private string _Id;
        private bool _IdHasValue;

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                _NameHasValue = true;
            }
        }

        public bool NameHasValue
        {
            get { return _NameHasValue; }
        }

        private const string _NamePropertyName = "name";

        private string _Name;
        private bool _NameHasValue;

        /// <summary>
        /// Base members are added before id and name. Each AddMember call gets the HasValue flag
        /// along with the value, since a null value alone cannot tell an unset member from one
        /// assigned null.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="PageDataContract"/> class from a JSON object string.
        /// </summary>
        /// <param name="json">The JSON object string.</param>
        /// <returns>A new <see cref="PageDataContract" /> instance.</returns>
        public static PageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to a JSON object.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        /// <returns>A new <see cref="PageDataContract" /> instance.</returns>
        public static PageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, PageDataContract> factory;
            // A missing type name and an unregistered one both fall through to the plain
            // constructor. For example, a type name "X" resolves to a subtype only after
            // RegisterSubtype("X", ...) has run.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new PageDataContract(json);
        }

        /// <summary>
        /// Registers a type name and factory for use when calling <see cref="ConvertFromJson(IDictionary{string, object})" />.
        /// </summary>
        /// <param name="typeName">The type name.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PageDataContract> factory)
        {
            // Indexer assignment replaces any factory already registered under the same name
            // instead of throwing. A null typeName makes Dictionary throw ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Example: Id set to "42" and Name never set gives [PageDataContract: Id='42',
        /// Name='&lt;not set&gt;']. A member set to null prints as empty quotes, because
        /// String.Format renders a null argument as empty text.
        /// </summary>
        public override string ToString()
        {
            return String.Format(@"[PageDataContract: Id='{0}', Name='{1}']", 
                _IdHasValue ? Convert.ToString(_Id) : @"<not set>", 
                _NameHasValue ? Convert.ToString(_Name) : @"<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, PageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageDataContract>>();
    }
}
