using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Configuration.People;
using PELMEDEX.ICWS.Messaging;




#nullable enable

namespace PELMEDEX.ICWS.Configuration.People
{
	/// <summary>
	///     AccountCodesConfigurationMessage.
	/// </summary>
	public partial class AccountCodesConfigurationMessageDataContract : MessageDataContract
	{
		/// <summary>
		/// This JSON key holds the nested configuration object. The constructor and AddMembers both
		/// depend on it.
		/// </summary>
		private const string _AccountCodesConfigurationPropertyName = "accountCodesConfiguration";

		private AccountCodesConfigurationDataContract? _AccountCodesConfiguration;
		private bool _AccountCodesConfigurationHasValue;

		/// <summary>
		///     Creates a new AccountCodesConfigurationMessageDataContract.
		/// </summary>
		public AccountCodesConfigurationMessageDataContract()
			: base()
		{
			// Only the parameterless constructor assigns the type URN. The JSON constructor leaves
			// __TypeValue to the base constructor and the incoming data.
			__TypeValue = "urn:pelmedex.com:configuration.people:accountCodesConfigurationMessage";
		}

		/// <summary>
		///     Creates a new AccountCodesConfigurationMessageDataContract from JSON string.
		/// </summary>
		/// <param name="json">JSON string.</param>
		/// <returns>AccountCodesConfigurationMessageDataContract instance.</returns>
		/// <exception cref="System.ArgumentNullException">If json is null.</exception>
		/// <exception cref="System.ArgumentException">If json is invalid.</exception>
		public static new AccountCodesConfigurationMessageDataContract CreateFromJson(string json)
		{
			// ParseObject returns the parsed result as a dictionary, so the JSON text must be an
			// object at the top level.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		///     Converts the given json object into an instance of AccountCodesConfigurationMessageDataContract.
		/// </summary>
		/// <param name="json">Json object.</param>
		/// <returns>AccountCodesConfigurationMessageDataContract instance.</returns>
		/// <exception cref="System.ArgumentNullException">If json is null.</exception>
		/// <exception cref="System.ArgumentException">If json is invalid.</exception>
		public static new AccountCodesConfigurationMessageDataContract ConvertFromJson(IDictionary<string, object?> json)
		{
			string? typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object?>, AccountCodesConfigurationMessageDataContract>? factory;
			// If __type matches a registered subtype, that factory builds the message. Otherwise
			// this class is used, even if __type names something else.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new AccountCodesConfigurationMessageDataContract(json);
		}

		/// <summary>
		/// This is a static table, separate from MessageDataContract's own. The "new"
		/// RegisterSubtype below fills both tables.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object?>, AccountCodesConfigurationMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object?>, AccountCodesConfigurationMessageDataContract>>();
		/// <summary>
		///     Registers a factory for creating instances of a subtype of AccountCodesConfigurationMessageDataContract.
		/// </summary>
		/// <param name="typeName">Value of the __type field of the data to be converted.</param>
		/// <param name="factory">Factory method for creating instances of the specified type.</param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object?>, AccountCodesConfigurationMessageDataContract> factory)
		{
			// The local registration serves calls made directly on this class.
			_SubtypeFactories[typeName] = factory;
			// Registering with the base as well lets a generic MessageDataContract.ConvertFromJson
			// produce the subtype. Without it, only callers that go through this class would find
			// the factory.
			MessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		///     Creates a new AccountCodesConfigurationMessageDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON object.</param>
		/// <exception cref="System.ArgumentNullException">If json is null.</exception>
		/// <exception cref="System.ArgumentException">If json is invalid.</exception>
		protected AccountCodesConfigurationMessageDataContract(IDictionary<string, object?> json)
			: base(json)
		{
			// The nested object is built through
			// AccountCodesConfigurationDataContract.ConvertFromJson, so that class's registered
			// subtypes apply. It is read with None, unlike the nested class's own members.
			json.SetValue(_AccountCodesConfigurationPropertyName, v => AccountCodesConfiguration = v, o0 => JsonConverters.ToObject(o0, AccountCodesConfigurationDataContract.ConvertFromJson), JsonBuilderOptions.None, "AccountCodesConfigurationMessageDataContract");
		}

		/// <summary>
		///     Gets or sets AccountCodesConfiguration.
		///     Note that this property must be set to a non-null value in order for the property to be considered "set".
		/// </summary>
		public AccountCodesConfigurationDataContract? AccountCodesConfiguration
		{
			get { return _AccountCodesConfiguration; }

			set
			{
				// Any assignment, including null, marks the configuration as set. A null set this
				// way is tracked separately from never assigned.
				_AccountCodesConfiguration = value;
				_AccountCodesConfigurationHasValue = true;
			}
		}

		/// <summary>
		///     Gets whether AccountCodesConfiguration has been explicitly set.
		/// </summary>
		public bool AccountCodesConfigurationHasValue { get { return _AccountCodesConfigurationHasValue; } }

		/// <summary>
		///     Adds the members of this data contract to a JSON string builder.
		/// </summary>
		/// <param name="builder">The JSON string builder.</param>
		/// <exception cref="System.ArgumentNullException">If builder is null.</exception>
		protected override void AddMembers(JsonBuilder builder)
		{
			// MessageDataContract members are written first, ahead of "accountCodesConfiguration".
			base.AddMembers(builder);
			builder.AddMember(_AccountCodesConfigurationPropertyName, _AccountCodesConfiguration, _AccountCodesConfigurationHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		///     Returns a string representation of the object.
		/// </summary>
		/// <returns>A string representation of the object.</returns>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			// The nested configuration is rendered by its own ToString. A set null prints as an
			// empty string.
			builder.AppendFormat(CultureInfo.InvariantCulture, "[AccountCodesConfigurationMessageDataContract: AccountCodesConfiguration='{0}']", _AccountCodesConfigurationHasValue ? Convert.ToString(_AccountCodesConfiguration) : "<not set>");
			return builder.ToString();
		}
	}
}
