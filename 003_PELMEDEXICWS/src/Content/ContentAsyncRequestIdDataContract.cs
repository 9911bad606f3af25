/*
 * Data contract for the acceptance reply to an asynchronous content request, adding an optional
 * bucket name to its base contract's fields. The bucket name keeps a separate flag recording
 * whether it was set, so serialization can tell an absent field from one set to null. Parsing goes
 * through ConvertFromJson, which looks up the JSON type name in a static table of registered
 * subtype factories before falling back to this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Content
{
    public class ContentAsyncRequestIdDataContract : PELMEDEX.ICWS.Common.AsyncOperationAcceptedResponseDataContract
    {
        public ContentAsyncRequestIdDataContract()
        {
            // Sets the type identifier inherited from the base so that serialized output names
            // this contract.
            __TypeValue = "urn:pelmedex.com:content:contentAsyncRequestId";
        }

        protected ContentAsyncRequestIdDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The setter lambda goes through the BucketName property, so any value applied here
            // also marks the field as present.
            json.SetValue<string>(_BucketNamePropertyName, v => BucketName = v, JsonConverters.ToString, 0, "ContentAsyncRequestIdDataContract");
        }

        private string _BucketName;
        private bool _BucketNameHasValue;

        public string BucketName
        {
            get
            {
                return _BucketName;
            }
            set
            {
                // Assigning null still sets the flag, so null counts as an explicit value rather
                // than an absence.
                _BucketName = value;
                _BucketNameHasValue = true;
            }
        }

        public bool BucketNameHasValue
        {
            get
            {
                return _BucketNameHasValue;
            }
        }

        private const string _BucketNamePropertyName = "bucketName";

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Base members are written first, and the presence flag is passed along so the builder
            // can decide whether this member is emitted.
            builder.AddMember(_BucketNamePropertyName, _BucketName, _BucketNameHasValue, 0, JsonBuilder.SerializeString);
        }

        public static ContentAsyncRequestIdDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static ContentAsyncRequestIdDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ContentAsyncRequestIdDataContract> factory;
            // Without a type name, or with one that was never registered, the JSON is read as this
            // class itself.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new ContentAsyncRequestIdDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, ContentAsyncRequestIdDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ContentAsyncRequestIdDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ContentAsyncRequestIdDataContract> factory)
        {
            // Registering in the base table as well lets parsing through the base contract produce
            // this subtype; registering a name again replaces the earlier factory in both tables.
            _SubtypeFactories[typeName] = factory;
            PELMEDEX.ICWS.Common.AsyncOperationAcceptedResponseDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // An unset name prints "<not set>", while a name explicitly set to null prints as
            // empty quotes, since string.Format renders a null argument as empty.
            return string.Format("[ContentAsyncRequestIdDataContract: BucketName='{0}']"
                   , _BucketNameHasValue ? Convert.ToString(_BucketName) : "<not set>");
        }
    }
}
