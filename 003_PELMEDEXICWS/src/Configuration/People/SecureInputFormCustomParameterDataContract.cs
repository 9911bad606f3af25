/*
 * Holds one name/value string pair and converts it to and from a JSON object under the keys "name"
 * and "value". Each setter records that its field was assigned. The JSON constructor fills both
 * fields through those setters, and AddMembers writes them back out together with their flags.
 * ConvertFromJson first looks for a factory registered under the object's type name and otherwise
 * builds this class directly.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    public class SecureInputFormCustomParameterDataContract : DataContractBase
    {
        private const string _NamePropertyName = "name";
        private const string _ValuePropertyName = "value";

        /// <summary>
        /// Each value field is paired with a flag that turns true on any assignment, null included,
        /// so an unset Name can be told apart from a Name explicitly set to null.
        /// </summary>
        private string _Name;
        private bool _NameHasValue;
        private string _Value;
        private bool _ValueHasValue;

        public SecureInputFormCustomParameterDataContract()
            : base()
        {
        }

        /// <summary>
        /// The base constructor runs first, then both keys are read; the lambdas go through the
        /// public setters, so anything SetValue assigns also raises the matching flag.
        /// </summary>
        protected SecureInputFormCustomParameterDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "SecureInputFormCustomParameterDataContract");
            json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToString, JsonBuilderOptions.None, "SecureInputFormCustomParameterDataContract");
        }

        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
                this._NameHasValue = true;
            }
        }

        public bool NameHasValue
        {
            get
            {
                return this._NameHasValue;
            }
        }

        public string Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;
                this._ValueHasValue = true;
            }
        }

        public bool ValueHasValue
        {
            get
            {
                return this._ValueHasValue;
            }
        }

        /// <summary>
        /// Base members are added before this class's two, and each value is passed together with
        /// its flag, so the builder gets the set/unset state as well as the string.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_NamePropertyName, this._Name, this._NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ValuePropertyName, this._Value, this._ValueHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        public static SecureInputFormCustomParameterDataContract CreateFromJson(string json)
        {
            return SecureInputFormCustomParameterDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// A type name that is null or has no registered factory falls through to this class's own
        /// JSON constructor, so an unknown subtype still loads as a plain parameter.
        /// </summary>
        public static SecureInputFormCustomParameterDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SecureInputFormCustomParameterDataContract> factory;
            if (typeName != null && SecureInputFormCustomParameterDataContract._SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new SecureInputFormCustomParameterDataContract(json);
            }
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, SecureInputFormCustomParameterDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, SecureInputFormCustomParameterDataContract>>();

        /// <summary>
        /// This uses the dictionary indexer, so registering the same name again replaces the
        /// earlier factory instead of throwing.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SecureInputFormCustomParameterDataContract> factory)
        {
            SecureInputFormCustomParameterDataContract._SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Unset fields print as &lt;not set&gt;, while a field set to null prints as empty quotes,
        /// for example Name=''.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[SecureInputFormCustomParameterDataContract: Name='{0}', Value='{1}']", this._NameHasValue ? Convert.ToString(this._Name) : "<not set>", this._ValueHasValue ? Convert.ToString(this._Value) : "<not set>");
        }
    }
}
