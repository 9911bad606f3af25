/*
 * Represents an email file attachment as a concrete JSON-convertible class over
 * BaseEmailFileAttachmentDataContract, adding no fields of its own. ConvertFromJson dispatches on
 * the JSON type name to factories added by RegisterSubtype or else builds this class, and
 * AddMembers just defers to the base.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
	public class EmailFileAttachmentDataContract : BaseEmailFileAttachmentDataContract
	{
		public EmailFileAttachmentDataContract()
		{
			// Set only by the parameterless constructor; the JSON constructor does nothing beyond
			// calling base(json).
			__TypeValue = "urn:pelmedex.com:interactions.email:emailFileAttachment";
		}

		protected EmailFileAttachmentDataContract(IDictionary<string, object> json)
			: base(json)
		{
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailFileAttachmentDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailFileAttachmentDataContract>>();

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
		}

		public static EmailFileAttachmentDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static EmailFileAttachmentDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailFileAttachmentDataContract> valueFactory;
			// With the registry still empty, before any RegisterSubtype call, this always falls
			// through to constructing this class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory))
			{
				return valueFactory(json);
			}
			return new EmailFileAttachmentDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailFileAttachmentDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registering here also registers in the base class, so decoding through either
			// ConvertFromJson finds the subtype; a repeated name overwrites the earlier factory.
			BaseEmailFileAttachmentDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return "[EmailFileAttachmentDataContract]";
		}
	}
}
