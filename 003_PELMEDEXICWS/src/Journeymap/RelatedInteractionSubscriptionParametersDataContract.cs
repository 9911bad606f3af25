/*
 * Holds the parameters of a related-interaction subscription as seven JSON members and moves them
 * between a parsed string-keyed dictionary and JSON text. Reading goes from CreateFromJson through
 * JsonParser.ParseObject to ConvertFromJson. ConvertFromJson then either calls a factory
 * registered for the dictionary's type name or runs the protected dictionary constructor, which
 * pulls each member through DictionaryExtensions.SetValue into the public properties. Each
 * property setter also raises a matching HasValue flag, and AddMembers and ToString read those
 * flags to tell an assigned value from a field left at its default. Subtype factories live in one
 * static dictionary shared by all instances.
 */
namespace PELMEDEX.ICWS.Journeymap {
	
	
	public class RelatedInteractionSubscriptionParametersDataContract : global::PELMEDEX.WebServices.Core.DataContractBase {
		
		/// <summary>
		/// The seven name constants are the JSON keys used both for reading in the dictionary
		/// constructor and for writing in AddMembers, so renaming one changes both directions at
		/// once.
		/// </summary>
		private const string _EntityIdPropertyName = "entityId";
		
		private const string _IcUserIdPropertyName = "icUserId";
		
		private const string _EntityTypePropertyName = "entityType";
		
		private const string _StartDateTimePropertyName = "startDateTime";
		
		private const string _EndDateTimePropertyName = "endDateTime";
		
		private const string _CountPropertyName = "count";
		
		private const string _IndexPropertyName = "index";
		
		private string _EntityId;
		
		/// <summary>
		/// Each HasValue flag pairs with the field above it and turns true only through the
		/// property setter, even when the assigned value is null or zero. Nothing here clears it
		/// again, so a Count set to 0 shows as 0 in ToString rather than "&lt;not set&gt;" and
		/// reaches AddMember with its flag true.
		/// </summary>
		private bool _EntityIdHasValue;
		
		private string _IcUserId;
		
		private bool _IcUserIdHasValue;
		
		private EntityTypeDataContract _EntityType;
		
		private bool _EntityTypeHasValue;
		
		private global::System.DateTime _StartDateTime;
		
		private bool _StartDateTimeHasValue;
		
		private global::System.DateTime _EndDateTime;
		
		private bool _EndDateTimeHasValue;
		
		private int _Count;
		
		private bool _CountHasValue;
		
		private int _Index;
		
		private bool _IndexHasValue;
		
		/// <summary>
		/// Maps a type name to a factory that builds a subclass from the parsed dictionary. It is
		/// static, so one registration affects every later ConvertFromJson call, and it starts
		/// empty, so until RegisterSubtype runs every input yields this class itself.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Journeymap.RelatedInteractionSubscriptionParametersDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Journeymap.RelatedInteractionSubscriptionParametersDataContract>>();
		
		/// <summary>
		/// Leaves every field at its default and every HasValue flag false, so all seven members
		/// read as "&lt;not set&gt;" until assigned.
		/// </summary>
		public RelatedInteractionSubscriptionParametersDataContract() {
		}
		
