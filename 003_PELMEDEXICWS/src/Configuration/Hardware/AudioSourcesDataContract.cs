/*
 * Wraps a list of audio sources under the single JSON key items and reads and writes it in the
 * same way the single audio source contract does. ConvertFromJson picks a registered subtype
 * factory by type name or falls back to the protected constructor. That constructor's converter
 * builds each element through AudioSourceDataContract.ConvertFromJson. The Items setter raises
 * ItemsHasValue, which AddMembers and ToString then read.
 */
namespace PELMEDEX.ICWS.Configuration.Hardware
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;

    public class AudioSourcesDataContract : DataContractBase
    {
        private const string _ItemsPropertyName = "items";
        private List<AudioSourceDataContract> _Items;
        private bool _ItemsHasValue;
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AudioSourcesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AudioSourcesDataContract>>();

        public AudioSourcesDataContract()
        {
        }

        protected AudioSourcesDataContract(IDictionary<string, object> json) : base(json)
        {
            // Elements go through AudioSourceDataContract.ConvertFromJson one at a time, so audio
            // source subtypes registered in that class are honored inside the list.
            DictionaryExtensions.SetValue<List<AudioSourceDataContract>>(json, "items", delegate (List<AudioSourceDataContract> v) {
                this.Items = v;
            }, o0 => JsonConverters.ToList<AudioSourceDataContract>(o0, o1 => JsonConverters.ToObject<AudioSourceDataContract>(o1, new ObjectConverter<AudioSourceDataContract>(AudioSourceDataContract.ConvertFromJson))), JsonBuilderOptions.AlwaysSerialize, "AudioSourcesDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Unlike the fields of a single audio source, items is passed with AlwaysSerialize
            // rather than OmitIfNull; the HasValue flag is still handed to the builder.
            builder.AddMember<List<AudioSourceDataContract>>("items", this._Items, this._ItemsHasValue, JsonBuilderOptions.AlwaysSerialize, delegate (List<AudioSourceDataContract> list0) {
                return JsonBuilder.SerializeList<AudioSourceDataContract>(list0, JsonBuilder.SerializeDataContract);
            });
        }

        public static AudioSourcesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string keyValue = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, AudioSourcesDataContract> func = null;
            if ((keyValue != null) && _SubtypeFactories.TryGetValue(keyValue, out func))
            {
                return func(json);
            }
            return new AudioSourcesDataContract(json);
        }

        public static AudioSourcesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public override string ToString()
        {
            // Prints <not set> when Items was never assigned. Otherwise it prints Convert.ToString
            // of the list, which gives the list's type name, not the sources it holds.
            return string.Format("[AudioSourcesDataContract: Items='{0}']", this._ItemsHasValue ? Convert.ToString(this._Items) : "<not set>");
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AudioSourcesDataContract> factory)
        {
            // This table is separate from AudioSourceDataContract's table. A later call with the
            // same name replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        public List<AudioSourceDataContract> Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                this._Items = value;
                this._ItemsHasValue = true;
            }
        }

        public bool ItemsHasValue
        {
            get
            {
                return this._ItemsHasValue;
            }
        }
    }
}
