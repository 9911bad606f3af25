/*
 * Holds a chat membership update and converts it to and from JSON dictionaries; the update is an
 * interaction id plus three lists of FullChatMemberDataContract records, keyed membersAdded,
 * membersChanged and membersRemoved. Every field has a paired flag that its setter raises, so a
 * field counts as present once assigned, even to null, and stays present. The protected JSON
 * constructor fills the fields through those setters, and AddMembers writes them back after the
 * base members, passing each flag along. ConvertFromJson first tries a subtype factory registered
 * under the JSON type name and otherwise builds this class. Factories registered here are also
 * handed up to the MessageDataContract registry.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Chat
{
    public class ChatMembersMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
    {
        private const string _InteractionIdPropertyName = "interactionId";

        private string _InteractionId;
        /// <summary>
        /// Stays false until the InteractionId setter runs; AddMembers and ToString read this flag,
        /// not whether _InteractionId is null.
        /// </summary>
        private bool _InteractionIdHasValue;

        private const string _MembersAddedPropertyName = "membersAdded";

        /// <summary>
        /// Kept by reference exactly as assigned, and the getter returns the same instance, so a
        /// caller that adds to the list changes what AddMembers later writes.
        /// </summary>
        private global::System.Collections.Generic.List<FullChatMemberDataContract> _MembersAdded;
        private bool _MembersAddedHasValue;

        private const string _MembersChangedPropertyName = "membersChanged";

        private global::System.Collections.Generic.List<FullChatMemberDataContract> _MembersChanged;
        private bool _MembersChangedHasValue;

        private const string _MembersRemovedPropertyName = "membersRemoved";

        private global::System.Collections.Generic.List<FullChatMemberDataContract> _MembersRemoved;
        private bool _MembersRemovedHasValue;

        public ChatMembersMessageDataContract() {
            // The type URN is assigned only in this parameterless constructor; the protected JSON
            // constructor does not set __TypeValue itself.
            __TypeValue = "urn:pelmedex.com:interactions.chat:chatMembersMessage";
        }

        /// <summary>
        /// Each SetValue call receives the JSON key, a setter lambda, a converter, the options and
        /// the class name. Assigning through the properties rather than the fields is what raises
        /// the HasValue flags, so any field whose lambda is never invoked stays unset. The three
        /// list keys share one converter shape: ToList is given an element converter that calls
        /// ToObject with FullChatMemberDataContract.ConvertFromJson, so element subtypes are
        /// resolved through that class's own registry.
        /// </summary>
        protected ChatMembersMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
            (json).SetValue<string>(_InteractionIdPropertyName, (string v) => InteractionId = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChatMembersMessageDataContract");
            (json).SetValue<global::System.Collections.Generic.List<FullChatMemberDataContract>>(_MembersAddedPropertyName, (global::System.Collections.Generic.List<FullChatMemberDataContract> v) => MembersAdded = v, delegate(object o0) { return PELMEDEX.WebServices.Core.JsonConverters.ToList<FullChatMemberDataContract>(o0, delegate(object o1) { return PELMEDEX.WebServices.Core.JsonConverters.ToObject<FullChatMemberDataContract>(o1, FullChatMemberDataContract.ConvertFromJson); }); }, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChatMembersMessageDataContract");
            (json).SetValue<global::System.Collections.Generic.List<FullChatMemberDataContract>>(_MembersChangedPropertyName, (global::System.Collections.Generic.List<FullChatMemberDataContract> v) => MembersChanged = v, delegate(object o0) { return PELMEDEX.WebServices.Core.JsonConverters.ToList<FullChatMemberDataContract>(o0, delegate(object o1) { return PELMEDEX.WebServices.Core.JsonConverters.ToObject<FullChatMemberDataContract>(o1, FullChatMemberDataContract.ConvertFromJson); }); }, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChatMembersMessageDataContract");
            (json).SetValue<global::System.Collections.Generic.List<FullChatMemberDataContract>>(_MembersRemovedPropertyName, (global::System.Collections.Generic.List<FullChatMemberDataContract> v) => MembersRemoved = v, delegate(object o0) { return PELMEDEX.WebServices.Core.JsonConverters.ToList<FullChatMemberDataContract>(o0, delegate(object o1) { return PELMEDEX.WebServices.Core.JsonConverters.ToObject<FullChatMemberDataContract>(o1, FullChatMemberDataContract.ConvertFromJson); }); }, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChatMembersMessageDataContract");
        }

        public string InteractionId {
            get {
                return _InteractionId;
            }
            // Assigning null still sets the flag, and nothing clears it afterwards, so an explicit
            // null stays distinguishable from a value that was never assigned.
            set {
                _InteractionId = value;
                _InteractionIdHasValue = true;
            }
        }

        public bool InteractionIdHasValue {
            get {
                return _InteractionIdHasValue;
            }
        }

        public global::System.Collections.Generic.List<FullChatMemberDataContract> MembersAdded {
            get {
                return _MembersAdded;
            }
            set {
                _MembersAdded = value;
                _MembersAddedHasValue = true;
            }
        }

        public bool MembersAddedHasValue {
            get {
                return _MembersAddedHasValue;
            }
        }

        public global::System.Collections.Generic.List<FullChatMemberDataContract> MembersChanged {
            get {
                return _MembersChanged;
            }
            set {
                _MembersChanged = value;
                _MembersChangedHasValue = true;
            }
        }

        public bool MembersChangedHasValue {
            get {
                return _MembersChangedHasValue;
            }
        }

        public global::System.Collections.Generic.List<FullChatMemberDataContract> MembersRemoved {
            get {
                return _MembersRemoved;
            }
            set {
                _MembersRemoved = value;
                _MembersRemovedHasValue = true;
            }
        }

        public bool MembersRemovedHasValue {
            get {
                return _MembersRemovedHasValue;
            }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            // base.AddMembers runs first, so inherited members are added before the interaction id
            // and the three lists.
            base.AddMembers(builder);
            // The flag goes to AddMember alongside the value, so an unassigned field and one
            // explicitly set to null reach the builder as different cases.
            builder.AddMember<string>(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            // Each list goes to SerializeList with SerializeDataContract as the per-element
            // serializer; the changed and removed lists below use the same pairing.
            builder.AddMember<global::System.Collections.Generic.List<FullChatMemberDataContract>>(_MembersAddedPropertyName, _MembersAdded, _MembersAddedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, (global::System.Collections.Generic.List<FullChatMemberDataContract> list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<FullChatMemberDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
            builder.AddMember<global::System.Collections.Generic.List<FullChatMemberDataContract>>(_MembersChangedPropertyName, _MembersChanged, _MembersChangedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, (global::System.Collections.Generic.List<FullChatMemberDataContract> list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<FullChatMemberDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
            builder.AddMember<global::System.Collections.Generic.List<FullChatMemberDataContract>>(_MembersRemovedPropertyName, _MembersRemoved, _MembersRemovedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, (global::System.Collections.Generic.List<FullChatMemberDataContract> list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<FullChatMemberDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
        }

        public static ChatMembersMessageDataContract CreateFromJson(string json) {
            // Parses the text into a dictionary and then reuses ConvertFromJson, so subtype
            // dispatch applies to string input too.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static ChatMembersMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            // Example: after RegisterSubtype("Y", f), a dictionary whose type name is "Y" is
            // returned as f(json). A null type name, or one that was never registered, falls
            // through to a plain ChatMembersMessageDataContract.
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null) {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatMembersMessageDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
                    return factory(json);
                }
            }
            return new ChatMembersMessageDataContract(json);
        }

        /// <summary>
        /// Static, so it is shared by every instance. As a plain Dictionary with the default string
        /// comparer, its type-name lookups are case-sensitive.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatMembersMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatMembersMessageDataContract>>();

        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatMembersMessageDataContract> factory) {
            // The indexer replaces an existing entry, so registering the same name twice keeps the
            // later factory instead of throwing.
            _SubtypeFactories[typeName] = factory;

            // Also passes the same name-to-factory pair to the base MessageDataContract registry;
            // the parameter contracts beside this one only fill their own dictionary.
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Unassigned fields print as &lt;not set&gt;. An assigned list prints through
        /// Convert.ToString, which gives the List type name rather than its elements, and an
        /// assigned null prints as empty quotes.
        /// </summary>
        public override string ToString() {
            return string.Format(
                "[ChatMembersMessageDataContract: InteractionId='{0}', MembersAdded='{1}', MembersChanged='{2}', MembersRemoved='{3}']",
                _InteractionIdHasValue ? global::System.Convert.ToString(_InteractionId) : "<not set>",
                _MembersAddedHasValue ? global::System.Convert.ToString(_MembersAdded) : "<not set>",
                _MembersChangedHasValue ? global::System.Convert.ToString(_MembersChanged) : "<not set>",
                _MembersRemovedHasValue ? global::System.Convert.ToString(_MembersRemoved) : "<not set>");
        }
    }
}