		/// <summary>
		/// Runs the base constructor on the same dictionary first, then reads the seven members in
		/// declaration order. Each SetValue call gets the key, a setter, a converter from the raw
		/// JSON value to the member type, the options and this class's name.
		/// </summary>
		protected RelatedInteractionSubscriptionParametersDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
				base(json) {
			// The setter writes through the public property rather than the field, which is what
			// raises EntityIdHasValue when a value comes from the dictionary.
			global::System.Action<string> entityIdSetter = null;
			if ((entityIdSetter == null)) {
				entityIdSetter = ((string v) => {
					this.EntityId = v;
				});
			}
			// entityId, like entityType, is read with default options, while the other five
			// members pass JsonBuilderOptions.Optional. AddMembers uses the same split, so a
			// change here should be mirrored there.
			global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<string>(json, RelatedInteractionSubscriptionParametersDataContract._EntityIdPropertyName, entityIdSetter, new global::PELMEDEX.WebServices.Core.Converter<string>(global::PELMEDEX.WebServices.Core.JsonConverters.ToString), default(global::PELMEDEX.WebServices.Core.JsonBuilderOptions), "RelatedInteractionSubscriptionParametersDataContract");
			global::System.Action<string> icUserIdSetter = null;
			if ((icUserIdSetter == null)) {
				icUserIdSetter = ((string v) => {
					this.IcUserId = v;
				});
			}
			global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<string>(json, RelatedInteractionSubscriptionParametersDataContract._IcUserIdPropertyName, icUserIdSetter, new global::PELMEDEX.WebServices.Core.Converter<string>(global::PELMEDEX.WebServices.Core.JsonConverters.ToString), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "RelatedInteractionSubscriptionParametersDataContract");
			global::System.Action<EntityTypeDataContract> entityTypeSetter = null;
			if ((entityTypeSetter == null)) {
				entityTypeSetter = ((EntityTypeDataContract v) => {
					this.EntityType = v;
				});
			}
			// entityType is the only member converted by JsonSerializedEnumConverters rather than
			// JsonConverters, and AddMembers writes it back with the matching
			// JsonSerializedEnumConverters.Serialize.
			global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<EntityTypeDataContract>(json, RelatedInteractionSubscriptionParametersDataContract._EntityTypePropertyName, entityTypeSetter, new global::PELMEDEX.WebServices.Core.Converter<EntityTypeDataContract>(JsonSerializedEnumConverters.ToEntityTypeDataContract), default(global::PELMEDEX.WebServices.Core.JsonBuilderOptions), "RelatedInteractionSubscriptionParametersDataContract");
			global::System.Action<global::System.DateTime> startDateTimeSetter = null;
			if ((startDateTimeSetter == null)) {
				startDateTimeSetter = ((global::System.DateTime v) => {
					this.StartDateTime = v;
				});
			}
			// startDateTime and endDateTime share the ToDateTime converter and are read
			// independently, so either can be present without the other.
			global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.DateTime>(json, RelatedInteractionSubscriptionParametersDataContract._StartDateTimePropertyName, startDateTimeSetter, new global::PELMEDEX.WebServices.Core.Converter<global::System.DateTime>(global::PELMEDEX.WebServices.Core.JsonConverters.ToDateTime), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "RelatedInteractionSubscriptionParametersDataContract");
			global::System.Action<global::System.DateTime> endDateTimeSetter = null;
			if ((endDateTimeSetter == null)) {
				endDateTimeSetter = ((global::System.DateTime v) => {
					this.EndDateTime = v;
				});
			}
			global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.DateTime>(json, RelatedInteractionSubscriptionParametersDataContract._EndDateTimePropertyName, endDateTimeSetter, new global::PELMEDEX.WebServices.Core.Converter<global::System.DateTime>(global::PELMEDEX.WebServices.Core.JsonConverters.ToDateTime), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "RelatedInteractionSubscriptionParametersDataContract");
			global::System.Action<int> countSetter = null;
			if ((countSetter == null)) {
				countSetter = ((int v) => {
					this.Count = v;
				});
			}
			// count and index are each read with ToInt32 and passed as optional, so a dictionary
			// holding only one of them raises just that property's flag.
			global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<int>(json, RelatedInteractionSubscriptionParametersDataContract._CountPropertyName, countSetter, new global::PELMEDEX.WebServices.Core.Converter<int>(global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "RelatedInteractionSubscriptionParametersDataContract");
			global::System.Action<int> indexSetter = null;
			if ((indexSetter == null)) {
				indexSetter = ((int v) => {
					this.Index = v;
				});
			}
			global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<int>(json, RelatedInteractionSubscriptionParametersDataContract._IndexPropertyName, indexSetter, new global::PELMEDEX.WebServices.Core.Converter<int>(global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "RelatedInteractionSubscriptionParametersDataContract");
		}
		
		public string EntityId {
			get {
				return this._EntityId;
			}
			set {
				this._EntityId = value;
				this._EntityIdHasValue = true;
			}
		}
		
		public bool EntityIdHasValue {
			get {
				return this._EntityIdHasValue;
			}
		}
		
		public string IcUserId {
			get {
				return this._IcUserId;
			}
			set {
				this._IcUserId = value;
				this._IcUserIdHasValue = true;
			}
		}
		
		public bool IcUserIdHasValue {
			get {
				return this._IcUserIdHasValue;
			}
		}
		
		public EntityTypeDataContract EntityType {
			get {
				return this._EntityType;
			}
			set {
				this._EntityType = value;
				this._EntityTypeHasValue = true;
			}
		}
		
		public bool EntityTypeHasValue {
			get {
				return this._EntityTypeHasValue;
			}
		}
		
		public global::System.DateTime StartDateTime {
			get {
				return this._StartDateTime;
			}
			set {
				this._StartDateTime = value;
				this._StartDateTimeHasValue = true;
			}
		}
		
		public bool StartDateTimeHasValue {
			get {
				return this._StartDateTimeHasValue;
			}
		}
		
		public global::System.DateTime EndDateTime {
			get {
				return this._EndDateTime;
			}
			set {
				this._EndDateTime = value;
				this._EndDateTimeHasValue = true;
			}
		}
		
		public bool EndDateTimeHasValue {
			get {
				return this._EndDateTimeHasValue;
			}
		}
		
		public int Count {
			get {
				return this._Count;
			}
			set {
				this._Count = value;
				this._CountHasValue = true;
			}
		}
		
		public bool CountHasValue {
			get {
				return this._CountHasValue;
			}
		}
		
		public int Index {
			get {
				return this._Index;
			}
			set {
				this._Index = value;
				this._IndexHasValue = true;
			}
		}
		
		public bool IndexHasValue {
			get {
				return this._IndexHasValue;
			}
		}
		
		/// <summary>
		/// Adds the base members to the builder first, then the seven members of this class in the
		/// order the dictionary constructor reads them. Each AddMember call gets the key, the
		/// current field, its HasValue flag, the options and a serializer for the value type.
		/// </summary>
		protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder) {
			base.AddMembers(builder);
			// Fields are passed directly rather than through properties, and the flag argument is
			// what tells the builder whether the value was ever assigned.
			builder.AddMember<string>(RelatedInteractionSubscriptionParametersDataContract._EntityIdPropertyName, this._EntityId, this._EntityIdHasValue, default(global::PELMEDEX.WebServices.Core.JsonBuilderOptions), global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(RelatedInteractionSubscriptionParametersDataContract._IcUserIdPropertyName, this._IcUserId, this._IcUserIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<EntityTypeDataContract>(RelatedInteractionSubscriptionParametersDataContract._EntityTypePropertyName, this._EntityType, this._EntityTypeHasValue, default(global::PELMEDEX.WebServices.Core.JsonBuilderOptions), JsonSerializedEnumConverters.Serialize);
			builder.AddMember<global::System.DateTime>(RelatedInteractionSubscriptionParametersDataContract._StartDateTimePropertyName, this._StartDateTime, this._StartDateTimeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
			builder.AddMember<global::System.DateTime>(RelatedInteractionSubscriptionParametersDataContract._EndDateTimePropertyName, this._EndDateTime, this._EndDateTimeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
			builder.AddMember<int>(RelatedInteractionSubscriptionParametersDataContract._CountPropertyName, this._Count, this._CountHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
			builder.AddMember<int>(RelatedInteractionSubscriptionParametersDataContract._IndexPropertyName, this._Index, this._IndexHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
		}
		
		/// <summary>
		/// ParseObject's result is already a dictionary, so JSON whose top level is not an object
		/// fails inside ParseObject with an ArgumentException.
		/// </summary>
		public static global::PELMEDEX.ICWS.Journeymap.RelatedInteractionSubscriptionParametersDataContract CreateFromJson(string json) {
			// Passing the parsed dictionary to ConvertFromJson means text input gets the same
			// subtype lookup as an already-parsed dictionary.
			return PELMEDEX.ICWS.Journeymap.RelatedInteractionSubscriptionParametersDataContract.ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		public static global::PELMEDEX.ICWS.Journeymap.RelatedInteractionSubscriptionParametersDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			// A missing type name comes back as null here, and the null check below keeps that
			// null away from TryGetValue, which throws on a null key.
			string typeName = global::PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Journeymap.RelatedInteractionSubscriptionParametersDataContract> factory;
			if (((typeName != null) 
						&& global::PELMEDEX.ICWS.Journeymap.RelatedInteractionSubscriptionParametersDataContract._SubtypeFactories.TryGetValue(typeName, out factory))) {
				return factory(json);
			}
			// Falls back to this class when the type name is absent or unregistered. For example,
			// with only "A" registered, input typed "B" still produces a plain
			// RelatedInteractionSubscriptionParametersDataContract.
			return new global::PELMEDEX.ICWS.Journeymap.RelatedInteractionSubscriptionParametersDataContract(json);
		}
		
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Journeymap.RelatedInteractionSubscriptionParametersDataContract> factory) {
			// The indexer assignment replaces any factory already stored under the same name
			// instead of throwing, so the last registration wins. A null typeName throws
			// ArgumentNullException.
			global::PELMEDEX.ICWS.Journeymap.RelatedInteractionSubscriptionParametersDataContract._SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString() {
			// Each slot prints its value through Convert.ToString when the flag is set and "<not
			// set>" otherwise. An assigned null string therefore shows as empty quotes while an
			// unassigned one shows "<not set>", and the DateTime slots follow the current
			// culture's formatting.
			return string.Format("[RelatedInteractionSubscriptionParametersDataContract: EntityId=\'{0}\', IcUserId=\'{1}\', " +
					"EntityType=\'{2}\', StartDateTime=\'{3}\', EndDateTime=\'{4}\', Count=\'{5}\', Index=\'{6}\']", (this._EntityIdHasValue ? global::System.Convert.ToString(this._EntityId) : "<not set>"), (this._IcUserIdHasValue ? global::System.Convert.ToString(this._IcUserId) : "<not set>"), (this._EntityTypeHasValue ? global::System.Convert.ToString(this._EntityType) : "<not set>"), (this._StartDateTimeHasValue ? global::System.Convert.ToString(this._StartDateTime) : "<not set>"), (this._EndDateTimeHasValue ? global::System.Convert.ToString(this._EndDateTime) : "<not set>"), (this._CountHasValue ? global::System.Convert.ToString(this._Count) : "<not set>"), (this._IndexHasValue ? global::System.Convert.ToString(this._Index) : "<not set>"));
		}
	}
}
