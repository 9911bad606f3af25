/*
 * Converts a parameter description between a parsed JSON dictionary and a typed object. The
 * description holds name, kind, sequence number, data type, maximum length, encoding and two
 * descriptions. CreateFromJson parses text into a dictionary, and ConvertFromJson then picks
 * either a factory registered for the JSON type name or the protected constructor, which copies
 * each known key into its property. AddMembers writes the same keys back after the base members,
 * passing each value with its HasValue flag so the builder can tell unset members from set ones.
 * The flags start false, become true only through the setters and are never cleared.
 */
namespace PELMEDEX.ICWS.DataDictionary {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.Serialization;
    using global::PELMEDEX.WebServices.Core;

    public class ParameterDataContract : DataContractBase {

        private const string _NamePropertyName = "name";
        private const string _ParameterTypePropertyName = "parameterType";
        private const string _SeqNoPropertyName = "seqNo";
        private const string _DataTypePropertyName = "dataType";
        private const string _MaxLengthPropertyName = "maxLength";
        private const string _EncodingPropertyName = "encoding";
        private const string _ShortDescriptionPropertyName = "shortDescription";
        private const string _LongDescriptionPropertyName = "longDescription";

        public ParameterDataContract() {
        }

        /// <summary>
        /// Keys are read one by one through the property setters. seqNo and maxLength go through
        /// JsonConverters.ToInt32 and the rest through ToString. The option given per key matches
        /// the one AddMembers passes for that key, so a key's handling on read and on write should
        /// change together.
        /// </summary>
        protected ParameterDataContract(IDictionary<string, object> json) : base(json) {
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(ParameterDataContract));
            json.SetValue(_ParameterTypePropertyName, v => ParameterType = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(ParameterDataContract));
            json.SetValue(_SeqNoPropertyName, v => SeqNo = v, JsonConverters.ToInt32, JsonBuilderOptions.Omission, nameof(ParameterDataContract));
            json.SetValue(_DataTypePropertyName, v => DataType = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(ParameterDataContract));
            json.SetValue(_MaxLengthPropertyName, v => MaxLength = v, JsonConverters.ToInt32, JsonBuilderOptions.Omission, nameof(ParameterDataContract));
            json.SetValue(_EncodingPropertyName, v => Encoding = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(ParameterDataContract));
            json.SetValue(_ShortDescriptionPropertyName, v => ShortDescription = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(ParameterDataContract));
            json.SetValue(_LongDescriptionPropertyName, v => LongDescription = v, JsonConverters.ToString, JsonBuilderOptions.Omission, nameof(ParameterDataContract));
        }

        private string _Name;
        private bool _NameHasValue;
        public string Name {
            get { return _Name; }
            set { _Name = value; _NameHasValue = true; }
        }
        public bool NameHasValue { get { return _NameHasValue; } }

        private string _ParameterType;
        private bool _ParameterTypeHasValue;
        public string ParameterType {
            get { return _ParameterType; }
            set { _ParameterType = value; _ParameterTypeHasValue = true; }
        }
        public bool ParameterTypeHasValue { get { return _ParameterTypeHasValue; } }

        private int _SeqNo;
        private bool _SeqNoHasValue;
        /// <summary>
        /// An int field defaults to 0, so a SeqNo of 0 from the default constructor and one
        /// explicitly set to 0 differ only in SeqNoHasValue. AddMembers and ToString go by the
        /// flag, not the value.
        /// </summary>
        public int SeqNo {
            get { return _SeqNo; }
            set { _SeqNo = value; _SeqNoHasValue = true; }
        }
        public bool SeqNoHasValue { get { return _SeqNoHasValue; } }

        private string _DataType;
        private bool _DataTypeHasValue;
        public string DataType {
            get { return _DataType; }
            set { _DataType = value; _DataTypeHasValue = true; }
        }
        public bool DataTypeHasValue { get { return _DataTypeHasValue; } }

        private int _MaxLength;
        private bool _MaxLengthHasValue;
        /// <summary>
        /// Same rule as SeqNo: MaxLength reads 0 when never set, and only MaxLengthHasValue shows
        /// whether that 0 was assigned.
        /// </summary>
        public int MaxLength {
            get { return _MaxLength; }
            set { _MaxLength = value; _MaxLengthHasValue = true; }
        }
        public bool MaxLengthHasValue { get { return _MaxLengthHasValue; } }

