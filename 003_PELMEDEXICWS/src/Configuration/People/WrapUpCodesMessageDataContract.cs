/*
 * Represents a message with three optional lists (added and changed wrap-up code objects, and
 * removed entries as plain strings) and converts it to and from JSON dictionaries. Each list has a
 * flag that its property setter sets, so a list that was never assigned can be told apart from one
 * assigned null. Writing passes each flag to the JSON builder, and ToString prints "<not set>" for
 * unassigned lists. Reading starts at CreateFromJson, which parses text and hands the dictionary
 * to ConvertFromJson. ConvertFromJson uses a subtype factory registered through RegisterSubtype,
 * or falls back to the protected JSON constructor.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    
    
    public class WrapUpCodesMessageDataContract : PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract
    {
        
        /// <summary>
        /// These keys are used both when reading in the JSON constructor and when writing in
        /// AddMembers, so a change here affects both directions.
        /// </summary>
        private const string _AddedPropertyName = "added";
        
        private const string _ChangedPropertyName = "changed";
        
        private const string _RemovedPropertyName = "removed";
        
        private global::System.Collections.Generic.List<WrapUpCodeDataContract> _Added;
        
        /// <summary>
        /// Set to true by the Added setter even when the value is null, and never cleared in this
        /// class.
        /// </summary>
        private bool _AddedHasValue;
        
        private global::System.Collections.Generic.List<WrapUpCodeDataContract> _Changed;
        
        private bool _ChangedHasValue;
        
        private global::System.Collections.Generic.List<string> _Removed;
        
        private bool _RemovedHasValue;
        
        private static PELMEDEX.WebServices.Core.Converter<global::System.Collections.Generic.List<WrapUpCodeDataContract>> _AddedConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<global::System.Collections.Generic.List<WrapUpCodeDataContract>> _ChangedConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<global::System.Collections.Generic.List<string>> _RemovedConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<WrapUpCodeDataContract> _AddedItemConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<WrapUpCodeDataContract> _ChangedItemConverter;
        
        private static global::System.Func<global::System.Collections.Generic.List<WrapUpCodeDataContract>, string> _AddedSerializer;
        
        private static global::System.Func<global::System.Collections.Generic.List<WrapUpCodeDataContract>, string> _ChangedSerializer;
        
        private static global::System.Func<global::System.Collections.Generic.List<string>, string> _RemovedSerializer;
        
        /// <summary>
        /// Only this constructor assigns the type identifier; the JSON constructor does not assign
        /// it here.
        /// </summary>
        public WrapUpCodesMessageDataContract()
        {
            __TypeValue = "urn:pelmedex.com:configuration.people:wrapUpCodesMessage";
        }
        
        /// <summary>
        /// base(json) runs first, so the inherited members are read before this class's three
        /// lists.
        /// </summary>
        protected WrapUpCodesMessageDataContract(IDictionary<string, object> json) : 
                base(json)
        {
            // Each setter assigns through the property rather than the field, so the matching
            // HasValue flag is set as well.
            Action<global::System.Collections.Generic.List<WrapUpCodeDataContract>> setter = delegate (global::System.Collections.Generic.List<WrapUpCodeDataContract> v)
            {
                Added = v;
            };
            // Each element of the JSON array is turned into an object by
            // WrapUpCodeDataContract.ConvertFromJson. The class name is passed as the last
            // argument for context.
            json.SetValue<global::System.Collections.Generic.List<WrapUpCodeDataContract>>(_AddedPropertyName, setter, delegate (object o0)
            {
                return JsonConverters.ToList<WrapUpCodeDataContract>(o0, delegate (object o1)
                {
                    return JsonConverters.ToObject<WrapUpCodeDataContract>(o1, WrapUpCodeDataContract.ConvertFromJson);
                });
            }, JsonBuilderOptions.AllowNull, "WrapUpCodesMessageDataContract");
            Action<global::System.Collections.Generic.List<WrapUpCodeDataContract>> setter0 = delegate (global::System.Collections.Generic.List<WrapUpCodeDataContract> v)
            {
                Changed = v;
            };
            json.SetValue<global::System.Collections.Generic.List<WrapUpCodeDataContract>>(_ChangedPropertyName, setter0, delegate (object o0)
            {
                return JsonConverters.ToList<WrapUpCodeDataContract>(o0, delegate (object o1)
                {
                    return JsonConverters.ToObject<WrapUpCodeDataContract>(o1, WrapUpCodeDataContract.ConvertFromJson);
                });
            }, JsonBuilderOptions.AllowNull, "WrapUpCodesMessageDataContract");
            Action<global::System.Collections.Generic.List<string>> setter1 = delegate (global::System.Collections.Generic.List<string> v)
            {
                Removed = v;
            };
            // Removed entries are read as strings with JsonConverters.ToString, not as full
            // wrap-up code objects.
            json.SetValue<global::System.Collections.Generic.List<string>>(_RemovedPropertyName, setter1, delegate (object o0)
            {
                return JsonConverters.ToList<string>(o0, JsonConverters.ToString);
            }, JsonBuilderOptions.AllowNull, "WrapUpCodesMessageDataContract");
        }
        
        public global::System.Collections.Generic.List<WrapUpCodeDataContract> Added
        {
            get
            {
                return _Added;
            }
            set
            {
                _Added = value;
                _AddedHasValue = true;
            }
        }
        
        public bool AddedHasValue
        {
            get
            {
                return _AddedHasValue;
            }
        }
        
        public global::System.Collections.Generic.List<WrapUpCodeDataContract> Changed
        {
            get
            {
                return _Changed;
            }
            set
            {
                _Changed = value;
                _ChangedHasValue = true;
            }
        }
        
        public bool ChangedHasValue
        {
            get
            {
                return _ChangedHasValue;
            }
        }
        
        public global::System.Collections.Generic.List<string> Removed
        {
            get
            {
                return _Removed;
            }
            set
            {
                _Removed = value;
                _RemovedHasValue = true;
            }
        }
        
        public bool RemovedHasValue
        {
            get
            {
                return _RemovedHasValue;
            }
        }
        
        /// <summary>
        /// Inherited members are written first, then added, changed and removed in that order. Each
        /// call passes the field, its HasValue flag, the AllowNull option and a list serializer.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each element is serialized as a whole data contract.
            builder.AddMember<global::System.Collections.Generic.List<WrapUpCodeDataContract>>(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.AllowNull, delegate (global::System.Collections.Generic.List<WrapUpCodeDataContract> list0)
            {
                return JsonBuilder.SerializeList(list0, new global::System.Func<WrapUpCodeDataContract, string>(JsonBuilder.SerializeDataContract));
            });
            builder.AddMember<global::System.Collections.Generic.List<WrapUpCodeDataContract>>(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.AllowNull, delegate (global::System.Collections.Generic.List<WrapUpCodeDataContract> list0)
            {
                return JsonBuilder.SerializeList(list0, new global::System.Func<WrapUpCodeDataContract, string>(JsonBuilder.SerializeDataContract));
            });
            // Removed entries are serialized as plain strings, matching how they are read.
            builder.AddMember<global::System.Collections.Generic.List<string>>(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.AllowNull, delegate (global::System.Collections.Generic.List<string> list0)
            {
                return JsonBuilder.SerializeList(list0, new global::System.Func<string, string>(JsonBuilder.SerializeString));
            });
        }
        
        /// <summary>
        /// The text must parse as a JSON object; the resulting dictionary then goes through the
        /// same subtype lookup as ConvertFromJson.
        /// </summary>
        public static WrapUpCodesMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// This static table is shared by every caller and is filled only by RegisterSubtype. It is
        /// keyed by JSON type name.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, Func<IDictionary<string, object>, WrapUpCodesMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, Func<IDictionary<string, object>, WrapUpCodesMessageDataContract>>();
        
        public static WrapUpCodesMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name skips the lookup. For example, JSON whose type name matches a
            // registered key is built by that key's factory, while an unregistered or absent name
            // yields a plain WrapUpCodesMessageDataContract.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WrapUpCodesMessageDataContract> factory;
            if (((typeName != null) 
                        && _SubtypeFactories.TryGetValue(typeName, out factory)))
            {
                return factory(json);
            }
            return new WrapUpCodesMessageDataContract(json);
        }
        
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WrapUpCodesMessageDataContract> factory)
        {
            // Indexer assignment replaces an existing factory for the same name instead of
            // throwing, as Add would.
            _SubtypeFactories[typeName] = factory;
            // The same factory is also passed to the base message class's registry. It is typed as
            // returning this class, so it fits there too.
            PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }
        
        public override string ToString()
        {
            // Convert.ToString on a List returns the list's type name, not its items, so set lists
            // show as a type name here.
            return string.Format("[WrapUpCodesMessageDataContract: Added=\'{0}\', Changed=\'{1}\', Removed=\'{2}\']", _AddedHasValue ? Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>");
        }
    }
}
