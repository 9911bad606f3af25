using System;
using System.Collections;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
	/// <summary>
	/// Provides information about a Directory that has been modified.
	/// </summary>
	public class DirectoryMessageDataContract : DirectoryMessageBaseDataContract
	{
		//
		// SubscriptionId
		//
		private const string _SubscriptionIdPropertyName = "subscriptionId";
		private string _SubscriptionId;
		/// <summary>
		/// Tracks whether SubscriptionId was assigned, so an absent subscription id can be told
		/// apart from one assigned null.
		/// </summary>
		private bool _SubscriptionIdHasValue = false;
		//
		// SubscriptionId
		//
		/// <summary>
		/// Gets or sets the identifier of directory subscription that updates directory.
		/// </summary>
		public string SubscriptionId
		{
			get { return _SubscriptionId; }
			set
			{
				_SubscriptionId = value;
				_SubscriptionIdHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether SubscriptionId has been set.
		/// </summary>
		public bool SubscriptionIdHasValue { get { return _SubscriptionIdHasValue; } }

		/// <summary>
		/// Creates a new instance of DirectoryMessageDataContract.
		/// </summary>
		public DirectoryMessageDataContract()
		{
			// Runs after the base constructor, so this type name replaces directoryMessageBase for
			// instances made in code.
			__TypeValue = "urn:pelmedex.com:directories:directoryMessage";
		}

		/// <summary>
		/// Creates a new instance of DirectoryMessageDataContract from a JSON dictionary.
		/// </summary>
		/// <param name="json">A JSON dictionary.</param>
		protected DirectoryMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// SubscriptionId uses JsonBuilderOptions.None, unlike the Optional members read by the
			// base constructor before it.
			json.SetValue<string>(
				_SubscriptionIdPropertyName,
				propertyValue => SubscriptionId = propertyValue,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				nameof(DirectoryMessageDataContract)
			);
		}

		/// <summary>
		/// Adds the serializable members for this instance to a JSON string builder.
		/// Calls the base <c>AddMembers</c> method first, which adds all members from
		/// base datacontract types, then adds members for the underlying datacontract type.
		/// </summary>
		/// <param name="builder">A JsonBuilder for adding members</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(
				_SubscriptionIdPropertyName,
				_SubscriptionId,
				_SubscriptionIdHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString
			);
		}

		/// <summary>
		/// Converts a JSON string into a DirectoryMessageDataContract.
		/// </summary>
		/// <param name="json">A string containing a JSON object.</param>
		public static DirectoryMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON dictionary into a DirectoryMessageDataContract instance.
		/// </summary>
		/// <param name="json">The JSON dictionary resulting from parsing a JSON string.</param>
		public static new DirectoryMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DirectoryMessageDataContract> factory;
			// Only subtypes registered on this class are checked here; otherwise the result is a
			// plain DirectoryMessageDataContract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);

			return new DirectoryMessageDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, DirectoryMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DirectoryMessageDataContract>>();

		/// <summary>
		/// Registers a factory function to construct a specific subtype of DirectoryMessageDataContract.
		/// </summary>
		/// <param name="typeName">A specific dataContract type that is a subtype of DirectoryMessageDataContract.</param>
		/// <param name="factory">A factory function to construct the specified dataContract type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DirectoryMessageDataContract> factory)
		{
			// Registration climbs the chain: this class, then DirectoryMessageBaseDataContract,
			// then MessageDataContract, so any of the three parse entry points finds the subtype.
			_SubtypeFactories[typeName] = factory;
			DirectoryMessageBaseDataContract.RegisterSubtype(
				typeName,
				factory
			);
		}


		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		public override string ToString()
		{
			// Lists only SubscriptionId; the counts and contact lists held by the base class are
			// left out of this string.
			return string.Format("[DirectoryMessageDataContract: SubscriptionId='{0}']",
				_SubscriptionIdHasValue ? Convert.ToString(_SubscriptionId) : "<not set>"
			);
		}
	}
}
