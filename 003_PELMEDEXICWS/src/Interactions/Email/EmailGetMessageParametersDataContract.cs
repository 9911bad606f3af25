/*
 * Holds the parameters for fetching one email message: a single messageId string, read from and
 * written to JSON. The JSON constructor passes its key with JsonBuilderOptions.Mandatory, and
 * AddMembers passes the same option on output. ConvertFromJson picks a registered subtype by type
 * name or else builds this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
	public class EmailGetMessageParametersDataContract : DataContractBase
	{
		private const string _MessageIdPropertyName = "messageId";

		/// <summary>
		/// No type identifier is assigned, unlike the email contents response and attachment
		/// classes.
		/// </summary>
		public EmailGetMessageParametersDataContract()
		{
		}

		protected EmailGetMessageParametersDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_MessageIdPropertyName, v => MessageId = v, JsonConverters.ToString, JsonBuilderOptions.Mandatory, "EmailGetMessageParametersDataContract");
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailGetMessageParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailGetMessageParametersDataContract>>();

		private string _MessageId;
		/// <summary>
		/// False until MessageId is assigned; assigning null still sets it, so a true flag and a
		/// null MessageId can hold together.
		/// </summary>
		private bool _MessageIdHasValue;

		public string MessageId
		{
			get { return _MessageId; }
			set
			{
				_MessageId = value;
				_MessageIdHasValue = true;
			}
		}
		public bool MessageIdHasValue
		{
			get { return _MessageIdHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The flag travels with the value, so the builder receives an unset id and a null id
			// as different inputs.
			builder.AddMember(_MessageIdPropertyName, _MessageId, _MessageIdHasValue, JsonBuilderOptions.Mandatory, JsonBuilder.SerializeString);
		}

		public static EmailGetMessageParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static EmailGetMessageParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailGetMessageParametersDataContract> valueFactory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory))
			{
				return valueFactory(json);
			}
			return new EmailGetMessageParametersDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailGetMessageParametersDataContract> factory)
		{
			// Nothing is forwarded to a base registry here, unlike the attachment classes; a
			// repeated name replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// For example, MessageId set to "abc" prints MessageId='abc', and a MessageId never
			// set prints MessageId='<not set>'.
			return string.Format("[EmailGetMessageParametersDataContract: MessageId='{0}']", _MessageIdHasValue ? Convert.ToString(_MessageId) : "<not set>");
		}
	}
}
