/*
 * Carries a request with a Guid id and an optional inline-attachment flag, converted to and from
 * JSON. Both fields are value types, so each has a HasValue flag that tells an unset field apart
 * from Guid.Empty or false. The JSON constructor and AddMembers use the same two keys and options:
 * Mandatory for id and Nullable for isInlineAttachment. ConvertFromJson dispatches on the type
 * name to factories from RegisterSubtype and otherwise builds this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
	public class EmailInsertResponseManagementRequestDataContract : DataContractBase
	{
		private const string _IdPropertyName = "id";
		private const string _IsInlineAttachmentPropertyName = "isInlineAttachment";

		public EmailInsertResponseManagementRequestDataContract()
		{
		}

		protected EmailInsertResponseManagementRequestDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// JsonConverters.ToGuid turns the id value into a Guid, and ToBoolean does the same
			// for the flag on the next line.
			json.SetValue(_IdPropertyName, v => Id = v, JsonConverters.ToGuid, JsonBuilderOptions.Mandatory, "EmailInsertResponseManagementRequestDataContract");
			json.SetValue(_IsInlineAttachmentPropertyName, v => IsInlineAttachment = v, JsonConverters.ToBoolean, JsonBuilderOptions.Nullable, "EmailInsertResponseManagementRequestDataContract");
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailInsertResponseManagementRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailInsertResponseManagementRequestDataContract>>();

		/// <summary>
		/// Guid.Empty until assigned; check IdHasValue to learn whether it was ever set.
		/// </summary>
		private Guid _Id;
		private bool _IdHasValue;

		private bool _IsInlineAttachment;
		/// <summary>
		/// IsInlineAttachment returns false both when never set and when set to false; this flag is
		/// the only way to tell the two apart.
		/// </summary>
		private bool _IsInlineAttachmentHasValue;

		public Guid Id
		{
			get { return _Id; }
			set
			{
				_Id = value;
				_IdHasValue = true;
			}
		}
		public bool IdHasValue
		{
			get { return _IdHasValue; }
		}

		public bool IsInlineAttachment
		{
			get { return _IsInlineAttachment; }
			set
			{
				_IsInlineAttachment = value;
				_IsInlineAttachmentHasValue = true;
			}
		}
		public bool IsInlineAttachmentHasValue
		{
			get { return _IsInlineAttachmentHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.Mandatory, JsonBuilder.SerializeGuid);
			// A flag set to false and one never set reach the builder with the same value but
			// different HasValue arguments.
			builder.AddMember(_IsInlineAttachmentPropertyName, _IsInlineAttachment, _IsInlineAttachmentHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeBoolean);
		}

		public static EmailInsertResponseManagementRequestDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static EmailInsertResponseManagementRequestDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailInsertResponseManagementRequestDataContract> valueFactory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory))
			{
				return valueFactory(json);
			}
			return new EmailInsertResponseManagementRequestDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailInsertResponseManagementRequestDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Convert.ToString formats the Guid and the bool, the latter as True or False; unset
			// fields print <not set>.
			return string.Format("[EmailInsertResponseManagementRequestDataContract: Id='{0}', IsInlineAttachment='{1}']", _IdHasValue ? Convert.ToString(_Id) : "<not set>", _IsInlineAttachmentHasValue ? Convert.ToString(_IsInlineAttachment) : "<not set>");
		}
	}
}
