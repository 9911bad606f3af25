using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.People {
	/// <summary>
	/// Data structure representing skills event messages regarding the base skill resource.
	///
	/// For information about accessing Interaction Center Web Services events, reference the Interaction Center Web Services (ICWS) API documentation.
	/// </summary>
	public class SkillsMessageDataContract : PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract {
		/// <summary>
		/// These names are the JSON keys read in the JSON constructor and written in AddMembers, so
		/// changing one breaks both directions for existing payloads.
		/// </summary>
		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";

		public SkillsMessageDataContract() {
			// Only the public constructor stamps this type URN, so a message built in code carries
			// it when serialized. The JSON constructor leaves whatever the base reads from the
			// payload.
			__TypeValue = "urn:pelmedex.com:configuration.people:skillsMessage";
		}

		/// <summary>
		/// Each SetValue call routes through the property setter, so a key present in the payload
		/// also flips its HasValue flag. A key that is absent leaves the flag false.
		/// </summary>
		protected SkillsMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
			json.SetValue(_AddedPropertyName, (v) => { Added = v; }, (v0) => PELMEDEX.WebServices.Core.JsonConverters.ToList(v0, (v1) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<SkillDataContract>(v1, SkillDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, "SkillsMessageDataContract");
			json.SetValue(_ChangedPropertyName, (v) => { Changed = v; }, (v0) => PELMEDEX.WebServices.Core.JsonConverters.ToList(v0, (v1) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<SkillDataContract>(v1, SkillDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, "SkillsMessageDataContract");
			// Removed entries are plain identifier strings rather than full skill objects, so they
			// convert with ToString instead of SkillDataContract.ConvertFromJson.
			json.SetValue(_RemovedPropertyName, (v) => { Removed = v; }, (v0) => PELMEDEX.WebServices.Core.JsonConverters.ToList(v0, PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, "SkillsMessageDataContract");
		}

		/// <summary>
		/// List of added skills. Each added skill provides its current resource representation.
		/// </summary>
		public global::System.Collections.Generic.List<SkillDataContract> Added {
			get {
				return _Added;
			}
			// Assigning null still marks the property as set, so HasValue means "assigned", not
			// "non-null".
			set {
				_Added = value;
				_AddedHasValue = true;
			}
		}
		private global::System.Collections.Generic.List<SkillDataContract> _Added;
		private bool _AddedHasValue;

		/// <summary>
		/// Indicates whether or not Added has been set. This is useful for PATCH requests where only a single property needs to be changed.
		/// </summary>
		public bool AddedHasValue {
			get {
				return _AddedHasValue;
			}
		}

		/// <summary>
		/// List of changed skills. Each changed skill provides its current resource representation after the change.
		/// </summary>
		public global::System.Collections.Generic.List<SkillDataContract> Changed {
			get {
				return _Changed;
			}
			set {
				_Changed = value;
				_ChangedHasValue = true;
			}
		}
		private global::System.Collections.Generic.List<SkillDataContract> _Changed;
		private bool _ChangedHasValue;

		/// <summary>
		/// Indicates whether or not Changed has been set. This is useful for PATCH requests where only a single property needs to be changed.
		/// </summary>
		public bool ChangedHasValue {
			get {
				return _ChangedHasValue;
			}
		}

		/// <summary>
		/// List of removed skills. Each removed skill provides its object identifier.
		/// </summary>
		public global::System.Collections.Generic.List<string> Removed {
			get {
				return _Removed;
			}
			set {
				_Removed = value;
				_RemovedHasValue = true;
			}
		}
		private global::System.Collections.Generic.List<string> _Removed;
		private bool _RemovedHasValue;

		/// <summary>
		/// Indicates whether or not Removed has been set. This is useful for PATCH requests where only a single property needs to be changed.
		/// </summary>
		public bool RemovedHasValue {
			get {
				return _RemovedHasValue;
			}
		}

		/// <summary>
		/// Base members are written first, then the three lists. With CollectionsOnlyIfPopulated,
		/// how a set but empty or null list is written is left to JsonBuilder.
		/// </summary>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
			builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
			builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
		}

		public static SkillsMessageDataContract CreateFromJson(string json) {
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A payload whose type name matches a registered subtype is built by that factory. A
		/// missing or unknown type name falls back to this class, so unregistered names never fail
		/// here.
		/// </summary>
		public static SkillsMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			string typeName;
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillsMessageDataContract> factory;
			if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new SkillsMessageDataContract(json);
		}

		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillsMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillsMessageDataContract>>();

		/// <summary>
		/// Registering twice under one name replaces the earlier factory. The factory is also
		/// registered with MultipleSubscriptionMessageDataContract so that base-typed parsing can
		/// produce this subtype too.
		/// </summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SkillsMessageDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Lists are shown with Convert.ToString, which prints the list type name rather than its
		/// items. "&lt;not set&gt;" separates never-assigned from assigned-null.
		/// </summary>
		public override string ToString() {
			return string.Format("[SkillsMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? global::System.Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? global::System.Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? global::System.Convert.ToString(_Removed) : "<not set>");
		}
	}

}
