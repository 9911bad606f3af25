/*
 * Represents one incremental update to a template subscription as three optional lists: added
 * templates, changed templates and removed entries held as strings. The JSON constructor runs
 * base(json) first, then reads each list through its property setter so that the matching
 * has-value flag is raised. AddMembers writes the base members and then the three lists together
 * with those flags. ConvertFromJson picks a subtype factory registered under the JSON's type name
 * before falling back to this class, and RegisterSubtype records each factory both here and in the
 * base message registry.
 */
namespace PELMEDEX.ICWS.Configuration.People
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.ICWS.Messaging;
	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// Incremental updates to a subscription of people configuration templates.
	/// </summary>
	public partial class ClientConfigurationTemplatesMessageDataContract : MultipleSubscriptionMessageDataContract
	{
		/// <summary>
		/// The new modifier hides the base class's registry with one typed to this class. Only this
		/// type's ConvertFromJson consults it.
		/// </summary>
		private new static readonly Dictionary<string, Func<IDictionary<string, object>, ClientConfigurationTemplatesMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ClientConfigurationTemplatesMessageDataContract>>();

		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";

		private List<ClientConfigurationTemplateDataContract> _Added;
		private bool _AddedHasValue = false;

		private List<ClientConfigurationTemplateDataContract> _Changed;
		private bool _ChangedHasValue = false;

		private List<string> _Removed;
		private bool _RemovedHasValue = false;

		public ClientConfigurationTemplatesMessageDataContract()
		{
			// Stamps new instances with this message's type URN in the inherited __TypeValue. The
			// JSON constructor does not assign it and leaves that field to whatever base(json)
			// sets.
			__TypeValue = "urn:pelmedex.com:configuration.people:clientConfigurationTemplatesMessage";
		}

		protected ClientConfigurationTemplatesMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Unlike Items in the templates contract, each list here is read with the Nullable
			// option mask. Each setter goes through the property, so a value handed over also
			// raises its has-value flag. Template elements are converted by
			// ClientConfigurationTemplateDataContract.ConvertFromJson.
			json.SetValue<List<ClientConfigurationTemplateDataContract>>
			(
				propertyName: _AddedPropertyName,
				setter: v => Added = v,
				converter: o0 => JsonConverters.ToList<ClientConfigurationTemplateDataContract>(o0, o1 => JsonConverters.ToObject<ClientConfigurationTemplateDataContract>(o1, ClientConfigurationTemplateDataContract.ConvertFromJson)),
				optionsMask: JsonBuilderOptions.Nullable,
				contractName: "ClientConfigurationTemplatesMessageDataContract"
			);
			json.SetValue<List<ClientConfigurationTemplateDataContract>>
			(
				propertyName: _ChangedPropertyName,
				setter: v => Changed = v,
				converter: o0 => JsonConverters.ToList<ClientConfigurationTemplateDataContract>(o0, o1 => JsonConverters.ToObject<ClientConfigurationTemplateDataContract>(o1, ClientConfigurationTemplateDataContract.ConvertFromJson)),
				optionsMask: JsonBuilderOptions.Nullable,
				contractName: "ClientConfigurationTemplatesMessageDataContract"
			);
			// Removed holds plain strings rather than template objects, so each element goes
			// through JsonConverters.ToString.
			json.SetValue<List<string>>
			(
				propertyName: _RemovedPropertyName,
				setter: v => Removed = v,
				converter: o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString),
				optionsMask: JsonBuilderOptions.Nullable,
				contractName: "ClientConfigurationTemplatesMessageDataContract"
			);
		}

		/// <summary>
		/// Supported Templates added by the server to the subscription. Any data received for Templates that are currently subscribed will be interpreted as replacement data.
		/// </summary>
		public List<ClientConfigurationTemplateDataContract> Added
		{
			get
			{
				return _Added;
			}
			set
			{
				_Added = value;
				// Raised even for null, so an assigned null list still counts as set; the same
				// holds for Changed and Removed.
				_AddedHasValue = true;
			}
		}

		/// <summary>
		/// Indicates whether the optional <see cref="Added"/> property has been set and is available to read.
		/// </summary>
		public bool AddedHasValue
		{
			get
			{
				return _AddedHasValue;
			}
		}

		/// <summary>
		/// Supported Templates changed by the server that are currently subscribed.
		/// </summary>
		public List<ClientConfigurationTemplateDataContract> Changed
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

		/// <summary>
		/// Indicates whether the optional <see cref="Changed"/> property has been set and is available to read.
		/// </summary>
		public bool ChangedHasValue
		{
			get
			{
				return _ChangedHasValue;
			}
		}

		/// <summary>
		/// Templates removed from service or no longer supported.
		/// </summary>
		public List<string> Removed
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

		/// <summary>
		/// Indicates whether the optional <see cref="Removed"/> property has been set and is available to read.
		/// </summary>
		public bool RemovedHasValue
		{
			get
			{
				return _RemovedHasValue;
			}
		}

		/// <inheritdoc />
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Each list is passed with its own has-value flag and the Nullable option, which
			// matches the mask used when reading in the JSON constructor. Removed is serialized
			// element by element with SerializeString instead of SerializeDataContract.
			builder.AddMember<List<ClientConfigurationTemplateDataContract>>
			(
				propertyName: _AddedPropertyName,
				value: _Added,
				hasValue: _AddedHasValue,
				options: JsonBuilderOptions.Nullable,
				serializer: list0 => JsonBuilder.SerializeList<ClientConfigurationTemplateDataContract>(list0, JsonBuilder.SerializeDataContract)
			);
			builder.AddMember<List<ClientConfigurationTemplateDataContract>>
			(
				propertyName: _ChangedPropertyName,
				value: _Changed,
				hasValue: _ChangedHasValue,
				options: JsonBuilderOptions.Nullable,
				serializer: list0 => JsonBuilder.SerializeList<ClientConfigurationTemplateDataContract>(list0, JsonBuilder.SerializeDataContract)
			);
			builder.AddMember<List<string>>
			(
				propertyName: _RemovedPropertyName,
				value: _Removed,
				hasValue: _RemovedHasValue,
				options: JsonBuilderOptions.Nullable,
				serializer: list0 => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString)
			);
		}

		public new static ClientConfigurationTemplatesMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static ClientConfigurationTemplatesMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			// Example: after RegisterSubtype("Y", g), a JSON object with type name "Y" returns
			// g(json). A null or unregistered name builds this class, and so does the name this
			// type itself is registered under if no factory was recorded for it.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
			{
				return factory(json);
			}

			return new ClientConfigurationTemplatesMessageDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ClientConfigurationTemplatesMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registering the same factory in the base registry lets lookups made through
			// MultipleSubscriptionMessageDataContract find this subtype. Passing the factory there
			// is allowed because Func is covariant in its return type.
			MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <inheritdoc />
		public override string ToString()
		{
			// Each unset list prints <not set>. A set list prints its List type name, because
			// Convert.ToString does not list elements, and a null list prints an empty string.
			return string.Format
			(
				"[ClientConfigurationTemplatesMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']",
				_AddedHasValue ? Convert.ToString(_Added) : "<not set>",
				_ChangedHasValue ? Convert.ToString(_Changed) : "<not set>",
				_RemovedHasValue ? Convert.ToString(_Removed) : "<not set>"
			);
		}
	}
}
