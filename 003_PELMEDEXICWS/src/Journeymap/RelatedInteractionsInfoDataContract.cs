/*
 * Carries the result of a related-interaction lookup as a message: a filtered count, a
 * subscription id, a search id and a list of related-interaction contracts. It derives from
 * MessageDataContract, and the parameterless constructor stamps a fixed type URN on new instances.
 * Parsing goes from CreateFromJson to ConvertFromJson and then to either a registered factory or
 * the dictionary constructor. The list member is decoded element by element through
 * RelatedInteractionDataContract.ConvertFromJson. AddMembers writes the same four members back,
 * and each property setter raises the HasValue flag that AddMembers and ToString consult.
 */
namespace PELMEDEX.ICWS.Journeymap {
	
	
	public class RelatedInteractionsInfoDataContract : global::PELMEDEX.ICWS.Messaging.MessageDataContract {
		
		private const string _FilteredCountPropertyName = "filteredCount";
		
		private const string _SubscriptionIdPropertyName = "subscriptionId";
		
		private const string _RelatedIntxSearchIDPropertyName = "relatedIntxSearchID";
		
		private const string _RelatedInteractionListPropertyName = "relatedInteractionList";
		
		private int _FilteredCount;
		
		private bool _FilteredCountHasValue;
		
		private string _SubscriptionId;
		
		private bool _SubscriptionIdHasValue;
		
		private string _RelatedIntxSearchID;
		
		private bool _RelatedIntxSearchIDHasValue;
		
		private global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract> _RelatedInteractionList;
		
		/// <summary>
		/// The list flag turns true when the list property is assigned, even to null. It stays true
		/// if the list is later emptied or edited in place, because the getter returns the stored
		/// list itself and in-place edits never touch the flag.
		/// </summary>
		private bool _RelatedInteractionListHasValue;
		
		/// <summary>
		/// This registry is separate from the parameters contract's. RegisterSubtype below also
		/// passes each entry to MessageDataContract's registry.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Journeymap.RelatedInteractionsInfoDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Journeymap.RelatedInteractionsInfoDataContract>>();
		
		public RelatedInteractionsInfoDataContract() {
			// Only this constructor assigns __TypeValue in this class; instances built from a
			// dictionary keep whatever base(json) leaves there.
			this.__TypeValue = "urn:pelmedex.com:journeymap:relatedInteractionsInfo";
		}
		
		protected RelatedInteractionsInfoDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
				base(json) {
			// The base MessageDataContract constructor has already run on the same dictionary
			// before these four members are read.
			global::System.Action<int> filteredCountSetter = null;
			if ((filteredCountSetter == null)) {
				filteredCountSetter = ((int v) => {
					this.FilteredCount = v;
				});
			}
			global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<int>(json, RelatedInteractionsInfoDataContract._FilteredCountPropertyName, filteredCountSetter, new global::PELMEDEX.WebServices.Core.Converter<int>(global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "RelatedInteractionsInfoDataContract");
			global::System.Action<string> subscriptionIdSetter = null;
			if ((subscriptionIdSetter == null)) {
				subscriptionIdSetter = ((string v) => {
					this.SubscriptionId = v;
				});
			}
			// subscriptionId and relatedIntxSearchID are read with default options, while
			// filteredCount and the list pass Optional. AddMembers repeats this split, so the two
			// should change together.
			global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<string>(json, RelatedInteractionsInfoDataContract._SubscriptionIdPropertyName, subscriptionIdSetter, new global::PELMEDEX.WebServices.Core.Converter<string>(global::PELMEDEX.WebServices.Core.JsonConverters.ToString), default(global::PELMEDEX.WebServices.Core.JsonBuilderOptions), "RelatedInteractionsInfoDataContract");
			global::System.Action<string> relatedIntxSearchIDSetter = null;
			if ((relatedIntxSearchIDSetter == null)) {
				relatedIntxSearchIDSetter = ((string v) => {
					this.RelatedIntxSearchID = v;
				});
			}
			global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<string>(json, RelatedInteractionsInfoDataContract._RelatedIntxSearchIDPropertyName, relatedIntxSearchIDSetter, new global::PELMEDEX.WebServices.Core.Converter<string>(global::PELMEDEX.WebServices.Core.JsonConverters.ToString), default(global::PELMEDEX.WebServices.Core.JsonBuilderOptions), "RelatedInteractionsInfoDataContract");
			global::System.Action<global::System.Collections.Generic.List<PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract>> relatedInteractionListSetter = null;
			if ((relatedInteractionListSetter == null)) {
				relatedInteractionListSetter = ((global::System.Collections.Generic.List<PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract> v) => {
					this.RelatedInteractionList = v;
				});
			}
			// The converter is nested: the outer lambda turns the raw value into a List via
			// ToList, and the inner lambda hands each element to ToObject with
			// RelatedInteractionDataContract.ConvertFromJson. An array of three objects therefore
			// yields a three-element list, each element built by that type's own conversion.
			global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract>>(json, RelatedInteractionsInfoDataContract._RelatedInteractionListPropertyName, relatedInteractionListSetter, new global::PELMEDEX.WebServices.Core.Converter<global::System.Collections.Generic.List<PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract>>(((object o0) => {
						return global::PELMEDEX.WebServices.Core.JsonConverters.ToList<PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract>(o0, new PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract>(((object o1) => {
											return global::PELMEDEX.WebServices.Core.JsonConverters.ToObject<PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract>(o1, new PELMEDEX.WebServices.Core.ObjectConverter<PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract>(PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract.ConvertFromJson));
										})));
					})), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "RelatedInteractionsInfoDataContract");
		}
		
		public int FilteredCount {
			get {
				return this._FilteredCount;
			}
			set {
				this._FilteredCount = value;
				this._FilteredCountHasValue = true;
			}
		}
		
		public bool FilteredCountHasValue {
			get {
				return this._FilteredCountHasValue;
			}
		}
		
		public string SubscriptionId {
			get {
				return this._SubscriptionId;
			}
			set {
				this._SubscriptionId = value;
				this._SubscriptionIdHasValue = true;
			}
		}
		
		public bool SubscriptionIdHasValue {
			get {
				return this._SubscriptionIdHasValue;
			}
		}
		
		public string RelatedIntxSearchID {
			get {
				return this._RelatedIntxSearchID;
			}
			set {
				this._RelatedIntxSearchID = value;
				this._RelatedIntxSearchIDHasValue = true;
			}
		}
		
		public bool RelatedIntxSearchIDHasValue {
			get {
				return this._RelatedIntxSearchIDHasValue;
			}
		}
		
		public global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract> RelatedInteractionList {
			get {
				return this._RelatedInteractionList;
			}
			set {
				this._RelatedInteractionList = value;
				this._RelatedInteractionListHasValue = true;
			}
		}
		
		public bool RelatedInteractionListHasValue {
			get {
				return this._RelatedInteractionListHasValue;
			}
		}
		
		/// <summary>
		/// Base members are added to the builder before these four, in the same order the
		/// dictionary constructor reads them.
		/// </summary>
		protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember<int>(RelatedInteractionsInfoDataContract._FilteredCountPropertyName, this._FilteredCount, this._FilteredCountHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
			builder.AddMember<string>(RelatedInteractionsInfoDataContract._SubscriptionIdPropertyName, this._SubscriptionId, this._SubscriptionIdHasValue, default(global::PELMEDEX.WebServices.Core.JsonBuilderOptions), global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(RelatedInteractionsInfoDataContract._RelatedIntxSearchIDPropertyName, this._RelatedIntxSearchID, this._RelatedIntxSearchIDHasValue, default(global::PELMEDEX.WebServices.Core.JsonBuilderOptions), global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			// The list serializer passes each element to JsonBuilder.SerializeDataContract,
			// mirroring the per-element ConvertFromJson decoding used when reading.
			builder.AddMember<global::System.Collections.Generic.List<PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract>>(RelatedInteractionsInfoDataContract._RelatedInteractionListPropertyName, this._RelatedInteractionList, this._RelatedInteractionListHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, ((global::System.Collections.Generic.List<PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract> list0) => {
						return global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract>(list0, new global::System.Func<PELMEDEX.ICWS.Journeymap.RelatedInteractionDataContract, string>(global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
					}));
		}
		
		/// <summary>
		/// ParseObject fails in the same way as in the parameters contract when the top-level JSON
		/// is not an object.
		/// </summary>
		public static global::PELMEDEX.ICWS.Journeymap.RelatedInteractionsInfoDataContract CreateFromJson(string json) {
			return PELMEDEX.ICWS.Journeymap.RelatedInteractionsInfoDataContract.ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		public static global::PELMEDEX.ICWS.Journeymap.RelatedInteractionsInfoDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			// A null type name skips the lookup, keeping a null key away from TryGetValue.
			string typeName = global::PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Journeymap.RelatedInteractionsInfoDataContract> factory;
			if (((typeName != null) 
						&& global::PELMEDEX.ICWS.Journeymap.RelatedInteractionsInfoDataContract._SubtypeFactories.TryGetValue(typeName, out factory))) {
				return factory(json);
			}
			// With no matching registration the result is this class itself, built by the
			// protected dictionary constructor.
			return new global::PELMEDEX.ICWS.Journeymap.RelatedInteractionsInfoDataContract(json);
		}
		
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Journeymap.RelatedInteractionsInfoDataContract> factory) {
			// Replaces any earlier factory stored under the same name in this class's registry, so
			// the last registration wins.
			global::PELMEDEX.ICWS.Journeymap.RelatedInteractionsInfoDataContract._SubtypeFactories[typeName] = factory;
			// Also handing the factory to MessageDataContract.RegisterSubtype makes the same type
			// name known to the base type's registry, not only to this class's.
			global::PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override string ToString() {
			// The list slot prints through Convert.ToString on the List itself, which gives the
			// list's type name rather than its elements. An assigned null list prints as empty
			// quotes.
			return string.Format("[RelatedInteractionsInfoDataContract: FilteredCount=\'{0}\', SubscriptionId=\'{1" +
					"}\', RelatedIntxSearchID=\'{2}\', RelatedInteractionList=\'{3}\']", (this._FilteredCountHasValue ? global::System.Convert.ToString(this._FilteredCount) : "<not set>"), (this._SubscriptionIdHasValue ? global::System.Convert.ToString(this._SubscriptionId) : "<not set>"), (this._RelatedIntxSearchIDHasValue ? global::System.Convert.ToString(this._RelatedIntxSearchID) : "<not set>"), (this._RelatedInteractionListHasValue ? global::System.Convert.ToString(this._RelatedInteractionList) : "<not set>"));
		}
	}
}
