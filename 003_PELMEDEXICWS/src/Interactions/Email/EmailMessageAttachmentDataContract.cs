/*
 * Concrete message attachment that adds nothing to EmailMessageAttachmentBaseDataContract except
 * its type identifier and its own subtype registry. It is reached either directly or from the base
 * ConvertFromJson, whose seeded entry for this type name calls ConvertFromJson here.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
	public class EmailMessageAttachmentDataContract : EmailMessageAttachmentBaseDataContract
	{
		public EmailMessageAttachmentDataContract()
		{
			// Set only for instances built in code; decoded ones go through the JSON constructor,
			// which just calls the base.
			__TypeValue = "urn:pelmedex.com:interactions.email:emailMessageAttachment";
		}

		protected EmailMessageAttachmentDataContract(IDictionary<string, object> json)
			: base(json)
		{
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailMessageAttachmentDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailMessageAttachmentDataContract>>();

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
		}

		public static EmailMessageAttachmentDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static EmailMessageAttachmentDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailMessageAttachmentDataContract> valueFactory;
			// The registry starts empty, so JSON routed here from the base registry becomes this
			// class unless a subtype was registered.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory))
			{
				return valueFactory(json);
			}
			return new EmailMessageAttachmentDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailMessageAttachmentDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Writes to the base registry too; registering this class's own type name would
			// replace the base's seeded entry for it.
			EmailMessageAttachmentBaseDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return "[EmailMessageAttachmentDataContract]";
		}
	}
}
