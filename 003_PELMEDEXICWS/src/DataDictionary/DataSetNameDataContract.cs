using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.DataDictionary
{
    /// <summary>
    /// The model holds a single "name" member, which may be null in JSON.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class DataSetNameDataContract : DataContractBase
    {
        private const string _NamePropertyName               = "name";
        private string _Name;
        private bool _NameHasValue;

        /// <summary>
        /// Name starts out unset, so AddMembers is told it has no value.
        /// </summary>
        public DataSetNameDataContract()
        {
        }

        /// <summary>
        /// Creates DataContract from JSON-compatible <see cref="IDictionary{TKey,TValue}"/>.
        /// </summary>
        /// <param name="json">JSON to load. Cannot be <c>null</c>.</param>
        protected DataSetNameDataContract(IDictionary<string, object> json)
            : base (json)
        {
            // Going through the Name setter marks Name as set whenever the call assigns it.
            // AllowNull here matches the option used in AddMembers.
            json.SetValue(_NamePropertyName,            v => Name                       = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull,       "DataSetNameDataContract");
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            // Assigning null still marks Name as set. This is different from never assigning it.
            set { _Name = value; _NameHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="Name"/> has been set.
        /// </summary>
        public bool NameHasValue
        {
            get
            {
                return _NameHasValue;
            }
        }

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">Builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Base members are written before Name. The flag is passed so AddMember can tell an
            // unset Name from one set to null.
            builder.AddMember(_NamePropertyName,            _Name,                      _NameHasValue,                      JsonBuilderOptions.AllowNull,       JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Returns a new instance of the <see cref="DataSetNameDataContract"/> class from JSON.
        /// </summary>
        /// <param name="json">JSON to parse. Cannot be <c>null</c>.</param>
        /// <returns>A new instance of the <see cref="DataSetNameDataContract"/> class.</returns>
        public static DataSetNameDataContract CreateFromJson(string json)
        {
            // ParseObject throws ArgumentException if the parsed JSON is not an
            // IDictionary<string, object>.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Returns a new instance of the <see cref="DataSetNameDataContract"/> class from an <see cref="IDictionary{TKey,TValue}"/>.
        /// </summary>
        /// <param name="json">Dictionary value. Cannot be <c>null</c>.</param>
        /// <returns>A new instance of the <see cref="DataSetNameDataContract"/> class.</returns>
        public static DataSetNameDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A type name with no registered factory falls back to a plain
            // DataSetNameDataContract.
            var type = json.GetTypeNameOrNull();
            if (type != null)
            {
                Func<IDictionary<string, object>, DataSetNameDataContract> factory;
                if (_SubtypeFactories.TryGetValue(type, out factory))
                {
                    return factory(json);
                }
            }
            return new DataSetNameDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">Type name.</param>
        /// <param name="factory">Factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DataSetNameDataContract> factory)
        {
            // A later registration under the same name replaces the earlier one. The map is
            // static, so this affects every later conversion in the process.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="String" /> that represents the current <see cref="Object" />.
        /// </summary>
        /// <returns>A <see cref="String" /> that represents the current <see cref="Object" />.</returns>
        public override string ToString()
        {
            // Set-to-null prints as '' and unset prints as "<not set>".
            return string.Format("[DataSetNameDataContract: Name='{0}']", _NameHasValue ? global::System.Convert.ToString(_Name) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, DataSetNameDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DataSetNameDataContract>>();
    }
}
