/*
 * Carries a direct message's sender, content and message id as a JSON data contract that records,
 * for each property, whether it was ever set. CreateFromJson and ConvertFromJson parse a
 * dictionary and may hand it to a registered subtype factory. The protected constructor reads each
 * member through the public setters, and AddMembers writes the members back out together with
 * their set flags.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Interactions.SocialMedia;

namespace PELMEDEX.ICWS.Interactions.DirectMessage
{
    public class MessageContentDataContract : DataContractBase, IFromObject, IContentObject
    {
        private const string _FromPropertyName = "from";
        private const string _ContentPropertyName = "content";
        private const string _MessageIdPropertyName = "messageId";

        /// <summary>
        /// Each value field is paired with a HasValue flag. The setter raises the flag even for a
        /// null value, and nothing in the class clears it.
        /// </summary>
        private FromDataContract _From;
        private bool _FromHasValue;
        private PELMEDEX.ICWS.Interactions.SocialMedia.ContentDataContract _Content;
        private bool _ContentHasValue;
        private string _MessageId;
        private bool _MessageIdHasValue;

        public MessageContentDataContract()
        {
        }

        /// <summary>
        /// Each SetValue call receives a lambda that assigns through the property, so any member it
        /// assigns also raises that member's HasValue flag.
        /// </summary>
        protected MessageContentDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue<FromDataContract>(_FromPropertyName, v => From = v, o => JsonConverters.ToObject<FromDataContract>(o, FromDataContract.ConvertFromJson), JsonBuilderOptions.None, typeof(MessageContentDataContract).Name);
            json.SetValue<PELMEDEX.ICWS.Interactions.SocialMedia.ContentDataContract>(_ContentPropertyName, v => Content = v, o => JsonConverters.ToObject<PELMEDEX.ICWS.Interactions.SocialMedia.ContentDataContract>(o, PELMEDEX.ICWS.Interactions.SocialMedia.ContentDataContract.ConvertFromJson), JsonBuilderOptions.None, typeof(MessageContentDataContract).Name);
            json.SetValue<string>(_MessageIdPropertyName, v => MessageId = v, JsonConverters.ToString, JsonBuilderOptions.None, typeof(MessageContentDataContract).Name);
        }

        /// <summary>
        /// from info
        /// </summary>
        public FromDataContract From
        {
            get { return _From; }

            set
            {
                _From = value;
                _FromHasValue = true;
            }
        }

        public bool FromHasValue
        {
            get { return _FromHasValue; }
        }

        /// <summary>
        /// Content of the object.
        /// </summary>
        public PELMEDEX.ICWS.Interactions.SocialMedia.ContentDataContract Content
        {
            get { return _Content; }

            set
            {
                _Content = value;
                _ContentHasValue = true;
            }
        }

        public bool ContentHasValue
        {
            get { return _ContentHasValue; }
        }

        /// <summary>
        /// Identifier of the message.
        /// </summary>
        public string MessageId
        {
            get { return _MessageId; }

            set
            {
                _MessageId = value;
                _MessageIdHasValue = true;
            }
        }

        public bool MessageIdHasValue
        {
            get { return _MessageIdHasValue; }
        }

        /// <summary>
        /// Base members are added first, then from, content and messageId in that order, each
        /// passed with its HasValue flag.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_FromPropertyName, _From, _FromHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ContentPropertyName, _Content, _ContentHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember(_MessageIdPropertyName, _MessageId, _MessageIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        public static MessageContentDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// When the JSON carries a type name with a registered factory, that factory builds the
        /// object. A missing or unregistered type name falls back to this class, so with nothing
        /// registered every input becomes a plain MessageContentDataContract.
        /// </summary>
        public static MessageContentDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, MessageContentDataContract> f;
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out f)
                ? f(json)
                : new MessageContentDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, MessageContentDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MessageContentDataContract>>();

        /// <summary>
        /// Registering the same name again replaces the earlier factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MessageContentDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Unset members print as '<not set>', while a member set to null prints as empty
            // quotes, so the two cases stay distinguishable.
            return string.Format("[MessageContentDataContract: From='{0}', Content='{1}', MessageId='{2}']", _FromHasValue ? Convert.ToString(_From) : "<not set>", _ContentHasValue ? Convert.ToString(_Content) : "<not set>", _MessageIdHasValue ? Convert.ToString(_MessageId) : "<not set>");
        }
    }
}
