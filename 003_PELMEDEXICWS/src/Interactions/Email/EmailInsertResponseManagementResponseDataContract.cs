/*
 * Carries the reply to an insert request as one optional contentId string. JSON is read through
 * the protected constructor and written through AddMembers under the same key and the Nullable
 * option. ConvertFromJson reads the type name and defers to a factory added with RegisterSubtype
 * when one matches, and otherwise constructs this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
	public class EmailInsertResponseManagementResponseDataContract : DataContractBase
	{
		private const string _ContentIdPropertyName = "contentId";

		public EmailInsertResponseManagementResponseDataContract()
		{
		}

		protected EmailInsertResponseManagementResponseDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Uses the same key constant and Nullable option as AddMembers, so reading and writing
			// agree on this member; change both together.
			json.SetValue(_ContentIdPropertyName, v => ContentId = v, JsonConverters.ToString, JsonBuilderOptions.Nullable, "EmailInsertResponseManagementResponseDataContract");
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailInsertResponseManagementResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailInsertResponseManagementResponseDataContract>>();

		private string _ContentId;
		/// <summary>
		/// Set to true by any ContentId assignment, null included, and never cleared.
		/// </summary>
		private bool _ContentIdHasValue;

		public string ContentId
		{
			get { return _ContentId; }
			set
			{
				_ContentId = value;
				_ContentIdHasValue = true;
			}
		}
		public bool ContentIdHasValue
		{
			get { return _ContentIdHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ContentIdPropertyName, _ContentId, _ContentIdHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
		}

		public static EmailInsertResponseManagementResponseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static EmailInsertResponseManagementResponseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailInsertResponseManagementResponseDataContract> valueFactory;
			// Both conditions are needed: a null type name skips the lookup, and an unregistered
			// name falls through to this class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory))
			{
				return valueFactory(json);
			}
			return new EmailInsertResponseManagementResponseDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailInsertResponseManagementResponseDataContract> factory)
		{
			// Registering a name again overwrites the earlier factory; nothing is forwarded to
			// another class.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// A ContentId set to null prints empty quotes, because string.Format writes a null
			// argument as empty text.
			return string.Format("[EmailInsertResponseManagementResponseDataContract: ContentId='{0}']", _ContentIdHasValue ? Convert.ToString(_ContentId) : "<not set>");
		}
	}
}