        private string _Encoding;
        private bool _EncodingHasValue;
        public string Encoding {
            get { return _Encoding; }
            set { _Encoding = value; _EncodingHasValue = true; }
        }
        public bool EncodingHasValue { get { return _EncodingHasValue; } }

        private string _ShortDescription;
        private bool _ShortDescriptionHasValue;
        public string ShortDescription {
            get { return _ShortDescription; }
            set { _ShortDescription = value; _ShortDescriptionHasValue = true; }
        }
        public bool ShortDescriptionHasValue { get { return _ShortDescriptionHasValue; } }

        private string _LongDescription;
        private bool _LongDescriptionHasValue;
        public string LongDescription {
            get { return _LongDescription; }
            set { _LongDescription = value; _LongDescriptionHasValue = true; }
        }
        public bool LongDescriptionHasValue { get { return _LongDescriptionHasValue; } }

        /// <summary>
        /// Base members are added first, then this class's keys in the order listed. The two int
        /// members use SerializeInt and the rest SerializeString. Every call passes the HasValue
        /// flag next to the value, which is how an unset member is kept apart from a member set to
        /// null or 0.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ParameterTypePropertyName, _ParameterType, _ParameterTypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_SeqNoPropertyName, _SeqNo, _SeqNoHasValue, JsonBuilderOptions.Omission, JsonBuilder.SerializeInt);
            builder.AddMember(_DataTypePropertyName, _DataType, _DataTypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_MaxLengthPropertyName, _MaxLength, _MaxLengthHasValue, JsonBuilderOptions.Omission, JsonBuilder.SerializeInt);
            builder.AddMember(_EncodingPropertyName, _Encoding, _EncodingHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ShortDescriptionPropertyName, _ShortDescription, _ShortDescriptionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_LongDescriptionPropertyName, _LongDescription, _LongDescriptionHasValue, JsonBuilderOptions.Omission, JsonBuilder.SerializeString);
        }

        public static ParameterDataContract CreateFromJson(string json) {
            // ParseObject returns the parsed value as a dictionary, so input that is not a JSON
            // object fails there with ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// The whole dictionary goes to the chosen factory, so a factory must read every key it
        /// needs itself. For example, when the type name is found in the registry the factory's
        /// object is returned. When the name is missing, null or not registered, a plain
        /// ParameterDataContract is built from the same dictionary.
        /// </summary>
        public static ParameterDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ParameterDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory.Invoke(json);
            }
            return new ParameterDataContract(json);
        }

        /// <summary>
        /// Static registry from JSON type name to factory, shared by all calls and read by
        /// ConvertFromJson. A factory has to be registered before the JSON that names it is
        /// converted, or the base class is built instead.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, ParameterDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ParameterDataContract>>();

        /// <summary>
        /// The indexer replaces any factory already stored under the same name, so the last
        /// registration wins. A null typeName makes the Dictionary throw ArgumentNullException.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ParameterDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString() {
            // Each member prints its value only when its flag is set. For example, an unset SeqNo
            // shows SeqNo='<not set>', a SeqNo set to 0 shows SeqNo='0', and a string set to null
            // shows ''.
            return String.Format("[{0}: Name='{1}', ParameterType='{2}', SeqNo='{3}', DataType='{4}', MaxLength='{5}', Encoding='{6}', ShortDescription='{7}', LongDescription='{8}']", "ParameterDataContract", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _ParameterTypeHasValue ? Convert.ToString(_ParameterType) : "<not set>", _SeqNoHasValue ? Convert.ToString(_SeqNo) : "<not set>", _DataTypeHasValue ? Convert.ToString(_DataType) : "<not set>", _MaxLengthHasValue ? Convert.ToString(_MaxLength) : "<not set>", _EncodingHasValue ? Convert.ToString(_Encoding) : "<not set>", _ShortDescriptionHasValue ? Convert.ToString(_ShortDescription) : "<not set>", _LongDescriptionHasValue ? Convert.ToString(_LongDescription) : "<not set>");
        }
    }
}
