/*
 * Carries one optional integer, NumberOfHistoryMessages, under the JSON key
 * "numberOfHistoryMessages", with a flag recording whether it was set. The json constructor reads
 * it with JsonConverters.ToInt32, and AddMembers writes it with SerializeInt; both pass
 * IgnoreNull. ConvertFromJson and RegisterSubtype use the same type-name factory lookup as the
 * other data contracts here.
 */
#pragma warning disable 1591

using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	public class HistorySubscriptionParametersDataContract
		: global::PELMEDEX.WebServices.Core.DataContractBase
	{
		// Constructors

		public HistorySubscriptionParametersDataContract()
		{
		}
		
		protected HistorySubscriptionParametersDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{

			// The setter lambda goes through the property, so a value read here also raises the
			// flag.
			json.SetValue(
				_NumberOfHistoryMessagesPropertyName,
				v => NumberOfHistoryMessages = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistorySubscriptionParametersDataContract");
		}

		// Instance Properties

		public int NumberOfHistoryMessages
		{
			get
			{
				return _NumberOfHistoryMessages;
			}
			// No range is checked here; zero and negative values are stored and flagged like any
			// other. The flag is what separates an explicit 0 from the default 0 of an unset
			// field.
			set
			{
				_NumberOfHistoryMessages = value;
				_NumberOfHistoryMessagesHasValue = true;
			}
		}

		public bool NumberOfHistoryMessagesHasValue
		{
			get
			{
				return _NumberOfHistoryMessagesHasValue;
			}
		}

		// Instance Methods

		protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			// Base members come first, then the single integer member with its flag.
			base.AddMembers(builder);
			builder.AddMember(
				_NumberOfHistoryMessagesPropertyName,
				_NumberOfHistoryMessages,
				_NumberOfHistoryMessagesHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
		}

		// Static Methods

		public static HistorySubscriptionParametersDataContract CreateFromJson(global::System.String json)
		{
			// Parses the text into a dictionary, then hands it to ConvertFromJson for the subtype
			// lookup.
			return ConvertFromJson(
				global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		public static HistorySubscriptionParametersDataContract ConvertFromJson(
			global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>,
				HistorySubscriptionParametersDataContract> factory;
			// With no registered name, this class is built directly; a dictionary with no type
			// name gives a plain instance.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new HistorySubscriptionParametersDataContract(json);
		}

		public static void RegisterSubtype(
			string typeName,
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>,
				HistorySubscriptionParametersDataContract> factory)
		{
			// Overwrites any factory already stored under typeName.
			_SubtypeFactories[typeName] = factory;
		}

		// Overrides

		public override string ToString()
		{
			return string.Format("[HistorySubscriptionParametersDataContract: " +
				"NumberOfHistoryMessages='{0}']",
				_NumberOfHistoryMessagesHasValue ? Convert.ToString(_NumberOfHistoryMessages) : "<not set>");
		}

		// Members

		private const string _NumberOfHistoryMessagesPropertyName = "numberOfHistoryMessages";

		private int _NumberOfHistoryMessages;
		private bool _NumberOfHistoryMessagesHasValue;

		private static readonly global::System.Collections.Generic.Dictionary<string,
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistorySubscriptionParametersDataContract>>
			_SubtypeFactories = new global::System.Collections.Generic.Dictionary<string,
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistorySubscriptionParametersDataContract>>();
	}
}
