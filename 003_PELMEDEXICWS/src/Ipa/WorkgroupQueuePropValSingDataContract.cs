/*
 * Holds a single string property value and converts it to and from a parsed JSON object
 * dictionary. The Val setter raises ValHasValue, and AddMembers and ToString read that flag rather
 * than testing Val for null. Parsing goes from CreateFromJson to ConvertFromJson. That returns a
 * registered subtype factory's object when the dictionary's type name matches one, and otherwise
 * runs the protected constructor.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    public class WorkgroupQueuePropValSingDataContract : BasePropValSingDataContract, ISpgValForStringSing
    {
        #region Properties

        public string Val
        {
            get { return _Val; }

            // Setting Val to null still counts as set, and the flag stays raised for the life of
            // the object.
            set
            {
                _Val = value;
                _ValHasValue = true;
            }
        }

        public bool ValHasValue { get { return _ValHasValue; } }

        #endregion

        #region Constructors
        public WorkgroupQueuePropValSingDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:workgroupQueuePropValSing";
        }

        protected WorkgroupQueuePropValSingDataContract(IDictionary<string, object> json) : base(json)
        {
            // The value is converted with JsonConverters.ToString and assigned through Val, which
            // raises the flag.
            json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.AddQuotesToDataType, "WorkgroupQueuePropValSingDataContract");
        }
        #endregion

        #region Methods
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // This runs after the base members are added, and the string serializer is used
            // together with the flag.
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.AddQuotesToDataType, JsonBuilder.SerializeString);
        }

        public static new WorkgroupQueuePropValSingDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        #endregion

        #region Static Methods

        public static new WorkgroupQueuePropValSingDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, WorkgroupQueuePropValSingDataContract> valueFactory;
            // For example, after RegisterSubtype(name, f), a dictionary whose type name equals
            // name produces f(json); any other dictionary produces this class.
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory)
                ? valueFactory(json)
                : new WorkgroupQueuePropValSingDataContract(json);
        }

        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WorkgroupQueuePropValSingDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            BasePropValSingDataContract.RegisterSubtype(typeName, factory);
        }
        #endregion

        #region ToString

        public override string ToString()
        {
            // An unset value prints as "<not set>", which differs from the output for a value set
            // to null.
            return string.Format("[WorkgroupQueuePropValSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
        }
        #endregion

        #region Private Members

        private const string _ValPropertyName = "val";
        private string _Val;

        private bool _ValHasValue;

        // ReSharper disable InconsistentNaming
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueuePropValSingDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueuePropValSingDataContract>>();
        // ReSharper restore InconsistentNaming

        #endregion
    }
}
