using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;
namespace PELMEDEX.ICWS.Configuration.People
{
	public class ClientTemplatesMessageDataContract
		: MultipleSubscriptionMessageDataContract
	{
		public ClientTemplatesMessageDataContract() {
			// Only this public constructor stamps the message type. The JSON constructor relies on
			// the base class to read it.
			__TypeValue = "urn:pelmedex.com:configuration.people:clientTemplatesMessage";
		}

		protected ClientTemplatesMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// With IgnoreNotSet, a key missing from the JSON should leave the property unassigned,
			// so its HasValue flag stays false and AddMembers will not write it back.
			json.SetValue(_AddedPropertyName, v => Added = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ClientTemplateDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreNotSet, "ClientTemplatesMessageDataContract");
			json.SetValue(_ChangedPropertyName, v => Changed = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ClientTemplateDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreNotSet, "ClientTemplatesMessageDataContract");
			// Removed entries are plain strings rather than full template objects, so each element
			// is converted with ToString.
			json.SetValue(_RemovedPropertyName, v => Removed = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.IgnoreNotSet, "ClientTemplatesMessageDataContract");
		}

		private const string _AddedPropertyName = "added";
		private List<ClientTemplateDataContract> _Added;
		private bool _AddedHasValue;

		/// <summary>
		/// Gets or sets the Added.
		/// </summary>
		/// <value>The Added.</value>
		public List<ClientTemplateDataContract> Added
		{
			get { return _Added; }
			// Any assignment, including null, marks the property as set. Only a property that was
			// never assigned counts as unset.
			set { _Added = value; _AddedHasValue = true; }
		}

		/// <summary>
		/// Check to see if the property's value has been set.
		/// This property should not be used outside of PELMEDEX libraries.
		/// </summary>
		public bool AddedHasValue { get { return _AddedHasValue; } }

		private const string _ChangedPropertyName = "changed";
		private List<ClientTemplateDataContract> _Changed;
		private bool _ChangedHasValue;

		/// <summary>
		/// Gets or sets the Changed.
		/// </summary>
		/// <value>The Changed.</value>
		public List<ClientTemplateDataContract> Changed
		{
			get { return _Changed; }
			set { _Changed = value; _ChangedHasValue = true; }
		}

		/// <summary>
		/// Check to see if the property's value has been set.
		/// This property should not be used outside of PELMEDEX libraries.
		/// </summary>
		public bool ChangedHasValue { get { return _ChangedHasValue; } }

		private const string _RemovedPropertyName = "removed";
		private List<string> _Removed;
		private bool _RemovedHasValue;

		/// <summary>
		/// Gets or sets the Removed.
		/// </summary>
		/// <value>The Removed.</value>
		public List<string> Removed
		{
			get { return _Removed; }
			set { _Removed = value; _RemovedHasValue = true; }
		}

		/// <summary>
		/// Check to see if the property's value has been set.
		/// This property should not be used outside of PELMEDEX libraries.
		/// </summary>
		public bool RemovedHasValue { get { return _RemovedHasValue; } }

		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members are added first, so the inherited fields come before added, changed
			// and removed in the output.
			base.AddMembers(builder);
			// The HasValue flag is passed along with the value so that an unassigned list can be
			// left out under IgnoreNotSet.
			builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.IgnoreNotSet, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.IgnoreNotSet, list1 => JsonBuilder.SerializeList(list1, JsonBuilder.SerializeDataContract));
			builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.IgnoreNotSet, list2 => JsonBuilder.SerializeList(list2, JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Create an instance of <see cref="PELMEDEX.ICWS.Configuration.People.ClientTemplatesMessageDataContract"/> from a Json string.
		/// This should not be needed unless you are integrating with an PELMEDEX assembly.
		/// </summary>
		/// <param name="json">
		/// A <see cref="System.String"/> which is a Json string
		/// </param>
		/// <returns>
		/// A <see cref="PELMEDEX.ICWS.Configuration.People.ClientTemplatesMessageDataContract"/> which can be used to send PELMEDEX.ICWS.Configuration.People.ClientTemplatesMessageDataContract messages.
		/// </returns>
		public static ClientTemplatesMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Convert a JSON object to an instance of <see cref="PELMEDEX.ICWS.Configuration.People.ClientTemplatesMessageDataContract"/>.
		/// You should not need to use this method unless you are integrating with PELMEDEX.
		/// </summary>
		/// <param name="json">
		/// A <see cref="IDictionary`2"/>
		/// </param>
		/// <returns>
		/// A <see cref="PELMEDEX.ICWS.Configuration.People.ClientTemplatesMessageDataContract"/>
		/// </returns>
		public static ClientTemplatesMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// If the JSON carries no type name, or one with no registered factory, the object is
			// built as this class itself.
			var typeName = json.GetTypeNameOrNull();
			if(typeName != null)
			{
				Func<IDictionary<string, object>, ClientTemplatesMessageDataContract> factory;
				// The factory receives the same dictionary, so a derived constructor can pass it
				// on to this protected constructor to fill the shared members.
				if(_SubtypeFactories.TryGetValue(typeName, out factory))
					return factory(json);
			}

			return new ClientTemplatesMessageDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ClientTemplatesMessageDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, ClientTemplatesMessageDataContract>>();

		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ClientTemplatesMessageDataContract> factory)
		{
			// Storing the factory here lets this class's ConvertFromJson dispatch on the type
			// name. Passing it to the base table as well lets the base class's conversion produce
			// the same subtype. Registering an existing name again replaces the earlier factory in
			// this table.
			_SubtypeFactories[typeName] = factory;
			MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Convert.ToString on a List gives its type name rather than its items, so this shows
			// which lists are set but not what they contain.
			return string.Format("[ClientTemplatesMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']"
				, _AddedHasValue ? Convert.ToString(_Added) : "<not set>"
				, _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>"
				, _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>"
			);
		}
	}
}
