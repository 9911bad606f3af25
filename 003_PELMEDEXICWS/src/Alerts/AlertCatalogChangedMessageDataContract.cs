/*
 * Carries a catalog-change message that lists alert sets added, alert sets removed by string
 * identifier, and alert sets changed, and converts it to and from the JSON dictionaries used by
 * the web service core. Reading goes from CreateFromJson to ParseObject to ConvertFromJson, which
 * either hands the dictionary to a registered subtype factory or runs the protected dictionary
 * constructor. Writing goes through AddMembers. Each list has a HasValue flag that its setter
 * raises, so a list never assigned can be told apart from one assigned null.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Alerts
{
	public class AlertCatalogChangedMessageDataContract
		: PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		public AlertCatalogChangedMessageDataContract()
		{
			// Only the parameterless constructor assigns the inherited type value; the dictionary
			// constructor leaves that to base(json).
			__TypeValue = "urn:pelmedex.com:alerts:alertCatalogChangedMessage";
		}

		protected AlertCatalogChangedMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			// base(json) has already filled the inherited message members. Each SetValue gets a
			// setter lambda that goes through the public property, so whenever it assigns a value
			// the matching HasValue flag becomes true. The added and changed lists convert each
			// element through AlertSetDataContract.ConvertFromJson.
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<AlertSetDataContract>>(json, _AlertSetsAddedPropertyName, v => AlertSetsAdded = v, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<AlertSetDataContract>(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject<AlertSetDataContract>(o1, AlertSetDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitNullIsSet, "AlertCatalogChangedMessageDataContract");
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<string>>(json, _AlertSetsRemovedPropertyName, v => AlertSetsRemoved = v, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<string>(o0, PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitNullIsSet, "AlertCatalogChangedMessageDataContract");
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<AlertSetDataContract>>(json, _AlertSetsChangedPropertyName, v => AlertSetsChanged = v, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<AlertSetDataContract>(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject<AlertSetDataContract>(o1, AlertSetDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitNullIsSet, "AlertCatalogChangedMessageDataContract");
		}


		public global::System.Collections.Generic.List<AlertSetDataContract> AlertSetsAdded
		{
			get { return _AlertSetsAdded; }
			// Assigning null still raises the flag, so AddMembers receives true for this member
			// and an explicit null stays distinct from a list never assigned.
			set { _AlertSetsAdded = value; _AlertSetsAddedHasValue = true; }
		}

		/// <summary>
		/// Nothing clears the flag once it is raised; only a new instance starts out not set.
		/// </summary>
		public bool AlertSetsAddedHasValue
		{
			get { return _AlertSetsAddedHasValue; }
		}
		public global::System.Collections.Generic.List<string> AlertSetsRemoved
		{
			get { return _AlertSetsRemoved; }
			set { _AlertSetsRemoved = value; _AlertSetsRemovedHasValue = true; }
		}

		public bool AlertSetsRemovedHasValue
		{
			get { return _AlertSetsRemovedHasValue; }
		}
		public global::System.Collections.Generic.List<AlertSetDataContract> AlertSetsChanged
		{
			get { return _AlertSetsChanged; }
			set { _AlertSetsChanged = value; _AlertSetsChangedHasValue = true; }
		}

		public bool AlertSetsChangedHasValue
		{
			get { return _AlertSetsChangedHasValue; }
		}

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			// Inherited members are added first, then the three lists in the fixed order added,
			// removed, changed. Each call passes the HasValue flag with the value and a serializer
			// that walks the list one element at a time.
			base.AddMembers(builder);
			builder.AddMember<global::System.Collections.Generic.List<AlertSetDataContract>>(_AlertSetsAddedPropertyName, _AlertSetsAdded, _AlertSetsAddedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitNullIsSet, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<AlertSetDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
			builder.AddMember<global::System.Collections.Generic.List<string>>(_AlertSetsRemovedPropertyName, _AlertSetsRemoved, _AlertSetsRemovedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitNullIsSet, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<string>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
			builder.AddMember<global::System.Collections.Generic.List<AlertSetDataContract>>(_AlertSetsChangedPropertyName, _AlertSetsChanged, _AlertSetsChangedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitNullIsSet, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<AlertSetDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
		}

		public static AlertCatalogChangedMessageDataContract CreateFromJson(string json)
		{
			// ParseObject only returns a dictionary, so JSON whose top level is not an object
			// throws ArgumentException here.
			return AlertCatalogChangedMessageDataContract.ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		public static AlertCatalogChangedMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName;
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertCatalogChangedMessageDataContract> factory;
			// A null type name, or one absent from this class's registry, falls through to the
			// plain constructor, so an unknown type name still yields an
			// AlertCatalogChangedMessageDataContract rather than an error.
			if ((typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json)) != null && AlertCatalogChangedMessageDataContract._SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new AlertCatalogChangedMessageDataContract(json);
			}
		}

		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertCatalogChangedMessageDataContract> factory)
		{
			// The indexer means a second registration under the same typeName replaces the first
			// instead of throwing.
			AlertCatalogChangedMessageDataContract._SubtypeFactories[typeName] = factory;
			// The MessageDataContract registry is also given this typeName and factory, so the
			// base class can map the type name as well.
			PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Unset members print <not set>. A set list goes through Convert.ToString, which for a
			// List gives its type name rather than its elements. A list that was set to null
			// prints as an empty string.
			return string.Format("[AlertCatalogChangedMessageDataContract: AlertSetsAdded='{0}', AlertSetsRemoved='{1}', AlertSetsChanged='{2}']", this._AlertSetsAddedHasValue ? global::System.Convert.ToString(this._AlertSetsAdded) : "<not set>", this._AlertSetsRemovedHasValue ? global::System.Convert.ToString(this._AlertSetsRemoved) : "<not set>", this._AlertSetsChangedHasValue ? global::System.Convert.ToString(this._AlertSetsChanged) : "<not set>");
		}

		private const string _AlertSetsAddedPropertyName = "alertSetsAdded";
		private const string _AlertSetsRemovedPropertyName = "alertSetsRemoved";
		private const string _AlertSetsChangedPropertyName = "alertSetsChanged";
		private global::System.Collections.Generic.List<AlertSetDataContract> _AlertSetsAdded;
		private bool _AlertSetsAddedHasValue;
		private global::System.Collections.Generic.List<string> _AlertSetsRemoved;
		private bool _AlertSetsRemovedHasValue;
		private global::System.Collections.Generic.List<AlertSetDataContract> _AlertSetsChanged;
		private bool _AlertSetsChangedHasValue;
		/// <summary>
		/// This registry is shared by every instance and keyed by type name. Only RegisterSubtype
		/// fills it, because this class adds no subtypes itself.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertCatalogChangedMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertCatalogChangedMessageDataContract>>();
	}
}

#pragma warning restore 1591
