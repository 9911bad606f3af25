/*
 * Identifies a queue by a queue type and a queue name, and both are read and written with
 * JsonBuilderOptions.None. As in the other data contracts here, each value has a HasValue flag
 * that only its setter raises, and the JSON constructor assigns through those setters.
 * ConvertFromJson checks this class's registry of subtype factories, keyed by JSON type name,
 * before building a QueueIdDataContract.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.ICWS;

namespace PELMEDEX.ICWS.Queues
{
    public class QueueIdDataContract : DataContractBase
    {
        // Properties
        private const string _QueueTypePropertyName = "queueType";
        /// <summary>
        /// Read through JsonSerializedEnumConverters.ToQueueTypeDataContract and written back with
        /// JsonSerializedEnumConverters.Serialize, so both directions go through the same converter
        /// class.
        /// </summary>
        private QueueTypeDataContract _QueueType;
        private bool _QueueTypeHasValue;
        private const string _QueueNamePropertyName = "queueName";
        private string _QueueName;
        private bool _QueueNameHasValue;
        // CONSTRUCTORS
        public QueueIdDataContract()
        {
        }
        protected QueueIdDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // base(json) runs before this body, so inherited members are already set when the
            // queue type and name are read.
            json.SetValue(_QueueTypePropertyName, v => QueueType = v, JsonSerializedEnumConverters.ToQueueTypeDataContract, JsonBuilderOptions.None, "QueueIdDataContract");
            json.SetValue(_QueueNamePropertyName, v => QueueName = v, JsonConverters.ToString, JsonBuilderOptions.None, "QueueIdDataContract");
        }
        // Dictionary and property definitions that allow this type to be subtyped
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, QueueIdDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, QueueIdDataContract>>();
        // VALUE PROPERTIES
        public QueueTypeDataContract QueueType
        {
            get { return _QueueType; }
            // AddMembers passes _QueueTypeHasValue alongside the value, so that flag is what marks
            // the queue type as set, not the value itself.
            set { _QueueType = value; _QueueTypeHasValue = true; }
        }
        public bool QueueTypeHasValue
        {
            get { return _QueueTypeHasValue; }
        }
        public global::System.String QueueName
        {
            get { return _QueueName; }
            set { _QueueName = value; _QueueNameHasValue = true; }
        }
        public bool QueueNameHasValue
        {
            get { return _QueueNameHasValue; }
        }
        // SERIALIZATION
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_QueueTypePropertyName, _QueueType, _QueueTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_QueueNamePropertyName, _QueueName, _QueueNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }                       
        // FACTORY METHODS
        public static QueueIdDataContract CreateFromJson(string json)
        {
            var rawObject = JsonParser.ParseObject(json);
            return QueueIdDataContract.ConvertFromJson(rawObject);
        }
        public static QueueIdDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            // A null type name, or one with no registered factory, yields a plain
            // QueueIdDataContract.
            if (type != null && _SubtypeFactories.TryGetValue(type, out var factory))
            {
                return factory(json);
            }
            return new QueueIdDataContract(json);
        }
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, QueueIdDataContract> factory)
        {
            // Overwrites any factory already stored under typeName. Unlike
            // QueueContentsMessageDataContract.RegisterSubtype, this does not forward the factory
            // to a base registry.
            _SubtypeFactories[typeName] = factory; 
        }
        // TO STRING
        public override string ToString()
        {
            // Unset fields print as <not set>; a field explicitly set to null prints as empty
            // quotes.
            return string.Format("[QueueIdDataContract: QueueType='{0}', QueueName='{1}']", _QueueTypeHasValue ? global::System.Convert.ToString(_QueueType) : "<not set>", _QueueNameHasValue ? global::System.Convert.ToString(_QueueName) : "<not set>");
        }
    }
}
