/*
 * Represents an email certificate record as a JSON data contract in which every field carries a
 * flag telling whether it was ever assigned. Text enters through CreateFromJson and is parsed into
 * a dictionary. ConvertFromJson either hands that dictionary to a factory registered for its type
 * name or to the protected constructor, which feeds each JSON member through the matching property
 * setter. Each setter raises the field's HasValue flag, and AddMembers passes each value together
 * with that flag to the JsonBuilder when the contract is written back out. The static subtype
 * registry is shared by every caller of ConvertFromJson in the process.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
    public class EmailCertificateDataContract
        :    DataContractBase
    {
        #region Constants

        private const string _VersionPropertyName = "version";
        private const string _SerialNumberPropertyName = "serialNumber";
        private const string _SignatureAlgorithmPropertyName = "signatureAlgorithm";
        private const string _IssuerPropertyName = "issuer";
        private const string _ValidFromPropertyName = "validFrom";
        private const string _ValidToPropertyName = "validTo";
        private const string _SubjectPropertyName = "subject";

        #endregion

        #region Fields

        /// <summary>
        /// Each value field is paired with a HasValue flag because the value alone cannot tell an
        /// unset member from one set to its default. For example, a Version left untouched and a
        /// Version assigned 0 both hold 0, but only the second has _VersionHasValue true.
        /// </summary>
        private int _Version;
        private bool _VersionHasValue;
        private string _SerialNumber;
        private bool _SerialNumberHasValue;
        private string _SignatureAlgorithm;
        private bool _SignatureAlgorithmHasValue;
        private string _Issuer;
        private bool _IssuerHasValue;
        private DateTime _ValidFrom;
        private bool _ValidFromHasValue;
        private DateTime _ValidTo;
        private bool _ValidToHasValue;
        private string _Subject;
        private bool _SubjectHasValue;

        #endregion

        #region Constructors

        public EmailCertificateDataContract()
        {
        }

        /// <summary>
        /// Runs the base constructor on the same dictionary first, so inherited members are read
        /// before these seven. Each SetValue call is given a setter lambda rather than the field,
        /// so any value it delivers also raises the matching HasValue flag. Subclasses registered
        /// through RegisterSubtype can chain to this constructor.
        /// </summary>
        protected EmailCertificateDataContract(IDictionary<string, object> json)
            :    base(json)
        {
            json.SetValue(_VersionPropertyName, v => Version = v, JsonConverters.ToInt32, contractName: "EmailCertificateDataContract");
            json.SetValue(_SerialNumberPropertyName, v => SerialNumber = v, JsonConverters.ToString, contractName: "EmailCertificateDataContract");
            json.SetValue(_SignatureAlgorithmPropertyName, v => SignatureAlgorithm = v, JsonConverters.ToString, contractName: "EmailCertificateDataContract");
            json.SetValue(_IssuerPropertyName, v => Issuer = v, JsonConverters.ToString, contractName: "EmailCertificateDataContract");
            // The converter named for a member here should stay in step with the serializer used
            // for the same member in AddMembers, such as DateTime on both sides for ValidFrom and
            // ValidTo.
            json.SetValue(_ValidFromPropertyName, v => ValidFrom = v, JsonConverters.ToDateTime, contractName: "EmailCertificateDataContract");
            json.SetValue(_ValidToPropertyName, v => ValidTo = v, JsonConverters.ToDateTime, contractName: "EmailCertificateDataContract");
            json.SetValue(_SubjectPropertyName, v => Subject = v, JsonConverters.ToString, contractName: "EmailCertificateDataContract");
        }

        #endregion

        #region Public Properties

        public int Version
        {
            get
            {
                return _Version;
            }
            // Any assignment, even of the type's default, marks the member as set. Nothing in this
            // class clears a flag, so once a member is set it stays set for the object's lifetime.
            set
            {
                _Version = value;
                _VersionHasValue = true;
            }
        }
        public bool VersionHasValue
        {
            get
            {
                return _VersionHasValue;
            }
        }
        public string SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                _SerialNumber = value;
                _SerialNumberHasValue = true;
            }
        }
        public bool SerialNumberHasValue
        {
            get
            {
                return _SerialNumberHasValue;
            }
        }
        public string SignatureAlgorithm
        {
            get
            {
                return _SignatureAlgorithm;
            }
            set
            {
                _SignatureAlgorithm = value;
                _SignatureAlgorithmHasValue = true;
            }
        }
        public bool SignatureAlgorithmHasValue
        {
            get
            {
                return _SignatureAlgorithmHasValue;
            }
        }
        public string Issuer
        {
            get
            {
                return _Issuer;
            }
            set
            {
                _Issuer = value;
                _IssuerHasValue = true;
            }
        }
        public bool IssuerHasValue
        {
            get
            {
                return _IssuerHasValue;
            }
        }
        public DateTime ValidFrom
        {
            get
            {
                return _ValidFrom;
            }
            set
            {
                _ValidFrom = value;
                _ValidFromHasValue = true;
            }
        }
        public bool ValidFromHasValue
        {
            get
            {
                return _ValidFromHasValue;
            }
        }
        public DateTime ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                _ValidTo = value;
                _ValidToHasValue = true;
            }
        }
        public bool ValidToHasValue
        {
            get
            {
                return _ValidToHasValue;
            }
        }
        public string Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                _Subject = value;
                _SubjectHasValue = true;
            }
        }
        public bool SubjectHasValue
        {
            get
            {
                return _SubjectHasValue;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Base members are added to the builder before this type's. Each call passes the HasValue
        /// flag alongside the raw field, so the builder sees whether the member was assigned and
        /// not only its value.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<int>(_VersionPropertyName, _Version, _VersionHasValue, serializer: JsonBuilder.SerializeInt);
            builder.AddMember<string>(_SerialNumberPropertyName, _SerialNumber, _SerialNumberHasValue, serializer: JsonBuilder.SerializeString);
            builder.AddMember<string>(_SignatureAlgorithmPropertyName, _SignatureAlgorithm, _SignatureAlgorithmHasValue, serializer: JsonBuilder.SerializeString);
            builder.AddMember<string>(_IssuerPropertyName, _Issuer, _IssuerHasValue, serializer: JsonBuilder.SerializeString);
            builder.AddMember<DateTime>(_ValidFromPropertyName, _ValidFrom, _ValidFromHasValue, serializer: JsonBuilder.SerializeDateTime);
            builder.AddMember<DateTime>(_ValidToPropertyName, _ValidTo, _ValidToHasValue, serializer: JsonBuilder.SerializeDateTime);
            builder.AddMember<string>(_SubjectPropertyName, _Subject, _SubjectHasValue, serializer: JsonBuilder.SerializeString);
        }

        #endregion

        #region Factory

        public static EmailCertificateDataContract CreateFromJson(string json)
        {
            // ParseObject assumes the text parses to a JSON object. A top-level array or scalar
            // makes it throw ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static EmailCertificateDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EmailCertificateDataContract> factory;
            // When the dictionary names no type, or names one with no registered factory, the base
            // contract is built directly. A name registered via RegisterSubtype selects that
            // subtype's factory, while an unknown name falls back without failing.
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) ? factory(json) : new EmailCertificateDataContract(json);
        }

        /// <summary>
        /// Process-wide registry keyed by type name. It starts empty, so until RegisterSubtype is
        /// called every input becomes a plain EmailCertificateDataContract.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailCertificateDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailCertificateDataContract>>();

        /// <summary>
        /// Uses the indexer, so registering a name a second time replaces the earlier factory
        /// instead of throwing.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailCertificateDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        #region ToString

        /// <summary>
        /// Unassigned members print as &lt;not set&gt;. An assigned null string prints as empty
        /// quotes, and the DateTime members are formatted with the current culture by
        /// Convert.ToString.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[EmailCertificateDataContract: Version='{0}', SerialNumber='{1}', SignatureAlgorithm='{2}', Issuer='{3}', ValidFrom='{4}', ValidTo='{5}', Subject='{6}']", _VersionHasValue ? Convert.ToString(_Version) : "<not set>", _SerialNumberHasValue ? Convert.ToString(_SerialNumber) : "<not set>", _SignatureAlgorithmHasValue ? Convert.ToString(_SignatureAlgorithm) : "<not set>", _IssuerHasValue ? Convert.ToString(_Issuer) : "<not set>", _ValidFromHasValue ? Convert.ToString(_ValidFrom) : "<not set>", _ValidToHasValue ? Convert.ToString(_ValidTo) : "<not set>", _SubjectHasValue ? Convert.ToString(_Subject) : "<not set>");
        }

        #endregion
    }
}
