using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// Represents a collection of instances of the mailbox data type.
	/// </summary>
	public class MailboxDataInstCollDataContract : BaseDataInstCollDataContract, ISpgItemsForMailboxColl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MailboxDataInstCollDataContract" /> class.
		/// </summary>
		public MailboxDataInstCollDataContract() : base()
		{
			// The type URN for this collection; dispatch on parse relies on it.
			__TypeValue = "urn:pelmedex.com:ipa:mailboxDataInstColl";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MailboxDataInstCollDataContract" /> class from a JSON object.
		/// </summary>
		/// <param name="json">The deserialized JSON object.</param>
		protected MailboxDataInstCollDataContract(IDictionary<string, object> json) : base(json)
		{
			// Every element is parsed through the item contract's ConvertFromJson, so registered
			// item subtypes are produced per element.
			json.SetValue(_ItemsPropertyName, v => Items = v, o0 => o0.ToList(o1 => o1.ToObject(MailboxDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.SkipIfNull, "MailboxDataInstCollDataContract");
		}

		private const string _ItemsPropertyName = "items";
		private List<MailboxDataInstCollItemDataContract> _Items;
		private bool _ItemsHasValue;
		/// <summary>
		/// Gets or sets the property's value.
		/// </summary>
		public List<MailboxDataInstCollItemDataContract> Items { get { return _Items; } set { _Items = value; _ItemsHasValue = true; } }
		/// <summary>
		/// Gets a value indicating whether the Items property has a value.
		/// </summary>
		public bool ItemsHasValue { get { return _ItemsHasValue; } }
		/// <inheritdoc />
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Items are each serialised as full data contracts, keeping their own type names for
			// dispatch on the way back.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.SkipIfNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Creates an instance of the <see cref="MailboxDataInstCollDataContract" /> class from a JSON string.
		/// </summary>
		/// <param name="json">The JSON string to parse.</param>
		/// <returns>An initialized <see cref="MailboxDataInstCollDataContract" /> instance.</returns>
		public static MailboxDataInstCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Static registry without locking; fill it before parsing runs on several threads.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, MailboxDataInstCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MailboxDataInstCollDataContract>>();

		/// <summary>
		/// Creates an instance of the <see cref="MailboxDataInstCollDataContract" /> class from a deserialized JSON object.
		/// </summary>
		/// <param name="json">The deserialized JSON object.</param>
		/// <returns>An initialized <see cref="MailboxDataInstCollDataContract" /> instance.</returns>
		public new static MailboxDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, MailboxDataInstCollDataContract> factory;
			// Falls back to this class when no registered subtype matches.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new MailboxDataInstCollDataContract(json);
		}

		/// <summary>
		/// Register a subtype factory that may be used when determining the instance type to create.
		/// </summary>
		/// <param name="typeName">The schema namespace.</param>
		/// <param name="factory">The factory delegate.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MailboxDataInstCollDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registering with the base collection contract lets base-typed parsing produce this
			// subtype.
			BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString()
		{
			return string.Format(
				"[MailboxDataInstCollDataContract: Items='{0}']",
				_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"
			);
		}
	}
}
