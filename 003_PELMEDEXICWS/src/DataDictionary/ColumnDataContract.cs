using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.DataDictionary
{
    /// <summary>
    /// The class reads and writes thirteen JSON members, each paired with a flag that tells whether
    /// it was set, so the model couples to many JSON helper types.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class ColumnDataContract : DataContractBase
    {
        /// <summary>
        /// These keys are shared by the JSON constructor and AddMembers. Renaming one changes both
        /// the member that is read and the member that is written.
        /// </summary>
        private const string _NamePropertyName               = "name";
        private const string _DataTypePropertyName           = "dataType";
        private const string _MaxLengthPropertyName          = "maxLength";
        private const string _EncodingPropertyName           = "encoding";
        private const string _PrecisionPropertyName          = "precision";
        private const string _ScalePropertyName              = "scale";
        private const string _AllowsNullsPropertyName        = "allowsNulls";
        private const string _LastChangeVersionPropertyName  = "lastChangeVersion";
        private const string _LastChangeReasonPropertyName   = "lastChangeReason";
        private const string _ContainsPIIPropertyName        = "containsPII";
        private const string _SeqNoPropertyName              = "seqNo";
        private const string _ShortDescriptionPropertyName   = "shortDescription";
        private const string _LongDescriptionPropertyName    = "longDescription";
        /// <summary>
        /// Each value field has a matching HasValue flag. The flag lets an unset member be told
        /// apart from one set to null or to zero.
        /// </summary>
        private string _Name;
        private bool _NameHasValue;
        private string _DataType;
        private bool _DataTypeHasValue;
        private int _MaxLength;
        private bool _MaxLengthHasValue;
        private string _Encoding;
        private bool _EncodingHasValue;
        private int _Precision;
        private bool _PrecisionHasValue;
        private int _Scale;
        private bool _ScaleHasValue;
        private string _AllowsNulls;
        private bool _AllowsNullsHasValue;
        private string _LastChangeVersion;
        private bool _LastChangeVersionHasValue;
        private string _LastChangeReason;
        private bool _LastChangeReasonHasValue;
        private string _ContainsPII;
        private bool _ContainsPIIHasValue;
        private int _SeqNo;
        private bool _SeqNoHasValue;
        private string _ShortDescription;
        private bool _ShortDescriptionHasValue;
        private string _LongDescription;
        private bool _LongDescriptionHasValue;

        /// <summary>
        /// Every HasValue flag starts false here, so an instance built in code has no members set
        /// until its properties are assigned.
        /// </summary>
        public ColumnDataContract()
        {
        }

        /// <summary>
        /// Creates DataContract from JSON-compatible <see cref="IDictionary{TKey,TValue}"/>.
        /// </summary>
        /// <param name="json">JSON to load. Cannot be <c>null</c>.</param>
        protected ColumnDataContract(IDictionary<string, object> json)
            : base (json)
        {
            // The base constructor has already run on the same dictionary. Every assignment below
            // goes through a property setter, so each member the call assigns is also marked as
            // set. Only Encoding, Precision, Scale, AllowsNulls, SeqNo and LongDescription are
            // read with AllowNull. The options here match the ones AddMembers writes with.
            json.SetValue(_NamePropertyName,            v => Name                       = v, JsonConverters.ToString, JsonBuilderOptions.None,            "ColumnDataContract");
            json.SetValue(_DataTypePropertyName,        v => DataType                   = v, JsonConverters.ToString, JsonBuilderOptions.None,            "ColumnDataContract");
            // MaxLength, Precision, Scale and SeqNo are ints, so they cannot hold null. A member
            // that was never set reads as 0, and only its HasValue flag tells it apart from a real
            // 0.
            json.SetValue(_MaxLengthPropertyName,       v => MaxLength                  = v, JsonConverters.ToInt32,  JsonBuilderOptions.None,            "ColumnDataContract");
            json.SetValue(_EncodingPropertyName,        v => Encoding                   = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull,       "ColumnDataContract");
            json.SetValue(_PrecisionPropertyName,       v => Precision                  = v, JsonConverters.ToInt32,  JsonBuilderOptions.AllowNull,       "ColumnDataContract");
            json.SetValue(_ScalePropertyName,           v => Scale                      = v, JsonConverters.ToInt32,  JsonBuilderOptions.AllowNull,       "ColumnDataContract");
            // AllowsNulls and ContainsPII are held as strings, not bools, and are passed through
            // unchanged.
            json.SetValue(_AllowsNullsPropertyName,     v => AllowsNulls                = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull,       "ColumnDataContract");
            json.SetValue(_LastChangeVersionPropertyName, v => LastChangeVersion        = v, JsonConverters.ToString, JsonBuilderOptions.None,            "ColumnDataContract");
            json.SetValue(_LastChangeReasonPropertyName,  v => LastChangeReason         = v, JsonConverters.ToString, JsonBuilderOptions.None,            "ColumnDataContract");
            json.SetValue(_ContainsPIIPropertyName,     v => ContainsPII                = v, JsonConverters.ToString, JsonBuilderOptions.None,            "ColumnDataContract");
            json.SetValue(_SeqNoPropertyName,           v => SeqNo                      = v, JsonConverters.ToInt32,  JsonBuilderOptions.AllowNull,       "ColumnDataContract");
            json.SetValue(_ShortDescriptionPropertyName, v => ShortDescription          = v, JsonConverters.ToString, JsonBuilderOptions.None,            "ColumnDataContract");
            json.SetValue(_LongDescriptionPropertyName, v => LongDescription            = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull,       "ColumnDataContract");
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            // Any assignment marks the member as set, including null. No setter clears a flag once
            // it is set.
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
        /// Gets or sets the  data type.
        /// </summary>
        public string DataType
        {
            get { return _DataType; }
            set { _DataType = value; _DataTypeHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="DataType"/> has been set.
        /// </summary>
        public bool DataTypeHasValue
        {
            get
            {
                return _DataTypeHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the max length.
        /// </summary>
        public int MaxLength
        {
            get { return _MaxLength; }
            // Assigning 0 still marks MaxLength as set, so it is then written out as 0 rather than
            // left out.
            set { _MaxLength = value; _MaxLengthHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="MaxLength"/> has been set.
        /// </summary>
        public bool MaxLengthHasValue
        {
            get
            {
                return _MaxLengthHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the encoding method.
        /// </summary>
        public string Encoding
        {
            get { return _Encoding; }
            set { _Encoding = value; _EncodingHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="Encoding"/> has been set.
        /// </summary>
        public bool EncodingHasValue
        {
            get
            {
                return _EncodingHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the precision.
        /// </summary>
        public int Precision
        {
            get { return _Precision; }
            set { _Precision = value; _PrecisionHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="Precision"/> has been set.
        /// </summary>
        public bool PrecisionHasValue
        {
            get
            {
                return _PrecisionHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the scale.
        /// </summary>
        public int Scale
        {
            get { return _Scale; }
            set { _Scale = value; _ScaleHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="Scale"/> has been set.
        /// </summary>
        public bool ScaleHasValue
        {
            get
            {
                return _ScaleHasValue;
            }
        }

        /// <summary>
        /// Gets or sets true if allow nulls.
        /// </summary>
        public string AllowsNulls
        {
            get { return _AllowsNulls; }
            // This holds the raw string. It is not converted to a bool.
            set { _AllowsNulls = value; _AllowsNullsHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="AllowsNulls"/> has been set.
        /// </summary>
        public bool AllowsNullsHasValue
        {
            get
            {
                return _AllowsNullsHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the last change version.
        /// </summary>
        public string LastChangeVersion
        {
            get { return _LastChangeVersion; }
            set { _LastChangeVersion = value; _LastChangeVersionHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="LastChangeVersion"/> has been set.
        /// </summary>
        public bool LastChangeVersionHasValue
        {
            get
            {
                return _LastChangeVersionHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the last change reason.
        /// </summary>
        public string LastChangeReason
        {
            get { return _LastChangeReason; }
            set { _LastChangeReason = value; _LastChangeReasonHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="LastChangeReason"/> has been set.
        /// </summary>
        public bool LastChangeReasonHasValue
        {
            get
            {
                return _LastChangeReasonHasValue;
            }
        }

        /// <summary>
        /// Gets or sets if contains PII.
        /// </summary>
        public string ContainsPII
        {
            get { return _ContainsPII; }
            // This holds the raw string. It is not converted to a bool.
            set { _ContainsPII = value; _ContainsPIIHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="ContainsPII"/> has been set.
        /// </summary>
        public bool ContainsPIIHasValue
        {
            get
            {
                return _ContainsPIIHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the sequence number.
        /// </summary>
        public int SeqNo
        {
            get { return _SeqNo; }
            set { _SeqNo = value; _SeqNoHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="SeqNo"/> has been set.
        /// </summary>
        public bool SeqNoHasValue
        {
            get
            {
                return _SeqNoHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the short description.
        /// </summary>
        public string ShortDescription
        {
            get { return _ShortDescription; }
            set { _ShortDescription = value; _ShortDescriptionHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="ShortDescription"/> has been set.
        /// </summary>
        public bool ShortDescriptionHasValue
        {
            get
            {
                return _ShortDescriptionHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the long description.
        /// </summary>
        public string LongDescription
        {
            get { return _LongDescription; }
            set { _LongDescription = value; _LongDescriptionHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="LongDescription"/> has been set.
        /// </summary>
        public bool LongDescriptionHasValue
        {
            get
            {
                return _LongDescriptionHasValue;
            }
        }

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">Builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are added first, so they come before this type's members in the
            // output. Each call passes the HasValue flag along with the value, so AddMember can
            // tell which members were set. The options match the ones the constructor reads with.
            base.AddMembers(builder);
            builder.AddMember(_NamePropertyName,            _Name,                      _NameHasValue,                      JsonBuilderOptions.None,            JsonBuilder.SerializeString);
            builder.AddMember(_DataTypePropertyName,        _DataType,                  _DataTypeHasValue,                  JsonBuilderOptions.None,            JsonBuilder.SerializeString);
            builder.AddMember(_MaxLengthPropertyName,       _MaxLength,                 _MaxLengthHasValue,                 JsonBuilderOptions.None,            JsonBuilder.SerializeInt);
            builder.AddMember(_EncodingPropertyName,        _Encoding,                  _EncodingHasValue,                  JsonBuilderOptions.AllowNull,       JsonBuilder.SerializeString);
            builder.AddMember(_PrecisionPropertyName,       _Precision,                 _PrecisionHasValue,                 JsonBuilderOptions.AllowNull,       JsonBuilder.SerializeInt);
            builder.AddMember(_ScalePropertyName,           _Scale,                     _ScaleHasValue,                     JsonBuilderOptions.AllowNull,       JsonBuilder.SerializeInt);
            builder.AddMember(_AllowsNullsPropertyName,     _AllowsNulls,               _AllowsNullsHasValue,               JsonBuilderOptions.AllowNull,       JsonBuilder.SerializeString);
            builder.AddMember(_LastChangeVersionPropertyName, _LastChangeVersion,       _LastChangeVersionHasValue,         JsonBuilderOptions.None,            JsonBuilder.SerializeString);
            builder.AddMember(_LastChangeReasonPropertyName,  _LastChangeReason,        _LastChangeReasonHasValue,          JsonBuilderOptions.None,            JsonBuilder.SerializeString);
            builder.AddMember(_ContainsPIIPropertyName,     _ContainsPII,               _ContainsPIIHasValue,               JsonBuilderOptions.None,            JsonBuilder.SerializeString);
            builder.AddMember(_SeqNoPropertyName,           _SeqNo,                     _SeqNoHasValue,                     JsonBuilderOptions.AllowNull,       JsonBuilder.SerializeInt);
            builder.AddMember(_ShortDescriptionPropertyName, _ShortDescription,         _ShortDescriptionHasValue,          JsonBuilderOptions.None,            JsonBuilder.SerializeString);
            builder.AddMember(_LongDescriptionPropertyName, _LongDescription,           _LongDescriptionHasValue,           JsonBuilderOptions.AllowNull,       JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Returns a new instance of the <see cref="ColumnDataContract"/> class from JSON.
        /// </summary>
        /// <param name="json">JSON to parse. Cannot be <c>null</c>.</param>
        /// <returns>A new instance of the <see cref="ColumnDataContract"/> class.</returns>
        public static ColumnDataContract CreateFromJson(string json)
        {
            // ParseObject throws ArgumentException if the parsed value is not an
            // IDictionary<string, object>.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Returns a new instance of the <see cref="ColumnDataContract"/> class from an <see cref="IDictionary{TKey,TValue}"/>.
        /// </summary>
        /// <param name="json">Dictionary value. Cannot be <c>null</c>.</param>
        /// <returns>A new instance of the <see cref="ColumnDataContract"/> class.</returns>
        public static ColumnDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A registered subtype factory is used only when the JSON carries a type name with a
            // matching entry. A missing or unknown type name falls back to building this base
            // class.
            var type = json.GetTypeNameOrNull();
            if (type != null)
            {
                Func<IDictionary<string, object>, ColumnDataContract> factory;
                if (_SubtypeFactories.TryGetValue(type, out factory))
                {
                    return factory(json);
                }
            }
            return new ColumnDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">Type name.</param>
        /// <param name="factory">Factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ColumnDataContract> factory)
        {
            // The dictionary indexer replaces any factory already registered under the same name,
            // so the last registration wins. A null typeName throws ArgumentNullException. The map
            // is static, so a registration affects every later conversion in the process.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="String" /> that represents the current <see cref="Object" />.
        /// </summary>
        /// <returns>A <see cref="String" /> that represents the current <see cref="Object" />.</returns>
        public override string ToString()
        {
            // An unset member prints as "<not set>". A string member set to null prints as empty
            // quotes, because Convert.ToString returns null for it and string.Format writes null
            // as an empty string.
            return string.Format("[ColumnDataContract: Name='{0}', DataType='{1}', MaxLength='{2}', Encoding='{3}', Precision='{4}', Scale='{5}', AllowsNulls='{6}', LastChangeVersion='{7}', LastChangeReason='{8}', ContainsPII='{9}', SeqNo='{10}', ShortDescription='{11}', LongDescription='{12}']", _NameHasValue ? global::System.Convert.ToString(_Name) : "<not set>", _DataTypeHasValue ? global::System.Convert.ToString(_DataType) : "<not set>", _MaxLengthHasValue ? global::System.Convert.ToString(_MaxLength) : "<not set>", _EncodingHasValue ? global::System.Convert.ToString(_Encoding) : "<not set>", _PrecisionHasValue ? global::System.Convert.ToString(_Precision) : "<not set>", _ScaleHasValue ? global::System.Convert.ToString(_Scale) : "<not set>", _AllowsNullsHasValue ? global::System.Convert.ToString(_AllowsNulls) : "<not set>", _LastChangeVersionHasValue ? global::System.Convert.ToString(_LastChangeVersion) : "<not set>", _LastChangeReasonHasValue ? global::System.Convert.ToString(_LastChangeReason) : "<not set>", _ContainsPIIHasValue ? global::System.Convert.ToString(_ContainsPII) : "<not set>", _SeqNoHasValue ? global::System.Convert.ToString(_SeqNo) : "<not set>", _ShortDescriptionHasValue ? global::System.Convert.ToString(_ShortDescription) : "<not set>", _LongDescriptionHasValue ? global::System.Convert.ToString(_LongDescription) : "<not set>");
        }

        /// <summary>
        /// This map is shared by all callers of ConvertFromJson and RegisterSubtype, and it is
        /// keyed by the JSON type name.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ColumnDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ColumnDataContract>>();
    }
}
